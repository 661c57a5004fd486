/*
 * Builds a new editable vector layer from what the user picks: a name, a layer type from the radio
 * group, and either a theme provider or a set of optional attribute columns. The constructor and
 * the radio group both rebuild the theme list for the current layer type. Each then runs the
 * enable cascade, which flows from the theme combo to the text and look check boxes and then to
 * the boxes that depend on them. On OK, BtnOkClicked creates the layer with an in-memory feature
 * provider; a real theme builds the structure itself, otherwise each checked option adds one
 * column. Callers read the result through Layer, which stays null until OK is handled.
 */
using System;
using ThemeProvider;
using DataProvider.Structure;
using DataProvider.Providers;
using DataProvider.Features;
using System.Drawing;

namespace MelteDor.Forms.Dlgs
{
    public partial class FLayer
        : ValvaTo.Forms.FDlgOkCancel
    {
        /// <summary>
        /// Set only by BtnOkClicked; null until then, and replaced by a fresh layer each time OK is
        /// handled.
        /// </summary>
        private GisRenderer.Layer.ILayer m_layer = null;

        /// <summary>
        /// Combo box entry pairing a theme provider code with its display name; ToString supplies
        /// the text the combo shows.
        /// </summary>
        private class ThemeItem
        {
            private string m_code;
            private string m_name;

            public ThemeItem(string code, string name)
            {
                m_name = name;
                m_code = code;
            }

            public override string ToString()
            {
                return m_name;
            }

            public string Code
            {
                get { return m_code; }
            }
		}

		public FLayer()
        {
			// Controls must exist before InitThemes fills the combo and before the handlers below
			// read their state.
			InitializeComponent();

            InitThemes();

            // Hides the theme controls when no theme is registered at all; InitThemes still adds
            // the blank entry, so the combo is never empty.
            bool themesExists = FactoryLayer.This.GetThemeCount() > 0;
            cbTheme.Visible = themesExists;
            
            lblTheme.Visible = themesExists;
            // Runs the enable cascade once so every check box starts in a state consistent with
            // the empty theme selection.
            cbTheme_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Pins the layer type and disables the radio group so the user cannot pick another type.
        /// </summary>
        public void InitExclusiveLayerType(GisRenderer.Layer.LayerType layerType)
        {
            rbGroup.EditValue = (int)layerType;
            rbGroup.Enabled = false;
        }

        /// <summary>
        /// Casts the radio group's EditValue through an int to LayerType, so the radio items'
        /// values must match the enum's integers; a null EditValue converts to 0.
        /// </summary>
        private GisRenderer.Layer.LayerType LayerType
        {
            get { return (GisRenderer.Layer.LayerType)Convert.ToInt32(rbGroup.EditValue); }
        }

        public GisRenderer.Layer.ILayer Layer
        {
            get { return m_layer; }
        }

        /// <summary>
        /// Returns null when nothing is selected or the selection is not a ThemeItem, and an empty
        /// string for the blank entry, so callers test with String.IsNullOrEmpty.
        /// </summary>
        private string SelectedThemeCode()
        {
            if (cbTheme.SelectedItem is ThemeItem)
            {
                return (cbTheme.SelectedItem as ThemeItem).Code;
            }

            return null;
        }

        /// <summary>
        /// Every call builds a new layer, marked editable and dirty, over a FeatureMemoryProvider.
        /// Then either the chosen theme creates the structure, or the check boxes each add a
        /// column.
        /// </summary>
        protected override void BtnOkClicked()
        {
            m_layer = new GisRenderer.Layer.VectorLayer();

            m_layer.LayerType = this.LayerType;
            m_layer.Name = elName.Text;
            m_layer.Editable = true;
            m_layer.DataProvider = new FeatureMemoryProvider();
            m_layer.Dirty = true;

            // The blank entry added by InitThemes has an empty code, so picking it skips this
            // branch. The else branch runs when no real theme is selected.
            if (!String.IsNullOrEmpty(SelectedThemeCode()))
            {
                // Same value SelectedThemeCode just returned, read again from the selected item.
                string code = (cbTheme.SelectedItem as ThemeItem).Code;

                if (!String.IsNullOrEmpty(code))
                {
                    // The provider is looked up by code together with the program settings.
                    m_layer.Theme = ThemeProvider.ThemeProviderFactory.This.GetProvider(code, ProgramCore.This.Setting);
                }

                // Theme stays unset when no provider is found for the code (GetProvider returns
                // null), so structure creation is skipped.
                if (m_layer.Theme != null)
                {
                    m_layer.Theme.CreateStructure(m_layer.DataProvider.GetFullFeatureDataTableNoClone(), m_layer);
                }
            }
            else
            {
                // Look columns are added only for Line and Polygon layers; Point is excluded
                // explicitly and any other type falls through both branches with no look columns.
                if (chbLook.Checked)
                {
                    if (m_layer.LayerType != GisRenderer.Layer.LayerType.Point)
                    {
                        if (m_layer.LayerType == GisRenderer.Layer.LayerType.Line)
                        {
                            // Each look column follows the same four steps: create the column,
                            // point a style property at its name, register a ColumnValues entry
                            // captioned from resources, then add it to the editable provider's
                            // structure.
                            DataProvider.Features.FeatureDataColumn colColor = CreateDataColumn("COLOR", typeof(int), 0);

                            (m_layer.DefaultStyle as GisRenderer.Style.VectorStyle).UseColorFromColumn = colColor.ColumnName;
                            m_layer.AddColumnValues(colColor.ColumnName, 
                                new GisRenderer.Layer.ColumnValues(colColor.DataType, MelteDor.Properties.ResourceAttributes.common_color));

                            FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                                new DataProvider.Structure.DataStructureChange(null, colColor));

                            // Line width is optional on top of the colour column and needs both
                            // look and line width checked.
                            if (chbLineWidth.Checked)
                            {
                                DataProvider.Features.FeatureDataColumn colLineWidth = CreateDataColumn("LINE_WIDTH", typeof(float), 0);

                                (m_layer.DefaultStyle as GisRenderer.Style.VectorStyle).UseLineWidthFromColumn = colLineWidth.ColumnName;
                                m_layer.AddColumnValues(colLineWidth.ColumnName, 
                                    new GisRenderer.Layer.ColumnValues(colLineWidth.DataType, MelteDor.Properties.ResourceAttributes.common_line_width));

                                FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                                    new DataProvider.Structure.DataStructureChange(null, colLineWidth));
                            }
                        }
                        else if (m_layer.LayerType == GisRenderer.Layer.LayerType.Polygon)
                        {
                            // A polygon gets three int colour columns, LINE_COLOR, BG_COLOR and
                            // FILL_COLOR; LINE_COLOR drives the style's UseColorFromColumn, the
                            // other two their own properties.
                            DataProvider.Features.FeatureDataColumn colLineColor = CreateDataColumn("LINE_COLOR", typeof(int), 0);

                            (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).UseColorFromColumn = colLineColor.ColumnName;
                            m_layer.AddColumnValues(colLineColor.ColumnName,
                                new GisRenderer.Layer.ColumnValues(colLineColor.DataType, MelteDor.Properties.ResourceAttributes.common_color));

                            FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                                new DataProvider.Structure.DataStructureChange(null, colLineColor));

                            DataProvider.Features.FeatureDataColumn colBgColor = CreateDataColumn("BG_COLOR", typeof(int), 0);

                            (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).UseBgColorFromColumn = colBgColor.ColumnName;
                            m_layer.AddColumnValues(colBgColor.ColumnName, 
                                new GisRenderer.Layer.ColumnValues(colBgColor.DataType, MelteDor.Properties.ResourceAttributes.common_bg_color));

                            FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                                new DataProvider.Structure.DataStructureChange(null, colBgColor));

                            DataProvider.Features.FeatureDataColumn colFillColor = CreateDataColumn("FILL_COLOR", typeof(int), 0);

                            (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).UseFillColorFromColumn = colFillColor.ColumnName;
                            m_layer.AddColumnValues(colFillColor.ColumnName, 
                                new GisRenderer.Layer.ColumnValues(colFillColor.DataType, MelteDor.Properties.ResourceAttributes.common_fill_color));

                            FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                                new DataProvider.Structure.DataStructureChange(null, colFillColor));

                            // Same optional float LINE_WIDTH column as for lines, bound to the
                            // polygon style.
                            if (chbLineWidth.Checked)
                            {
                                DataProvider.Features.FeatureDataColumn colLineWidth = CreateDataColumn("LINE_WIDTH", typeof(float), 0);

                                (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).UseLineWidthFromColumn = colLineWidth.ColumnName;
                                m_layer.AddColumnValues(colLineWidth.ColumnName, 
                                    new GisRenderer.Layer.ColumnValues(colLineWidth.DataType, MelteDor.Properties.ResourceAttributes.common_line_width));

                                FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                                    new DataProvider.Structure.DataStructureChange(null, colLineWidth));
                            }
                        }
                    }
                }

                // Text columns do not depend on the look option and apply to any layer type; the
                // three follow-up options below are read only when text is checked.
                if (chbText.Checked)
                {
                    // The only string column, and the only one whose length limit of 255 takes
                    // effect in CreateDataColumn.
                    DataProvider.Features.FeatureDataColumn colText = CreateDataColumn("TEXT", typeof(string), 255);

                    m_layer.DefaultStyle.UseTextFromColumn = colText.ColumnName;
                    m_layer.AddColumnValues(colText.ColumnName, 
                        new GisRenderer.Layer.ColumnValues(colText.DataType, MelteDor.Properties.ResourceAttributes.common_text));

                    FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                        new DataProvider.Structure.DataStructureChange(null, colText));

                    if (chbTextColor.Checked)
                    {
                        // colText is reused for each follow-up column; each column is added to the
                        // structure before the variable is overwritten.
                        colText = CreateDataColumn("TEXT_COLOR", typeof(int), 0);

                        m_layer.DefaultStyle.UseTextColorFromColumn = colText.ColumnName;
                        m_layer.AddColumnValues(colText.ColumnName, 
                            new GisRenderer.Layer.ColumnValues(colText.DataType, MelteDor.Properties.ResourceAttributes.common_text_color));

                        FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                            new DataProvider.Structure.DataStructureChange(null, colText));
                    }

                    if (chbFontSize.Checked)
                    {
                        colText = CreateDataColumn("TEXT_SIZE", typeof(float), 0);

                        m_layer.DefaultStyle.UseTextFontSizeFromColumn = colText.ColumnName;
                        m_layer.AddColumnValues(colText.ColumnName, 
                            new GisRenderer.Layer.ColumnValues(colText.DataType, MelteDor.Properties.ResourceAttributes.common_text_size));
                        // The font size column is marked with the Main width type.
                        m_layer.DefaultStyle.UseTextFontSizeFromColumnType = VectorData.Enums.WidthTypes.Main;

                        FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                            new DataProvider.Structure.DataStructureChange(null, colText));
                    }

                    // Alignment is added only for Point layers, even though its check box is
                    // enabled for every type.
                    if (chbTextAlignment.Checked && m_layer.LayerType == GisRenderer.Layer.LayerType.Point)
                    {
                        colText = CreateDataColumn("TEXT_ALIGN", typeof(int), 0);

                        m_layer.DefaultStyle.UseTextAlignmentFromColumn = colText.ColumnName;
                        
                        // The returned ColumnValues is kept so its value list can be filled in
                        // below.
                        GisRenderer.Layer.ColumnValues colVals = m_layer.AddColumnValues(colText.ColumnName,
                            new GisRenderer.Layer.ColumnValues(colText.DataType, MelteDor.Properties.ResourceAttributes.common_alignment));
                        
                        colVals.OnlyList = true;
                        colVals.UseValueAliases = true;

                        // Adds one value per TextAlignTools entry, pairing each alignment with its
                        // name; only the first item (i == 0) gets true as the third argument.
                        for (int i = 0; i < MelteDor.Tools.TextAlignTools.TextAlignmentItems.Count; i++)
                        {
                            MelteDor.Tools.TextAlignTools.TextAlignItem item = MelteDor.Tools.TextAlignTools.TextAlignmentItems[i];

                            colVals.Values.Add(new GisRenderer.Layer.ColumnValues.ColumnValue(item.Align, item.Name, i == 0));
                        }

                        FactoryProviderDataStructures.ChangeStructure(this, m_layer.EditableDataProvider,
                            new DataProvider.Structure.DataStructureChange(null, colText));
                    }
                }
            }
        }

        /// <summary>
        /// Builds an unattached column. MaxLength is set only for strings, so
        /// CreateDataColumn("TEXT", typeof(string), 255) gives a limit of 255, while
        /// CreateDataColumn("COLOR", typeof(int), 0) leaves MaxLength untouched.
        /// </summary>
        private DataProvider.Features.FeatureDataColumn CreateDataColumn(string name, Type type, int maxLength)
        {
            DataProvider.Features.FeatureDataColumn col =
                new DataProvider.Features.FeatureDataColumn();

            col.ColumnName = name;
            col.DataType = type;

            if (type == typeof(string))
            {
                col.MaxLength = maxLength;
            }

            return col;
        }

        private void rbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Theme providers depend on the layer type, so the list is rebuilt; InitThemes leaves
            // nothing selected, and the cascade then treats this as no theme.
            InitThemes();
            cbTheme_SelectedIndexChanged(this, null);
        }

        private void InitThemes()
        {
            // Clears the selection before the items so no stale ThemeItem stays selected once the
            // list is emptied.
            cbTheme.SelectedItem = null;
            cbTheme.Properties.Items.Clear();
            // Blank entry with an empty code, standing for no theme; SelectedThemeCode returns ""
            // for it.
            cbTheme.Properties.Items.Add(new ThemeItem("", ""));

            // One entry per provider code registered for the current layer type, shown under the
            // name ThemeProviderFactory gives that code.
            foreach (string code in FactoryLayer.This.GetThemeProviders(this.LayerType))
            {
                string name = ThemeProviderFactory.This.GetName(code);
                cbTheme.Properties.Items.Add(new ThemeItem(code, name));
            }
        }

        private void cbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Look options are enabled only when no theme is chosen and the type is neither Point
            // nor Mixed; text options need only that no theme is chosen.
            bool bThemeSelected = !String.IsNullOrEmpty(SelectedThemeCode());

            chbLook.Enabled = !bThemeSelected && this.LayerType != GisRenderer.Layer.LayerType.Point && this.LayerType != GisRenderer.Layer.LayerType.Mixed;
            chbText.Enabled = !bThemeSelected;

            // Calls both check box handlers after setting Enabled, because they read
            // chbText.Enabled and chbLook.Enabled; calling them earlier would copy stale states.
            chbText_CheckedChanged(this, null);
            chbLook_CheckedChanged(this, null);
        }

        private void chbText_CheckedChanged(object sender, EventArgs e)
        {
            // A dependent box is enabled only when its parent is both enabled and checked, e.g.
            // choosing a theme disables chbText and with it all three boxes, even if chbText is
            // still checked.
            chbTextColor.Enabled = chbText.Enabled && chbText.Checked;
            chbFontSize.Enabled = chbText.Enabled && chbText.Checked;
            chbTextAlignment.Enabled = chbText.Enabled && chbText.Checked;
        }

        private void chbLook_CheckedChanged(object sender, EventArgs e)
        {
            // Line width follows chbLook the same way, so it turns off for Point and Mixed layers
            // or when a theme is chosen.
            chbLineWidth.Enabled = this.chbLook.Enabled && this.chbLook.Checked;
        }
    }
}
