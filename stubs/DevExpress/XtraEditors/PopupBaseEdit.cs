// Replacement for the DevExpress WinForms library, written from the project's callers.
// Base of the editors that pick a value from a drop-down list (ComboBoxEdit, ImageComboBoxEdit,
// LookUpEdit), over a WinForms ComboBox. The Combo-kind button is the combo box's own arrow
// (opening the list raises ButtonClick with it); other buttons sit beside it.
// EditValue is the value of the selected entry, or the typed text when typing is allowed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public abstract partial class PopupBaseEdit : BaseEdit
	{
		/// <summary>An entry of the inner combo box: the list item and the text it shows.</summary>
		protected sealed class Entry
		{
			internal readonly object Item;
			internal readonly string Text;
			internal Entry(object item, string text) { Item = item; Text = text; }
			public override string ToString() { return Text; }
		}

		private readonly ComboBox m_combo;
		private EditorButtonStrip m_strip;
		private readonly List<object> m_shown = new List<object>();
		private int m_lastIndex = -1;
		private int m_sync;

		public event ButtonPressedEventHandler ButtonClick;

		protected PopupBaseEdit(RepositoryItemButtonEdit properties) : base(properties)
		{
			m_combo = new ComboBox();
			m_combo.SelectedIndexChanged += delegate
			{
				if (m_sync > 0) return;
				int i = m_combo.SelectedIndex;
				if (i >= 0) SetValueFromUser(ItemToValue(((Entry)m_combo.Items[i]).Item));
				RaiseIndexChanged();
			};
			m_combo.TextUpdate += delegate
			{
				if (m_sync == 0 && m_combo.DropDownStyle == ComboBoxStyle.DropDown)
					SetValueFromUser(Properties.ParseEditText(m_combo.Text, EditValue));
			};
			m_combo.TextChanged += delegate(object s, EventArgs e) { base.OnTextChanged(e); };
			m_combo.DropDown += delegate
			{
				foreach (EditorButton b in Properties.Buttons)
					if (b.Kind == ButtonPredefines.Combo) { OnButtonClick(b); break; }
			};
			m_combo.DrawItem += delegate(object s, DrawItemEventArgs e) { DrawEntry(e); };
			SetInner(m_combo);
		}

		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		/// <summary>The combo box doing the picking.</summary>
		protected ComboBox Combo { get { return m_combo; } }

		/// <summary>The entries of the list, in order.</summary>
		protected abstract IList GetListItems();

		/// <summary>The EditValue an entry stands for (the entry itself by default).</summary>
		protected virtual object ItemToValue(object item) { return item; }

		/// <summary>The text an entry shows.</summary>
		protected virtual string ItemText(object item) { return Convert.ToString(item); }

		/// <summary>Draws an entry when the list is owner-drawn.</summary>
		protected virtual void DrawEntry(DrawItemEventArgs e) { }

		/// <summary>Index of the selected entry; -1 when EditValue is none of them.</summary>
		public int SelectedIndex
		{
			get { return IndexOfValue(EditValue); }
			set
			{
				IList items = GetListItems();
				EditValue = value >= 0 && value < items.Count ? ItemToValue(items[value]) : null;
			}
		}

		/// <summary>The selected entry; setting one of the entries selects it.</summary>
		public object SelectedItem
		{
			get
			{
				int i = SelectedIndex;
				return i >= 0 ? GetListItems()[i] : null;
			}
			set
			{
				int i = value == null ? -1 : GetListItems().IndexOf(value);
				SelectedIndex = i;
			}
		}

		public override string Text
		{
			get { return m_combo.Text; }
			set { EditValue = Properties.ParseEditText(value, EditValue); }
		}

		public event EventHandler SelectedIndexChanged;

		protected int IndexOfValue(object value)
		{
			IList items = GetListItems();
			for (int i = 0; i < items.Count; i++)
				if (Equals(ItemToValue(items[i]), value)) return i;
			return -1;
		}

		private void RaiseIndexChanged()
		{
			int i = SelectedIndex;
			if (i == m_lastIndex) return;
			m_lastIndex = i;
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
		}

		protected virtual void OnButtonClick(EditorButton button)
		{
			ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
			if (ButtonClick != null) ButtonClick(this, e);
			Properties.RaiseButtonClick(this, e);
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			RaiseIndexChanged();
		}

		/// <summary>Puts the current list entries into the combo box if they changed.</summary>
		private void SyncItems()
		{
			IList items = GetListItems();
			bool same = items.Count == m_shown.Count;
			for (int i = 0; same && i < items.Count; i++) same = ReferenceEquals(items[i], m_shown[i]);
			if (!same)
			{
				m_combo.BeginUpdate();
				m_combo.Items.Clear();
				m_shown.Clear();
				foreach (object item in items)
				{
					m_shown.Add(item);
					m_combo.Items.Add(new Entry(item, ItemText(item)));
				}
				m_combo.EndUpdate();
			}
		}

		protected override void ShowEditValue()
		{
			m_sync++;
			try
			{
				SyncItems();
				int i = IndexOfValue(EditValue);
				if (m_combo.SelectedIndex != i) m_combo.SelectedIndex = i;
				if (i < 0 && m_combo.DropDownStyle == ComboBoxStyle.DropDown) m_combo.Text = Properties.GetDisplayText(EditValue);
			}
			finally { m_sync--; }
			m_combo.Invalidate();
		}

		protected override void ApplyProperties()
		{
			RepositoryItemButtonEdit p = Properties;
			m_sync++;
			try
			{
				m_combo.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard && !p.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				if (p.TextEditStyle == TextEditStyles.Standard && p.MaxLength > 0) m_combo.MaxLength = p.MaxLength;
				m_combo.Enabled = Enabled && !p.ReadOnly;
				SyncItems();
			}
			finally { m_sync--; }
			if (m_strip == null) m_strip = new EditorButtonStrip(this, delegate(EditorButton b) { return b.Kind == ButtonPredefines.Combo; }, OnButtonClick);
			m_strip.Rebuild(p.Buttons, m_combo, Enabled && !p.ReadOnly);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			OnPropertiesChanged();
		}

		protected override int AutoHeightValue { get { return m_combo.PreferredHeight; } }
	}
}
