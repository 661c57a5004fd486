/*
 * Reads and writes a six-line world file that places a raster image. Line one is the X pixel size,
 * lines two and three are read past and written back as zero, line four is the Y pixel size, and
 * lines five and six are the X and Y position. Every number goes through one shared format whose
 * decimal separator is a dot, so a file written here parses back the same under any installed
 * culture. Read and write errors come back as ObmenoException naming the file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using VeldaZa.Exceptions;

namespace GisRenderer.Data
{
    /// <summary>
    /// .............. b00 b01 b10 b11 tx ty
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorldData
    {
        /// <summary>
        /// These defaults stay in place when the constructor gets a null or empty file name; X and
        /// Y then stay zero.
        /// </summary>
        public double PixelMeterX = 0.5;
        public double PixelMeterY = 0.5;

        public double X;
        public double Y;

        public string File; //filename for saving process

        private static NumberFormatInfo m_ni;    

        public WorldData(string file)
        {
            File = file;
            // Parsing happens at construction, so a bad or missing file makes the constructor
            // itself throw ObmenoException.
            if (!string.IsNullOrEmpty(File))
                Parse();
        }

        public void Parse()
        {
            try
            {
                using(TextReader sr = new StreamReader(File))
                {
                    PixelMeterX = ParseDouble(sr.ReadLine());
                    sr.ReadLine();
                    sr.ReadLine();
                    PixelMeterY = ParseDouble(sr.ReadLine());
                    X = ParseDouble(sr.ReadLine());
                    Y = ParseDouble(sr.ReadLine());
                }
            }
            catch(Exception e)
            {
                // Any read or parse failure, such as a short file, comes back as an ObmenoException
                // naming the file.
                throw new ObmenoException(e, string.Format("Nelze otevřít soubor {0}.", File));
            }
        }

        public void Save()
        {
            Save(File);
        }

        public void Save(string file)
        {
            // The new name is kept even if writing then fails, so a later Save() targets it again.
            File = file;
            try
            {
                using(TextWriter tw = new StreamWriter(File))
                {
                    tw.WriteLine(PixelMeterX.ToString(GetNumberFormatInfo));
                    // These two zeros fill the lines Parse reads past, keeping the six-line layout
                    // Parse expects.
                    tw.WriteLine(0.ToString(GetNumberFormatInfo));
                    tw.WriteLine(0.ToString(GetNumberFormatInfo));
                    tw.WriteLine(PixelMeterY.ToString(GetNumberFormatInfo));
                    tw.WriteLine(X.ToString(GetNumberFormatInfo));
                    tw.WriteLine(Y.ToString(GetNumberFormatInfo));
                    tw.Close();
                }
            }
            catch(Exception e)
            {
                throw new ObmenoException(e, string.Format("Nelze uložit soubor {0}.", File));
            }
        }



        [SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        public static NumberFormatInfo GetNumberFormatInfo
        {
            get
            {
                // Built lazily once and cached in the static field. Cloning is needed because the
                // installed culture's NumberFormat may be read-only, and setting the separator on
                // it would throw.
                if(m_ni == null)
                {
                    CultureInfo cult = CultureInfo.InstalledUICulture;
                    m_ni = (NumberFormatInfo)cult.NumberFormat.Clone();
                    m_ni.NumberDecimalSeparator = ".";
                }
                return m_ni;
            }
        }

        /// <summary>
        /// cte cisla z rasterovych souboru, ve kterych je desetinna cast oddelena teckou
        /// </summary>
        public static double ParseDouble(string value)
        {
            // Example: "12.5" gives 12.5 whatever separator the installed culture uses itself.
            // Null or non-numeric text throws, and Parse turns that into ObmenoException.
            return double.Parse(value, GetNumberFormatInfo);
        }
    }
}
