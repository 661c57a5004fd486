/*
 * Shows and edits the general settings of one layer: Init copies name, display mode, theme and
 * cadastre columns into the editors, and Save writes them back to the same layer object. Init must
 * run before Save or the theme button, because both use the layer and theme it stores. The three
 * Box flags hide their groups and also decide which settings Save writes, so a hidden group leaves
 * the layer's value as it was. The theme chosen in the combo, along with any settings made through
 * its button, is carried in one shared field until Save assigns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GisRenderer.Layer;
using GisRenderer.Theme;
using MelteDor.Connector;
using MelteDor.Properties;
using ThemeProvider;
using ValvaTo.Tools;

namespace MelteDor.Forms.Dlgs.Controls
{
    /// <summary>
    /// The "Common" tab of the layer dialogs: the layer name and, where the dialog shows them,
    /// what is drawn (BoxMode), the theme plug-in (BoxTheme) and the cadastre link of parcels
    /// (BoxKU, editions with the KU module).
    /// </summary>
    public class LayerFormatCommon : UserControl
    {
        /// <summary>
        /// Layer being edited; Init sets it and Save writes to it.
        /// </summary>
        private ILayer m_layer;
        /// <summary>
        /// Theme that Save would assign. It starts as the layer's own theme and is replaced only
        /// when another plug-in code is chosen, so settings made through the button survive until
        /// Save.
        /// </summary>
        private ITheme m_theme;
        private bool m_boxKU, m_boxMode, m_boxTheme;

        private TextEdit elName;
        private GroupControl grpMode;
        private ComboBoxEdit cbMode;
        private GroupControl grpTheme;
        private ComboBoxEdit cbTheme;
        private SimpleButton btnThemeSetting;
        private GroupControl grpKU;
        private CheckEdit chbKU;
        private ColumnCtrl cbcKU;
        private ColumnCtrl cbcParcela;
        private ColumnCtrl cbcParcelaTyp;

        public LayerFormatCommon()
        {
            InitializeComponent();
            // Each item carries its LayerMode as its value, which Init selects by and Save reads
            // back.
            ComboBoxTools.AddItem(cbMode, ResourceTexts.layer_common_show_both, LayerMode.Both);
            ComboBoxTools.AddItem(cbMode, ResourceTexts.layer_common_show_obj, LayerMode.Geometry);
            ComboBoxTools.AddItem(cbMode, ResourceTexts.layer_common_show_text, LayerMode.Text);
        }

        /// <summary>
        /// Besides showing the group, the flag gates Save: while it is false, the layer's connector
        /// is never touched, even if the check box is set.
        /// </summary>
        public bool BoxKU
        {
            get { return m_boxKU; }
            set { m_boxKU = value; grpKU.Visible = value; }
        }

        public bool BoxMode
        {
            get { return m_boxMode; }
            set { m_boxMode = value; grpMode.Visible = value; }
        }

        public bool BoxTheme
        {
            get { return m_boxTheme; }
            set { m_boxTheme = value; grpTheme.Visible = value; }
        }

        public void Init(GisRenderer.Map map, ILayer layer)
        {
            m_layer = layer;
            m_theme = layer.Theme;
            elName.Text = layer.Name;
            ComboBoxTools.SelectItem(cbMode, layer.LayerMode);

            cbTheme.Properties.Items.Clear();
            // The empty first item stands for no theme; its null value makes ThemeOfCombo return
            // null.
            ComboBoxTools.AddItem(cbTheme, "", null);
            if (ThemeProviderFactory.This != null)
            {
                foreach (string code in ThemeProviderFactory.This.GetProviders(layer.LayerType))
                {
                    ComboBoxTools.AddItem(cbTheme, ThemeProviderFactory.This.GetName(code), code);
                }
            }
            // Falls back to the empty item when the layer has no theme or when its code is not
            // among the providers offered for this layer type, for example when no factory is
            // registered.
            if (!ComboBoxTools.SelectItem(cbTheme, m_theme == null ? null : m_theme.Code))
            {
                cbTheme.SelectedIndex = 0;
            }

            // Any other connector type counts as no link here, so the box starts unchecked and the
            // column boxes start empty.
            KUConnector ku = layer.Connector as KUConnector;
            chbKU.Checked = ku != null;
            cbcKU.Init(null, layer, ku == null ? null : ku.ColumnKU, null, null, 0, false, true);
            cbcParcela.Init(null, layer, ku == null ? null : ku.ColumnParcela, null, null, 0, false, true);
            cbcParcelaTyp.Init(null, layer, ku == null ? null : ku.ColumnParcelaTyp, null, null, 0, false, true);
            // Setting Checked to the value it has raises no CheckedChanged.
            chbKU_CheckedChanged(null, null);
        }

        public void Save()
        {
            // Surrounding spaces are dropped, so an all-space name becomes an empty string.
            m_layer.Name = elName.Text.Trim();
            // A null value means nothing is selected, and then the layer keeps its mode.
            if (m_boxMode && ComboBoxTools.GetSelectedValue(cbMode) != null)
            {
                m_layer.LayerMode = (LayerMode)ComboBoxTools.GetSelectedValue(cbMode);
            }
            if (m_boxTheme)
            {
                m_layer.Theme = ThemeOfCombo();
            }
            if (m_boxKU)
            {
                // A checked box always builds a new connector, replacing whatever connector the
                // layer had.
                if (chbKU.Checked)
                {
                    KUConnector ku = new KUConnector();
                    ku.ColumnKU = cbcKU.SelectedColumn;
                    ku.ColumnParcela = cbcParcela.SelectedColumn;
                    ku.ColumnParcelaTyp = cbcParcelaTyp.SelectedColumn;
                    m_layer.Connector = ku;
                }
                else if (m_layer.Connector is KUConnector)
                {
                    // Only a cadastre link is removed; a connector of another type stays when the
                    // box is cleared.
                    m_layer.Connector = null;
                }
            }
        }

        /// <summary>
        /// The theme of the chosen code: the layer's own one while the code is unchanged, else a
        /// new instance of the plug-in.
        /// </summary>
        private ITheme ThemeOfCombo()
        {
            string code = ComboBoxTools.GetSelectedValue(cbTheme) as string;
            if (string.IsNullOrEmpty(code))
                return null;
            // Example: the layer has theme code A. Choosing A again returns that same object, and
            // choosing B creates a new B instance. Returning to A afterwards creates a fresh A,
            // because the field now holds B.
            if (m_theme == null || m_theme.Code != code)
                m_theme = ThemeProviderFactory.This.GetProvider(code, ProgramCore.This.Setting);
            return m_theme;
        }

        private void btnThemeSetting_Click(object sender, EventArgs e)
        {
            ITheme theme = ThemeOfCombo();
            if (theme != null)
            {
                // Configures the instance kept in the theme field, which is the one Save assigns
                // while the theme group is shown.
                theme.Configure(ParentForm, m_layer, m_layer.DataProvider);
            }
        }

        private void chbKU_CheckedChanged(object sender, EventArgs e)
        {
            cbcKU.Enabled = chbKU.Checked;
            cbcParcela.Enabled = chbKU.Checked;
            cbcParcelaTyp.Enabled = chbKU.Checked;
        }

        #region Layout

        /// <summary>
        /// Builds two columns, labels in a fixed 130-pixel column and editors in the rest; the
        /// group is docked to the top with the table filling it.
        /// </summary>
        private static TableLayoutPanel CreateTable(GroupControl group)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            group.Controls.Add(table);
            group.Dock = DockStyle.Top;
            group.Padding = new Padding(4);
            return table;
        }

        private static void AddRow(TableLayoutPanel table, string text, Control ctrl)
        {
            // Each row adds exactly two controls, so half the count is the next free row. After
            // two rows there are four controls and the next row goes to index 2. This holds only
            // while AddRow is the only thing adding to the table.
            int row = table.Controls.Count / 2;
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            ctrl.Dock = DockStyle.Fill;
            table.Controls.Add(ctrl, 1, row);
        }

        /// <summary>
        /// Group heights are fixed to fit their rows: one row each for name and mode, two for theme
        /// and four for the cadastre group.
        /// </summary>
        private void InitializeComponent()
        {
            GroupControl grpName = new GroupControl();
            elName = new TextEdit();
            grpMode = new GroupControl();
            cbMode = new ComboBoxEdit();
            grpTheme = new GroupControl();
            cbTheme = new ComboBoxEdit();
            btnThemeSetting = new SimpleButton();
            grpKU = new GroupControl();
            chbKU = new CheckEdit();
            cbcKU = new ColumnCtrl();
            cbcParcela = new ColumnCtrl();
            cbcParcelaTyp = new ColumnCtrl();
            SuspendLayout();

            grpName.Text = "Vrstva";
            grpName.Height = 56;
            AddRow(CreateTable(grpName), "Název:", elName);

            grpMode.Text = "Zobrazení";
            grpMode.Height = 56;
            cbMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            AddRow(CreateTable(grpMode), "Zobrazit:", cbMode);

            grpTheme.Text = "Téma";
            grpTheme.Height = 84;
            cbTheme.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            btnThemeSetting.Text = "Nastavení tématu...";
            btnThemeSetting.Click += new EventHandler(btnThemeSetting_Click);
            TableLayoutPanel tableTheme = CreateTable(grpTheme);
            AddRow(tableTheme, "Téma:", cbTheme);
            AddRow(tableTheme, "", btnThemeSetting);

            grpKU.Text = "Katastr nemovitostí";
            grpKU.Height = 136;
            chbKU.Properties.Caption = "Informace o parcele z KN";
            chbKU.CheckedChanged += new EventHandler(chbKU_CheckedChanged);
            TableLayoutPanel tableKU = CreateTable(grpKU);
            AddRow(tableKU, "", chbKU);
            AddRow(tableKU, "Kód KU:", cbcKU);
            AddRow(tableKU, "Číslo parcely:", cbcParcela);
            AddRow(tableKU, "Typ parcely:", cbcParcelaTyp);

            // Docked to the top in reverse order of adding.
            Controls.Add(grpKU);
            Controls.Add(grpTheme);
            Controls.Add(grpMode);
            Controls.Add(grpName);
            Name = "LayerFormatCommon";
            Size = new Size(420, 380);
            ResumeLayout(false);
        }

        #endregion
    }
}
