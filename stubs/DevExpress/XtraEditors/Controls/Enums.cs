// Replacement for the DevExpress WinForms library, written from the project's callers: enumerations of the editors.
namespace DevExpress.XtraEditors.Controls
{
	/// <summary>Border of a panel or group; NoBorder hides it.</summary>
	public enum BorderStyles
	{
		Default,
		NoBorder
	}

	/// <summary>What an editor button shows.</summary>
	public enum ButtonPredefines
	{
		Ellipsis,
		Combo,
		Delete,
		Plus,
		Right
	}

	/// <summary>How the text part of a button editor behaves: editable, read-only (pick only) or hidden.</summary>
	public enum TextEditStyles
	{
		Standard,
		DisableTextEditor,
		HideTextEditor
	}

	/// <summary>Look of a check editor: Standard is a check box, the Radio values draw a radio button.</summary>
	public enum CheckStyles
	{
		Standard = 0,
		Radio = 1,
		Radio01 = 2,
		Radio02 = 4,
		Radio03 = 8,
		Radio04 = 16,
		Radio05 = 32,
		Radio06 = 64,
		Radio07 = 128,
		Radio08 = 256,
		Radio09 = 512,
		Radio10 = 1024,
		Radio11 = 2048,
		Radio12 = 4096,
		Radio13 = 8192,
		Radio14 = 16384,
		Radio15 = 32768,
		Radio16 = 65536
	}

	/// <summary>How a look-up editor finds a row while the user types.</summary>
	public enum SearchMode
	{
		OnlyInPopup,
		AutoComplete
	}
}

namespace DevExpress.XtraEditors
{
	/// <summary>Where a button draws its image.</summary>
	public enum ImageLocation
	{
		Default,
		MiddleCenter,
		MiddleLeft,
		TopCenter
	}

	public enum LabelAutoSizeMode
	{
		Default,
		Vertical
	}

	/// <summary>Where a label draws its line.</summary>
	public enum LineLocation
	{
		Default,
		Bottom
	}

	/// <summary>Where a record navigator shows its "record i of n" text.</summary>
	public enum NavigatorButtonsTextLocation
	{
		None,
		Center,
		Begin,
		End
	}
}
