/*
 * Edits a layer's label color and its bold, italic, underline and strikeout flags. Init copies
 * these from the layer into the editors, and Save writes them back.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GisRenderer.Layer;
using MelteDor.Project;

namespace MelteDor.Forms.Dlgs.Controls
{
	public partial class LayerFormatLabel : UserControl
	{
		public LayerFormatLabel()
		{
			InitializeComponent();
		}

		public void Init(ILayer layer)
		{
			// A null layer gets black, and the check boxes keep their current state.
			colFont.Color = (layer == null) ? Color.Black : layer.LabelColor;
			if (layer != null)
			{
				chbBold.Checked = ((int)(layer.LabelFontStyle & FontStyle.Bold)) != 0;
				chbItalic.Checked = ((int)(layer.LabelFontStyle & FontStyle.Italic)) != 0;
				chbUnderline.Checked = ((int)(layer.LabelFontStyle & FontStyle.Underline)) != 0;
				chbStrikeout.Checked = ((int)(layer.LabelFontStyle & FontStyle.Strikeout)) != 0;
			}
		}

		public void Save(ILayer layer)
		{
			layer.LabelColor = colFont.Color;
			// Starting from Regular clears every flag whose box is unchecked before the checked
			// flags are OR-ed in.
			layer.LabelFontStyle = FontStyle.Regular;
			layer.LabelFontStyle |= chbBold.Checked ? FontStyle.Bold : 0;
			layer.LabelFontStyle |= chbItalic.Checked ? FontStyle.Italic : 0;
			layer.LabelFontStyle |= chbUnderline.Checked ? FontStyle.Underline : 0;
			layer.LabelFontStyle |= chbStrikeout.Checked ? FontStyle.Strikeout : 0;
		}
	}
}
