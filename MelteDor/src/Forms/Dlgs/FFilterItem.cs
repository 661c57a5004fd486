/*
 * A dialog that edits one layer filter item: the user picks a vector layer from the project's map,
 * then one of that layer's attribute columns, then a value. Numeric columns take the value in a
 * spin editor and all other columns in a text editor. Init fills the layer list and, for an
 * existing item, restores its layer, column and value. Choosing a layer refills the attribute
 * list, and choosing an attribute sets the spin range and shows one value editor. Init is the only
 * place the layer list is filled, so it must run before the dialog is used.
 */
using System;

using System.Collections.Generic;
using System.Windows.Forms;
using DataProvider.Features;
using DevExpress.XtraEditors.Controls;
using ValvaTo.Forms;
using ValvaTo.Tools;
using MelteDor.Filter;
using MelteDor.Project;
using GisRenderer.Layer;
using VectorData;




namespace MelteDor.Forms.Dlgs
{
    public partial class FFilterItem : FDlgOkCancel
    {
        public FFilterItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The item being edited. Init may set it to null, and BtnOkClicked then creates a new one,
        /// so once BtnOkClicked has run it is never null.
        /// </summary>
        public LayerFilterItem FilterItem { get; private set; }

        /// <summary>
        /// Initializes the controls by using the Project. (add layers to cbLayer list)
        /// </summary>
        /// <param name="project"></param>
        public void Init(Project.Project project, LayerFilterItem filterItem)
        {
            // add layers
            this.cbLayer.Properties.Items.Clear();
            // Each combo entry holds the layer object itself as its value, so layers are selected
            // and read back by object, not by name.
            foreach (ILayer layer in project.Map.GetAllLayers())
            {
                // only vector layers
                if (layer is GisRenderer.Layer.VectorLayer)
                {
                    ComboBoxTools.AddItem(this.cbLayer, layer.Name, layer);
                }
            }

            // initialize controls
            this.FilterItem = filterItem;
            if (this.FilterItem != null)
            {
                ComboBoxTools.SelectItem(this.cbLayer, this.FilterItem.Layer);
                if (!String.IsNullOrEmpty(this.FilterItem.ColumnName))
                {
                    // The column's data type is taken from the layer's own column list, found by a
                    // case-insensitive name match. If no column matches, nothing more is restored
                    // and both value editors keep their current contents.
                    IList<IFeatureDataColumn> lstCols = this.FilterItem.Layer.GetColumnsList(true);
                    foreach (IFeatureDataColumn fdc in lstCols)
                    {
                        if (fdc.ColumnName.Equals(this.FilterItem.ColumnName, StringComparison.OrdinalIgnoreCase))
                        {
                            // This searches whatever the layer selection has put into the
                            // attribute list. If the list is empty, no attribute gets selected and
                            // the final check in Init refills it.
                            foreach (ComboBoxTools.CBValue cbValue in this.cbAttribute.Properties.Items)
                            {
                                if ((cbValue.Value as IFeatureDataColumn).ColumnName.Equals(this.FilterItem.ColumnName, StringComparison.OrdinalIgnoreCase))
                                {
                                    ComboBoxTools.SelectItem(this.cbAttribute, cbValue.Value);
                                    break;
                                }
                            }

                            // For numeric columns the stored value is converted to decimal for the
                            // spin editor, so an Int32 value of 42 becomes 42m. Any other type is
                            // shown as text through ToString. A null value clears the editor.
                            if (IsNumber(fdc.DataType))
                            {
                                if (this.FilterItem.Value == null)
                                {
                                    this.seValue.EditValue = null;
                                }
                                else
                                {
                                    this.seValue.Value = Convert.ToDecimal(this.FilterItem.Value);
                                }
                            }
                            else
                            {
                                if (this.FilterItem.Value == null)
                                {
                                    this.elValue.EditValue = null;
                                }
                                else
                                {
                                    this.elValue.Text = this.FilterItem.Value.ToString();
                                }
                            }

                            // Only the first column matching the name is used.
                            break;
                        }
                    }
                }
            }

            // Runs when no attribute is selected, filterItem null included, so the attribute list
            // and the visibility of the value fields always match the selected layer. A selected
            // attribute was found in the list the layer's selection filled; refilling it would
            // drop that selection.
            if (this.cbAttribute.SelectedIndex < 0)
                this.cbLayer_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Only these six types count as numbers, and cbAttribute_SelectedIndexChanged sets a spin
        /// range for exactly the same six. Any other type, such as decimal or the unsigned types
        /// other than byte, goes through the text editor. Both lists must be changed together.
        /// </summary>
        public bool IsNumber(Type type)
        {
            return (type == typeof(byte) || type == typeof(Int16) || type == typeof(Int32) || type == typeof(Int64) || type == typeof(Double) || type == typeof(float));
        }

        #region overwrites

        /// <summary>
        /// A layer is the only required input. The attribute and the value may stay empty.
        /// </summary>
        protected override bool ValidateInputs()
        {
            if (this.cbLayer.SelectedIndex < 0)
            {
                this.cbLayer.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }

            return base.ValidateInputs();
        }

        /// <summary>
        /// With no attribute selected, both column and value are stored as empty strings, not null.
        /// Otherwise the value is converted to the column's type. For example, 3m from the spin
        /// editor becomes a short 3 for an Int16 column.
        /// </summary>
        protected override void BtnOkClicked()
        {
            if (this.FilterItem == null)
            {
                // create new one
                this.FilterItem = new LayerFilterItem();
            }

            this.FilterItem.Layer = ComboBoxTools.GetSelectedValue(this.cbLayer) as ILayer;
            IFeatureDataColumn fdc = ComboBoxTools.GetSelectedValue(this.cbAttribute) as IFeatureDataColumn;

            // if selected attribute is null keep other vars empty
            if (fdc == null)
            {
                this.FilterItem.ColumnName = "";
                this.FilterItem.Value = "";
                return;
            }

            this.FilterItem.ColumnName = fdc.ColumnName;
            // Checking EditValue rather than the editor's value lets a value cleared with a Delete
            // button be saved as null instead of zero or an empty string.
            this.FilterItem.Value = (IsNumber(fdc.DataType)) ? (this.seValue.EditValue != null ? Convert.ChangeType(this.seValue.Value, fdc.DataType) : null) : (this.elValue.EditValue != null ? this.elValue.Text : null);
        }

        #endregion overwrites

        /// <summary>
        /// Clearing the list first also drops any earlier attribute selection, so the attribute
        /// list always belongs to the selected layer only. With no layer selected the list stays
        /// empty.
        /// </summary>
        private void cbLayer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.cbAttribute.Properties.Items.Clear();
            ILayer layer = ComboBoxTools.GetSelectedValue(this.cbLayer) as ILayer;
            // update attribute list
            if (layer != null)
            {
                IList<IFeatureDataColumn> lstCols = layer.GetColumnsList(true);
                foreach (IFeatureDataColumn fdc in lstCols)
                {
                    ComboBoxTools.AddItem(this.cbAttribute, fdc.ColumnName, fdc);                    
                }
            }

            // Called directly so that the value editors always match the refilled list. With no
            // attribute selected, this shows the spin editor by default.
            this.cbAttribute_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Sets the spin editor's range from the column type: byte gives 0 to 255, Int16 gives
        /// -32768 to 32767, and Int32 and Int64 use their own limits. Double and float use the full
        /// decimal range and allow fractions. Any other type switches to the text editor. When no
        /// column is selected, isNumberValue stays true.
        /// </summary>
        private void cbAttribute_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            IFeatureDataColumn fdc = ComboBoxTools.GetSelectedValue(this.cbAttribute) as IFeatureDataColumn;
            bool isNumberValue = true;
            if (fdc != null)
            {
                if (fdc.DataType == typeof(byte))
                {
                    this.seValue.Properties.MinValue = 0;
                    this.seValue.Properties.MaxValue = 255;
                    this.seValue.Properties.IsFloatValue = false;
                }
                else if (fdc.DataType == typeof(Int16))
                {
                    this.seValue.Properties.MinValue = -32768;
                    this.seValue.Properties.MaxValue = 32767;
                    this.seValue.Properties.IsFloatValue = false;
                }
                else if (fdc.DataType == typeof(Int32))
                {
                    this.seValue.Properties.MinValue = Int32.MinValue;
                    this.seValue.Properties.MaxValue = Int32.MaxValue;
                    this.seValue.Properties.IsFloatValue = false;
                }
                else if (fdc.DataType == typeof(Int64))
                {
                    this.seValue.Properties.MinValue = Int64.MinValue;
                    this.seValue.Properties.MaxValue = Int64.MaxValue;
                    this.seValue.Properties.IsFloatValue = false;
                }
                else if (fdc.DataType == typeof(Double))
                {
                    this.seValue.Properties.MinValue = Decimal.MinValue;
                    this.seValue.Properties.MaxValue = Decimal.MaxValue;
                    this.seValue.Properties.IsFloatValue = true;
                }
                else if (fdc.DataType == typeof(float))
                {
                    this.seValue.Properties.MinValue = Decimal.MinValue;
                    this.seValue.Properties.MaxValue = Decimal.MaxValue;
                    this.seValue.Properties.IsFloatValue = true;
                }
                else
                {
                    isNumberValue = false;
                }
            }

            // Exactly one value editor and its matching label are visible at any time.
            this.elValue.Visible = !isNumberValue;
            this.seValue.Visible = isNumberValue;
            this.lblValueNum.Visible = isNumberValue;
            this.lblValueText.Visible = !isNumberValue;
        }

        /// <summary>
        /// Clearing the attribute makes BtnOkClicked store empty strings for both the column and
        /// the value.
        /// </summary>
        private void cbAttribute_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // reset selection
                this.cbAttribute.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A null EditValue is what BtnOkClicked stores as a missing numeric value.
        /// </summary>
        private void seValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // reset
                this.seValue.EditValue = null;
            }
        }

        /// <summary>
        /// A null EditValue is what BtnOkClicked stores as a missing text value.
        /// </summary>
        private void elValue_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // reset
                this.elValue.EditValue = null;
            }
        }

    }
}
