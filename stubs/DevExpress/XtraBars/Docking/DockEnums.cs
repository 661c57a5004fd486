// Replacement for the DevExpress WinForms library (docking), written from the project's callers:
// enumerations, events and option holders of the dock manager and its panels.
using System;

namespace DevExpress.XtraBars.Docking
{
	/// <summary>Where a dock panel is: floating in its own window, docked to the left or right side
	/// of the form, or filling its container panel.</summary>
	public enum DockingStyle
	{
		Float,
		Left,
		Right,
		Fill
	}

	public enum DockVisibility
	{
		Visible,
		Hidden
	}

	public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

	public class DockPanelEventArgs : EventArgs
	{
		private readonly DockPanel m_panel;

		internal DockPanelEventArgs(DockPanel panel) { m_panel = panel; }

		public DockPanel Panel { get { return m_panel; } }
	}

	public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

	public class VisibilityChangedEventArgs : EventArgs
	{
		internal VisibilityChangedEventArgs() { }
	}

	/// <summary>Options of the dock manager; there is no auto-hide, so the button is never shown.</summary>
	public class DockingOptions
	{
		private bool m_showAutoHideButton = true;

		public bool ShowAutoHideButton
		{
			get { return m_showAutoHideButton; }
			set { m_showAutoHideButton = value; }
		}
	}

	/// <summary>Options of one panel; there is no auto-hide, so the button is never shown.</summary>
	public class DockPanelOptions
	{
		private bool m_showAutoHideButton = true;

		public bool ShowAutoHideButton
		{
			get { return m_showAutoHideButton; }
			set { m_showAutoHideButton = value; }
		}
	}

	public class DockManagerSerializationOptions
	{
		private bool m_restoreDockPanelsText = true;

		/// <summary>RestoreLayoutFromXml also restores the panels' captions.</summary>
		public bool RestoreDockPanelsText
		{
			get { return m_restoreDockPanelsText; }
			set { m_restoreDockPanelsText = value; }
		}
	}
}
