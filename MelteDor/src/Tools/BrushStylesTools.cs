/*
 * Fills a combo box with brush styles and selects one by stored code. Each item's code is the
 * HatchStyle enum value plus one, and code 0 is kept for a solid brush. Because InitCombo adds
 * solid first and then every hatch style in ascending enum order, the codes run from 0 to 53 with
 * no gaps. In an empty combo, an item's index therefore equals its code. SelectValue matches on
 * code, not on index, so it keeps working even if the list is built differently.
 */
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using ValvaTo.Properties;

namespace MelteDor.Tools
{
    class BrushStylesTools
    {
        /// <summary>
        /// Combo entry pairing a style code with its display label.
        /// </summary>
        public class BrushStyleItem
        {
            /// <summary>
            /// Stored code, not the raw enum value: 0 means solid, and n means HatchStyle value n
            /// minus one.
            /// </summary>
            public int HatchStyle;
            public string Name;
            /// <summary>
            /// Shifts the enum value up by one; HatchStyle.Horizontal, value 0, becomes code 1.
            /// </summary>
            public BrushStyleItem(HatchStyle hatchStyle, string name) : this(((int)hatchStyle) + 1, name) { }
            /// <summary>
            /// Takes a ready code directly, which is how the solid entry gets code 0.
            /// </summary>
            public BrushStyleItem(int hatchStyle, string name)
            {
                HatchStyle = hatchStyle;
                Name = name;
            }
            /// <summary>
            /// Text shown for the entry, code first; code 2 gives "2 - " followed by the vertical
            /// label.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} - {1}", HatchStyle, Name);
            }
        }
        /// <summary>
        /// Selects the first item with the given code; with no match, the current selection stays
        /// as it is.
        /// </summary>
        public static void SelectValue(ComboBoxEdit cbBrushStyle, int value)
        {
            foreach (BrushStyleItem item in cbBrushStyle.Properties.Items)
            {
                if (item.HatchStyle == value)
                {
                    cbBrushStyle.SelectedItem = item;
                    break;
                }
            }
        }
        /// <summary>
        /// Appends to any existing items, so index equals code only when the combo starts empty.
        /// </summary>
        public static void InitCombo(ComboBoxEdit cbBrushStyle)
        {
            // Code 0, with no HatchStyle behind it.
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(0, ResourceConstants.brushstyle_solid));
            // Code 1; from here each line adds the next enum value, one higher than the line
            // before.
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Horizontal, ResourceConstants.brushstyle_horizontal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Vertical, ResourceConstants.brushstyle_vertical));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.ForwardDiagonal, ResourceConstants.brushstyle_forward_diagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.BackwardDiagonal, ResourceConstants.brushstyle_backward_diagonal));
            // HatchStyle.Cross shares value 4 with LargeGrid, matching the label's resource name,
            // and gets code 5.
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Cross, ResourceConstants.brushstyle_largegrid));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DiagonalCross, ResourceConstants.brushstyle_diagonal_cross));
            // Percent05 is value 6, so its code is 7.
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent05, ResourceConstants.brushstyle_5pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent10, ResourceConstants.brushstyle_10pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent20, ResourceConstants.brushstyle_20pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent25, ResourceConstants.brushstyle_25pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent30, ResourceConstants.brushstyle_30pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent40, ResourceConstants.brushstyle_40pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent50, ResourceConstants.brushstyle_50pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent60, ResourceConstants.brushstyle_60pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent70, ResourceConstants.brushstyle_70pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent75, ResourceConstants.brushstyle_75pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent80, ResourceConstants.brushstyle_80pc));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Percent90, ResourceConstants.brushstyle_90pc));
            // LightDownwardDiagonal, value 18, gets code 19.
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.LightDownwardDiagonal, ResourceConstants.brushstyle_LightDownwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.LightUpwardDiagonal, ResourceConstants.brushstyle_LightUpwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DarkDownwardDiagonal, ResourceConstants.brushstyle_DarkDownwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DarkUpwardDiagonal, ResourceConstants.brushstyle_DarkUpwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.WideDownwardDiagonal, ResourceConstants.brushstyle_WideDownwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.WideUpwardDiagonal, ResourceConstants.brushstyle_WideUpwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.LightVertical, ResourceConstants.brushstyle_LightVertical));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.LightHorizontal, ResourceConstants.brushstyle_LightHorizontal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.NarrowVertical, ResourceConstants.brushstyle_NarrowVertical));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.NarrowHorizontal, ResourceConstants.brushstyle_NarrowHorizontal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DarkVertical, ResourceConstants.brushstyle_DarkVertical));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DarkHorizontal, ResourceConstants.brushstyle_DarkHorizontal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DashedDownwardDiagonal, ResourceConstants.brushstyle_DashedDownwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DashedUpwardDiagonal, ResourceConstants.brushstyle_DashedUpwardDiagonal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DashedHorizontal, ResourceConstants.brushstyle_DashedHorizontal));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DashedVertical, ResourceConstants.brushstyle_DashedVertical));
            // SmallConfetti, value 34, gets code 35.
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.SmallConfetti, ResourceConstants.brushstyle_SmallConfetti));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.LargeConfetti, ResourceConstants.brushstyle_LargeConfetti));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.ZigZag, ResourceConstants.brushstyle_ZigZag));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Wave, ResourceConstants.brushstyle_Wave));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DiagonalBrick, ResourceConstants.brushstyle_DiagonalBrick));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.HorizontalBrick, ResourceConstants.brushstyle_HorizontalBrick));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Weave, ResourceConstants.brushstyle_Weave));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Plaid, ResourceConstants.brushstyle_Plaid));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Divot, ResourceConstants.brushstyle_Divot));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DottedGrid, ResourceConstants.brushstyle_DottedGrid));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.DottedDiamond, ResourceConstants.brushstyle_DottedDiamond));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Shingle, ResourceConstants.brushstyle_Shingle));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Trellis, ResourceConstants.brushstyle_Trellis));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.Sphere, ResourceConstants.brushstyle_Sphere));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.SmallGrid, ResourceConstants.brushstyle_SmallGrid));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.SmallCheckerBoard, ResourceConstants.brushstyle_SmallCheckerBoard));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.LargeCheckerBoard, ResourceConstants.brushstyle_LargeCheckerBoard));
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.OutlinedDiamond, ResourceConstants.brushstyle_OutlinedDiamond));
            // SolidDiamond, value 52, is the last one and gets code 53, making 54 items in all.
            cbBrushStyle.Properties.Items.Add(new BrushStyleItem(HatchStyle.SolidDiamond, ResourceConstants.brushstyle_SolidDiamond));
            // Starts on the solid entry, code 0.
            cbBrushStyle.SelectedIndex = 0;
        }
    }
}
