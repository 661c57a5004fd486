/*
 * Shows two lists of servers in one tree and lets the user edit the second. The first root lists
 * the program's servers and groups as they are. The second root holds a deep copy of the own list,
 * tagged with that list, and every change made through the buttons and fields goes both into the
 * copy and into the tree. IsCustom, TargetNode and ListOf map a tree node to the list it belongs
 * to. BtnOkClicked, which a double-click on a server also runs, puts the copy's items into the own
 * list and saves it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelteDor.ServerList;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// The WMS or WFS servers: the program's list (read only) and the user's own list, whose
    /// groups (FServerGroup) and servers can be added, renamed and removed in a copy of it, which
    /// replaces the own list and is saved on OK; Cancel leaves the list as it was. OK with a server
    /// chosen hands it to the caller as SelectedServerItem.
    /// </summary>
    internal class FServerList : FDlgOkCancel
    {
        private readonly AbstractServerList m_list;
        /// <summary>
        /// Working copy of the own list; the tree's own-list nodes carry its items as tags.
        /// </summary>
        private readonly IList<AbstractServerItem> m_customList;
        private TreeView tvServers;
        /// <summary>
        /// Root node of the own list. Its Tag is m_customList itself, not a group.
        /// </summary>
        private TreeNode m_customNode;
        /// <summary>
        /// Set while the fields are filled for a newly selected node, so that their change events
        /// don't write back into the server.
        /// </summary>
        private bool m_showing;
        private TextEdit elName;
        private TextEdit elUrl;
        private SimpleButton btnAddGroup;
        private SimpleButton btnAddServer;
        private SimpleButton btnDelete;

        public FServerList(AbstractServerList list)
        {
            m_list = list;
            InitializeComponent();
            Text = list.Code;
            TreeNode node = tvServers.Nodes.Add("Evsanex");
            AddNodes(node.Nodes, m_list.List);
            m_customNode = tvServers.Nodes.Add("Vlastní");
            m_customList = Copy(m_list.CustomList);
            m_customNode.Tag = m_customList;
            AddNodes(m_customNode.Nodes, m_customList);
            tvServers.ExpandAll();
            // Run once with nothing selected, which empties and disables the fields and the delete
            // button.
            tvServers_AfterSelect(null, null);
        }

        /// <summary>
        /// The server chosen in the tree, or null.
        /// </summary>
        public ServerItem SelectedServerItem
        {
            get { return tvServers.SelectedNode == null ? null : tvServers.SelectedNode.Tag as ServerItem; }
        }

        private static TreeNode CreateNode(AbstractServerItem item)
        {
            ServerItem server = item as ServerItem;
            // Servers read "Name (Url)", the same text elServer_EditValueChanged writes after an
            // edit.
            TreeNode node = new TreeNode(server == null ? item.Name : string.Format("{0} ({1})", server.Name, server.Url));
            node.Tag = item;
            if (item is ServerGroup)
            {
                // Recursive, so a group brings in its whole subtree.
                AddNodes(node.Nodes, (item as ServerGroup).List);
            }
            return node;
        }

        /// <summary>
        /// New items with the same names and URLs, groups with copies of their lists.
        /// </summary>
        private static IList<AbstractServerItem> Copy(IList<AbstractServerItem> items)
        {
            List<AbstractServerItem> copy = new List<AbstractServerItem>();
            foreach (AbstractServerItem item in items)
            {
                ServerGroup group = item as ServerGroup;
                if (group == null)
                {
                    // Every item that is not a group is taken as a ServerItem.
                    copy.Add(new ServerItem((item as ServerItem).Url, item.Name));
                    continue;
                }
                ServerGroup groupCopy = new ServerGroup(group.Name);
                foreach (AbstractServerItem child in Copy(group.List))
                    groupCopy.List.Add(child);
                copy.Add(groupCopy);
            }
            return copy;
        }

        private static void AddNodes(TreeNodeCollection nodes, IList<AbstractServerItem> items)
        {
            foreach (AbstractServerItem item in items)
            {
                nodes.Add(CreateNode(item));
            }
        }

        /// <summary>
        /// True for the nodes of the user's own list, which may be changed.
        /// </summary>
        private static bool IsCustom(TreeNode node, TreeNode customNode)
        {
            // Walks up through the parents. The own-list root itself counts as custom; a null node
            // does not.
            for (; node != null; node = node.Parent)
            {
                if (node == customNode) return true;
            }
            return false;
        }

        /// <summary>
        /// The list new entries go to: the chosen group, the group of the chosen server, or the
        /// top of the own list.
        /// </summary>
        private TreeNode TargetNode
        {
            get
            {
                TreeNode node = tvServers.SelectedNode;
                // A selected server stands for its parent list. Nothing selected, or a node in the
                // program's list, falls back to the own-list root. For example, a server chosen
                // inside an own group sends new entries to that group.
                if (node != null && node.Tag is ServerItem) node = node.Parent;
                return IsCustom(node, m_customNode) ? node : m_customNode;
            }
        }

        private static IList<AbstractServerItem> ListOf(TreeNode node)
        {
            ServerGroup group = node.Tag as ServerGroup;
            // Only a group or the own-list root reaches here, through TargetNode or as the parent
            // of an own-list node. For the root, the Tag is the list itself.
            return group != null ? group.List : (IList<AbstractServerItem>)node.Tag;
        }

        private void tvServers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = tvServers.SelectedNode;
            // The own-list root itself edits nothing and cannot be deleted.
            bool custom = node != null && node != m_customNode && IsCustom(node, m_customNode);
            ServerItem server = SelectedServerItem;
            // The fields show the chosen server and edit it only in the own list.
            m_showing = true;
            elName.Text = server != null ? server.Name : "";
            elUrl.Text = server != null ? server.Url : "";
            // Program servers show in the fields but stay disabled, so elServer_EditValueChanged
            // only ever changes own servers.
            elName.Enabled = custom && server != null;
            elUrl.Enabled = custom && server != null;
            btnDelete.Enabled = custom;
            m_showing = false;
        }

        private void elServer_EditValueChanged(object sender, EventArgs e)
        {
            ServerItem server = SelectedServerItem;
            if (server != null && !m_showing)
            {
                server.Name = elName.Text.Trim();
                server.Url = elUrl.Text.Trim();
                // Both fields are written back on every edit of either one, keeping the node's
                // text in step with the server.
                tvServers.SelectedNode.Text = string.Format("{0} ({1})", server.Name, server.Url);
            }
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            TreeNode node = tvServers.SelectedNode;
            // A chosen group of the own list is renamed, otherwise a new group is added.
            if (node != null && node.Tag is ServerGroup && IsCustom(node, m_customNode))
            {
                using (FServerGroup dlg = new FServerGroup())
                {
                    dlg.Init(node.Tag as ServerGroup);
                    // Only the node text is updated here; it is taken from the dialog's group.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        node.Text = dlg.ServerGroup.Name;
                }
                return;
            }
            using (FServerGroup dlg = new FServerGroup())
            {
                dlg.Init(null);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    TreeNode target = TargetNode;
                    ListOf(target).Add(dlg.ServerGroup);
                    // Add returns the new node's index, which is used to select the node;
                    // selecting it refreshes the fields.
                    tvServers.SelectedNode = target.Nodes[target.Nodes.Add(CreateNode(dlg.ServerGroup))];
                }
            }
        }

        private void btnAddServer_Click(object sender, EventArgs e)
        {
            TreeNode target = TargetNode;
            // The constructor takes the URL first and then the name, as in Copy.
            ServerItem server = new ServerItem("http://", "Server");
            ListOf(target).Add(server);
            tvServers.SelectedNode = target.Nodes[target.Nodes.Add(CreateNode(server))];
            // Once selected, the fields show the new server, and focus goes to its placeholder
            // URL.
            elUrl.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            TreeNode node = tvServers.SelectedNode;
            // Nodes of the program's list and the own-list root itself are never removed.
            if (node == null || node == m_customNode || !IsCustom(node, m_customNode))
                return;
            // The item is removed both from its parent's list and from the tree, so the copy and
            // the tree stay in step.
            ListOf(node.Parent).Remove(node.Tag as AbstractServerItem);
            node.Remove();
        }

        protected override void BtnOkClicked()
        {
            // The own list's contents are replaced, not the list object, so anything holding
            // CustomList sees the new items.
            m_list.CustomList.Clear();
            foreach (AbstractServerItem item in m_customList)
                m_list.CustomList.Add(item);
            m_list.SaveCustomList();
        }

        #region Layout

        /// <summary>
        /// The tree takes all the height left over by the fields and the button row. Its
        /// double-click does what OK does whenever a server is chosen, program servers included.
        /// </summary>
        private void InitializeComponent()
        {
            tvServers = new TreeView();
            elName = new TextEdit();
            elUrl = new TextEdit();
            btnAddGroup = new SimpleButton();
            btnAddServer = new SimpleButton();
            btnDelete = new SimpleButton();
            TableLayoutPanel table = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            SuspendLayout();

            tvServers.Dock = DockStyle.Fill;
            tvServers.HideSelection = false;
            tvServers.AfterSelect += new TreeViewEventHandler(tvServers_AfterSelect);
            tvServers.DoubleClick += delegate { if (SelectedServerItem != null) { BtnOkClicked(); DialogResult = DialogResult.OK; } };
            elName.Dock = DockStyle.Fill;
            elName.EditValueChanged += new EventHandler(elServer_EditValueChanged);
            elUrl.Dock = DockStyle.Fill;
            elUrl.EditValueChanged += new EventHandler(elServer_EditValueChanged);
            btnAddGroup.Text = "Skupina...";
            btnAddGroup.Click += new EventHandler(btnAddGroup_Click);
            btnAddServer.Text = "Nový server";
            btnAddServer.Click += new EventHandler(btnAddServer_Click);
            btnDelete.Text = "Odstranit";
            btnDelete.Click += new EventHandler(btnDelete_Click);
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Fill;
            buttons.Controls.AddRange(new Control[] { btnAddGroup, btnAddServer, btnDelete });

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.Controls.Add(tvServers, 0, 0);
            table.SetColumnSpan(tvServers, 2);
            table.Controls.Add(new Label { Text = "Název:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(elName, 1, 1);
            table.Controls.Add(new Label { Text = "URL:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(elUrl, 1, 2);
            table.Controls.Add(buttons, 0, 3);
            table.SetColumnSpan(buttons, 2);

            AutoSize = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            ClientSize = new Size(480, 420);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FServerList";
            ResumeLayout(false);
        }

        #endregion
    }
}
