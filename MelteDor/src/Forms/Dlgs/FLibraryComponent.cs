/*
 * Asks for the name, library and group of a library component and hands them back through its
 * properties. Init fills the library combo from the project's map, then the group combo from the
 * selected library. Changing the library rebuilds the groups, with the root group first. For an
 * existing definition, its own library and group replace the passed ones and the library combo is
 * locked. ValidateInputs refuses OK while the name is blank or no library is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo.Forms;
using ValvaTo.Tools;
using VectorData.Libraries;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Name, library and group of a library component. For a new component (null definition) the
    /// caller builds it from the selected features after OK; an existing one stays in its library
    /// and may only change its group.
    /// </summary>
    public class FLibraryComponent : FDlgOkCancel
    {
        private TextEdit elName;
        private ComboBoxEdit cbLibrary;
        private ComboBoxEdit cbGroup;

        public FLibraryComponent()
        {
            InitializeComponent();
        }

        public void Init(Project.Project project, ComponentGeometryDefinition definition, Library library, LibraryGroup group)
        {
            if (definition != null)
            {
                // Nemuze se presouvat napric knihovnami.
                elName.Text = definition.Name;
                // The passed library and group are overridden so that the combos show where the
                // definition already lives.
                library = definition.LibraryGroup.Library;
                group = definition.LibraryGroup;
                cbLibrary.Properties.ReadOnly = true;
            }
            foreach (Library lib in project.Map.Libraries)
            {
                ComboBoxTools.AddItem(cbLibrary, lib.Name, lib);
            }
            // When the library is not in the list, or is null, the first library is taken. With no
            // libraries at all, both combos stay empty.
            if (!ComboBoxTools.SelectItem(cbLibrary, library) && cbLibrary.Properties.Items.Count > 0)
            {
                cbLibrary.SelectedIndex = 0;
            }
            // Filling or selecting in the library combo can rebuild the groups through
            // cbLibrary_SelectedIndexChanged with no preselection. The groups are therefore built
            // once more here, last, so that the wanted group ends up selected.
            InitGroups(group);
        }

        /// <summary>
        /// Name of the component.
        /// </summary>
        public string GroupName
        {
            // The text is trimmed, so a name of spaces only counts as empty in ValidateInputs.
            get { return elName.Text.Trim(); }
        }

        public Library Library
        {
            get { return ComboBoxTools.GetSelectedValue(cbLibrary) as Library; }
        }

        /// <summary>
        /// The chosen group; the library's root group stands for "no group".
        /// </summary>
        public LibraryGroup LibraryGroup
        {
            get { return ComboBoxTools.GetSelectedValue(cbGroup) as LibraryGroup; }
        }

        /// <summary>
        /// The root group first, then every group of the selected library indented by its depth.
        /// </summary>
        private void InitGroups(LibraryGroup preselect)
        {
            cbGroup.Properties.Items.Clear();
            if (Library == null)
                return;
            ComboBoxTools.AddItem(cbGroup, Library.Name, Library.RootGroup);
            // Depth 1 gives the top groups four spaces of indent and their children eight, and so
            // on. Each group is listed directly under its parent.
            AddGroups(Library.RootGroup, 1);
            if (!ComboBoxTools.SelectItem(cbGroup, preselect))
            {
                // A null or unknown group falls back to the root group at index 0. So once a
                // library is chosen, a group is always chosen too.
                cbGroup.SelectedIndex = 0;
            }
        }

        private void AddGroups(LibraryGroup parent, int depth)
        {
            foreach (LibraryGroup group in parent.GroupList)
            {
                ComboBoxTools.AddItem(cbGroup, new string(' ', depth * 4) + group.Name, group);
                AddGroups(group, depth + 1);
            }
        }

        private void cbLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitGroups(null);
        }

        protected override bool ValidateInputs()
        {
            // The group needs no check, because InitGroups always selects at least the root group
            // once a library is chosen.
            if (string.IsNullOrEmpty(GroupName))
            {
                elName.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            if (Library == null)
            {
                cbLibrary.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        #region Layout

        private void InitializeComponent()
        {
            elName = new TextEdit();
            cbLibrary = new ComboBoxEdit();
            cbGroup = new ComboBoxEdit();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            elName.Dock = DockStyle.Fill;
            cbLibrary.Dock = DockStyle.Fill;
            cbLibrary.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbLibrary.SelectedIndexChanged += new EventHandler(cbLibrary_SelectedIndexChanged);
            cbGroup.Dock = DockStyle.Fill;
            cbGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "Název:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(elName, 1, 0);
            table.Controls.Add(new Label { Text = "Knihovna:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(cbLibrary, 1, 1);
            table.Controls.Add(new Label { Text = "Skupina:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(cbGroup, 1, 2);

            AutoSize = false;
            ClientSize = new Size(360, 150);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FLibraryComponent";
            Text = "Komponenta knihovny";
            ResumeLayout(false);
        }

        #endregion
    }
}
