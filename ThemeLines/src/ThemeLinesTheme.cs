using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GisRenderer.Layer;
using GisRenderer.Style;
using GisRenderer.Theme;

using DataProvider;
using DataProvider.Features;

using VeldaZa.Tools;

namespace ThemeLines
{
    /// <summary>
    /// Třída pro vykreslování čarové vrstvy podle druhu čáry
    /// </summary>
    class ThemeLinesTheme
    {
        /// <summary>
        /// Cache pro symboly čar 
        /// </summary>
        private IDictionary<string, Bitmap> m_cache = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Cache pro štetce
        /// </summary>
        private IDictionary<string, Brush> m_brushCache = new Dictionary<string, Brush>();

        /// <summary>
        /// KOD rozšíření
        /// </summary>
        internal const string CODE = "ln";

        /// <summary>
        /// Název složky s piktogramy jednotlivých čar
        /// </summary>
        public static string DataFolder
        {
            // Pictogram folder is the application folder plus the extension code, e.g. a folder
            // named "ln" next to the application; GetImageInner looks for "<code>.png" here.
            get
            {
                return Path.Combine(Tools.getApplicationFolder(), CODE);
            }
        }

        /// <summary>
        /// název sloupečku
        /// </summary>
        private string m_columnCode = DEF_COLUMN_CODE;

        /// <summary>
        /// KOD výchozího názvu sloupečku (kód čáry) 
        /// </summary>
        internal const string DEF_COLUMN_CODE = "Druh_kod";

        /// <summary>
        /// KOD výchozího názvu sloupečku (kód čáry) 
        /// </summary>
        internal const string DEF_POLYGON_COLUMN_CODE = "Druh_kod";

        /// <summary>
        /// Název sloupečku (kód čáry) 
        /// </summary>
        public string ColumnCode
        {
            // An empty or missing value in this column makes GetStyleLine return null, so the
            // feature gets no theme style. The dialog can store an empty string here from its
            // first combo entry.
            get
            {
                return m_columnCode;
            }
            // Setting this does not clear the bitmap cache, which is keyed by the cell value, not
            // by the column, so bitmaps already loaded stay cached after switching columns.
            set
            {
                m_columnCode = value;
            }
        }

        /// <summary>
        /// Získání bitmapy z cache podle klíče 
        /// </summary>
        /// <param name="code">Klíč bitmapy</param>
        /// <returns>Bitmapa z cache</returns>
        private Bitmap GetBitmapFromCache(string code)
        {
            // zkontroluj zda je klíč platný
            if (m_cache.Keys.Contains(code))
            {
                // vrácení instance z cache
                return m_cache[code];
            }

            // v cache nenalezeno
            return null;
        }

        /// <summary>
        /// Získání štetce z cache podle klíče 
        /// </summary>
        /// <param name="code">Klíč, pod kterým je uložen štetec v cache</param>
        /// <returns>Štetec</returns>
        private Brush GetBrushFromCache(string code)
        {
            // zkontroluj zda je klíč platný
            if (m_brushCache.Keys.Contains(code))
            {
                // vrácení instance z cache
                return m_brushCache[code];
            }

            // v cache nenalezeno
            return null;
        }

        /// <summary>
        /// Z vrstvy vyčte kód stylu
        /// </summary>
        /// <param name="map">Mapový objekt</param>
        /// <param name="feature">Řádek</param>
        /// <returns>KOD pro styl</returns>
        private IStyle GetStyleLine(GisRenderer.Map map, IFeatureDataRow feature)
        {
            // inicializace kódu stylu
            string code = null;

            // pokud je řádek platný
            if (feature != null)
            {
                // získání kódu stylu 
                code = feature.ColumnSafeValueString(this.ColumnCode, "");
            }

            // zkontroluj platnost kódu
            if (!String.IsNullOrEmpty(code))
            {
                // získání bitmapy z cache
                Bitmap bitmap = GetBitmapFromCache(code);

                // pokud není bitmapa platný
                if (bitmap == null)
                {
                    // získání bitmapy z komponenty
                    bitmap = ThemeLinesImages.This.GetImage(code);

                    // pokud se podařilo načtení
                    if (bitmap != null)
                    {
                        // přidej do cache
                        m_cache.Add(code, bitmap);
                    }
                }

                // pokud je získaná bitmapa platná
                if (bitmap != null)
                {
                    // nový objekt symbolu pro linie
                    VectorStyle lineStyle = new VectorStyle();

                    // nastavení symbolu
                    lineStyle.LineBitmap = bitmap;

                    // navrácení stylu
                    return lineStyle;
                }
            }

            // nebylo možné získat styl
            return null;
        }

        /// <summary>
        /// Metoda pro získání stylu
        /// </summary>
        /// <param name="map">Mapový objekt</param>
        /// <param name="layer">Vrstva</param>
        /// <param name="feature">Aktuální feature pro vykreslení</param>
        /// <returns>Styl</returns>
        public IStyle GetStyle(GisRenderer.Map map, ILayer layer, IFeatureDataRow feature)
        {
            // vrácení stylu
            return GetStyleLine(map, feature);
        }

    }
}
