/*
 * Runs a dialog that creates a library group or edits an existing one, with its library, parent
 * group, name and description. Init fills the library combo and a popup tree of the selected
 * library's groups. Focus changes in the tree and the popup's own events pass the chosen parent
 * through SetPreselectedValue into peParentGroup.Tag. On OK, ValidateInputs checks the inputs, and
 * BtnOkClicked then either adds a new group under that parent or moves the edited one. The
 * LibraryGroup property is null for a new group and holds the edited group otherwise; Init must
 * run before the dialog is shown.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ValvaTo.Forms;
using ValvaTo.Tools;
using MelteDor.Project;
using VectorData.Libraries;

#endregion

namespace MelteDor.Forms.Dlgs
	{
	public class FLibraryGroup : FDlgOkCancel 
		{
		/// <summary>
		/// Only builds the controls. Init must be called before ShowDialog, because the tree, the
		/// combo and Project are filled there.
		/// </summary>
		public FLibraryGroup()
			{
			InitializeComponent();
			}

		/// <summary>
		/// Passing null as libraryGroup opens the dialog for a new group, and preselectLibrary and
		/// preselectGroup are then used as given. A non-null libraryGroup opens it for editing, and
		/// its own library and parent override both preselections.
		/// </summary>
		public void Init(Project.Project project, Library preselectLibrary, LibraryGroup preselectGroup , LibraryGroup libraryGroup)
			{
			// The library is locked while editing, since an existing group stays in its own
			// library.
			cbLibrary.Properties.ReadOnly = (libraryGroup != null);
			// InitLibraries reads Project.Map, so Project is set before it.
			Project = project;

			LibraryGroup = libraryGroup;
			PreselectedLibraryGroup = preselectGroup;
			if (LibraryGroup!=null)
			  	{
				elName.Text = LibraryGroup.Name;
				elDescription.Text = LibraryGroup.Description;
				// When editing, the group's current parent replaces the passed preselection. It
				// has to be set before InitTree, which focuses the matching node.
				PreselectedLibraryGroup = LibraryGroup.ParentGroup;
				}
			// This must run before InitTree: the Library property reads the combo selection, and
			// InitTree starts from that library's root.
			InitLibraries(LibraryGroup != null ? LibraryGroup.Library : preselectLibrary );

			// Nodes are cleared first so that a repeated Init does not duplicate the tree.
			treeList1.Nodes.Clear();

			//pridanie vsetkych skupin knAPD - rekurzivne 
			InitTree(Library.RootGroup, null);
			// The root group has no node of its own, because the tree starts from its children. A
			// parent equal to the root is shown as an empty parent field, the same as choosing no
			// parent.
			if (libraryGroup != null && libraryGroup.ParentGroup == libraryGroup.Library.RootGroup)
				SetPreselectedValue(null);
			// The whole hierarchy is expanded, so the focused preselected node is visible when the
			// popup opens.
			treeList1.ExpandAll();
			}

		/// <summary>
		/// Rebuilds the combo from scratch, so it can be called again after a library is added
		/// without duplicating items.
		/// </summary>
		void InitLibraries(Library preselectLibrary)
			{
			cbLibrary.Properties.Items.Clear();
			foreach (Library library in Project.Map.Libraries)
				{
				// Each item shows the library name and carries the Library object as its value.
				// The Library property reads that object back.
				ComboBoxTools.AddItem(cbLibrary, library.Name, library );
				}
			ComboBoxTools.SelectItem(cbLibrary, preselectLibrary );
			}

		/// <summary>
		/// Selected Library, where group is saved
		/// </summary>
		public Library Library
			{
			get
				{
				// The as cast gives null when nothing is selected, and ValidateInputs rejects that
				// case.
				return ComboBoxTools.GetSelectedValue(cbLibrary) as Library;
				}
			}

		private void cbLibrary_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
			{
			// Only the Plus button is handled here. Other buttons keep the editor's default
			// behaviour.
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
				{
				using (FLibrary dlg = new FLibrary())
					{
					dlg.Init(null);
					// On Cancel, the map and the combo stay unchanged.
					if (dlg.ShowDialog(this) == DialogResult.OK)
						{
						// The new library is added to the map before the combo is rebuilt, so the
						// rebuild can select it.
						Project.Map.Libraries.Add(dlg.Library);
						// Only the combo is rebuilt. The group tree still shows the library it was
						// built from in Init.
						InitLibraries(dlg.Library);
						}
					}
				}
			}

		/// <summary>
		/// New or modified LibraryGroup
		/// </summary>
		public LibraryGroup LibraryGroup { get; private set; }

		/// <summary>
		/// preselected Library
		/// </summary>
		public Library PreselectLibrary { get; private set; }

		/// <summary>
		/// preselected LibraryGroup
		/// </summary>
		public LibraryGroup PreselectedLibraryGroup { get; private set; }

		/// <summary>
		/// Generate group tree in treeView
		/// </summary>
		private void InitTree(LibraryGroup group, TreeListNode parentNode)
			{
			foreach (LibraryGroup subgroup in group.GroupList)
				{
				// The node's Tag carries the group, so selection handlers can read it back.
				TreeListNode child = treeList1.AppendNode(new object[] { subgroup.Name }, parentNode,subgroup );
				// Focusing a node raises FocusedNodeChanged, which writes this group into the
				// parent field.
				if (PreselectedLibraryGroup == subgroup)
					treeList1.FocusedNode = child;

				//rekurzia pre pridanie deti aktualneho subgroup
				InitTree(subgroup, child);
				}
			}

		/// <summary>
		/// Set in Init, and read by InitLibraries and by the Plus button handler that adds a
		/// library to Project.Map.
		/// </summary>
		private MelteDor.Project.Project Project { get; set; }

		/// <summary>
		/// The checks stop at the first failure, so only one error text shows at a time. Example:
		/// editing group A whose child is B, with B chosen as parent: the loop visits B, then A,
		/// finds A and rejects the input.
		/// </summary>
		protected override bool ValidateInputs()
			{
			// A group needs a library to belong to. The name must also be non-empty before the
			// base checks run.
			if (ComboBoxTools.GetSelectedValue(cbLibrary) == null)
				{
				cbLibrary.ErrorText = "Vyžadovaná hodnota.";
				return false;
				}

			if (string.IsNullOrEmpty(elName.Text))
				{
				elName.ErrorText = "Vyžadovaná hodnota.";
				return false;
				}
			// An edited group cannot become a child of itself or of one of its subgroups.
			for (LibraryGroup g = peParentGroup.Tag as LibraryGroup; LibraryGroup != null && g != null; g = g.ParentGroup)
				if (g == LibraryGroup)
					{
					peParentGroup.ErrorText = "Neplatná hodnota.";
					return false;
					}
			// If the base validation returns false, BtnOkClicked does not run.
			return base.ValidateInputs();
			}

		protected override void BtnOkClicked()
			{
			bool addtolib = false; //ci nebol group pridany do skupiny - robi sa pre novu
			// A null LibraryGroup here means Init was called in create mode.
			if (LibraryGroup == null)
				{
				addtolib = true;
				// A new group is created for the selected library. It is attached to a parent only
				// after its name and description are set.
				LibraryGroup = new LibraryGroup(Library);
				}

			// In edit mode these values overwrite the existing group's name and description before
			// it is moved.
			LibraryGroup.Name = elName.Text;
			LibraryGroup.Description = elDescription.Text;
			//preselectedgroup - access from peParentGroup
			LibraryGroup oldgroup = peParentGroup.Tag as LibraryGroup;
			// A parent from another library than the selected one is not used; the group goes to the root.
			if (oldgroup != null && oldgroup.Library != Library)
				oldgroup = null;

			// An existing group is handed to its current parent's list together with the chosen
			// parent.
			if (!addtolib) //group was changed - move it
				LibraryGroup.ParentGroup.GroupList.Move(LibraryGroup, oldgroup);
			else
				{ //new group - add to parent node
				// With no parent chosen, or with one dropped for being in another library, the new
				// group goes directly under the selected library's root group.
				if (oldgroup == null)
					 Library.RootGroup.GroupList.Add(LibraryGroup);
				else
					 oldgroup.GroupList.Add(LibraryGroup);
				}
			}

		#region Parent group tree view

		/// <summary>
		/// Only Delete is handled here.
		/// </summary>
		private void peParentGroup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
			{
			// The Delete button resets the parent to the root.
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
				SetPreselectedValue(null);
			}

		/// <summary>
		/// This runs when the popup closes, so the focused node becomes the chosen parent. With no
		/// focused node, the parent is cleared to the root.
		/// </summary>
		private void peParentGroup_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
			{
			//used to set displayed group text in presults 
			SetPreselectedValue(treeList1.FocusedNode == null ? null : treeList1.FocusedNode.Tag as LibraryGroup);
			}

		/// <summary>
		/// fill text into editField for group selection
		/// </summary>
		/// <param name="group"></param>
		private void SetPreselectedValue(LibraryGroup group)
			{
			// The text is for display only. Tag holds the value that BtnOkClicked reads.
			peParentGroup.EditValue = (group == null) ? "" : group.Name;
			// EditValue and Text both get the same display string, so the field shows the name
			// whichever of the two the editor uses.
			peParentGroup.Text = (group == null) ? "" : group.Name;
			// BtnOkClicked and ValidateInputs read the chosen parent from Tag; a null Tag means
			// the root.
			peParentGroup.Tag = group; //save selected group
			}

		/// <summary>
		/// metoda pre zatvorenie
		/// </summary>
		private void ClosePopup()
			{
			// When no editor owns the popup, there is nothing to close.
			if (popupContainerControl1.OwnerEdit != null)
				popupContainerControl1.OwnerEdit.ClosePopup();
			}

		private void treeList1_GetSelectImage(object sender, GetSelectImageEventArgs e)
			{
			// Image 1 marks an expanded node and image 0 a collapsed one.
			e.NodeImageIndex = e.Node.Expanded ? 1 : 0;
			}

		//selection
		private void treeList1_DoubleClick(object sender, EventArgs e)
			{
			// Closing the popup raises QueryResultValue, which commits the focused node as the
			// parent.
			ClosePopup();
			}

		private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
			{
			// Each focus change, including the one made during InitTree, updates the parent field
			// at once, before the popup closes.
			SetPreselectedValue(e.Node.Tag as LibraryGroup);

			}
		#endregion //parent group treeview

		#region Designer

		/// <summary>
		/// Owns ilImages, which is disposed together with it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit elName;
		private DevExpress.XtraEditors.TextEdit elDescription;
		private System.Windows.Forms.Label label3;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.PopupContainerEdit peParentGroup;
		private DevExpress.XtraTreeList.TreeList treeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.Utils.ImageCollection ilImages;
		private System.Windows.Forms.Label label4;
		private DevExpress.XtraEditors.ComboBoxEdit cbLibrary;

		/// <summary>
		/// Only the components container is disposed here. The controls are released by the base
		/// class.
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
		/// Builds the controls from resources and wires the handlers. peParentGroup uses
		/// popupContainerControl1, which hosts treeList1 as its popup content. treeList1's focus,
		/// double-click and image events drive the parent selection.
		/// </summary>
		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLibraryGroup));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cbLibrary = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.elDescription = new DevExpress.XtraEditors.TextEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.elName = new DevExpress.XtraEditors.TextEdit();
			this.peParentGroup = new DevExpress.XtraEditors.PopupContainerEdit();
			this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
			this.treeList1 = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.ilImages = new DevExpress.Utils.ImageCollection(this.components);
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbLibrary.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.peParentGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
			this.popupContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AccessibleDescription = null;
			this.tableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackgroundImage = null;
			this.tableLayoutPanel1.Controls.Add(this.cbLibrary, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.elDescription, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.elName, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.peParentGroup, 1, 1);
			this.tableLayoutPanel1.Font = null;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// cbLibrary
			// 
			resources.ApplyResources(this.cbLibrary, "cbLibrary");
			this.cbLibrary.BackgroundImage = null;
			this.cbLibrary.EditValue = null;
			this.cbLibrary.Name = "cbLibrary";
			this.cbLibrary.Properties.AccessibleDescription = null;
			this.cbLibrary.Properties.AccessibleName = null;
			this.cbLibrary.Properties.AutoHeight = ((bool)(resources.GetObject("cbLibrary.Properties.AutoHeight")));
			this.cbLibrary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLibrary.Properties.Buttons")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLibrary.Properties.Buttons1"))))});
			this.cbLibrary.Properties.NullValuePrompt = resources.GetString("cbLibrary.Properties.NullValuePrompt");
			this.cbLibrary.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbLibrary.Properties.NullValuePromptShowForEmptyValue")));
			this.cbLibrary.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// elDescription
			// 
			resources.ApplyResources(this.elDescription, "elDescription");
			this.elDescription.BackgroundImage = null;
			this.elDescription.EditValue = null;
			this.elDescription.Name = "elDescription";
			this.elDescription.Properties.AccessibleDescription = null;
			this.elDescription.Properties.AccessibleName = null;
			this.elDescription.Properties.AutoHeight = ((bool)(resources.GetObject("elDescription.Properties.AutoHeight")));
			this.elDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elDescription.Properties.Mask.AutoComplete")));
			this.elDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elDescription.Properties.Mask.BeepOnError")));
			this.elDescription.Properties.Mask.EditMask = resources.GetString("elDescription.Properties.Mask.EditMask");
			this.elDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elDescription.Properties.Mask.IgnoreMaskBlank")));
			this.elDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elDescription.Properties.Mask.MaskType")));
			this.elDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elDescription.Properties.Mask.PlaceHolder")));
			this.elDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elDescription.Properties.Mask.SaveLiteral")));
			this.elDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elDescription.Properties.Mask.ShowPlaceHolders")));
			this.elDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elDescription.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elDescription.Properties.NullValuePrompt = resources.GetString("elDescription.Properties.NullValuePrompt");
			this.elDescription.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elDescription.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// elName
			// 
			resources.ApplyResources(this.elName, "elName");
			this.elName.BackgroundImage = null;
			this.elName.EditValue = null;
			this.elName.Name = "elName";
			this.elName.Properties.AccessibleDescription = null;
			this.elName.Properties.AccessibleName = null;
			this.elName.Properties.AutoHeight = ((bool)(resources.GetObject("elName.Properties.AutoHeight")));
			this.elName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elName.Properties.Mask.AutoComplete")));
			this.elName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elName.Properties.Mask.BeepOnError")));
			this.elName.Properties.Mask.EditMask = resources.GetString("elName.Properties.Mask.EditMask");
			this.elName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elName.Properties.Mask.IgnoreMaskBlank")));
			this.elName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elName.Properties.Mask.MaskType")));
			this.elName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elName.Properties.Mask.PlaceHolder")));
			this.elName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elName.Properties.Mask.SaveLiteral")));
			this.elName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elName.Properties.Mask.ShowPlaceHolders")));
			this.elName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elName.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elName.Properties.NullValuePrompt = resources.GetString("elName.Properties.NullValuePrompt");
			this.elName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elName.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// peParentGroup
			// 
			resources.ApplyResources(this.peParentGroup, "peParentGroup");
			this.peParentGroup.BackgroundImage = null;
			this.peParentGroup.EditValue = global::MelteDor.Properties.ResourceTexts.String1;
			this.peParentGroup.Name = "peParentGroup";
			this.peParentGroup.Properties.AccessibleDescription = null;
			this.peParentGroup.Properties.AccessibleName = null;
			this.peParentGroup.Properties.AutoHeight = ((bool)(resources.GetObject("peParentGroup.Properties.AutoHeight")));
			this.peParentGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("peParentGroup.Properties.Buttons")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("peParentGroup.Properties.Buttons1"))), global::MelteDor.Properties.ResourceTexts.String1, ((int)(resources.GetObject("peParentGroup.Properties.Buttons2"))), ((bool)(resources.GetObject("peParentGroup.Properties.Buttons3"))), ((bool)(resources.GetObject("peParentGroup.Properties.Buttons4"))), ((bool)(resources.GetObject("peParentGroup.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("peParentGroup.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, global::MelteDor.Properties.ResourceTexts.String1, null, null, ((bool)(resources.GetObject("peParentGroup.Properties.Buttons7"))))});
			this.peParentGroup.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("peParentGroup.Properties.Mask.AutoComplete")));
			this.peParentGroup.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("peParentGroup.Properties.Mask.BeepOnError")));
			this.peParentGroup.Properties.Mask.EditMask = resources.GetString("peParentGroup.Properties.Mask.EditMask");
			this.peParentGroup.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("peParentGroup.Properties.Mask.IgnoreMaskBlank")));
			this.peParentGroup.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("peParentGroup.Properties.Mask.MaskType")));
			this.peParentGroup.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("peParentGroup.Properties.Mask.PlaceHolder")));
			this.peParentGroup.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("peParentGroup.Properties.Mask.SaveLiteral")));
			this.peParentGroup.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("peParentGroup.Properties.Mask.ShowPlaceHolders")));
			this.peParentGroup.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("peParentGroup.Properties.Mask.UseMaskAsDisplayFormat")));
			this.peParentGroup.Properties.NullValuePrompt = resources.GetString("peParentGroup.Properties.NullValuePrompt");
			this.peParentGroup.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("peParentGroup.Properties.NullValuePromptShowForEmptyValue")));
			this.peParentGroup.Properties.PopupControl = this.popupContainerControl1;
			this.peParentGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.peParentGroup_ButtonClick);
			this.peParentGroup.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.peParentGroup_QueryResultValue);
			// 
			// popupContainerControl1
			// 
			this.popupContainerControl1.AccessibleDescription = null;
			this.popupContainerControl1.AccessibleName = null;
			resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
			this.popupContainerControl1.Controls.Add(this.treeList1);
			this.popupContainerControl1.Name = "popupContainerControl1";
			// 
			// treeList1
			// 
			this.treeList1.AccessibleDescription = null;
			this.treeList1.AccessibleName = null;
			resources.ApplyResources(this.treeList1, "treeList1");
			this.treeList1.BackgroundImage = null;
			this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.treeListColumn1});
			this.treeList1.Font = null;
			this.treeList1.Name = "treeList1";
			this.treeList1.OptionsBehavior.Editable = false;
			this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeList1.OptionsView.EnableAppearanceEvenRow = true;
			this.treeList1.OptionsView.EnableAppearanceOddRow = true;
			this.treeList1.OptionsView.ShowColumns = false;
			this.treeList1.OptionsView.ShowIndicator = false;
			this.treeList1.SelectImageList = this.ilImages;
			this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
			this.treeList1.DoubleClick += new System.EventHandler(this.treeList1_DoubleClick);
			this.treeList1.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeList1_GetSelectImage);
			// 
			// treeListColumn1
			// 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.FieldName = "treeListColumn1";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// ilImages
			// 
			this.ilImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilImages.ImageStream")));
			this.ilImages.Images.SetKeyName(2, "new_obj_32.png");
			// 
			// groupControl1
			// 
			this.groupControl1.AccessibleDescription = null;
			this.groupControl1.AccessibleName = null;
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.tableLayoutPanel1);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.ShowCaption = false;
			// 
			// FLibraryGroup
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.popupContainerControl1);
			this.Controls.Add(this.groupControl1);
			this.Icon = null;
			this.Name = "FLibraryGroup";
			this.Controls.SetChildIndex(this.groupControl1, 0);
			this.Controls.SetChildIndex(this.popupContainerControl1, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbLibrary.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.peParentGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
			this.popupContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		#endregion
		}
	}
