/*
 * A user control that shows a project's legend entries in an editable grid on one tab and layer
 * legend images in a vertical grid on a second tab. After Init binds the control to a project, the
 * Generate button walks the map's layers and builds legend entries from each layer's default style
 * and color rules, passing each candidate through AddLegendItem. The grid toolbar and the context
 * menu route add, edit and delete to shared Action methods. Each of these changes
 * m_project.Legends, rebinds the grid through RefreshDataList and marks the project dirty. The
 * second tab does not use the project: callers fill it directly through WmsLegendClear and
 * WmsLegendAdd.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using MelteDor.Project;
using MelteDor.Forms.Dlgs;

namespace MelteDor.Controls
{
    public class Legend : UserControl
    {
        /// <summary>
        /// The project whose Legends list the grid shows and every action changes. It stays null
        /// until Init, so Generate, the Action methods and RefreshDataList all depend on Init
        /// having run.
        /// </summary>
        private MelteDor.Project.Project m_project;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Vertical grid on the second tab, holding two rows per layer added by WmsLegendAdd.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl vgrdLegends;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage pgWmsLegend;
        /// <summary>
        /// Editable grid on the first tab. Its AddObject, EditObject and DeleteObject events are
        /// wired in InitializeComponent to the Action methods below.
        /// </summary>
        private ValvaTo.Forms.Controls.GridEditable greLegend;
        /// <summary>
        /// Image collection loaded from resources in InitializeComponent and appended to the grid's
        /// images to supply the Generate glyph.
        /// </summary>
        private DevExpress.Utils.ImageCollection ilList;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.ToolStripMenuItem cmenuNew;
        private System.Windows.Forms.ToolStripMenuItem cmenuEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cMenuDelete;

        #region Constructor
        /// <summary>
        /// InitializeComponent must come first, because greLegend and ilList are created there and
        /// the toolbar setup below reads both.
        /// </summary>
        public Legend()
        {
            InitializeComponent();

            // Generate button
            DevExpress.XtraBars.BarButtonItem barGenerate = new DevExpress.XtraBars.BarButtonItem();
            // The index returned here is the Generate button's glyph within the grid's image list.
            int indexGenerate = greLegend.AddAdditionalImages(ilList);
            barGenerate.ImageIndex = indexGenerate;
            barGenerate.Caption = Properties.ResourceTexts.legend_generate;
            barGenerate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barGenerate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(rbtnGenerate_ItemClick);

            // CaptionInMenu keeps the bar buttons glyph-only, so only Generate shows its caption
            // on the bar.
            greLegend.rbtnAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            greLegend.rbtnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            greLegend.rbtnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;

            greLegend.bar1.AddItem(barGenerate);

            // Columns are defined once here, before any data is bound by Init.
            InitColumns();
        }
        #endregion

        #region Action
        /// <summary>
        /// Each layer from GetAllLayers adds at most one layer-level entry, plus one entry per
        /// matching color rule. Layer types other than point, line and polygon add nothing. Entries
        /// already in the list are never changed or removed.
        /// </summary>
        private void rbtnGenerate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Generate legends from the layer styles and their color rules
            foreach (var layer in m_project.Map.GetAllLayers())
            {
                // Image layers get an entry only when their point style loads its symbol from a
                // file; color stays Empty so it is matched by file name alone.
                if (layer.LayerType == GisRenderer.Layer.LayerType.Point)
                {
                    GisRenderer.Style.PointStyle style = layer.DefaultStyle as GisRenderer.Style.PointStyle;
                    if (!string.IsNullOrEmpty(style.PointSymbolFromFile))
                    {
                        AddLegendItem(style, layer.LayerType, layer.Name, style.PointSymbolFromFile, Color.Empty);
                    }
                }
                else if (layer.LayerType == GisRenderer.Layer.LayerType.Line)
                {
                    GisRenderer.Style.VectorStyle style = layer.DefaultStyle as GisRenderer.Style.VectorStyle;

                    // The layer's own entry uses the layer name and its default pen color. Rule
                    // entries below use the value text instead. Only ForeColor rules count here.
                    AddLegendItem(style, layer.LayerType, layer.Name, null, style.ForePenColor);
                    // Rules of any other value type are skipped. For example, a matching rule with
                    // ColumnValue 3 and no alias gets the description "3".
                    foreach (var rule in style.Rules)
                    {
                        //
                        // Column Value / Forecolor
                        //
                        if (rule.ValueType == GisRenderer.Rules.Rule.EValueType.OutlineColor)
                        {
                            try
                            {
                                // The raw column value is the fallback text, with null shown as an
                                // empty string. A non-empty alias from the layer's column values
                                // replaces it.
                                string text = rule.ColumnValue == null ? "" : rule.ColumnValue.ToString();
                                // If the layer has no column values for this column, the raw text
                                // from above is kept.
                                GisRenderer.Layer.ColumnValues cols = layer.GetColumnValues(rule.ColumnName);
                                if (cols != null)
                                {
                                    string valueAlias = cols.GetValueAlias(rule.ColumnValue);
                                    if (!string.IsNullOrEmpty(valueAlias)) text = valueAlias;
                                }

                                // Convert.ToInt32 throws on a non-numeric or out-of-range
                                // ValueResult; the empty catch then drops only this rule's entry
                                // and the loop goes on.
                                int iColor = System.Convert.ToInt32(rule.ValueResult);

                                // FromArgb reads the top byte as alpha: -16777216 (0xFF000000) is
                                // opaque black, while 0x00FF0000 gives red with alpha 0, which is
                                // fully transparent.
                                AddLegendItem(style, layer.LayerType, text, null, Color.FromArgb(iColor));
                            }
                            catch
                            {
                            }
                        }
                    }

                }
                else if (layer.LayerType == GisRenderer.Layer.LayerType.Polygon)
                {
                    // Follows the line branch step for step, except that colors come from the fill
                    // brush instead of the pen.
                    GisRenderer.Style.PolygonStyle style = layer.DefaultStyle as GisRenderer.Style.PolygonStyle;
                    // Polygon layers use the default fill brush color, and only BrushColor rules
                    // add entries.
                    AddLegendItem(style, layer.LayerType, layer.Name, null, style.FillBrushColor);
                    //
                    // Column Value / Brushcolor
                    //
                    foreach (var rule in style.Rules)
                    {
                        // Only rules of this value type produce entries; the rest of the rule list
                        // is ignored.
                        if (rule.ValueType == GisRenderer.Rules.Rule.EValueType.FillColor)
                        {
                            try
                            {
                                string text = rule.ColumnValue == null ? "" : rule.ColumnValue.ToString();
                                GisRenderer.Layer.ColumnValues cols = layer.GetColumnValues(rule.ColumnName);
                                if (cols != null)
                                {
                                    string valueAlias = cols.GetValueAlias(rule.ColumnValue);
                                    if (!string.IsNullOrEmpty(valueAlias)) text = valueAlias;
                                }

                                // If ValueResult is null, Convert.ToInt32 returns 0 instead of
                                // throwing, so the entry is still added with Color.FromArgb(0),
                                // which is fully transparent black.
                                int iColor = System.Convert.ToInt32(rule.ValueResult);

                                AddLegendItem(style, layer.LayerType, text, null, Color.FromArgb(iColor));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // The grid is refreshed once, after all layers are processed, rather than per added
            // item.
            RefreshDataList();
        }

        /// <summary>
        /// Skips the item when an entry with the same color, type, description and image file
        /// already exists. This lets Generate run again without doubling entries. Dirty is set only
        /// when something is actually added.
        /// </summary>
        private void AddLegendItem(GisRenderer.Style.IStyle style, GisRenderer.Layer.LayerType type, string text, string fileName, Color color)
        {
            // The candidate item is built first so that its four fields can be compared against
            // the existing entries.
            MelteDor.Legend.LegendItem item = new MelteDor.Legend.LegendItem();
            item.Type = type;
            item.Description = text;
            item.ImageFromFile = fileName;
            item.Color = color;

            // Test if duplicate exist
            foreach (MelteDor.Legend.LegendItem legend in m_project.Legends)
            {
                // Layer and style are not compared, so equal rule text and color from two layers
                // of the same type give one shared entry.
                if(legend.Color == item.Color &&
                   legend.Type == item.Type && 
                   legend.Description == item.Description &&
                   legend.ImageFromFile == item.ImageFromFile)
                {
                    // Returning here leaves both the list and the Dirty flag unchanged.
                    return;
                }
            }

            m_project.Legends.Add(item);
            m_project.Dirty = true;
        }
        #endregion

        #region Events
        // Grid events
        private void grdView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }
        #endregion

        #region Functions
        /// <summary>
        /// The first column uses the grid's picture editor at 30 pixels wide; the description
        /// column is 200 pixels wide.
        /// </summary>
        private void InitColumns()
        {
            // A blank caption leaves the narrow image column without header text.
            greLegend.AddColumn(" ", "Image", false, 30, greLegend.rpPicture);
            greLegend.AddColumn(Properties.ResourceTexts.legend_description, "Description", false, 200);
        }

        /// <summary>
        /// Must be called before any action or Generate, since every one of them reads m_project.
        /// </summary>
        public void Init(MelteDor.Project.Project project)
        {
            // Only the reference is stored, so every later change made through this control goes
            // straight into the project's own list.
            m_project = project;

            // Binding right away makes the project's existing legends visible before the user does
            // anything.
            RefreshDataList();
        }

        private void greLegend_AddObject(object sender, EventArgs e)
        {
            ActionAdd();
        }

        /// <summary>
        /// Passes null to the dialog, where ActionEdit passes an existing item. The new item is
        /// read back from dlg.LegendItem only when the result is OK.
        /// </summary>
        private void ActionAdd()
        {
            // The using block disposes the dialog whether it closes with OK or Cancel.
            using (FLegendItem dlg = new FLegendItem())
            {
                // Initialize data
                dlg.Init(null);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Dialog-added entries go straight into the list, without the duplicate test
                    // of AddLegendItem.
                    m_project.Legends.Add(dlg.LegendItem);
                    RefreshDataList();
                    m_project.Dirty = true;
                }
            }
        }

        /// <summary>
        /// The as-cast turns any non-LegendItem data into null, which ActionDelete ignores.
        /// </summary>
        private void greLegend_DeleteObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
        {
            ActionDelete(e.Data as MelteDor.Legend.LegendItem);
        }

        /// <summary>
        /// Removes the entry at once with no confirmation, then rebinds the grid and marks the
        /// project dirty.
        /// </summary>
        private void ActionDelete(MelteDor.Legend.LegendItem item)
        {
            // A null item is ignored, which covers no selected row or a row that is not a
            // LegendItem.
            if (item != null)
            {
                m_project.Legends.Remove(item);
                RefreshDataList();
                m_project.Dirty = true;
            }
        }

        private void greLegend_EditObject(object sender, ValvaTo.Forms.Controls.GridEditable.DataEventArgs e)
        {
            ActionEdit(e.Data as MelteDor.Legend.LegendItem);
        }

        /// <summary>
        /// Null is ignored in the same way as in ActionDelete. The dialog receives the item
        /// reference itself, so any changes it makes land on the entry already in the list.
        /// </summary>
        private void ActionEdit(MelteDor.Legend.LegendItem item)
        {
            if (item != null)
            {
                using (FLegendItem dlg = new FLegendItem())
                {
                    // Initialize data
                    dlg.Init(item);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The edited item is not re-added; the same instance stays in the
                        // project's list, and nothing is refreshed or marked dirty on Cancel.
                        RefreshDataList();
                        m_project.Dirty = true;
                    }
                }
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Rebinds the whole list after every change. The explicit IList cast needs the Legends
        /// collection type to implement that interface, and m_project must already be set.
        /// </summary>
        private void RefreshDataList()
        {
            greLegend.RefreshDataSource((System.Collections.IList)m_project.Legends);
        }        

        /// <summary>
        /// Resets the second tab so that a fresh set of layer legends can be added.
        /// </summary>
        public void WmsLegendClear()
        {
            // The WMS tab stays disabled until WmsLegendAdd puts a legend in it again.
            vgrdLegends.Rows.Clear();

            vgrdLegends.OptionsView.ShowRows = false;
            // Resetting RecordWidth to the grid's width restarts the grow-only widening in
            // WmsLegendAdd. For example, on a 300-pixel grid, a 250-pixel image keeps the width at
            // 300, while a 400-pixel image widens it to 400.
            vgrdLegends.RecordWidth = vgrdLegends.Width;
            pgWmsLegend.PageEnabled = false;
        }

        /// <summary>
        /// The legend image must not be null, because its Height and Width are read directly.
        /// </summary>
        public void WmsLegendAdd(string layerName, Image legend)
        {
            // Each layer adds two rows, its caption row followed by its image row, so the order of
            // the Add calls keeps caption above image.
            DevExpress.XtraVerticalGrid.Rows.CategoryRow row = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            row.Properties.Caption = layerName;                        

            DevExpress.XtraVerticalGrid.Rows.EditorRow legendRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            // The image is stored as the row's value and drawn by the shared picture repository
            // item.
            legendRow.Properties.Value = legend;
            legendRow.Properties.RowEdit = repositoryItemPictureEdit1;

            // Row height matches the image, and the record width only grows, reaching the widest
            // image added so far.
            legendRow.Height = legend.Height;
            if (legend.Width > vgrdLegends.RecordWidth)
            {
                vgrdLegends.RecordWidth = legend.Width;
            }

            vgrdLegends.Rows.Add(row);
            vgrdLegends.Rows.Add(legendRow);

            // Enabling the page here undoes the disabled state left by WmsLegendClear.
            pgWmsLegend.PageEnabled = true;
        }
        #endregion

        #region Event
        private void vgrdLegends_RecordWidthChanged(object sender, EventArgs e)
        {
        }

        private void vgrdLegends_SizeChanged(object sender, EventArgs e)
        {
            // Any resize sets the width back to the control's client width, replacing a width
            // widened by WmsLegendAdd.
            vgrdLegends.RecordWidth = this.ClientSize.Width;
        }

        /// <summary>
        /// The context menu reuses the same Action methods as the grid toolbar, so both paths
        /// behave the same way.
        /// </summary>
        private void cmenuNew_Click(object sender, EventArgs e)
        {
            ActionAdd();
        }

        private void cmenuEdit_Click(object sender, EventArgs e)
        {
            // Edit and Delete act on the grid's current selection. cMenu_Opening has already
            // disabled them when that selection is not a LegendItem.
            ActionEdit(greLegend.GetSelectedRow() as MelteDor.Legend.LegendItem);
        }

        private void cMenuDelete_Click(object sender, EventArgs e)
        {
            ActionDelete(greLegend.GetSelectedRow() as MelteDor.Legend.LegendItem);
        }

        /// <summary>
        /// Runs each time the menu is about to show, so the enabled state follows the current
        /// selection.
        /// </summary>
        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MelteDor.Legend.LegendItem item = greLegend.GetSelectedRow() as MelteDor.Legend.LegendItem;
            // New stays enabled; Edit and Delete need a selected legend item.
            cmenuEdit.Enabled = item != null;
            cMenuDelete.Enabled = item != null;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// cMenu and ilList were created with the components container, so they are disposed here.
        /// The child controls are disposed by the base UserControl.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, texts and the ilList images come from the form's resources through
        /// ApplyResources and GetObject. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs
        /// bracket the setup so that each control applies its settings once, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Legend));
            this.vgrdLegends = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.greLegend = new ValvaTo.Forms.Controls.GridEditable();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmenuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pgWmsLegend = new DevExpress.XtraTab.XtraTabPage();
            this.ilList = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.vgrdLegends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.cMenu.SuspendLayout();
            this.pgWmsLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilList)).BeginInit();
            this.SuspendLayout();
            // 
            // vgrdLegends
            // 
            this.vgrdLegends.AccessibleDescription = null;
            this.vgrdLegends.AccessibleName = null;
            resources.ApplyResources(this.vgrdLegends, "vgrdLegends");
            this.vgrdLegends.BackgroundImage = null;
            this.vgrdLegends.Font = null;
            this.vgrdLegends.ImageList = null;
            this.vgrdLegends.Name = "vgrdLegends";
            this.vgrdLegends.OptionsBehavior.Editable = false;
            this.vgrdLegends.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.vgrdLegends.RecordWidthChanged += new System.EventHandler(this.vgrdLegends_RecordWidthChanged);
            this.vgrdLegends.SizeChanged += new System.EventHandler(this.vgrdLegends_SizeChanged);
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AccessibleDescription = null;
            this.repositoryItemPictureEdit1.AccessibleName = null;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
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
            this.pgWmsLegend});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.AccessibleDescription = null;
            this.xtraTabPage1.AccessibleName = null;
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.BackgroundImage = null;
            this.xtraTabPage1.Controls.Add(this.greLegend);
            this.xtraTabPage1.Font = null;
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // greLegend
            // 
            this.greLegend.AccessibleDescription = null;
            this.greLegend.AccessibleName = null;
            resources.ApplyResources(this.greLegend, "greLegend");
            this.greLegend.BackgroundImage = null;
            this.greLegend.ContextMenuStrip = this.cMenu;
            this.greLegend.Font = null;
            this.greLegend.Name = "greLegend";
            this.greLegend.EditObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.greLegend_EditObject);
            this.greLegend.AddObject += new System.EventHandler<System.EventArgs>(this.greLegend_AddObject);
            this.greLegend.DeleteObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.greLegend_DeleteObject);
            // 
            // cMenu
            // 
            this.cMenu.AccessibleDescription = null;
            this.cMenu.AccessibleName = null;
            resources.ApplyResources(this.cMenu, "cMenu");
            this.cMenu.BackgroundImage = null;
            this.cMenu.Font = null;
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmenuNew,
            this.cmenuEdit,
            this.toolStripSeparator1,
            this.cMenuDelete});
            this.cMenu.Name = "cMenu";
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // cmenuNew
            // 
            this.cmenuNew.AccessibleDescription = null;
            this.cmenuNew.AccessibleName = null;
            resources.ApplyResources(this.cmenuNew, "cmenuNew");
            this.cmenuNew.BackgroundImage = null;
            this.cmenuNew.Image = global::MelteDor.Properties.Resources.New;
            this.cmenuNew.Name = "cmenuNew";
            this.cmenuNew.ShortcutKeyDisplayString = null;
            this.cmenuNew.Click += new System.EventHandler(this.cmenuNew_Click);
            // 
            // cmenuEdit
            // 
            this.cmenuEdit.AccessibleDescription = null;
            this.cmenuEdit.AccessibleName = null;
            resources.ApplyResources(this.cmenuEdit, "cmenuEdit");
            this.cmenuEdit.BackgroundImage = null;
            this.cmenuEdit.Image = global::MelteDor.Properties.Resources.Edit;
            this.cmenuEdit.Name = "cmenuEdit";
            this.cmenuEdit.ShortcutKeyDisplayString = null;
            this.cmenuEdit.Click += new System.EventHandler(this.cmenuEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // cMenuDelete
            // 
            this.cMenuDelete.AccessibleDescription = null;
            this.cMenuDelete.AccessibleName = null;
            resources.ApplyResources(this.cMenuDelete, "cMenuDelete");
            this.cMenuDelete.BackgroundImage = null;
            this.cMenuDelete.Image = global::MelteDor.Properties.Resources.Delete;
            this.cMenuDelete.Name = "cMenuDelete";
            this.cMenuDelete.ShortcutKeyDisplayString = null;
            this.cMenuDelete.Click += new System.EventHandler(this.cMenuDelete_Click);
            // 
            // pgWmsLegend
            // 
            this.pgWmsLegend.AccessibleDescription = null;
            this.pgWmsLegend.AccessibleName = null;
            resources.ApplyResources(this.pgWmsLegend, "pgWmsLegend");
            this.pgWmsLegend.BackgroundImage = null;
            this.pgWmsLegend.Controls.Add(this.vgrdLegends);
            this.pgWmsLegend.Font = null;
            this.pgWmsLegend.Name = "pgWmsLegend";
            // 
            // ilList
            // 
            this.ilList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilList.ImageStream")));
            // 
            // Legend
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.xtraTabControl1);
            this.Font = null;
            this.Name = "Legend";
            ((System.ComponentModel.ISupportInitialize)(this.vgrdLegends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.cMenu.ResumeLayout(false);
            this.pgWmsLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ilList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
