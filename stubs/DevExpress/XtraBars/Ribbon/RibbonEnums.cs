// Replacement for the DevExpress WinForms library (ribbon), written from the project's callers:
// enumerations and the merge event of a ribbon.
using System;

namespace DevExpress.XtraBars.Ribbon
{
	/// <summary>How an item's link is drawn in a ribbon group: with the large image above the
	/// caption (Large, All) or the small image before it.</summary>
	[Flags]
	public enum RibbonItemStyles
	{
		Large = 1,
		SmallWithText = 2,
		All = Large | SmallWithText
	}

	/// <summary>When an MDI child's ribbon is merged into the parent's: always, or only while the
	/// child fills the parent (maximized or shown as a tab).</summary>
	public enum RibbonMdiMergeStyle
	{
		Always,
		OnlyWhenMaximized
	}

	public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

	/// <summary>Raised by the parent ribbon after a child ribbon was merged into it.</summary>
	public class RibbonMergeEventArgs : EventArgs
	{
		internal RibbonMergeEventArgs() { }
	}
}
