/*
 * Edits a layer's minimum and maximum pixel-size display limits, where 0 means no limit. Init
 * stores the project and layer and loads the editors, and Save writes the values back. Each check
 * box enables its spinner and its button, and the button copies the map's current pixel size into
 * the spinner.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using GisRenderer.Layer;
using MelteDor.Project;

namespace MelteDor.Forms.Dlgs.Controls
{
	public partial class LayerShowLimitCtrl : UserControl
	{
		#region private fields

		private ILayer m_layer;
		private Project.Project m_project;

		#endregion

		#region ctor & Load & Init & Save

		public LayerShowLimitCtrl()
		{
			InitializeComponent();
			// The handlers run once here so the spinners and buttons start enabled or disabled to
			// match their check boxes.
			chbShowSizeLimitMin_CheckedChanged(this, null);
			chbShowSizeLimitMax_CheckedChanged(this, null);
		}

		public void Init(Project.Project project, ILayer layer)
		{
			this.m_layer = layer;
			this.m_project = project;

			// Setting Checked fires CheckedChanged, which updates the enabled state before the
			// spinner values are loaded.
			chbShowSizeLimitMin.Checked = (m_layer.ShowLimitPxSizeMin != 0);
			chbShowSizeLimitMax.Checked = (m_layer.ShowLimitPxSizeMax != 0);
			seShowSizeLimitMin.Value = Convert.ToDecimal(m_layer.ShowLimitPxSizeMin);
			seShowSizeLimitMax.Value = Convert.ToDecimal(m_layer.ShowLimitPxSizeMax);
		}

		public void Save()
		{
			// An unchecked box stores 0 and discards the spinner value.
			m_layer.ShowLimitPxSizeMin = chbShowSizeLimitMin.Checked ? Convert.ToDouble(seShowSizeLimitMin.Value) : 0;
			m_layer.ShowLimitPxSizeMax = chbShowSizeLimitMax.Checked ? Convert.ToDouble(seShowSizeLimitMax.Value) : 0;
		}


		#endregion

		#region Event Handlers
		private void btnShowSizeLimitMin_Click(object sender, EventArgs e)
		{
			// Init must run first, because m_project is set only there.
			seShowSizeLimitMin.Value = Convert.ToDecimal(m_project.Map.Spatial.PixelSize);
		}

		private void btnShowSizeLimitMax_Click(object sender, EventArgs e)
		{
			seShowSizeLimitMax.Value = Convert.ToDecimal(m_project.Map.Spatial.PixelSize);
		}

		private void chbShowSizeLimitMin_CheckedChanged(object sender, EventArgs e)
		{
			seShowSizeLimitMin.Enabled = chbShowSizeLimitMin.Checked;
			btnShowSizeLimitMin.Enabled = chbShowSizeLimitMin.Checked;
		}

		private void chbShowSizeLimitMax_CheckedChanged(object sender, EventArgs e)
		{
			seShowSizeLimitMax.Enabled = chbShowSizeLimitMax.Checked;
			btnShowSizeLimitMax.Enabled = chbShowSizeLimitMax.Checked;
		}
		#endregion
	}
}
