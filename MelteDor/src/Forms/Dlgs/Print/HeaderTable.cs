/*
 * Holds the layout of the print title block that Header renders: rows of cells, each with its own
 * text, font and colour, plus the width, border and background of the whole block. The constructor
 * fills in a default three-row layout, and Header replaces the text tags when it builds the
 * bitmap.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MelteDor.Forms.Dlgs.Print
{
    class HeaderTable
    {
        public const string REP_TAG_DATE = "${date}";
        public const string REP_TAG_MEASURE = "${measure}";
        public const string REP_TAG_PROJECT_NAME = "${project}";

        /// <summary>
        /// Width of the whole block in millimetres; Header builds nothing when it is zero or
        /// negative.
        /// </summary>
        public int WidthMM = 60;

        public Color BorderColor = Color.Black;
        public int BorderWidth = 1; //tenth of mm

        public Color BackgroundColor = Color.White;
        
        public IList<HeaderRow> Rows = new List<HeaderRow>();

        /// <summary>
        /// The default layout puts the project name alone in the first row, a fixed label in the
        /// second, and date and scale side by side in the third, so the third row is split into two
        /// equal cells.
        /// </summary>
        public HeaderTable()
        {
            HeaderRow row = new HeaderRow();
            this.Rows.Add(row);

            HeaderCell cell = new HeaderCell();
            cell.Text = REP_TAG_PROJECT_NAME;
            // Header reads these font sizes as a quarter of the value in millimetres, so 18
            // renders at 4.5 mm and 12 at 3 mm.
            cell.Font = new Font(FontFamily.GenericSansSerif, 18f, FontStyle.Bold);
            row.Cells.Add(cell);

            row = new HeaderRow();
            this.Rows.Add(row);

            cell = new HeaderCell();
            cell.Text = "Výkres: ";
            cell.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            row.Cells.Add(cell);

            row = new HeaderRow();
            this.Rows.Add(row);

            cell = new HeaderCell();
            cell.Text = "Datum: " + REP_TAG_DATE;
            cell.Font = new Font(FontFamily.GenericSansSerif, 12f);
            row.Cells.Add(cell);

            cell = new HeaderCell();
            cell.Text = "1:" + REP_TAG_MEASURE;
            cell.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            row.Cells.Add(cell);
        }

        internal class HeaderCell
        {
            public string Text;
            public Font Font;
            public Color Color = Color.Black;

            public HeaderCell()
            {             
            }

            public HeaderCell(string text, Font font, Color color)
            {
                this.Text = text;
                this.Font = font;
                this.Color = color;
            }
        }

        internal class HeaderRow
        {
            public IList<HeaderCell> Cells = new List<HeaderCell>();

            public HeaderRow()
            {                
            }
        }
    }
}
