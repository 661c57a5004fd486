// Replacement for the DevExpress WinForms library, written from the project's callers.
// A repository item holds the settings of an editor (its "Properties"). A standalone editor owns
// one; grids and bars keep items in a RepositoryItemCollection and build an editor from an item
// with CreateEditor when a cell is edited. Changes made to an item are shown by the editor that
// uses it; BeginInit/EndInit hold those updates back until the designer has set everything.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
	public abstract partial class RepositoryItem : Component, ISupportInitialize
	{
		private BaseEdit m_owner;
		private int m_initCount;
		private bool m_autoHeight = true;
		private bool m_readOnly;
		private string m_name = "";
		private string m_accessibleName, m_accessibleDescription;
		private readonly AppearanceObject m_appearance = new AppearanceObject();

		/// <summary>Raised when the value of an editor using this item changes.</summary>
		public event EventHandler EditValueChanged;

		public RepositoryItem()
		{
			m_appearance.Changed += delegate { OnPropertiesChanged(); };
		}

		/// <summary>The editor showing this item's settings (the last one built on it).</summary>
		internal BaseEdit OwnerEdit
		{
			get { return m_owner; }
			set { m_owner = value; }
		}

		/// <summary>A single-line editor keeps the height its font needs.</summary>
		public bool AutoHeight
		{
			get { return m_autoHeight; }
			set { m_autoHeight = value; OnPropertiesChanged(); }
		}

		public bool ReadOnly
		{
			get { return m_readOnly; }
			set { m_readOnly = value; OnPropertiesChanged(); }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public string AccessibleName
		{
			get { return m_accessibleName; }
			set { m_accessibleName = value; }
		}

		public string AccessibleDescription
		{
			get { return m_accessibleDescription; }
			set { m_accessibleDescription = value; }
		}

		/// <summary>Colours, font and alignment of the editor.</summary>
		public AppearanceObject Appearance { get { return m_appearance; } }

		public void BeginInit()
		{
			m_initCount++;
		}

		public void EndInit()
		{
			if (m_initCount > 0 && --m_initCount == 0) OnPropertiesChanged();
		}

		internal bool IsLoading { get { return m_initCount > 0; } }

		/// <summary>Lets the owner editor show the changed settings (after EndInit when initializing).</summary>
		protected internal void OnPropertiesChanged()
		{
			if (m_initCount == 0 && m_owner != null) m_owner.OnPropertiesChanged();
		}

		internal void RaiseEditValueChanged(object sender)
		{
			if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty);
		}

		/// <summary>A new editor using this item (grids and bars edit their cells with it).</summary>
		public BaseEdit CreateEditor()
		{
			return CreateEditorCore();
		}

		protected abstract BaseEdit CreateEditorCore();

		/// <summary>The text an editor built on this item shows for value.</summary>
		public virtual string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return "";
			return Convert.ToString(value);
		}
	}

	/// <summary>Repository items kept by a grid, tree or bar manager for in-place editing.</summary>
	public partial class RepositoryItemCollection : Collection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] items)
		{
			foreach (RepositoryItem item in items) Add(item);
		}
	}
}
