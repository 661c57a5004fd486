/*
 * Creates or edits a pseudo column on a layer: a named, typed column whose value comes from an
 * expression, plus the visibility and alias in its ColumnValues. Init must run before the dialog
 * is used, because the OK handler and both menu buttons read the layer and project it stores. The
 * ValidateInputs and BtnOkClicked overrides plug into the OK/Cancel base dialog; BtnOkClicked
 * writes the editors back into the column, creating the column and its ColumnValues on the layer
 * when Init was given null. The attribute and function buttons rebuild a popup menu on every
 * click, and each menu item inserts its tag text into the expression at the caret.
 */
using System;
using System.Windows.Forms;

using ValvaTo.Forms;
using GisRenderer.Layer;
using DataProvider.Features;

using LayerType = GisRenderer.Layer.LayerType;
using ValvaTo.Modules;

namespace MelteDor.Forms.Dlgs
{
    public partial class FPseudoColumn : FDlgOkCancel
    {
        /// <summary>
        /// Context set by Init; a null column or values object means the dialog creates it on OK.
        /// </summary>
        private ILayer m_layer = null;
        private PseudoColumn m_column = null;
        private ColumnValues m_columnValues = null;

        private Project.Project m_project = null;

        public FPseudoColumn()
        {
            // The type list holds seven entries in a fixed order, each pairing a CLR type with its
            // localized name; only these types can be chosen, because the combo's text editor is
            // disabled.
            InitializeComponent();
            cbType.Properties.Items.Add(new CBType(typeof(string), ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(string))));
            cbType.Properties.Items.Add(new CBType(typeof(byte), ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(byte))));
            cbType.Properties.Items.Add(new CBType(typeof(short), ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(short))));
            cbType.Properties.Items.Add(new CBType(typeof(int), ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(int))));
            cbType.Properties.Items.Add(new CBType(typeof(long), ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(long))));
            cbType.Properties.Items.Add(new CBType(typeof(float), ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(float))));
            cbType.Properties.Items.Add(new CBType(typeof(double), ValvaTo.Tools.DataTypes.DataTypeToLocalString(typeof(double))));
        }

        /// <summary>
        /// Copies the current state into the editors; a null column or a null values object leaves
        /// the matching editors at their defaults.
        /// </summary>
        public void Init(Project.Project project, ILayer layer, PseudoColumn column, ColumnValues values)
        {
            m_project = project;
            m_column = column;
            m_layer = layer;
            m_columnValues = values;

            if (column != null)
            {
                elExpression.Text = column.Expression;

                elName.Text = column.ColumnName;
                // The type is matched by Type equality, so a column whose DataType is not one of
                // the seven listed types leaves the combo unselected, and validation will require
                // a choice.
                foreach (CBType cbt in cbType.Properties.Items)
                {
                    if (cbt.Type == column.DataType)
                    {
                        cbType.SelectedItem = cbt;
                    }
                }
            }
            if (values != null)
            {
                chbVisible.Checked = values.Visible;
                elAlias.Text = values.Alias;
            }
        }

        DataProvider.Features.FeatureDataColumn m_NewColumn = null;
        public FeatureDataColumn NewColumn
        {
            get 
            { 
                return m_NewColumn; 
            }
        }

        protected override bool ValidateInputs()
        {
            // Checks stop at the first failure, which sets that editor's error text; the name
            // counts as empty if it is only whitespace.
            if (String.IsNullOrEmpty(elName.Text.Trim()))
            {
                elName.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            if (cbType.SelectedItem == null)
            {
                cbType.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        protected override void BtnOkClicked()
        {
            // isNew must be captured before m_column is replaced below, because it decides whether
            // the column is appended to the layer's PseudoColumns list.
            bool isNew = m_column == null;

            if (m_column == null)
            {
                m_column = new PseudoColumn();
            }
            // The name is stored upper-cased, so "area2" is saved as "AREA2"; the new ColumnValues
            // below is registered on the layer under this upper-cased name.
            m_column.ColumnName = elName.Text.ToUpper();
            m_column.DataType = (cbType.SelectedItem as CBType).Type;
            m_column.Expression = elExpression.Text.Trim();

            // New ColumnValues take their ColumnType from the chosen type and are added to the
            // layer only at creation; on later edits the type is not copied again.
            if (m_columnValues == null)
            {
                m_columnValues = new ColumnValues();
                m_columnValues.ColumnType = m_column.DataType;
                m_layer.AddColumnValues(m_column.ColumnName, m_columnValues);
            }

            m_columnValues.Visible = chbVisible.Checked;
            m_columnValues.Alias = elAlias.Text;

            if (isNew)
            {
                m_layer.PseudoColumns.Add(m_column);
            }
        }

        /// <summary>
        /// Returns the column that was edited or created; for a new column it stays null until OK
        /// has run.
        /// </summary>
        public PseudoColumn PseudoColumn
        {
            get 
            { 
                return m_column; 
            }
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnAttributes_Click(object sender, EventArgs e)
        {
            // Show the context menu.
            System.Drawing.Point pt = new System.Drawing.Point(0, btnAttributes.Height);

            pmAttributes.ItemLinks.Clear();

            // Every layer column except the one being edited is listed (compared by reference),
            // with its upper-cased name as both caption and inserted text.
            foreach(DataProvider.Features.IFeatureDataColumn col in m_layer.GetColumnsList(true))
            {
                if (col != m_column)
                {
                    AddMenuItem(pmAttributes.ItemLinks, col.ColumnName.ToUpper(), col.ColumnName.ToUpper(), false);
                }
            }

            // Geometry-derived attributes depend on the layer type: lines get PERIMETER, polygons
            // PERIMETER and AREA, points X, Y and Z, and mixed layers get all five; PERIMETER or X
            // starts a separated group.
            if (m_layer.LayerType == LayerType.Line || m_layer.LayerType == LayerType.Polygon
                || m_layer.LayerType == LayerType.Mixed)
            {
                AddMenuItem(pmAttributes.ItemLinks, "PERIMETER", "PERIMETER", true);
            }
            if (m_layer.LayerType == LayerType.Polygon || m_layer.LayerType == LayerType.Mixed)
            {
                AddMenuItem(pmAttributes.ItemLinks, "AREA", "AREA", false);
            }
            if (m_layer.LayerType == LayerType.Point || m_layer.LayerType == LayerType.Mixed)
            {
                AddMenuItem(pmAttributes.ItemLinks, "X", "X", true);
                AddMenuItem(pmAttributes.ItemLinks, "Y", "Y", false);
                AddMenuItem(pmAttributes.ItemLinks, "Z", "Z", false);
            }
            {
                // Each module that returns a non-null array gets its own submenu named after the
                // module; only the first such submenu starts a new group. Each inner array
                // supplies the inserted tag at index 0 and the caption at index 1.
                bool waspadding = true;
                foreach (ValvaTo.Modules.IModule module in m_project.Modules)
                {
                    string[][] arr = module.GetListOfPseudoAttributeCodes(m_layer);

                    if (arr != null)
                    {
                        DevExpress.XtraBars.BarSubItem subitem = new DevExpress.XtraBars.BarSubItem();
                        subitem.Caption = module.Name;
                        pmAttributes.ItemLinks.Add(subitem, waspadding);
                        waspadding = false;

                        foreach (string[] elem in arr)
                        {
                            string tag = elem[0];
                            string caption = elem[1];

                            AddMenuItem(subitem.ItemLinks, caption, tag, false);
                        }
                    }                   
                }
                
                // The popup opens at the button's lower-left corner, using the point computed
                // above.
                pmAttributes.ShowPopup(btnAttributes.PointToScreen(pt));
            }            
        }

        private void btnFunctions_Click(object sender, EventArgs e)
        {
            // Show the context menu.
            System.Drawing.Point pt = new System.Drawing.Point(0, btnFunctions.Height);
            // Without a selected type there is no list to offer, so the click does nothing.
            if (cbType.SelectedIndex < 0)
                return;

            pmFunctions.ItemLinks.Clear();

            // String columns get the string operators and functions; every numeric type shares the
            // number lists.
            string[] operations = (cbType.SelectedItem as CBType).Type == typeof(string) ? OP_LIST_STRING : OP_LIST_NUMBER;
            string[] functions = (cbType.SelectedItem as CBType).Type == typeof(string) ? FUNCTION_LIST_STRING : FUNCTION_LIST_NUMBER;

            foreach (string op in operations)
            {
                AddMenuItem(pmFunctions.ItemLinks, op, op, false);
            }

            {
                int i = 0;
                foreach (string fn in functions)
                {
                    // The first function starts a group, which separates the functions from the
                    // operators above them.
                    AddMenuItem(pmFunctions.ItemLinks, functions[i], functions[i], i == 0);
                    i++;
                }          
                pmFunctions.ShowPopup(btnFunctions.PointToScreen(pt));
            }
        }

        /// <summary>
        /// Each item keeps its caption apart from its tag, and the tag is the text inserted on
        /// click.
        /// </summary>
        private void AddMenuItem(DevExpress.XtraBars.BarItemLinkCollection menu, string text, string tag, bool beginGroup)
        {
            DevExpress.XtraBars.BarButtonItem mnitem = new DevExpress.XtraBars.BarButtonItem();
            mnitem.Caption = text;
            mnitem.Tag = tag;
            mnitem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_ItemClick);
            menu.Add(mnitem, beginGroup);
        }

        void item_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Inserts the tag at the selection start without replacing any selected text; for
            // "A+B" with the caret at 2 and tag "X", the result is "A+XB".
            elExpression.Text = elExpression.Text.Substring(0, elExpression.SelectionStart) + e.Item.Tag.ToString() 
                + elExpression.Text.Substring(elExpression.SelectionStart);
        }

        /// <summary>
        /// Entries are inserted verbatim, so bracket pairs and function templates arrive empty and
        /// the user fills them in.
        /// </summary>
        private static string[] OP_LIST_NUMBER = new string[9] { "/", "*", "%", "+", "-", "^",
            "()",
            "[]",
            "{}"};

        private static string[] OP_LIST_STRING = new string[4] { 
            "+", 
            "()",
            "[]",
            "{}"};

        /// <summary>
        /// The commas inside a template show its argument slots, so "Round(,)" takes two arguments.
        /// </summary>
        private static string[] FUNCTION_LIST_NUMBER = new string[16] { 
            "Cos()", 
            "Sin()", 
            "Tan()", 
            "Cosh()", 
            "Sinh()", 
            "Tanh()", 
            "Acos()", 
            "Asin()", 
            "Atan()", 
            "Log()", 
            "Ln()", 
            "Logn(,)", 
            "Sqrt()", 
            "Abs()", 
            "Exp()", 
            "Round(,)" 
        };

        private static string[] FUNCTION_LIST_STRING = new string[8] { 
            "Trim()", 
            "TrimStart()", 
            "TrimEnd()", 
            "ToLower()", 
            "ToUpper()", 
            "Left(,)", 
            "Right(,)", 
            "SubStr(,,)"
        };

        /// <summary>
        /// Combo item pairing a data type with its display text; ToString returns the text, so the
        /// combo shows the localized name.
        /// </summary>
        private class CBType
        {
            public Type Type;
            public string Text;
            public CBType(Type type, string text)
            {
                Type = type;
                Text = text;
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
