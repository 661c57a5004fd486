// Replacement for the DevExpress WinForms library (docking), written from the project's callers.
// The dock manager keeps the root dock panels of a form (docked to its sides or floating), adds
// new panels, reports closed panels, raises Load when its form loads, and saves the panels'
// layout (sides, sizes, visibility, selected tabs, floating windows) to an XML file and restores
// it from one, matching panels by ID.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking
{
	[ToolboxItem(false)]
	public class DockManager : Component, ISupportInitialize
	{
		private readonly ReadOnlyPanelCollection m_rootPanels;
		private readonly DockingOptions m_dockingOptions = new DockingOptions();
		private readonly DockManagerSerializationOptions m_serializationOptions = new DockManagerSerializationOptions();
		private readonly StringCollection m_topZIndexControls = new StringCollection();
		private ContainerControl m_form;
		private bool m_initializing;
		private Control m_loadHooked;

		/// <summary>Raised when a panel is closed (by its close button or Close).</summary>
		public event DockPanelEventHandler ClosedPanel;

		/// <summary>Raised when the manager's form (or user control) loads.</summary>
		public event EventHandler Load;

		public DockManager(IContainer container)
		{
			m_rootPanels = new ReadOnlyPanelCollection(this);
			if (container != null) container.Add(this);
		}

		#region Properties
		/// <summary>The form (or user control) the panels dock to.</summary>
		public ContainerControl Form
		{
			get { return m_form; }
			set
			{
				m_form = value;
				if (!m_initializing) HookLoad();
			}
		}

		/// <summary>The panels docked to the form or floating (not those inside other panels).</summary>
		public ReadOnlyPanelCollection RootPanels { get { return m_rootPanels; } }

		public DockingOptions DockingOptions { get { return m_dockingOptions; } }

		public DockManagerSerializationOptions SerializationOptions { get { return m_serializationOptions; } }

		/// <summary>Types of controls kept outside the docked panels (bars, status bars, ribbons);
		/// WinForms docking keeps them there by their order on the form.</summary>
		public StringCollection TopZIndexControls { get { return m_topZIndexControls; } }

		internal bool IsInitializing { get { return m_initializing; } }
		#endregion

		#region Panels
		/// <summary>Creates a panel docked at the given side or floating (at its FloatLocation,
		/// FloatSize).</summary>
		public DockPanel AddPanel(DockingStyle dock)
		{
			DockPanel panel = new DockPanel();
			panel.ID = Guid.NewGuid();
			panel.m_manager = this;
			m_rootPanels.Add(panel);
			panel.Dock = dock;
			if (dock == DockingStyle.Fill && m_form != null)
			{
				m_form.Controls.Add(panel);
				panel.UpdateLayoutState();
			}
			return panel;
		}

		internal void OnClosedPanel(DockPanel panel)
		{
			if (ClosedPanel != null) ClosedPanel(this, new DockPanelEventArgs(panel));
		}

		internal void RemoveRoot(DockPanel panel)
		{
			m_rootPanels.Remove(panel);
		}

		internal void ReplaceRoot(DockPanel oldPanel, DockPanel newPanel)
		{
			m_rootPanels.Replace(oldPanel, newPanel);
		}

		/// <summary>All panels, each root followed by the panels inside it.</summary>
		private List<DockPanel> AllPanels()
		{
			List<DockPanel> list = new List<DockPanel>();
			foreach (DockPanel root in m_rootPanels)
				AddTree(list, root);
			return list;
		}

		private static void AddTree(List<DockPanel> list, DockPanel panel)
		{
			list.Add(panel);
			foreach (DockPanel child in panel.ChildPanels)
				AddTree(list, child);
		}

		private void HookLoad()
		{
			if (m_loadHooked == m_form) return;
			m_loadHooked = m_form;
			Form form = m_form as Form;
			if (form != null) form.Load += Form_Load;
			UserControl userControl = m_form as UserControl;
			if (userControl != null) userControl.Load += Form_Load;
		}

		private void Form_Load(object sender, EventArgs e)
		{
			if (Load != null) Load(this, EventArgs.Empty);
		}
		#endregion

		#region Layout files
		/// <summary>Writes every panel's state, keyed by its ID.</summary>
		public void SaveLayoutToXml(string xmlFile)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("DockManager");
			doc.AppendChild(root);
			foreach (DockPanel panel in AllPanels())
			{
				XmlElement e = doc.CreateElement("Panel");
				e.SetAttribute("ID", panel.ID.ToString());
				e.SetAttribute("Text", panel.Text ?? "");
				e.SetAttribute("Dock", panel.Dock.ToString());
				e.SetAttribute("Visibility", panel.Visibility.ToString());
				e.SetAttribute("Width", Format(panel.Width));
				e.SetAttribute("Weight", Format((int)panel.m_weight));
				if (panel.ActiveChild != null) e.SetAttribute("ActiveChild", panel.ActiveChild.ID.ToString());
				Point location = panel.FloatLocation;
				Size size = panel.FloatSize;
				e.SetAttribute("FloatX", Format(location.X));
				e.SetAttribute("FloatY", Format(location.Y));
				e.SetAttribute("FloatWidth", Format(size.Width));
				e.SetAttribute("FloatHeight", Format(size.Height));
				root.AppendChild(e);
			}
			doc.Save(xmlFile);
		}

		/// <summary>Applies a layout written by SaveLayoutToXml to the panels with the same IDs.</summary>
		public void RestoreLayoutFromXml(string xmlFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(xmlFile);
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "DockManager")
				throw new XmlException("Not a dock layout: " + xmlFile);
			Dictionary<Guid, DockPanel> panels = new Dictionary<Guid, DockPanel>();
			foreach (DockPanel panel in AllPanels())
				panels[panel.ID] = panel;
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Panel"))
			{
				DockPanel panel;
				if (!panels.TryGetValue(new Guid(e.GetAttribute("ID")), out panel)) continue;
				if (m_serializationOptions.RestoreDockPanelsText) panel.Text = e.GetAttribute("Text");
				panel.FloatLocation = new Point(Parse(e, "FloatX"), Parse(e, "FloatY"));
				panel.FloatSize = new Size(Parse(e, "FloatWidth"), Parse(e, "FloatHeight"));
				if (panel.ParentPanel == null)
				{
					panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), e.GetAttribute("Dock"));
					if (panel.Dock == DockingStyle.Left || panel.Dock == DockingStyle.Right) panel.Width = Parse(e, "Width");
				}
				panel.m_weight = Parse(e, "Weight");
				panel.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), e.GetAttribute("Visibility"));
			}
			// Selected tabs last: showing a panel above selects it.
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Panel[@ActiveChild]"))
			{
				DockPanel panel, active;
				if (panels.TryGetValue(new Guid(e.GetAttribute("ID")), out panel)
					&& panels.TryGetValue(new Guid(e.GetAttribute("ActiveChild")), out active) && active.ParentPanel == panel)
					panel.ActiveChild = active;
			}
			foreach (DockPanel root in m_rootPanels)
				root.UpdateLayoutState();
		}

		private static string Format(int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		private static int Parse(XmlElement e, string name)
		{
			return int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture);
		}
		#endregion

		void ISupportInitialize.BeginInit()
		{
			m_initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			m_initializing = false;
			foreach (DockPanel root in m_rootPanels)
			{
				if (root.Parent == null && m_form != null && root.Dock != DockingStyle.Float) m_form.Controls.Add(root);
				root.UpdateLayoutState();
			}
			HookLoad();
		}
	}

	/// <summary>The root panels of a dock manager.</summary>
	public class ReadOnlyPanelCollection : IEnumerable
	{
		private readonly List<DockPanel> m_panels = new List<DockPanel>();
		private readonly DockManager m_manager;

		internal ReadOnlyPanelCollection(DockManager manager) { m_manager = manager; }

		/// <summary>Adds root panels; a panel inside another panel is not a root and is skipped.</summary>
		public void AddRange(DockPanel[] panels)
		{
			foreach (DockPanel panel in panels)
			{
				if (panel.ParentPanel != null) continue;
				panel.m_manager = m_manager;
				Add(panel);
			}
		}

		internal void Add(DockPanel panel)
		{
			if (!m_panels.Contains(panel)) m_panels.Add(panel);
		}

		internal void Remove(DockPanel panel)
		{
			m_panels.Remove(panel);
		}

		internal void Replace(DockPanel oldPanel, DockPanel newPanel)
		{
			int index = m_panels.IndexOf(oldPanel);
			if (index >= 0) m_panels[index] = newPanel;
			else Add(newPanel);
		}

		public IEnumerator GetEnumerator() { return m_panels.GetEnumerator(); }
	}
}
