/*
 * Builds point styles that draw a post with a column of traffic signs for each map feature.
 * GetStyle reads a code column and a data column for each entry of ColumnZnackas, along with a
 * post-size column and an angle column. CreateImage then stacks the matching sign images from
 * TrafficSignImages.This over a stretched post image to form one bitmap. Finished bitmaps are kept
 * in a small cache keyed by the sign codes and the post size. The style rotates the bitmap by the
 * angle column and scales it by the theme Scale divided by the map pixel size.
 */
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GisRenderer.Layer;
using GisRenderer;
using DataProvider.Features;
using GisRenderer.Style;
using System;
using VeldaZa.Tools;

namespace ThemeTS
{
    internal class ThemeDz
    {
        /// <summary>
        /// Format templates with one argument; for example string.Format(DEF_COLUMN_ZNACKA_PT, 1)
        /// gives "Znacka1".
        /// </summary>
        public const string DEF_COLUMN_ZNACKA_PT = "Znacka{0}";
        public const string DEF_COLUMN_ZNACKA_DATA_PT_OLD = "Znacka{0}Data";
        public const string DEF_COLUMN_ZNACKA_DATA_PT = "Znacka{0}Dat";
        public const string DEF_COLUMN_UHEL = "Uhel";
        public const string DEF_COLUMN_NEWEL_SCALE = "Vel_sloupek";

        public const string TS_IP25A = "IP25A";
        public const string TS_IP25B = "IP25B";
        public const string TS_E02B = "E2B";


        /// <summary>
        /// Ordered pairs of column names; their order sets the top-to-bottom order of the stacked
        /// signs.
        /// </summary>
        private IList<ZnackaColumnItem> m_colZnackas = new List<ZnackaColumnItem>();

        /// <summary>
        /// Multiplier applied to the symbol scale in GetStyle; 1 leaves it unchanged.
        /// </summary>
        private float m_scale = 1;
        


        private string m_colUhel = DEF_COLUMN_UHEL;
        private string m_colNewelScale = DEF_COLUMN_NEWEL_SCALE;
        /// <summary>
        /// Parallel cache lists: the key at index i belongs to the bitmap at index i, so both must
        /// always change together; the oldest entry sits at index 0.
        /// </summary>
        private IList<string> m_cacheKey = new List<string>();
        private IList<Bitmap> m_cacheValue = new List<Bitmap>();
        

        public ThemeDz()
        {
            UseCache = true;
        }

