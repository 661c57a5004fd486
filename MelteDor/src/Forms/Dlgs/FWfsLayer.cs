#region using ...
//------------------------------------------------------------
// using ...
//------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;

using DevExpress.XtraEditors;

using ValvaTo.Forms;

using MelteDor.ServerList;
using MelteDor.Tools;
using MelteDor.Project;

using GisRenderer.Layer;
using GisRenderer.Style;

using WfsClient.WFS;
using WfsClient.WFS.Responses;
#endregion

namespace MelteDor.Forms.Dlgs
{
	/// <summary>
	/// WFS layer dialog.
	/// </summary>
	public partial class FWfsLayer : FDlgOkCancel
	{
		/// <summary>
		/// Built with user overrides turned off, so the user's regional settings cannot change its
		/// decimal or group separators.
		/// </summary>
		internal static NumberFormatInfo numberFormat_EnUS = new CultureInfo("en-US", false).NumberFormat;

		/// <summary>
		/// Carries a layer built by the dialog to LayerAdd handlers.
		/// </summary>
		public class LayerEventArgs : EventArgs
		{
			public LayerWfs Layer;

			public LayerEventArgs(LayerWfs layer)
			{
				this.Layer = layer;
			}
		}

		/// <summary>
		/// Wraps one server layer for the leLayer lookup; LayerName and CoordName must keep these
		/// names, because the lookup columns and DisplayMember bind to them by string.
		/// </summary>
		private class WfsLayerItem
		{
			public WfsLayer Layer;
			private string m_coordName;

			public WfsLayerItem(WfsLayer layer)
			{
				this.Layer = layer;

				//Find coordinate system...
				ICoordinateSystem cs = SridReader.This.GetCoordinateSystemById(layer.Srs);
				// An SRS the reader does not know leaves m_coordName null, so that layer's
				// coordinate column shows blank.
				if (cs != null)
				{
					// For example, authority EPSG, code 4326 and name WGS 84 give "EPSG:4326 - WGS
					// 84".
					m_coordName = string.Format("{0}:{1} - {2}", cs.Authority, cs.AuthorityCode, cs.Name);
				}
			}

			public string LayerName
			{
				get
				{
					// Title "Roads" with Name "roads" gives "Roads (roads)"; an empty or null Name
					// gives just "Roads".
					return string.Format("{0}{1}", Layer.Title, 
						string.IsNullOrEmpty(Layer.Name) ? "" : string.Format(" ({0})", Layer.Name));
				}
			}

			public string CoordName
			{
				get
				{
					return m_coordName;
				}
			}
		}

		/// <summary>
		/// Raised by Add Layer for each valid layer built, so several layers can be added without
		/// closing the dialog.
		/// </summary>
		public event EventHandler<LayerEventArgs> LayerAdd;

		private Project.Project m_project;
		private LayerWfs m_layer;
		private WfsServer m_server;

		public FWfsLayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Call after construction and before showing, since CreateLayer and btnProperties read
		/// m_project. A null layer means new-layer mode; a layer means edit mode, where the server
		/// and layer choice are locked and only the title and load settings change.
		/// </summary>
		public void Init(Project.Project project, LayerWfs layer)
		{
			m_project = project;
			if (layer != null)
			{
				m_layer = layer;
				m_server = layer.WfsServer;
				this.btnConnect.Enabled = false;
				this.elName.Properties.ReadOnly = true;
				this.elName.Text = layer.WfsServer.BaseUri.ToString();
				this.elTitle.Text = m_layer.Name;

				// m_layer is set first so InitServerInfo keeps the layer's own name in elTitle
				// instead of the server title.
				this.InitServerInfo(layer.WfsServer.Capabilities, layer.WfsLayer);
				this.leLayer.Properties.ReadOnly = true;

				// MaxFeatures 0 means no limit: the box is unchecked and the spin shows 0.
				this.chbMaxFeatures.Checked = (layer.MaxFeatures > 0);
				this.seMaxFeatures.Value = layer.MaxFeatures;
				this.chbInitLoad.Checked = layer.OnlyInitPayload;
			}
			// Properties needs an existing m_layer, so only edit mode shows it; new-layer mode
			// shows Add Layer.
			this.btnAddLayer.Visible = (layer == null);
			this.btnProperties.Visible = (layer != null);
		}

		#region Properties

		public LayerWfs Layer
		{
			get { return m_layer; }
			set { m_layer = value; }
		}

		#endregion

		#region Events

		private void btnConnect_Click(object sender, EventArgs e)
		{
			// Cleared before the request so a failed connect leaves no layers or text from the
			// previous server.
			this.leLayer.Properties.DataSource = null;
			this.elTitle.Text = "";
			this.elAbstract.Text = "";
			this.elWms.Text = "";

			// m_server is replaced even if the capabilities request fails.
			m_server = new WfsServer();
			WfsCapabilities response = m_server.GetCapabilities(this.elName.Text);
			if (response.IsValid)
			{
				this.InitServerInfo(response, null);
				this.btnAdd.Enabled = true;
			}
			else
			{
				Messages.ShowError(this, response.Error);
			}
		}

