/*
 * Fills the property panel for one feature of the map's selected layer: attribute rows, z-index,
 * the coordinates of a picked vertex or point, vertex lists, and the pen, brush, point and text
 * groups. Setting Project hooks the canvas selection and map geometry events. A selection change
 * refills cbItems with the selected features, and choosing an item calls PropertyInit, which runs
 * InitAttributes and then PropertyCoordinateInit inside one grid update. m_feature, set by
 * InitAttributes, is the shared state every other step reads. Editors open only on editable
 * layers, and only for coordinate, z-index and attribute rows.
 */
namespace MelteDor.Controls
{
    using System;
	using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraBars;
    using MelteDor;
    using MelteDor.Forms.Dlgs;
    using MelteDor.SymbolList;
    using System.IO;
    using MelteDor.Forms.Dlgs.Controls;
	using DevExpress.XtraNavBar;
    using ThemeProvider;

	public partial class PropertyList : System.Windows.Forms.UserControl
	{
		
		/// <summary>
		/// The row shows the vertex count, and its children are built lazily. While the row is
		/// collapsed it holds one empty child so that the grid offers an expand button;
		/// BeforeExpandRow fills the real rows when the row is expanded.
		/// </summary>
		private void CreatePoints(EditorRow parentRow, VectorData.Geometry.IGeometryLinePointsEnumerator line)
		{
			parentRow.Visible = true;
			parentRow.ChildRows.Clear();
            WhatToExpand expand = new WhatToExpand(line as VectorData.Geometry.AbstractGeometry);
            if (m_feature.Geometry is VectorData.Geometry.XPolygonGeneral && !(m_feature.Geometry is VectorData.Geometry.XPolygon))
            {
                // For a general polygon, the ring index is the line's position in InteriorRings; a
                // line that is not in that list gives -1.
                expand.PolygonRingIndex = (m_feature.Geometry as VectorData.Geometry.XPolygonGeneral).InteriorRings.IndexOf(line as VectorData.Geometry.AbstractRegionGeometry);
            }
            SetEditorRowValues(parentRow, line.Vertices.Count, DevExpress.Utils.FormatType.Numeric, "d", expand);
            
            if (parentRow.Expanded)
			{
				BeforeExpandRow(parentRow);
			}
			else
			{
				// An empty line gets no placeholder, so it shows no expand button.
				if (line.Vertices.Count > 0)
				{
					EditorRow row = new EditorRow();
					parentRow.ChildRows.Add(row);
				}
			}
		}

