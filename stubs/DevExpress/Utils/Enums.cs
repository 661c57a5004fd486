// Replacement for the DevExpress WinForms library, written from the project's callers: plain enumerations.
namespace DevExpress.Utils
{
	/// <summary>A three-state boolean: Default leaves the choice to the owner.</summary>
	public enum DefaultBoolean
	{
		True,
		False,
		Default
	}

	/// <summary>Horizontal text alignment; Default lets the control choose.</summary>
	public enum HorzAlignment
	{
		Default,
		Near,
		Center,
		Far
	}

	/// <summary>Vertical text alignment; Default lets the control choose.</summary>
	public enum VertAlignment
	{
		Default,
		Top,
		Center,
		Bottom
	}

	/// <summary>How a FormatInfo formats a value.</summary>
	public enum FormatType
	{
		None,
		Numeric,
		Custom
	}

	public enum ToolTipIconType
	{
		None
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder
	{
		None,
		Ascending,
		Descending
	}

	/// <summary>Type of a column not bound to a data field; Bound means bound to one.</summary>
	public enum UnboundColumnType
	{
		Bound
	}

	public enum SummaryItemType
	{
		Sum,
		None
	}
}