        /// <summary>
        /// Subfolder "zn" of the application folder.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                return Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "zn");
            }
        }

        /// <summary>
        /// Subfolder "czn" of the application folder.
        /// </summary>
        public static string CustomDataFolder
        {
            get
            {
                return Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "czn");
            }
        }

        public IList<ZnackaColumnItem> ColumnZnackas
        {
            get
            {
                return m_colZnackas;
            }
        }

        public float Scale
        {
            get
            {
                return m_scale;
            }
            set
            {
                m_scale = value;
            }
        }

        public string ColumnUhel
        {
            get
            {
                return m_colUhel;
            }
            set
            {
                m_colUhel = value;
            }
        }

        public string ColumnNewelScale
        {
            get
            {
                return m_colNewelScale;
            }
            set
            {
                m_colNewelScale = value;
            }
        }

        public bool UseCache
        {
            get;
            set;
        }


        /// <summary>
        /// Builds the cache key from one "|code-data" part per non-empty sign in list order, plus
        /// "|scale" when the post scale is not 1. For example, signs (A1, x), an empty slot and
        /// (B2, "") with scale 2 give "|A1-x|B2-|2"; empty slots add nothing.
        /// </summary>
        private string GetEncodedCodes(IList<ZnackaData> znackaList, float newelScale)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in znackaList)
            {
                if (!item.IsEmpty)
                {
                    sb.AppendFormat("|{0}-{1}", item.Code, item.Data);
                }
            }

            if(newelScale != 1)
            {
                sb.AppendFormat("|{0}", newelScale.ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// A linear IndexOf over the keys; returns null on a miss or when caching is off.
        /// </summary>
        private Bitmap GetBitmapFromCache(IList<ZnackaData> znackaList, float newelScale)
        {
            if (UseCache)
            {
                string encoded = GetEncodedCodes(znackaList, newelScale);
                int index = m_cacheKey.IndexOf(encoded);

                if (index >= 0)
                {
                    return m_cacheValue[index];
                }
            }

            return null;
        }

        /// <summary>
        /// Null bitmaps are not stored, so features without an image are rebuilt on each call. When
        /// there are more than 30 entries, the oldest is removed before adding, so the cache holds
        /// at most 31; hits do not move entries, so eviction is first-in first-out.
        /// </summary>
        private void AddBitmapToCache(IList<ZnackaData> znackaList, float newelScale, Bitmap bmp)
        {
            if (UseCache && bmp != null)
            {
                if (m_cacheKey.Count > 30)
                {
                    m_cacheKey.RemoveAt(0);
                    m_cacheValue.RemoveAt(0);

                }

                string encoded = GetEncodedCodes(znackaList, newelScale);

                m_cacheKey.Add(encoded);
                m_cacheValue.Add(bmp);

                
            }
        }

        /// <summary>
        /// Index 0 of images is treated as the post, which is the "_sloupek" image when one is
        /// found; signs follow in list order, empty slots are skipped and signs for which GetImage
        /// returns null are dropped. Returns null when there is no sign height or fewer than two
        /// images.
        /// </summary>
        private Bitmap CreateImage(IList<ZnackaData> znackaList, float newelSize)
        {

            IList<Bitmap> images = new List<Bitmap>();
            int totalHeight = 0;
            int totalWidth = 0;

            Bitmap bmpPole = TrafficSignImages.This.GetImage("_sloupek", "", false);
            if (bmpPole != null)
            {
                images.Add(bmpPole);
            }

            for(int i = 0; i < znackaList.Count; i++)
            {
                ZnackaData zna = znackaList[i];
                Bitmap bmp = null;

                if (zna.IsEmpty)
                {
                    continue;
                }

                if (zna.Code.Equals(TS_IP25A, StringComparison.OrdinalIgnoreCase) || zna.Code.Equals(TS_IP25B, StringComparison.OrdinalIgnoreCase))
                {
                    // IP25A and IP25B are drawn together with the next two signs as one image, and
                    // those two are skipped by the i += 2; a missing neighbour is passed as an
                    // empty sign.
                    ZnackaData zna2 = i + 1 < znackaList.Count ? znackaList[i + 1] : new ZnackaData("", "") ;
                    ZnackaData zna3 = i + 2 < znackaList.Count ? znackaList[i + 2] : new ZnackaData("", "");
                    bmp = TrafficSignImages.This.GetImage(zna.Code, zna.Data, zna.Custom, zna2.Code, zna2.Data, zna2.Custom, zna3.Code, zna3.Data, zna3.Custom);
                    i += 2;
                }
                else
                {
                    bmp = TrafficSignImages.This.GetImage(zna.Code, zna.Data, zna.Custom);
                }

                if (bmp != null)
                {
                    images.Add(bmp);
                }
            }


            // The height sums every image except index 0, while the width is the widest image
            // including index 0; for example, signs of 40x40 and 50x30 give a width of 50 and a
            // height of 70.
            for (int i = 0; i < images.Count; i++)
            {
                if (i != 0)// nepricteme pole
                {
                    totalHeight += images[i].Height;
                }

                if (images[i].Width > totalWidth)
                {
                    totalWidth = images[i].Width;
                }
            }

            if (totalHeight > 0 && images.Count > 1)
            {
                // Minimum height from the post size divided by PX_SIZE; if that comes to 100 while
                // the signs total 70, the bitmap is 100 high and the post shows below the signs.
                int minVyska = (int)(newelSize / TrafficSignImages.PX_SIZE);
                
                int vyska = Math.Max(minVyska, totalHeight);

                Bitmap target = new Bitmap(totalWidth, vyska);
                // The target takes the resolution of the first image.
                target.SetResolution(images[0].HorizontalResolution, images[0].VerticalResolution);

                using (Graphics g = Graphics.FromImage(target))
                {
                    int offsetY = 0;
                    for (int i = 0; i < images.Count; i++)
                    {
                        Bitmap b = images[i];
                        if (i == 0)
                        {
                            //sloupek bereme cely od konce rady po zacatek
                            g.DrawImage(b, (totalWidth - b.Width) / 2f, 0, b.Width, target.Height);
                        }
                        else
                        {
                            // Signs are drawn from the top at y 0, each directly below the
                            // previous one and centred horizontally; a 40-wide sign on a 50-wide
                            // bitmap starts at x 5.
                            g.DrawImageUnscaled(images[i], (totalWidth - b.Width) / 2, offsetY);
                            offsetY += b.Height;
                        }

                    }
                }


                return target;
            }

            return null;

        }

        /// <summary>
        /// Custom is true only when Data is exactly "c", with case counted. IsEmpty needs both Code
        /// and Data to be empty, so an entry with data but no code is still passed on.
        /// </summary>
        class ZnackaData
        {
            public string Code;
            public string Data;

            public ZnackaData(string code, string data)
            {
                Data = data;
                Code = code;
            }

            public bool Custom
            {
                get
                {
                    return "c".Equals(Data);
                }
            }
            public bool IsEmpty
            {
                get
                {
                    return string.IsNullOrEmpty(Code) && string.IsNullOrEmpty(Data);
                }
            }
        }


        /// <summary>
        /// A pair of feature column names, one for the sign code and one for its data; the copy
        /// constructor copies both names.
        /// </summary>
        public class ZnackaColumnItem
        {

            public ZnackaColumnItem()
            {

            }

            public ZnackaColumnItem(ZnackaColumnItem item)
                : this(item.ColumnCode, item.ColumnData)
            {

            }

            public ZnackaColumnItem(string code, string data)
            {
                ColumnCode = code;
                ColumnData = data;
            }


            public string ColumnCode
            {
                get;
                set;
            }

            public string ColumnData
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Missing sign columns read as empty strings, and the post size falls back to 2. A cached
        /// bitmap is shared by every style built from the same key, so a consumer must not dispose
        /// or alter it. When no bitmap can be built, a PointStyle without a symbol is returned.
        /// </summary>
        public IStyle GetStyle(Map map, ILayer layer, IFeatureDataRow feature)
        {

            IList<ZnackaData> znakList = new List<ZnackaData>();
            foreach (var z in ColumnZnackas)
            {
                string code = feature.ColumnSafeValueString(z.ColumnCode, "");
                string data = feature.ColumnSafeValueString(z.ColumnData, "");
                znakList.Add(new ZnackaData(code, data));

            }

            float newelScale = feature.ColumnSafeValueFloat(ColumnNewelScale, 2);
            Bitmap sourceBmp = GetBitmapFromCache(znakList, newelScale);

            if (sourceBmp == null)
            {
                sourceBmp = CreateImage(znakList, newelScale);
                AddBitmapToCache(znakList, newelScale,  sourceBmp);
            }





            PointStyle style = new PointStyle();
            if (sourceBmp != null)
            {
                style.PointSymbol = sourceBmp;
                // Shifts the symbol by half its height along Y relative to the feature point.
                style.PointSymbolOffset = new Point(0, -sourceBmp.Height / 2);
                // Rotation comes from the angle column, and 0 is used when it has no value.
                style.PointSymbolRotation = feature.ColumnSafeValueFloat(ColumnUhel, 0);
                // The symbol is scaled by the same PX_SIZE factor used for the minimum post
                // height, multiplied by the theme Scale and divided by the map pixel size, so it
                // keeps its ground size across zoom levels.
                style.PointSymbolScale = (float)(TrafficSignImages.PX_SIZE * this.Scale / map.Spatial.PixelSize);

                var currentScale = style.PointSymbolScale;
            }
            return style;
        }






    }
}
