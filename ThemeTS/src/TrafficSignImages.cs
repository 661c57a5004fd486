/*
 * Builds traffic sign bitmaps from PNG files in the theme's data folders, then draws extra content
 * onto a freshly loaded copy depending on the sign code. One lazily created instance serves all
 * callers. For E2B, an eight-slot shape string decides the drawing: the first and last bold slots
 * choose and orient one of the cached base images, and thin slots add short lines. IP25A and IP25B
 * act as frames that embed up to two further signs, built by the three-argument GetImage, or a
 * caption. Any other code loads its PNG and, if its TsList entry is editable, fills that entry's
 * text areas with '|'-separated text and then lays an optional postprocess image on top.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using VeldaZa;

namespace ThemeTS
{
    /// <summary>
    /// Holds the cached base images, the line pen and the shared caption format. The private
    /// constructor means outside code can only reach it through This.
    /// </summary>
    class TrafficSignImages
    {
        #region CONST
        public const float PX_SIZE = 0.009722f;
        #endregion

        #region static
        private static TrafficSignImages m_this;
        /// <summary>
        /// Creates the single instance on first read and returns that same instance on every later
        /// read.
        /// </summary>
        internal static TrafficSignImages This
        {
            get
            {
                if (m_this == null)
                    m_this = new TrafficSignImages();
                return m_this;
            }
        }

        /// <summary>
        /// Style of one of the eight direction slots in an E2B shape string. None draws nothing.
        /// Thin adds a line from near the centre toward the edge. Bold marks one of the slots that
        /// choose the base image.
        /// </summary>
        internal enum LineStyle
        {
            None = 0,
            Thin = 1,
            Bold = 2
        }

        #endregion

        /// <summary>
        /// Cache of the seven E2B base images, indexed as loaded in GetBaseImage: 0 is the 45
        /// image, 1 and 2 the two 90 images, 3 the 135 image, 4 and 5 the two 180 images, and 6 the
        /// empty one. These instances are shared, so callers clone them before rotating.
        /// </summary>
        private Bitmap[] m_baseSignsImages = new Bitmap[7];
        /// <summary>
        /// Black pen, 6 pixels wide, used for every thin slot line in E2B signs.
        /// </summary>
        private Pen m_thinPen = new Pen(Color.Black, 6);

        /// <summary>
        /// Shared format for the IP25 caption text. The field is static, but its alignment is set
        /// in the instance constructor, so it is configured when the singleton is first created.
        /// </summary>
        private static StringFormat m_singText = new StringFormat();
            

        private TrafficSignImages()
	    {
           

            // Only the horizontal alignment is set, so the caption starts at the top of its
            // rectangle.
            m_singText.Alignment = StringAlignment.Center;
        }

        /// <summary>
        /// Returns the cached base image at index 0 to 6. All seven files are loaded on the first
        /// call, with slot 0 serving as the loaded flag. Any other index throws from the array
        /// access. The result is the shared instance, so rotating or drawing on it directly would
        /// change every later E2B image.
        /// </summary>
        private Bitmap GetBaseImage(int index)
        {
            if (m_baseSignsImages[0] == null)
            {
                m_baseSignsImages[0] = (Bitmap)Bitmap.FromFile(Path.Combine(ThemeDz.DataFolder, "_E2B_45.png"));
                m_baseSignsImages[1] = (Bitmap)Bitmap.FromFile(Path.Combine(ThemeDz.DataFolder, "_E2B_90.png"));
                m_baseSignsImages[2] = (Bitmap)Bitmap.FromFile(Path.Combine(ThemeDz.DataFolder, "_E2B_90_2.png"));
                m_baseSignsImages[3] = (Bitmap)Bitmap.FromFile(Path.Combine(ThemeDz.DataFolder, "_E2B_135.png"));
                m_baseSignsImages[4] = (Bitmap)Bitmap.FromFile(Path.Combine(ThemeDz.DataFolder, "_E2B_180.png"));
                m_baseSignsImages[5] = (Bitmap)Bitmap.FromFile(Path.Combine(ThemeDz.DataFolder, "_E2B_180_2.png"));
                m_baseSignsImages[6] = (Bitmap)Bitmap.FromFile(Path.Combine(ThemeDz.DataFolder, "_E2B_empty.png"));
            }
            return m_baseSignsImages[index];
        }

        /// <summary>
        /// Turns a shape string into eight slot styles, one per character: 'v' is Thin, 'h' is Bold
        /// and anything else is None. Characters past the eighth are ignored, and slots with no
        /// character stay None, the enum default. For example, "nhnv" gives Bold at slot 1, Thin at
        /// slot 3 and None elsewhere.
        /// </summary>
        internal LineStyle[] DecodeTrafficShape(string data)
        {
            LineStyle[] lineStyles = new LineStyle[8];
            for (int i = 0; i < data.Length; i++)
            {
                if (i < lineStyles.Length)
                {
                    // The comparison is case-sensitive, so 'V' and 'H' count as None.
                    string code = data.Substring(i, 1);
                    if (code == "v")
                    {
                        lineStyles[i] = LineStyle.Thin;
                    }
                    else if (code == "h")
                    {
                        lineStyles[i] = LineStyle.Bold;
                    }
                    else
                    {
                        lineStyles[i] = LineStyle.None;
                    }
                }
            }
            return lineStyles;
        }

        /// <summary>
        /// Inverse of DecodeTrafficShape: writes 'v' for Thin, 'h' for Bold and 'n' otherwise, one
        /// letter per element. An eight-element array round-trips exactly. Decoding "xh" and
        /// encoding the result gives "nhnnnnnn", because unknown letters become None and the
        /// decoded array always has eight slots.
        /// </summary>
        internal string EncodeTrafficShape(LineStyle[] lineStyles)
        {
            string result = "";
            for (int i = 0; i < lineStyles.Length; i++)
            {
                if (lineStyles[i] == LineStyle.Thin)
                {
                    result += "v";
                }
                else if (lineStyles[i] == LineStyle.Bold)
                {
                    result += "h";
                }
                else
                {
                    result += "n";
                }
            }
            return result;
        }

        /// <summary>
        /// Outer end of the thin line for a slot, going clockwise from the top: 0 top centre, 1
        /// top-right, 2 right centre, 3 bottom-right, 4 bottom centre, 5 bottom-left, 6 left
        /// centre, 7 top-left. Axis slots sit 7 pixels from their edge, and diagonal slots sit 10
        /// pixels in from both edges. On a 100x100 bitmap, slot 1 gives (90,10) and slot 4 gives
        /// (50,93). Any other index gives Point.Empty.
        /// </summary>
        private Point GetPoint(Bitmap bmp, int index)
        {
            int PADSMALL = 7;
            int PAD = 10;
            switch (index)
            {
                case 0:
                    return new Point(bmp.Width / 2, PADSMALL);
                case 1:
                    return new Point(bmp.Width - PAD, PAD);
                case 2:
                    return new Point(bmp.Width - PADSMALL, bmp.Height / 2);
                case 3:
                    return new Point(bmp.Width - PAD, bmp.Height - PAD);
                case 4:
                    return new Point(bmp.Width / 2, bmp.Height - PADSMALL);
                case 5:
                    return new Point(PAD, bmp.Height - PAD);
                case 6:
                    return new Point(PADSMALL, bmp.Height / 2);
                case 7:
                    return new Point(PAD, PAD);
                default:
                    return Point.Empty;
            }
        }

        /// <summary>
        /// Inner end of the same line: the bitmap centre moved 10 pixels toward the slot on each
        /// axis its direction uses. On a 100x100 bitmap, slot 1 gives (60,40) and slot 6 gives
        /// (40,50). Paired with GetPoint, each thin line runs from just outside the centre out to
        /// the edge.
        /// </summary>
        private Point GetStartPoint(Bitmap bmp, int index)
        {
            int PAD = 10;
            switch (index)
            {
                case 0:
                    return new Point(bmp.Width / 2, bmp.Height / 2 - PAD);
                case 1:
                    return new Point(bmp.Width / 2 + PAD, bmp.Height / 2 - PAD);
                case 2:
                    return new Point(bmp.Width / 2 + PAD, bmp.Height / 2);
                case 3:
                    return new Point(bmp.Width / 2 + PAD, bmp.Height / 2 + PAD);
                case 4:
                    return new Point(bmp.Width / 2, bmp.Height / 2 + PAD);
                case 5:
                    return new Point(bmp.Width / 2 - PAD, bmp.Height / 2 + PAD);
                case 6:
                    return new Point(bmp.Width / 2 - PAD, bmp.Height / 2);
                case 7:
                    return new Point(bmp.Width / 2 - PAD, bmp.Height / 2 - PAD);
                default:
                    return Point.Empty;
            }
        }

        #region METHODS

        /// <summary>
        /// Builds a single sign with no embedded signs or caption. IP25A and IP25B also use this
        /// form for the signs nested inside them, so those inner signs cannot carry extras of their
        /// own.
        /// </summary>
        internal Bitmap GetImage(string code, string data, bool custom)
        {
            return GetImage(code, data, custom, "", "", false, "", "", false);
        }

        /// <summary>
        /// Drops the run of zeros right after a leading letter, so the file name is looked up
        /// without padding. "A007" becomes "A7" and "A0" becomes "A". "AB01" and "_ip25a" come back
        /// unchanged because their second character is not a zero.
        /// </summary>
        private string ProcessCode(string code)
        {
            System.Text.RegularExpressions.Regex regOnlyNonZeros = new System.Text.RegularExpressions.Regex(@"^([A-Z,a-z])0+(.*)$");
            if (regOnlyNonZeros.IsMatch(code))
            {
                System.Text.RegularExpressions.Match match = regOnlyNonZeros.Match(code);
                // Group 1 is the leading character and group 2 is everything after the zeros.
                return string.Format("{0}{1}", match.Groups[1], match.Groups[2]);
            }
            return code;
        }

        /// <summary>
        /// Loads the PNG for a code from the custom or standard data folder and returns a new
        /// Bitmap, or null when the file does not exist. Each call reads the file again, so the
        /// caller owns the result and may draw on it.
        /// </summary>
        private Bitmap GetImageInner(string code, bool custom)
        {
            // IP25A and IP25B, in any letter case, map to their underscore-prefixed file names
            // before zero stripping.
            if (code.Equals("IP25A", StringComparison.OrdinalIgnoreCase))
            {
                code = "_ip25a";
            }
            else if (code.Equals("IP25B", StringComparison.OrdinalIgnoreCase))
            {
                code = "_ip25b";
            }

            code = ProcessCode(code);

            string path = Path.Combine(custom ? ThemeDz.CustomDataFolder : ThemeDz.DataFolder, code + ".png");
            if (File.Exists(path))
            {
                Bitmap bmp = Bitmap.FromFile(path) as Bitmap;
                // Giving every loaded bitmap the same 96 DPI keeps resolution-dependent drawing,
                // such as DrawImageUnscaled onto another loaded bitmap, at one image pixel per
                // target pixel.
                bmp.SetResolution(96, 96);
                return bmp;
            }
            return null;
        }

        /// <summary>
        /// Main entry point: returns a new bitmap for code, or null when code is null or empty. The
        /// code2/data2/custom2 and code3/data3/custom3 groups are used only for IP25A and IP25B.
        /// data is the E2B shape string or the '|'-separated texts of an editable sign.
        /// </summary>
        internal Bitmap GetImage(string code, string data, bool custom, string code2, string data2, bool custom2, string code3, string data3, bool custom3)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            if (code.Equals("E2B", StringComparison.OrdinalIgnoreCase))
            {
                // The empty E2B frame always comes from the standard folder, whatever custom says.
                Bitmap bmpResult = GetImageInner("_E2B_empty", false);
                // If the frame is missing, control falls past this branch into the general path
                // below, which looks up "E2B" itself.
                if (bmpResult != null)
                {
                    using (Graphics graphics = Graphics.FromImage(bmpResult))
                    {
                        LineStyle[] lineStyles = DecodeTrafficShape(data);
                        // start ends as the first bold slot and end as the last; any bold slots
                        // between them are ignored. With fewer than two bold slots, no base image
                        // is drawn. For "nhnhnh", start is 1 and end is 5.
                        int start = -1;
                        int end = -1;
                        for (int i = 0; i < lineStyles.Length; i++)
                        {
                            if (lineStyles[i] == LineStyle.Bold)
                            {
                                if (start >= 0)
                                {
                                    end = i;
                                }
                                else
                                {
                                    start = i;
                                }
                            }
                        }

                        // Because start is found first, start is always below end, and their
                        // distance picks the base image. A distance of 4 uses a 180 image, 2 or 6
                        // a 90 image, 1 or 7 the 45 image, and 3 or 5 the 135 image. Each branch
                        // covers every pair at its distance, drawing the image as loaded for one
                        // pair and a rotated or flipped copy for the rest.
                        if (start >= 0 && end >= 0)
                        {
                            // Only (0,4), (1,5), (2,6) and (3,7) reach here. Odd pairs use the
                            // second 180 image and even pairs the first.
                            if (Math.Abs(start - end) == 4)
                            {
                                if (start % 2 == 1)
                                {
                                    if (start == 3)
                                    {
                                        graphics.DrawImage(GetBaseImage(5), 0, 0, bmpResult.Width, bmpResult.Height);
                                    }
                                    else
                                    {
                                        // A clone is rotated because RotateFlip changes the image
                                        // in place, and the cached base images are shared.
                                        Image img = (Image)GetBaseImage(5).Clone();
                                        img.RotateFlip(RotateFlipType.Rotate180FlipX);
                                        graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                    }
                                }
                                else
                                {
                                    if (start == 0)
                                    {
                                        graphics.DrawImage(GetBaseImage(4), 0, 0, bmpResult.Width, bmpResult.Height);
                                    }
                                    else
                                    {
                                        Image img = (Image)GetBaseImage(4).Clone();
                                        img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                        graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                    }
                                }
                            }
                            else if (Math.Abs(start - end) == 2 || (start == 0 && end == 6) || (start == 1 && end == 7))
                            {
                                if (start == 0 && end == 2)
                                {
                                    graphics.DrawImage(GetBaseImage(1), 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 0 && end == 6)
                                {
                                    Image img = (Image)GetBaseImage(1).Clone();
                                    img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 2 && end == 4)
                                {
                                    Image img = (Image)GetBaseImage(1).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate180FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 4 && end == 6)
                                {
                                    Image img = (Image)GetBaseImage(1).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 1 && end == 3)
                                {
                                    Image img = (Image)GetBaseImage(2).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 1 && end == 7)
                                {
                                    graphics.DrawImage(GetBaseImage(2), 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 3 && end == 5)
                                {
                                    Image img = (Image)GetBaseImage(2).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate180FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 5 && end == 7)
                                {
                                    Image img = (Image)GetBaseImage(2).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                            }
                            else if (Math.Abs(start - end) == 1 || (start == 0 && end == 7))
                            {
                                if (start == 0 && end == 1)
                                {
                                    graphics.DrawImage(GetBaseImage(0), 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 0 && end == 7)
                                {
                                    Image img = (Image)GetBaseImage(0).Clone();
                                    img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 1 && end == 2)
                                {
                                    Image img = (Image)GetBaseImage(0).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate270FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 2 && end == 3)
                                {
                                    Image img = (Image)GetBaseImage(0).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 3 && end == 4)
                                {
                                    Image img = (Image)GetBaseImage(0).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate180FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 4 && end == 5)
                                {
                                    Image img = (Image)GetBaseImage(0).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 5 && end == 6)
                                {
                                    Image img = (Image)GetBaseImage(0).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate90FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 6 && end == 7)
                                {
                                    Image img = (Image)GetBaseImage(0).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                            }
                            else
                            {
                                if (start == 0 && end == 3)
                                {
                                    graphics.DrawImage(GetBaseImage(3), 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 0 && end == 5)
                                {
                                    Image img = (Image)GetBaseImage(3).Clone();
                                    img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 1 && end == 4)
                                {
                                    Image img = (Image)GetBaseImage(3).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate180FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 1 && end == 6)
                                {
                                    Image img = (Image)GetBaseImage(3).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 2 && end == 5)
                                {
                                    Image img = (Image)GetBaseImage(3).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 2 && end == 7)
                                {
                                    Image img = (Image)GetBaseImage(3).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate270FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 3 && end == 6)
                                {
                                    Image img = (Image)GetBaseImage(3).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate90FlipX);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                                else if (start == 4 && end == 7)
                                {
                                    Image img = (Image)GetBaseImage(3).Clone();
                                    img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    graphics.DrawImage(img, 0, 0, bmpResult.Width, bmpResult.Height);
                                }
                            }
                        }

                        // Thin lines are drawn after the base image so they sit on top of it,
                        // whether or not two bold slots were found.
                        for (int i = 0; i < lineStyles.Length; i++)
                        {
                            if (lineStyles[i] == LineStyle.Thin)
                            {
                                graphics.DrawLine(m_thinPen, GetStartPoint(bmpResult, i), GetPoint(bmpResult, i));
                            }
                        }
                    }
                    return bmpResult;
                }
            }
            else if (code.ToLower() == "IP25A".ToLower() || code.ToLower() == "IP25B".ToLower())
            {
                // The frame comes from the folder chosen by custom. Unlike the E2B and general
                // paths, a missing frame returns null rather than a fallback image.
                Bitmap bmpResult = GetImageInner(code, custom);
                if (bmpResult != null)
                {
                    using (Graphics graphics = Graphics.FromImage(bmpResult))
                    {
                        if (!string.IsNullOrEmpty(code2))
                        {
                            // The upper embedded sign is built recursively with the three-argument
                            // GetImage and scaled into a 65x65 box at (30,48). For IP25B it first
                            // goes through BitmapTools.ImageToGrayScale.
                            Bitmap bmp = GetImage(code2, data2, custom2);
                            if (bmp != null)
                            {
                                if (code.ToLower() == "IP25B".ToLower())
                                {
                                    bmp = (Bitmap)VeldaZa.GraphicTools.BitmapTools.ImageToGrayScale(bmp);
                                }
                                graphics.DrawImage(bmp, 30, 48, 65, 65);
                            }
                        }
                        // The lower slot at y=112 shows code3's image when code3 is set. Otherwise
                        // data3 is written as text, centred horizontally by m_singText in an 85x70
                        // box starting at (20,112).
                        if (!string.IsNullOrEmpty(code3) || !string.IsNullOrEmpty(data3))
                        {
                            if (!string.IsNullOrEmpty(code3))
                            {
                                Bitmap bmp = GetImage(code3, data3, custom3);
                                if (bmp != null)
                                {
                                    if (code.ToLower() == "IP25B".ToLower())
                                    {
                                        bmp = (Bitmap)VeldaZa.GraphicTools.BitmapTools.ImageToGrayScale(bmp);
                                    }
                                    graphics.DrawImage(bmp, 30, 112, 65, 65);
                                }
                            }
                            else
                            {
                                // Size 10 here is in points, the Font constructor's default unit,
                                // unlike the pixel sizes used for editable areas below.
                                graphics.DrawString(data3, new Font(FontFamily.GenericSansSerif, 10), Brushes.Black,
                                    new RectangleF(20, 112, 85, 70), m_singText);
                            }
                        }
                    }
                }

                return bmpResult;
            }

            {
                // General path: loads the sign's own image, then fills text from its TsList entry
                // when that entry is editable.
                Bitmap bmpResult = GetImageInner(code, custom);
                if (bmpResult != null)
                {
                    // The lookup uses the code as given, not the zero-stripped file name produced
                    // by ProcessCode.
                    ThemeTS.List.TsList.TsItem item = ThemeTS.List.TsList.This.GetItem(code);
                    if (item != null && item.IsEditable)
                    {
                        // Pieces of data pair with areas by position, up to the shorter of the two
                        // counts. An empty piece leaves its area untouched, so "A||C" fills areas
                        // 0 and 2 and keeps area 1 as the image shows it.
                        string[] text = data.Split('|');
                        if (!string.IsNullOrEmpty(item.PreprocessFile))
                        {
                            // A preprocess file replaces the loaded image as the canvas for the
                            // text, and it always comes from the standard folder.
                            bmpResult = GetImageInner(item.PreprocessFile, false);
                        }
                        using (Graphics graphics = Graphics.FromImage(bmpResult))
                        {
                            for (int i = 0; i < Math.Min(text.Length, item.Areas.Count); i++)
                            {
                                ThemeTS.List.TsList.TsArea area = item.Areas[i];
                                string str = text[i];
                                if (!string.IsNullOrEmpty(str))
                                {
                                    // The background fill covers what the image showed under the
                                    // area before the text is drawn.
                                    using (Brush bgBrush = new SolidBrush(area.BgColor))
                                    {
                                        graphics.FillRectangle(bgBrush, area.Left, area.Top, area.Width, area.Height);
                                    }

                                    // With pad at 0, the text rectangle is exactly the area.
                                    int pad = 0;
                                    RectangleF rect = new RectangleF(area.Left - pad, area.Top - pad, area.Width + 2 * pad, area.Height + 2 * pad);
                                    using (Brush fgBrush = new SolidBrush(area.ForeColor))
                                    {
                                        using (StringFormat sf = new StringFormat())
                                        {
                                            sf.LineAlignment = StringAlignment.Center;
                                            sf.Alignment = area.Alignment;
                                            // Single-line areas get NoWrap, so only one line is
                                            // measured. NoClip lets glyphs extend past the
                                            // rectangle when drawn.
                                            if (!area.IsMultiline)
                                            {
                                                sf.FormatFlags = StringFormatFlags.NoWrap;
                                            }
                                            sf.FormatFlags |= StringFormatFlags.NoClip;
                                            sf.Trimming = StringTrimming.None;

                                            // Shrink to fit: start at 32 pixels and step down by
                                            // one until the measured text fits the area both ways,
                                            // trying at most 31 sizes. At 2 pixels the text is
                                            // drawn even if it still overflows.
                                            int fontSize = 32;
                                            while (true)
                                            {
                                                using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel))
                                                {
                                                    // Passing the area width to MeasureString lets
                                                    // multiline text wrap at that width, so for wrapped
                                                    // text the height check decides the fit.
                                                    SizeF size = graphics.MeasureString(str, font, (int)rect.Width, sf);
                                                    if ((size.Height <= rect.Height && size.Width <= rect.Width) || fontSize <= 2)
                                                    {
                                                        graphics.DrawString(str, font, fgBrush, rect, sf);
                                                        break;
                                                    }
                                                    fontSize--;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The postprocess image is drawn last, over all texts, at its own size
                            // from the top-left corner. It comes from the folder chosen by custom.
                            if (!string.IsNullOrEmpty(item.PostprocessFile))
                            {
                                Bitmap bmp = GetImageInner(item.PostprocessFile, custom);
                                if (bmp != null)
                                {
                                    graphics.DrawImageUnscaled(bmp, 0, 0);
                                }
                            }
                        }
                    }
                    // Signs with no TsList entry, or whose entry is not editable, are returned
                    // exactly as loaded.
                    return bmpResult;
                }
                // When the sign's file is missing, a placeholder from the standard folder is
                // returned. That result is itself null if the placeholder file is absent too.
                return GetImageInner("_prazdna", false);
            }
        }
        #endregion
    }
}
