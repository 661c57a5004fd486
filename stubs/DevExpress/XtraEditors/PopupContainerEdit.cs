// Replacement for the DevExpress WinForms library, written from the project's callers.
// PopupContainerEdit shows its Properties.PopupControl (a PopupContainerControl laid out in the
// designer and hidden on the form) in a drop-down below the editor when its Combo button is
// pressed. Closing the drop-down (ClosePopup, or a click elsewhere) raises QueryResultValue so the
// owner can set the editor's value from the panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class PopupContainerEdit : ButtonEdit
	{
		private ToolStripDropDown m_dropDown;

		public event QueryResultValueEventHandler QueryResultValue;

		public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }

		internal PopupContainerEdit(RepositoryItemPopupContainerEdit properties) : base(properties) { }

		public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

		protected override void OnButtonClick(EditorButton button)
		{
			base.OnButtonClick(button);
			if (button.Kind == ButtonPredefines.Combo) ShowPopup();
		}

		/// <summary>Shows the popup panel below the editor.</summary>
		private void ShowPopup()
		{
			PopupContainerControl panel = Properties.PopupControl;
			if (panel == null || m_dropDown != null) return;
			Control home = panel.Parent;
			Size size = panel.Size;
			if (home != null) home.Controls.Remove(panel);
			panel.OwnerEdit = this;
			panel.Visible = true;
			ToolStripControlHost host = new ToolStripControlHost(panel);
			host.AutoSize = false;
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			host.Size = new Size(Math.Max(size.Width, Width), size.Height);
			m_dropDown = new ToolStripDropDown();
			m_dropDown.Padding = Padding.Empty;
			m_dropDown.Items.Add(host);
			m_dropDown.Closed += delegate
			{
				m_dropDown.Items.Clear();
				panel.Visible = false;
				panel.Size = size;
				if (home != null) home.Controls.Add(panel);
				panel.OwnerEdit = null;
				ToolStripDropDown dd = m_dropDown;
				m_dropDown = null;
				dd.Dispose();
				if (QueryResultValue != null) QueryResultValue(this, new QueryResultValueEventArgs());
			};
			m_dropDown.Show(this, new Point(0, Height));
		}

		/// <summary>Closes the popup panel (raising QueryResultValue).</summary>
		public void ClosePopup()
		{
			if (m_dropDown != null) m_dropDown.Close();
		}
	}

	/// <summary>A panel whose content a PopupContainerEdit shows as its drop-down; hidden otherwise.</summary>
	public partial class PopupContainerControl : Panel, ISupportInitialize
	{
		private PopupContainerEdit m_ownerEdit;

		public PopupContainerControl()
		{
			Visible = false;
			BorderStyle = BorderStyle.FixedSingle;
		}

		/// <summary>The editor showing this panel now; null while it is closed.</summary>
		public PopupContainerEdit OwnerEdit
		{
			get { return m_ownerEdit; }
			internal set { m_ownerEdit = value; }
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
