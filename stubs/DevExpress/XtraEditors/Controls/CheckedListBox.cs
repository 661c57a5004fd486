// Replacement for the DevExpress WinForms library, written from the project's callers.
// Items of a CheckedListBoxControl: a value, its text, its check state.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	public partial class CheckedListBoxItem
	{
		private readonly object m_value;
		private readonly string m_description;
		/// <summary>
		/// CheckState and Enabled are internal fields in this stub, and the description has no
		/// property of its own; a DevExpress CheckedListBoxItem exposes CheckState, Enabled and
		/// Description as public properties.
		/// </summary>
		internal CheckState CheckState;
		internal bool Enabled = true;

		internal CheckedListBoxItem(object value, string description, CheckState state)
		{
			m_value = value;
			m_description = description;
			CheckState = state;
		}

		public object Value { get { return m_value; } }

		public override string ToString()
		{
			return m_description ?? (m_value == null ? "" : m_value.ToString());
		}
	}

	public partial class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
	{
		public int Add(object value, bool isChecked)
		{
			Add(new CheckedListBoxItem(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked));
			return Count - 1;
		}

		public int Add(object value, string description, CheckState checkState, bool enabled)
		{
			CheckedListBoxItem item = new CheckedListBoxItem(value, description, checkState);
			item.Enabled = enabled;
			Add(item);
			return Count - 1;
		}
	}

	/// <summary>The checked items of a CheckedListBoxControl, in list order.</summary>
	public partial class CheckedItemCollection : IEnumerable
	{
		private readonly List<CheckedListBoxItem> m_items = new List<CheckedListBoxItem>();

		internal CheckedItemCollection(IEnumerable<CheckedListBoxItem> all)
		{
			foreach (CheckedListBoxItem item in all)
				if (item.CheckState == CheckState.Checked) m_items.Add(item);
		}

		public int Count { get { return m_items.Count; } }

		public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
	}
}

namespace DevExpress.XtraEditors
{
	using System;
	using System.ComponentModel;
	using DevExpress.XtraEditors.Controls;

	/// <summary>A list of items with check boxes over a WinForms CheckedListBox.</summary>
	public partial class CheckedListBoxControl : Control, ISupportInitialize
	{
		private readonly CheckedListBox m_list = new CheckedListBox();
		private readonly CheckedListBoxItemCollection m_items = new CheckedListBoxItemCollection();
		private int m_sync;

		public CheckedListBoxControl()
		{
			m_list.Dock = DockStyle.Fill;
			m_list.CheckOnClick = true;
			m_list.IntegralHeight = false;
			m_list.ItemCheck += delegate(object s, ItemCheckEventArgs e)
			{
				if (m_sync > 0) return;
				CheckedListBoxItem item = m_items[e.Index];
				if (!item.Enabled) { e.NewValue = e.CurrentValue; return; }
				item.CheckState = e.NewValue;
			};
			m_items.CollectionChanged += delegate { Fill(); };
			Controls.Add(m_list);
		}

		public CheckedListBoxItemCollection Items { get { return m_items; } }

		/// <summary>The items checked now.</summary>
		public CheckedItemCollection CheckedItems { get { return new CheckedItemCollection(m_items); } }

		private void Fill()
		{
			m_sync++;
			try
			{
				m_list.BeginUpdate();
				m_list.Items.Clear();
				foreach (CheckedListBoxItem item in m_items) m_list.Items.Add(item, item.CheckState);
				m_list.EndUpdate();
			}
			finally { m_sync--; }
		}

		public void BeginInit() { }
		public void EndInit() { }

		protected override System.Drawing.Size DefaultSize { get { return new System.Drawing.Size(120, 95); } }
	}
}