		private void vgrdProperties_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			UpdateValue(e.Row, e.Value);
		}
        private void vgrdProperties_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
			// The masks are reapplied each time an editor opens, so a change to RealNumberFormat
			// takes effect without rebuilding the rows.
			repItemFloatEdit.Mask.EditMask = m_project.Settings.RealNumberFormat;
			repItemFloatEdit.Mask.UseMaskAsDisplayFormat = true;
			repItemDecimalEdit.Mask.EditMask = m_project.Settings.RealNumberFormat;
			repItemDecimalEdit.Mask.UseMaskAsDisplayFormat = true;
			rspCoordinatesEdit.Mask.EditMask = m_project.Settings.RealNumberFormat;
			rspCoordinatesEdit.Mask.UseMaskAsDisplayFormat = true;
			if (this.Layer != null && this.Layer.Editable)
			{
				var row = this.vgrdProperties.FocusedRow;
				// The coordinate and z-index rows fall through the empty branch and keep their
				// editor.
				if (row == vgridRowZIndex ||
					row == vgridRowCoordinatesX ||
					row == vgridRowCoordinatesY ||
					row == vgridRowCoordinatesZ
					)
				{
				}
				else if (row.Tag is WhatUpdate)
				{
					// For an attribute row, a combo box of the layer's listed values replaces the
					// editor when such values exist. The single repItemComboBox is refilled for
					// whichever row is being edited.
					var column = (row.Tag as WhatUpdate).AttributeColumn;
					if (column != null)
					{
						var colValues = this.Layer.GetColumnValues(column.ColumnName);
						if (colValues != null && colValues.Values.Count > 0)
						{
							ValvaTo.Tools.DataTypes.InitRepositoryItemComboBox(m_project, repItemComboBox, column, colValues);
							row.Properties.RowEdit = this.repItemComboBox;
						}
					}
				}
				else
				{
					// Every other row, such as headings, vertex lists or UID, stays read-only.
					e.Cancel = true;
				}
			}
			else
			{
				// Without a selected layer, or with a non-editable one, no cell can be edited.
				e.Cancel = true;
			}
        }
        private void vgrdProperties_RowChanging(object sender, DevExpress.XtraVerticalGrid.Events.RowChangingEventArgs e)
        {
            if (e.ChangeType == RowChangeTypeEnum.Expanded)
            {
                // Children are built just before a row expands; this pairs with the placeholder
                // child left by CreatePoints.
                BeforeExpandRow(e.Row as EditorRow);
            }
        }

		private MelteDor.Controls.PropertyList.ExpandSaver ExpandStorage = new MelteDor.Controls.PropertyList.ExpandSaver();

		public PropertyList()
		{
			InitializeComponent();

			// The opacity labels of these colour editors are hidden.
			colBrushBackground.OpacityLabelVisible(false);
			colBrushFill.OpacityLabelVisible(false);
			colOutlineColor.OpacityLabelVisible(false);
			colTextBackground.OpacityLabelVisible(false);
			colTextBorder.OpacityLabelVisible(false);
			colTextColor.OpacityLabelVisible(false);

			MelteDor.Tools.LineStylesTools.InitCombo(cbOutlineStyle);
			MelteDor.Tools.LineCapTools.InitCombo(cbOutlineCapEnd);
			MelteDor.Tools.LineCapTools.InitCombo(cbOutlineCapStart);
			MelteDor.Tools.LineJoinTools.InitCombo(cbOutlineJoin);
			
			MelteDor.Tools.BrushStylesTools.InitCombo(cbBrushStyle);

			icbBrushImage.Properties.SmallImages = this.m_brushStyles;
			FactoryLayer.This.InitSymbolCombo(this.icbBrushImage.Properties.Items, this.m_brushStyles, FactoryLayer.PolygonSymbolFolder, FactoryLayer.PolygonSymbolFolderCustom);

			// Each custom-use handler runs once at start-up with null arguments, before any user
			// input.
			chbPenCustomUse_CheckedChanged(null, null);
			chbBrushCustomUse_CheckedChanged(null, null);
			chbTextCustomUse_CheckedChanged(null, null);
			chbPointCustomUse_CheckedChanged(null, null);

			InitLineSymbolCombo();

			icbPointSymbol.Properties.SmallImages = this.m_pointSymbols;
			FactoryLayer.This.InitPointSymbolCombo(this.icbPointSymbol.Properties.Items, this.m_pointSymbols);


			MelteDor.Tools.TextAlignTools.InitCombo(cbTextAlignment);

			foreach (NavBarGroup group in navBarControl1.Groups)
			{
				// Every navigation bar group gets a client height of 1.
				group.GroupClientHeight = 1;
			}
		}

		private DevExpress.Utils.ImageCollection m_brushStyles = new DevExpress.Utils.ImageCollection();
		private DevExpress.Utils.ImageCollection m_pointSymbols = new DevExpress.Utils.ImageCollection();


		private void InitLineSymbolCombo()
		{
			this.icbOutlineSymbol.Properties.Items.Clear();

			// A missing symbol folder leaves the combo empty. Otherwise every file whose bitmap
			// GetLineSymbol returns becomes an item: its image index points into ilSymbols, its
			// value is the file name, and its text comes from SymbolFileListFactory.
			if (System.IO.Directory.Exists(FactoryLayer.LineSymbolFolder))
			{

				foreach (string name in System.IO.Directory.GetFiles(FactoryLayer.LineSymbolFolder, "*.*"))
				{
					Bitmap b = FactoryLayer.This.GetLineSymbol(System.IO.Path.GetFileName(name), this.ilSymbols.ImageSize.Width, this.ilSymbols.ImageSize.Height);
					if (b != null)
					{
						int index = this.ilSymbols.Images.Add(b);
						var item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(index);
						item.Value = System.IO.Path.GetFileName(name);
						item.Description = SymbolFileListFactory.This.GetText(FactoryLayer.LineSymbolFolder, System.IO.Path.GetFileName(name));
						this.icbOutlineSymbol.Properties.Items.Add(item);
					}
				}
			}
			this.icbOutlineSymbol.Properties.Sorted = true;
		}

		private VectorCanvas.VectorCanvas Canvas
		{
			get
			{
				// Without a project there is no canvas; Layer reads Canvas without this check, so
				// it needs a project.
				if (m_project != null)
				{
					return m_project.Canvas;
				}
				else
				{
					return null;
				}
			}
		}
		public MelteDor.Project.Project Project
		{
			get
			{
				return m_project;
			}
			set
			{
				this.m_project = value;
				// Events and formats are set up only when a non-null project is given.
				if (this.m_project != null)
				{
					Canvas.FeatureSelect += new EventHandler<VectorCanvas.FeatureEventArgs>(vCnv_FeatureSelect);
					Canvas.PointSelect += new EventHandler<System.EventArgs>(vCnv_PointSelect);
					Canvas.Selection.SelectionChanged += new EventHandler<VectorCanvas.SelectionEventArgs>(Selection_SelectionChanged);
					Canvas.Map.FeatureGeometryChanged += new EventHandler<GisRenderer.Layer.AbstractLayer.EventFeatureGeometryArgs>(Map_FeatureGeometryChanged);


					vgridRowCoordinatesX.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
					this.vgridRowCoordinatesX.Properties.Format.FormatString = m_project.Settings.RealNumberFormat;
					vgridRowCoordinatesY.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
					this.vgridRowCoordinatesY.Properties.Format.FormatString = m_project.Settings.RealNumberFormat;
					vgridRowCoordinatesZ.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
					this.vgridRowCoordinatesZ.Properties.Format.FormatString = m_project.Settings.RealNumberFormat;

					try
					{
						this.vgrdProperties.BeginUpdate();
						// InitAttributes(null) clears m_feature and the attribute rows, so the
						// panel starts empty.
						InitAttributes(null);
						PropertyCoordinateInit();
					}
					finally
					{
						vgrdProperties.EndUpdate();
					}
				}
			}
		}

		private void Map_FeatureGeometryChanged(object sender, GisRenderer.Layer.AbstractLayer.EventFeatureGeometryArgs e)
		{
			// Events whose sender is this control are ignored; any other change reloads the panel
			// if it concerns the shown feature.
			if (sender != this)
			{
				this.RefreshData(this.Layer, e.Feature);
			}
		}

		private void Selection_SelectionChanged(object sender, VectorCanvas.SelectionEventArgs e)
		{
			this.InitComboBoxGeometries(this.m_feature);
		}

		private void vCnv_PointSelect(object sender, EventArgs e)
		{
			try
			{
				this.vgrdProperties.SuspendLayout();
				// The feature is reloaded only when the picked point belongs to a feature with a
				// different Id than the shown one; the coordinates are refreshed on every pick.
				if (Project.Canvas.Selection.IsSelectedPointActive())
				{
					if (this.m_feature == null || this.m_feature.Id != Project.Canvas.Selection.PickedPoint.Feature.Id)
					{
						this.PropertyInit(Project.Canvas.Selection.Feature);
						this.InitComboBoxGeometries(this.m_feature);
					}
					this.PropertyCoordinateInit();
				}
			}
			finally
			{
				this.vgrdProperties.ResumeLayout();
			}
		}

		private void vCnv_FeatureSelect(object sender, VectorCanvas.FeatureEventArgs e)
		{
		}

		private void InitComboBoxGeometries(DataProvider.Features.IFeatureDataRow selectedFeature)
		{
			cbItems.SelectedItem = null;
			cbItems.Properties.Items.Clear();

			// Without a data provider the combo stays empty and the panel keeps its content.
			if (this.Canvas.Selection.DataProvider == null)
			{
				return;
			}
			var features = this.Canvas.Selection.DataProvider.GetFeatures();
			foreach (var feature in features)
			{
				int index = cbItems.Properties.Items.Add(new ItemWrapper(feature));
				if (selectedFeature != null)
				{
					if (selectedFeature.Id == feature.Id)
					{
						// Selecting the item runs cbItems_SelectedIndexChanged, which loads that
						// feature into the panel.
						cbItems.SelectedIndex = index;
					}
				}
			}
			// Example: with three features selected and m_feature not among them, the first item
			// is chosen.
			if (cbItems.SelectedIndex < 0 && cbItems.Properties.Items.Count > 0)
			{
				cbItems.SelectedIndex = 0;
			}
			// An empty selection clears the panel.
			if (cbItems.Properties.Items.Count == 0)
			{
				this.PropertyInit(null);
			}
		}

		private void cbItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			var f = (cbItems.SelectedItem == null ? null : (cbItems.SelectedItem as ItemWrapper).Feature);
			this.PropertyInit(f);
		}




		private void PropertyCoordinateInit()
		{
			// The expansion state is saved before the rows are removed.
			ExpandStorage.Save();

			// Rows are copied out first, because ChildRows cannot be changed while it is being
			// enumerated.
			List<EditorRow> removedRows = new List<EditorRow>();
			foreach (EditorRow row in this.vgridRowGeometry.ChildRows)
			{
				removedRows.Add(row);
			}
			foreach (EditorRow row in removedRows)
			{
				// vgridRowZIndex is a fixed row and stays; all other rows are removed and
				// disposed.
				if (row != this.vgridRowZIndex)
				{
					this.vgridRowGeometry.ChildRows.Remove(row);
					row.Dispose();
				}
			}


			var geom = m_feature == null ? null : m_feature.Geometry;

			if (geom != null)
			{
				vgridRowZIndex.Properties.Value = geom.ZIndex;
			}
			// Coordinates are shown when the picked point belongs to m_feature, or when the
			// feature is a point. For a point the tag is null; otherwise a SelectedPoint carries
			// the vertex Index and AdditionalIndex for later edits.
			if ((m_feature != null && Canvas.Selection.IsSelectedPointActive() && Canvas.Selection.PickedPoint.Feature.Id == m_feature.Id) || geom is VectorData.Geometry.XPoint)
			{
				VectorData.Geometry.XCoordinate p = null;
				if (geom is VectorData.Geometry.XPoint)
				{
					p = (geom as VectorData.Geometry.XPoint).Coordinate;
					this.vgridRowCoordinates.Tag = null;
				}
				else
				{
					p = Canvas.Selection.PickedPoint.GetPoint(m_feature);
					this.vgridRowCoordinates.Tag = new VectorCanvas.Selection.SelectedPoint(this.m_feature, Canvas.Selection.PickedPoint.Index, Canvas.Selection.PickedPoint.AdditionalIndex);
				}
				if (p != null)
				{
					this.vgridRowCoordinates.Visible = true;
					this.vgridRowCoordinatesX.Visible = true;
					this.vgridRowCoordinatesY.Visible = true;
					// The Z row appears only when the selected layer reports Is3D as true.
					this.vgridRowCoordinatesZ.Visible = (this.Layer.Is3D == true);
					this.vgridRowCoordinatesX.Properties.Value = p.X;
					this.vgridRowCoordinatesY.Properties.Value = p.Y;
					this.vgridRowCoordinatesZ.Properties.Value = p.Z;
				}
				else
				{
					this.vgridRowCoordinates.Visible = false;
				}
			}
			else
			{
				this.vgridRowCoordinates.Visible = false;
			}

			this.vgridRowZIndex.Visible = (geom != null);

			if (geom != null)
			{
				PropertyCoordinateInitForObject(this.vgridRowGeometry, geom, -1);
			}

			try
			{
				this.navBarControl1.BeginUpdate();

				// The groups follow the geometry type: pen for lines, brush for regions, point for
				// XPoint, and text for any geometry.
				this.nbarPen.Visible = (geom is VectorData.Geometry.AbstractLineGeometry);
				this.nbarBrush.Visible = (geom is VectorData.Geometry.AbstractRegionGeometry);
				this.navBarPoint.Visible = (geom is VectorData.Geometry.XPoint);
				this.nbarText.Visible = (geom != null);

				LoadPoint();
				LoadPen();
				LoadBrush();
				LoadText();
			}
			finally
			{
				this.navBarControl1.EndUpdate();
			}
		}
		public void RefreshData(GisRenderer.Layer.ILayer layer, DataProvider.Features.IFeatureDataRow feature)
		{
			// Only a change to the shown feature reloads the panel. When the layer has a non-zero
			// offset, the row is fetched from the layer by Id instead of using the row the event
			// passed in.
			if (this.m_feature != null && feature.Id == this.m_feature.Id)
			{
				if (Layer != null)
				{
					if (Layer.OffsetX != 0d || Layer.OffsetY != 0d)
					{
						feature = Layer.GetFeature(feature.Id);
					}
				}
				PropertyInit(feature);
			}
		}

		GisRenderer.Layer.ILayer Layer
		{
			get
			{
				// This is the map's selected layer, not necessarily the layer the feature came
				// from.
				return Canvas.Map.SelectedLayer;
			}
		}

		private void InitAttributes(DataProvider.Features.IFeatureDataRow feature)
		{
			// m_feature is set first, even to null, so every later step sees the new feature.
			this.m_feature = feature;


			// Delete needs an editable layer, Info needs a connector, and Edit needs an editable
			// layer with an editable theme.
			this.rbtnDelete.Enabled = (this.Layer != null && this.Layer.Editable == true);
			this.rbtnInfo.Enabled = (this.Layer != null && this.Layer.Connector != null);
			this.rbtnEdit.Enabled = (this.Layer != null && this.Layer.Editable == true && this.Layer.Theme != null && this.Layer.Theme.IsEditable == true);

			// One hotlink column shows a single button. Several columns rebuild a drop-down with
			// one item per column, using the alias as its caption and the column name as its Tag.
			// No column hides both.
			this.rbtnHotlink.Visibility = (this.Layer != null && this.Layer.HotLinkColumns.Count == 1) ? BarItemVisibility.Always : BarItemVisibility.Never;
			if (this.Layer != null && this.Layer.HotLinkColumns.Count > 1)
			{
				this.rbtnHotlinkMultiple.Visibility = BarItemVisibility.Always;
				this.rbtnHotlinkMultiple.Reset();
				this.rbtnHotlinkMultiple.ItemLinks.Clear();
				foreach (string columnName in this.Layer.HotLinkColumns)
				{
					var item = new DevExpress.XtraBars.BarButtonItem();
					item.Caption = this.Layer.GetColumnAlias(columnName);
					item.Tag = columnName;
					item.ItemClick += new ItemClickEventHandler(HotLinkItem_ItemClick);
					this.rbtnHotlinkMultiple.AddItem(item);
				}
			}
			else
			{
				this.rbtnHotlinkMultiple.Visibility = BarItemVisibility.Never;
			}

			vgridRowAttributes.ChildRows.Clear();
			// With no feature, the buttons are still updated but the attribute section stays
			// empty.
			if (feature == null)
			{
				return;
			}


			// Layers that are not database layers get a read-only UID row showing the row id as an
			// integer.
			if (this.Layer.IsDbLayer == false)
			{
				EditorRow row = new EditorRow();
				row.Properties.Caption = "UID";
				row.Properties.Value = feature.Id;
				row.Properties.ReadOnly = true;
				row.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
				row.Properties.Format.FormatString = "d";
				vgridRowAttributes.ChildRows.Add(row);
			}

			for (int i = 0; i < feature.Table.Columns.Count; i++)
			{
				AddAttribute(feature.Table.Columns[i], feature, false);
			}

			// Pseudo-columns follow the table columns and are always read-only.
			foreach (var column in this.Layer.PseudoColumns)
			{
				AddAttribute(column, feature, true);
			}

		}

		private void AddAttribute(DataProvider.Features.IFeatureDataColumn column, DataProvider.Features.IFeatureDataRow feature, bool readOnly)
		{
			if (this.Layer.IsColumnVisible(column.ColumnName) == true)
			{
				EditorRow row = new EditorRow();
				row.Properties.Caption = this.Layer.GetColumnAlias(column.ColumnName);
				// The WhatUpdate tag is what vgrdProperties_ShowingEditor checks to allow an
				// editor on this row.
				row.Tag = new WhatUpdate(column);
				object val = this.Layer.GetColumnValue(feature, column.ColumnName);
				// A null or DBNull value leaves the cell empty. Otherwise the value alias is shown
				// if the layer's value list uses aliases, or else the value is converted to the
				// column type, for example Int32 5 to Int64 5.
				if (val != System.DBNull.Value && val != null)
				{
					var colValues = this.Layer.GetColumnValues(column.ColumnName);
					if (colValues != null && colValues.UseValueAliases)
					{
						row.Properties.Value = colValues.GetValueAlias(val);
					}
					else
					{
						row.Properties.Value = Convert.ChangeType(val, column.DataType);
					}
				}
				if (column.DataType == typeof(Int64) || column.DataType == typeof(Int32))
				{
					// Integer columns that the layer marks as colour columns get a colour editor.
					if (this.Layer.IsColorColumn(column.ColumnName) == true)
					{
						row.Properties.RowEdit = this.repositoryItemColorEdit1;
					}
				}
				row.Properties.ReadOnly = readOnly;
				vgridRowAttributes.ChildRows.Add(row);
			}
		}

		private void PropertyInit(DataProvider.Features.IFeatureDataRow feature)
		{
			try
			{
				// EndUpdate sits in finally, so the grid leaves update mode even if the
				// initialization throws.
				vgrdProperties.BeginUpdate();
				InitAttributes(feature);
				PropertyCoordinateInit();
			}
			finally
			{
				vgrdProperties.EndUpdate();
			}
		}
	}
}
