using System;
using System.Collections.Generic;
using System.IO;
using GeoAPI.CoordinateSystems;
using GisRenderer.CoordinateSystem;
using SharpMap.Converters.WellKnownText;
using VeldaZa.Logger;

namespace MelteDor.Tools
{
    /// <summary>
    /// The coordinate systems the program offers, read from SRID.csv beside the program: one
    /// system a line, "EPSG code;WKT" (e.g. "5514;PROJCS[...]").
    /// </summary>
    public class SridReader : ICoordinateFactory
    {
        public const string FILE_NAME = "SRID.csv";

        private static SridReader m_this;

        private IDictionary<int, ICoordinateSystem> m_systems;

        private SridReader() { }

        /// <summary>
        /// Created on first access; the file is read on the first look-up.
        /// </summary>
        public static SridReader This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new SridReader();
                }
                return m_this;
            }
        }

        /// <summary>
        /// All systems of the file, in the order of their codes.
        /// </summary>
        internal ICollection<ICoordinateSystem> CoordinateSystems
        {
            get { return Systems.Values; }
        }

        private IDictionary<int, ICoordinateSystem> Systems
        {
            get
            {
                if (m_systems == null)
                {
                    // CodeBase is the program folder even when the assembly runs from a shadow copy.
                    string path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SridReader).Assembly.CodeBase).LocalPath), FILE_NAME);
                    IDictionary<int, ICoordinateSystem> systems = new SortedDictionary<int, ICoordinateSystem>();
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int sep = line.IndexOf(';');
                        int code;
                        if (sep <= 0 || !int.TryParse(line.Substring(0, sep), out code))
                            continue;
                        try
                        {
                            systems[code] = CoordinateSystemWktReader.Parse(line.Substring(sep + 1));
                        }
                        catch (Exception ex)
                        {
                            Log.Logger.Error(string.Format("Cannot parse coordinate system {0} in {1}.", code, path), ex);
                        }
                    }
                    m_systems = systems;
                }
                return m_systems;
            }
        }

        /// <summary>
        /// The system of the EPSG code, or null when the file does not hold it.
        /// </summary>
        public ICoordinateSystem GetCoordinateSystemById(int id)
        {
            ICoordinateSystem cs;
            return Systems.TryGetValue(id, out cs) ? cs : null;
        }

        /// <summary>
        /// Takes "EPSG:5514", the URN and URL forms of WFS ("urn:ogc:def:crs:EPSG::5514",
        /// "http://www.opengis.net/gml/srs/epsg.xml#5514") or the bare number; other
        /// authorities (e.g. "CRS:84") and unknown codes give null.
        /// </summary>
        public ICoordinateSystem GetCoordinateSystemById(string code)
        {
            if (string.IsNullOrEmpty(code))
                return null;
            int pos = code.LastIndexOfAny(new char[] { ':', '#' });
            if (pos >= 0 && code.IndexOf("EPSG", StringComparison.OrdinalIgnoreCase) < 0)
                return null;
            int id;
            return int.TryParse(code.Substring(pos + 1).Trim(), out id) ? GetCoordinateSystemById(id) : null;
        }
    }
}
