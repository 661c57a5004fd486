using System;

using System.Drawing;
using System.IO;

namespace ThemeLines
{
    /// <summary>
    /// Manager pro ikony symbolů
    /// načtení ikon aj...
    /// </summary>
    class ThemeLinesImages
    {
        /// <summary>
        /// Instance Manageru
        /// </summary>
        static ThemeLinesImages m_this;

        /// <summary>
        /// Vrací instanci
        /// </summary>
        internal static ThemeLinesImages This
        {
            // Lazy singleton without locking; two threads hitting this first at the same moment
            // can each create an instance, which is harmless since the constructor holds no state.
            get
            {
                // zkontroluj platnost instance
                if (m_this == null)
                {
                    // vytvoř novou instanci
                    m_this = new ThemeLinesImages();
                }

                // vrácení instance
                return m_this;
            }
        }

        /// <summary>
        /// Skrytý konstruktor - singleton
        /// </summary>
        private ThemeLinesImages()
        {
            // není potřeba nic
        }

        /// <summary>
        /// Vnitřní metoda, která získá bitmapu
        /// </summary>
        /// <param name="code">KOD piktogramu</param>
        /// <returns>Bitmapa pro KOD daného piktogramu</returns>
        private Bitmap GetImageInner(string code)
        {
            // název souboru
            string fileName = Path.Combine(ThemeLinesTheme.DataFolder, code + ".png");

            // pokud soubor existuje
            if (System.IO.File.Exists(fileName))
            {
                // načti piktogram ze souboru
                using (Bitmap bitmap = (Bitmap)Bitmap.FromFile(fileName))
                {
                    // počet opakování piktogramu
                    int cycles = (int)Math.Ceiling(2000.0 / bitmap.Width);

                    // vytvoř nový Bitmap pro opakovaný piktogram
                    Bitmap bitmapNew = new Bitmap(bitmap.Width * cycles, bitmap.Height);
                    // Fixing 96 DPI keeps the strip from being scaled by the source file's own
                    // resolution when drawn, so one pictogram pixel maps to one device pixel at
                    // standard DPI.
                    bitmapNew.SetResolution(96.0f, 96.0f);

                    // získej plátno pro kreslení
                    using (Graphics graphics = Graphics.FromImage(bitmapNew))
                    {
                        // vykresli do nového
                        for (int i = 0; i < cycles; i++)
                        {
                            // vykresli piktogram vedle předchozího
                            graphics.DrawImage(bitmap, i * bitmap.Width, 0, bitmap.Width, bitmap.Height);
                        }
                    }

                    // navrať nový Bitmap
                    return bitmapNew;
                }
            }

            // soubor neexistuje
            return null;
        }

        /// <summary>
        /// Metoda pro získání bitmapy podle KODu
        /// </summary>
        /// <param name="code">KOD piktogramu</param>
        /// <returns>Bitmapa pro KOD daného piktogramu</returns>
        public Bitmap GetImage(string code)
        {
            // vrácení piktogramu 
            return GetImageInner(code);
        }

    }
}
