/*
 * Edits one map layer's formatting in a tabbed OK/Cancel dialog: general settings, location, a
 * list of drawing styles, hot links, column values and labels. Init must run before the dialog is
 * shown, because it passes the project and layer to each tab's control and fills the style grid.
 * The grid handlers edit the layer's Styles and SelectionStyles lists in place and rebuild the
 * grid after each change. OK saves four of the controls; Apply saves the same way and then redraws
 * the map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GisRenderer.Style;

namespace MelteDor.Forms.Dlgs
{
	public class FLayerMixedFormat : ValvaTo.Forms.FDlgOkCancel
	{
		/// <summary>
		/// Adapts one IStyle to a grid row. The two properties feed the grid's columns, and Style
		/// keeps the original reference so the handlers can find it again in the layer with
		/// IndexOf.
		/// </summary>
		private class StyleWrapper
		{
		    public StyleWrapper(GisRenderer.Style.IStyle style) { Style = style; }
		    public GisRenderer.Style.IStyle Style { get; private set; }

		    public string Name
		    {
				get { return Style.Name; }
		    }
		    public string ApplicableTo
		    {
				get
				{ 
					// An empty ApplicableTo list means the style applies to every geometry type,
					// shown as "*". Two types give e.g. "Point, Polygon".
					if (Style.ApplicableTo.Count == 0)
						return "*";
				
					string t = "";
					// The separator is added only once t already holds text, so the first type
					// gets no leading comma.
					foreach (VectorData.Geometry.AbstractGeometry.EGeometryType ag in Style.ApplicableTo)
						t += (string.IsNullOrEmpty(t) ? "" : ", ") + ag.ToString();

					return t;
				}  
		    }
		}
		#region Variables

		/// <summary>
		/// Layer whose two style lists the grid handlers change directly. It is null until Init
		/// runs.
		/// </summary>
		private GisRenderer.Layer.ILayer m_layer;
		private MelteDor.Project.Project m_project;

		#endregion

		#region Own Functions
		public FLayerMixedFormat()
		{
			InitializeComponent();
			this.ButtonApply = true;
			// These override the values set in InitializeComponent, so they must come after it.
			flCommon.BoxKU = false;
			flCommon.BoxTheme = true;
			flCommon.BoxMode = true;
			// Must follow InitializeComponent, because it reads columnValuesCtrl and ctrlHotLink,
			// which are created there.
			InitColumnListChangers();

			// The second argument names the StyleWrapper property that fills the column.
			grdStyles.AddColumn("Název", "Name", false, 150);
			grdStyles.AddColumn("Filter", "ApplicableTo", false, 250);
			grdStyles.SetMoveButtonsVisibility(true);
		}
		
		/// <summary>
		/// Rebuilds the grid without selecting any row.
		/// </summary>
		private void RefreshStylesList() { RefreshStylesList(null); }
		/// <summary>
		/// Rebuilds the grid from the layer's current order and reselects the row whose style is
		/// the same object as selectStyle; with null, no row is reselected.
		/// </summary>
		private void RefreshStylesList(IStyle selectStyle)
		{
		    IList<StyleWrapper> bindingList = new List<StyleWrapper>();
		    int selectIndex = -1;
			// Wrappers are created fresh on each refresh, so the match is on the style object
			// itself and not on the old wrapper.
			foreach (IStyle style in m_layer.Styles)
			{
		        bindingList.Add(new StyleWrapper(style));
			    if (style == selectStyle)
			        selectIndex = bindingList.Count - 1;
			}

		    grdStyles.RefreshDataSource(bindingList as System.Collections.IList);
		    if (selectIndex >= 0)
		        grdStyles.SelectRow(bindingList[selectIndex]);
		}

		/// <summary>
		/// Must be called before the dialog is shown; the handlers and saves rely on m_layer and
		/// m_project.
		/// </summary>
		public void Init(MelteDor.Project.Project project, GisRenderer.Map map, GisRenderer.Layer.ILayer layer)
		{
			// The controls are set up before the fields are stored, but RefreshStylesList must
			// come after m_layer is set, because it reads m_layer.Styles.
			flCommon.Init(map, layer);
			ctrlHotLink.Init(project, layer);
			columnValuesCtrl.Init(project, layer);
			ctrlLocation.Init(project, layer);
			ctrlLabel.Init(layer);

			m_layer = layer;
			m_project = project;

			RefreshStylesList();
		}

		#endregion

		#region ValvaTo.Forms.FDlgOkCancel Overrided Functions

		protected override bool ValidateInputs()
		{
			// Only the hot link control is checked here; the other tabs add no condition.
			return ctrlHotLink.ValidateInputs();
		}

		/// <summary>
		/// Apply saves the same way as OK, then redraws the map so changes show while the dialog
		/// stays open.
		/// </summary>
		protected override void BtnApplyClicked()
		{
			// Saving comes first so that the redraw shows the new settings.
			BtnOkClicked();
			m_project.Canvas.RefreshMap();
		}

		protected override void BtnOkClicked()
		{
			// Saves only these four controls; columnValuesCtrl and the style grid save nothing
			// here, since the grid handlers already changed the layer's lists.
			flCommon.Save();
			ctrlHotLink.Save(m_layer);
			ctrlLocation.Save();
			ctrlLabel.Save(m_layer);
		}

		#endregion

		#region MelteDor.Forms.Dlgs.Controls.IColumnListReceiver Related

		/// <summary>
		/// Controls kept in step when either one changes the column list. It is built on first use
		/// in InitColumnListChangers.
		/// </summary>
		IList<MelteDor.Forms.Dlgs.Controls.IColumnListReceiver> m_columnChangedList;

		void InitColumnListChangers()
		{
			// The list is built only once, so a second call would subscribe the handler again.
			if (m_columnChangedList == null)
			{
				m_columnChangedList = new List<MelteDor.Forms.Dlgs.Controls.IColumnListReceiver>();
				m_columnChangedList.Add(columnValuesCtrl);
				m_columnChangedList.Add(ctrlHotLink);
			}

			foreach (MelteDor.Forms.Dlgs.Controls.IColumnListReceiver controlReceiver in m_columnChangedList)
			{
				// A receiver that is not also an invoker still gets refreshed, but it never raises
				// the event.
				MelteDor.Forms.Dlgs.Controls.IColumnListInvoker controlInvoker = controlReceiver as MelteDor.Forms.Dlgs.Controls.IColumnListInvoker;
				if (controlInvoker != null)
					controlInvoker.ColumnListChanged += new EventHandler<EventArgs>(ctrl_ColumnListChanged);
			}
		}

		/// <summary>
		/// When one control changes the column list, every other receiver refreshes; the sender is
		/// skipped so it does not refresh itself.
		/// </summary>
		void ctrl_ColumnListChanged(object sender, EventArgs e)
		{
			foreach (MelteDor.Forms.Dlgs.Controls.IColumnListReceiver controlReceiver in m_columnChangedList)
			{
				// Compared by reference, so only the raising control itself is skipped.
				if (controlReceiver != sender)
					controlReceiver.RefreshColumnList();
			}
		}
		#endregion

		#region grdStyle Functions

		private void grdStyles_EditObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
		{
			using (FLayerStyleFormat fLayerStyleFormat = new FLayerStyleFormat())
			{
				// The grid row holds a wrapper, so the layer's own style is looked up by
				// reference; a style no longer in the layer gives -1 and nothing is edited.
				int index = m_layer.Styles.IndexOf((e.Data as StyleWrapper).Style);
				if (index >= 0) {
					// Both styles are passed as PolygonStyle; a style of another type arrives as
					// null.
					fLayerStyleFormat.Init(m_project, m_project.Map, m_layer, m_layer.Styles[index] as PolygonStyle, m_layer.SelectionStyles[index] as PolygonStyle);

					if (fLayerStyleFormat.ShowDialog(this) == DialogResult.OK)
						RefreshStylesList((m_layer.Styles[index] as PolygonStyle));
				}
			}
		}

		private void grdStyles_DeleteObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
		{
			// Same reference lookup as in edit; a result of -1 leaves both lists untouched.
			int index = m_layer.Styles.IndexOf((e.Data as StyleWrapper).Style);
			if (index >= 0) {
				m_layer.Styles.RemoveAt(index);
				// Removes the paired selection style at the same index so the two lists stay
				// aligned.
				m_layer.SelectionStyles.RemoveAt(index);

				RefreshStylesList();
			}
		}

		private void grdStyles_AddObject(object sender, EventArgs e)
		{
			using (FLayerStyleFormat fLayerStyleFormat = new FLayerStyleFormat())
			{
				// The styles are created before the dialog but added to the layer only on OK, so a
				// cancel leaves the layer unchanged.
				PolygonStyle newStyle = new PolygonStyle();
				PolygonStyle newSelectStyle = new PolygonStyle(true);
				// The edit dialog works on these new objects directly, so the styles that get
				// inserted already carry the user's settings.
				fLayerStyleFormat.Init(m_project, m_project.Map, m_layer, newStyle, newSelectStyle);

				if (fLayerStyleFormat.ShowDialog(this) == DialogResult.OK)
				{
					// A new style goes to the front, so the selection style must be inserted at
					// the same position; Styles and SelectionStyles are kept index-paired, and
					// every add, delete or move must change both lists alike.
					m_layer.Styles.Insert(0, newStyle);
					m_layer.SelectionStyles.Insert(0, newSelectStyle);

					RefreshStylesList(newStyle);
				}
			}
		}

		private void grdStyles_MoveDownObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
		{
			// With one style or none there is nothing to reorder.
			if (m_layer.Styles.Count > 1) {
				StyleWrapper styleWrapper = e.Data as StyleWrapper;
				if (styleWrapper != null) {
					// Example with three styles: moving index 1 removes it and inserts it at 2, so
					// it becomes last.
					int index = m_layer.Styles.IndexOf(styleWrapper.Style);
					// The last style cannot move further down; the move leaves the list unchanged.
					if (index == m_layer.Styles.Count - 1)
						return;
					
					IStyle s = m_layer.Styles[index];
					m_layer.Styles.RemoveAt(index);
					m_layer.Styles.Insert(index + 1, s);

					// The selection style is moved by the same index as its drawing style; moving
					// only one would pair later styles with the wrong selection style.
					IStyle ss = m_layer.SelectionStyles[index];
					m_layer.SelectionStyles.RemoveAt(index);
					m_layer.SelectionStyles.Insert(index + 1, ss);

					// Reselects the moved style so the highlight follows the row to its new
					// position.
					RefreshStylesList(s);
				}
			}
		}

		private void grdStyles_MoveUpObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
		{
			if (m_layer.Styles.Count > 1) {
				StyleWrapper styleWrapper = e.Data as StyleWrapper;
				if (styleWrapper != null) {
					// Example with three styles: moving index 2 removes it and inserts it at 1,
					// swapping it with the style above.
					int index = m_layer.Styles.IndexOf(styleWrapper.Style);
					// The first style cannot move further up.
					if (index == 0)
						return;

					IStyle s = m_layer.Styles[index];
					m_layer.Styles.RemoveAt(index);
					m_layer.Styles.Insert(index - 1, s);

					// The selection style is taken at the old index, before either insert, so it
					// moves with its drawing style.
					IStyle ss = m_layer.SelectionStyles[index];
					m_layer.SelectionStyles.RemoveAt(index);
					m_layer.SelectionStyles.Insert(index - 1, ss);

					// Keeps the moved row selected after the grid is rebuilt.
					RefreshStylesList(s);
				}
			}
		}
		#endregion

		#region Designer Generated Code
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container, which owns ilSymbols.
			if (disposing && (components != null))
					components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds six tab pages, each holding one control, except the styles page, which adds a
		/// label. It wires the grid's five add, edit, delete and move events to the handlers above.
		/// The constructor later overrides the flCommon box flags set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLayerMixedFormat));
			this.ilSymbols = new DevExpress.Utils.ImageCollection(this.components);
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.flCommon = new MelteDor.Forms.Dlgs.Controls.LayerFormatCommon();
			this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
			this.ctrlLocation = new MelteDor.Forms.Dlgs.Controls.LayerFormatLocation();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.grdStyles = new ValvaTo.Forms.Controls.GridEditable();
			this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
			this.ctrlHotLink = new MelteDor.Forms.Dlgs.Controls.LayerFormatHotLink();
			this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
			this.columnValuesCtrl = new MelteDor.Forms.Dlgs.Controls.ColumnValuesCtrl();
			this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
			this.ctrlLabel = new MelteDor.Forms.Dlgs.Controls.LayerFormatLabel();
			((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.xtraTabPage8.SuspendLayout();
			this.xtraTabPage2.SuspendLayout();
			this.xtraTabPage4.SuspendLayout();
			this.xtraTabPage5.SuspendLayout();
			this.xtraTabPage9.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilSymbols
			// 
			this.ilSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilSymbols.ImageStream")));
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.AccessibleDescription = null;
			this.xtraTabControl1.AccessibleName = null;
			resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
			this.xtraTabControl1.BackgroundImage = null;
			this.xtraTabControl1.Font = null;
			this.xtraTabControl1.Images = null;
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage8,
            this.xtraTabPage2,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage9});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.AccessibleDescription = null;
			this.xtraTabPage1.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
			this.xtraTabPage1.BackgroundImage = null;
			this.xtraTabPage1.Controls.Add(this.flCommon);
			this.xtraTabPage1.Font = null;
			this.xtraTabPage1.Name = "xtraTabPage1";
			// 
			// flCommon
			// 
			this.flCommon.AccessibleDescription = null;
			this.flCommon.AccessibleName = null;
			resources.ApplyResources(this.flCommon, "flCommon");
			this.flCommon.BackgroundImage = null;
			this.flCommon.BoxKU = false;
			this.flCommon.BoxMode = false;
			this.flCommon.BoxTheme = false;
			this.flCommon.Font = null;
			this.flCommon.MinimumSize = new System.Drawing.Size(100, 0);
			this.flCommon.Name = "flCommon";
			// 
			// xtraTabPage8
			// 
			this.xtraTabPage8.AccessibleDescription = null;
			this.xtraTabPage8.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage8, "xtraTabPage8");
			this.xtraTabPage8.BackgroundImage = null;
			this.xtraTabPage8.Controls.Add(this.ctrlLocation);
			this.xtraTabPage8.Font = null;
			this.xtraTabPage8.Name = "xtraTabPage8";
			// 
			// ctrlLocation
			// 
			this.ctrlLocation.AccessibleDescription = null;
			this.ctrlLocation.AccessibleName = null;
			resources.ApplyResources(this.ctrlLocation, "ctrlLocation");
			this.ctrlLocation.BackgroundImage = null;
			this.ctrlLocation.Font = null;
			this.ctrlLocation.MinimumSize = new System.Drawing.Size(400, 0);
			this.ctrlLocation.Name = "ctrlLocation";
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.AccessibleDescription = null;
			this.xtraTabPage2.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
			this.xtraTabPage2.BackgroundImage = null;
			this.xtraTabPage2.Controls.Add(this.labelControl1);
			this.xtraTabPage2.Controls.Add(this.grdStyles);
			this.xtraTabPage2.Font = null;
			this.xtraTabPage2.Name = "xtraTabPage2";
			// 
			// labelControl1
			// 
			this.labelControl1.AccessibleDescription = null;
			this.labelControl1.AccessibleName = null;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// grdStyles
			// 
			this.grdStyles.AccessibleDescription = null;
			this.grdStyles.AccessibleName = null;
			resources.ApplyResources(this.grdStyles, "grdStyles");
			this.grdStyles.BackgroundImage = null;
			this.grdStyles.Font = null;
			this.grdStyles.Name = "grdStyles";
			this.grdStyles.EditObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.grdStyles_EditObject);
			this.grdStyles.AddObject += new System.EventHandler<System.EventArgs>(this.grdStyles_AddObject);
			this.grdStyles.MoveUpObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.grdStyles_MoveUpObject);
			this.grdStyles.DeleteObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.grdStyles_DeleteObject);
			this.grdStyles.MoveDownObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.grdStyles_MoveDownObject);
			// 
			// xtraTabPage4
			// 
			this.xtraTabPage4.AccessibleDescription = null;
			this.xtraTabPage4.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
			this.xtraTabPage4.BackgroundImage = null;
			this.xtraTabPage4.Controls.Add(this.ctrlHotLink);
			this.xtraTabPage4.Font = null;
			this.xtraTabPage4.Name = "xtraTabPage4";
			// 
			// ctrlHotLink
			// 
			this.ctrlHotLink.AccessibleDescription = null;
			this.ctrlHotLink.AccessibleName = null;
			resources.ApplyResources(this.ctrlHotLink, "ctrlHotLink");
			this.ctrlHotLink.BackgroundImage = null;
			this.ctrlHotLink.Font = null;
			this.ctrlHotLink.MinimumSize = new System.Drawing.Size(200, 0);
			this.ctrlHotLink.Name = "ctrlHotLink";
			// 
			// xtraTabPage5
			// 
			this.xtraTabPage5.AccessibleDescription = null;
			this.xtraTabPage5.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage5, "xtraTabPage5");
			this.xtraTabPage5.BackgroundImage = null;
			this.xtraTabPage5.Controls.Add(this.columnValuesCtrl);
			this.xtraTabPage5.Font = null;
			this.xtraTabPage5.Name = "xtraTabPage5";
			// 
			// columnValuesCtrl
			// 
			this.columnValuesCtrl.AccessibleDescription = null;
			this.columnValuesCtrl.AccessibleName = null;
			resources.ApplyResources(this.columnValuesCtrl, "columnValuesCtrl");
			this.columnValuesCtrl.BackgroundImage = null;
			this.columnValuesCtrl.Font = null;
			this.columnValuesCtrl.Name = "columnValuesCtrl";
			// 
			// xtraTabPage9
			// 
			this.xtraTabPage9.AccessibleDescription = null;
			this.xtraTabPage9.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage9, "xtraTabPage9");
			this.xtraTabPage9.BackgroundImage = null;
			this.xtraTabPage9.Controls.Add(this.ctrlLabel);
			this.xtraTabPage9.Font = null;
			this.xtraTabPage9.Name = "xtraTabPage9";
			// 
			// ctrlLabel
			// 
			this.ctrlLabel.AccessibleDescription = null;
			this.ctrlLabel.AccessibleName = null;
			resources.ApplyResources(this.ctrlLabel, "ctrlLabel");
			this.ctrlLabel.BackgroundImage = null;
			this.ctrlLabel.Font = null;
			this.ctrlLabel.MinimumSize = new System.Drawing.Size(350, 0);
			this.ctrlLabel.Name = "ctrlLabel";
			// 
			// FLayerMixedFormat
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Icon = null;
			this.Name = "FLayerMixedFormat";
			this.Controls.SetChildIndex(this.xtraTabControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			this.xtraTabPage8.ResumeLayout(false);
			this.xtraTabPage8.PerformLayout();
			this.xtraTabPage2.ResumeLayout(false);
			this.xtraTabPage2.PerformLayout();
			this.xtraTabPage4.ResumeLayout(false);
			this.xtraTabPage4.PerformLayout();
			this.xtraTabPage5.ResumeLayout(false);
			this.xtraTabPage9.ResumeLayout(false);
			this.xtraTabPage9.PerformLayout();
			this.ResumeLayout(false);

		}
		private DevExpress.Utils.ImageCollection ilSymbols;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private MelteDor.Forms.Dlgs.Controls.LayerFormatCommon flCommon;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		private MelteDor.Forms.Dlgs.Controls.LayerFormatHotLink ctrlHotLink;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
		private MelteDor.Forms.Dlgs.Controls.ColumnValuesCtrl columnValuesCtrl;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
		private MelteDor.Forms.Dlgs.Controls.LayerFormatLocation ctrlLocation;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
		private MelteDor.Forms.Dlgs.Controls.LayerFormatLabel ctrlLabel;
		/// <summary>
		/// Grid whose rows are the StyleWrapper objects built by RefreshStylesList. Its events hand
		/// the selected wrapper to the handlers.
		/// </summary>
		private ValvaTo.Forms.Controls.GridEditable grdStyles;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		#endregion
	}
}