		private void InitServerInfo(WfsCapabilities capabilities, WfsLayer selectedLayer)
		{
			IList<WfsLayerItem> layers = new List<WfsLayerItem>();
			WfsLayerItem sel = null;

			WfsLayerItem tmp;
			// The selected layer is matched by reference, so it is preselected only if it is the
			// same object held in these capabilities; after Connect nothing is preselected.
			foreach (WfsLayer wl in capabilities.Layers)
			{
				tmp = new WfsLayerItem(wl);
				if (wl == selectedLayer) sel = tmp;
				layers.Add(tmp);
			}

			this.leLayer.Properties.DataSource = layers;
			this.leLayer.EditValue = sel;
			this.elWms.Text = capabilities.Version;
			if (m_layer == null)
			{
				this.elTitle.Text = capabilities.Title;
			}
			this.elAbstract.Text = capabilities.Abstract;
		}
		
		/// <summary>
		/// Validate properties - a layer must be selected.
		/// </summary>
		protected override bool ValidateInputs()
		{
			if (!ValidateLocally()) return false;

			return base.ValidateInputs();
		}

		private bool ValidateLocally()
		{
			// A null selection blocks both OK and Add Layer until a layer is picked.
			if (this.leLayer.EditValue == null)
			{
				this.leLayer.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
				return false;
			}
			return true;
		}

		protected override void BtnOkClicked()
		{
			// A new layer is created when m_layer is null; otherwise the same instance is updated
			// in place.
			m_layer = CreateLayer(m_layer);
		}

		protected LayerWfs CreateLayer(LayerWfs origLayer)
		{
			if (origLayer == null)
			{
				origLayer = new LayerWfs();
				// Relies on ValidateLocally having passed; without a selection the cast yields
				// null and reading Layer throws.
				WfsLayer wl = (this.leLayer.EditValue as WfsLayerItem).Layer;

				origLayer.Name = this.elTitle.Text;
				origLayer.Map = m_project.Map;
				origLayer.WfsServer = m_server;
				origLayer.WfsLayer = wl;
				origLayer.CoordinateSystem = SridReader.This.GetCoordinateSystemById(wl.Srs);

				origLayer.Enabled = true;

				// Runs only after server, layer and coordinate system are assigned.
				origLayer.InitStructure();
			}
			else
			{
				origLayer.Name = this.elTitle.Text;
			}

			// Checked with 500 stores 500; unchecked stores 0 whatever the spin shows.
			origLayer.MaxFeatures = this.chbMaxFeatures.Checked ? (int)this.seMaxFeatures.Value : 0;
			origLayer.OnlyInitPayload = this.chbInitLoad.Checked;

			return origLayer;
		}

		private void elName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Picking a server only fills the address; Connect must still be pressed to load its
			// layers.
			using (FServerList frm = new FServerList(WfsServerList.This))
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					if (frm.SelectedServerItem != null)
					{
						this.elName.Text = frm.SelectedServerItem.Url;
					}
				}
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Stores the trimmed address with the current title in the custom list, then writes
			// the list out.
			WfsServerList.This.AddServerItem(WfsServerList.This.CustomList, new ServerItem(this.elName.Text.Trim(), this.elTitle.Text));
			WfsServerList.This.SaveCustomList();
		}

		private void elName_EditValueChanged(object sender, EventArgs e)
		{
			// A blank or whitespace-only address keeps Connect disabled, and so does edit mode,
			// where Init sets the address of the layer's fixed server.
			this.btnConnect.Enabled = m_layer == null && !string.IsNullOrEmpty(this.elName.Text.Trim());
		}

		private void elName_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void elName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		private void btnProperties_Click(object sender, EventArgs e)
		{
			bool ok = false;
			// The style dialog is chosen by geometry type; any other type opens nothing and leaves
			// ok false.
			if (m_layer.LayerType == LayerType.Point)
			{
				using (FLayerPointFormat dlg = new FLayerPointFormat())
				{
					dlg.Init(m_project, m_project.Map, m_layer, m_layer.DefaultStyle as PointStyle, m_layer.DefaultSelectionStyle as PointStyle);
					ok = dlg.ShowDialog(this) == DialogResult.OK;
				}
			} else if (m_layer.LayerType == LayerType.Line)
			{
				using (FLayerVectorFormat dlg = new FLayerVectorFormat())
				{
					dlg.Init(m_project, m_project.Map, m_layer, m_layer.DefaultStyle as VectorStyle, m_layer.DefaultSelectionStyle as VectorStyle);
					ok = dlg.ShowDialog(this) == DialogResult.OK;
				}
			} else if (m_layer.LayerType == LayerType.Polygon)
			{
				using (FLayerPolygonFormat dlg = new FLayerPolygonFormat())
				{
					dlg.Init(m_project, m_project.Map, m_layer, m_layer.DefaultStyle as PolygonStyle, m_layer.DefaultSelectionStyle as PolygonStyle);
					ok = dlg.ShowDialog(this) == DialogResult.OK;
				}
			}

			// The map is redrawn only when the style dialog was confirmed.
			if (ok)
			{
				m_project.Canvas.RefreshMap();
			}
		}

		private void chbMaxFeatures_CheckedChanged(object sender, EventArgs e)
		{
			this.seMaxFeatures.Enabled = this.chbMaxFeatures.Checked;
		}

		private void btnAddLayer_Click(object sender, EventArgs e)
		{
			if (ValidateLocally())
			{
				// Passing null makes CreateLayer always build a fresh layer, leaving m_layer
				// untouched.
				LayerWfs newLayer = null;
				newLayer = CreateLayer(newLayer);

				if (LayerAdd != null)
				{
					LayerAdd(this, new LayerEventArgs(newLayer));
				}
			}
		}
		#endregion
	}
}
