using System;
using System.IO;
using GeoAPI.CoordinateSystems;
using SharpMap.Converters.WellKnownText;

namespace ShapeFile.Structure
{
    internal class ShapeFileProjection
    {
        /// <summary>
        /// Sibling .prj path with the same base name, e.g. "data/roads.shp" gives "data/roads.prj".
        /// </summary>
        private static string GetFileName(string shpFile)
        {
            return Path.Combine(Path.GetDirectoryName(shpFile), Path.GetFileNameWithoutExtension(shpFile) + ".prj");
        }

        /// <summary>
        /// Loads the projection for the shape file.
        /// This functionality requires GeoAPI and the sub proj wrapper libraries.
        /// </summary>
        /// <param name="file">File to parse</param>
        /// <returns>Coordinate system.</returns>
        public static ICoordinateSystem ParseProjection(String file)
        {
            // Stays null when no .prj file exists, or when the parsed text is not a coordinate
            // system.
            ICoordinateSystem coordsys = null;
            String prjFilename = GetFileName(file);
            if (System.IO.File.Exists(prjFilename))
            {
                try
                {
                    String wkt = System.IO.File.ReadAllText(prjFilename);

                    coordsys = CoordinateSystemWktReader.Parse(wkt) as ICoordinateSystem;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return coordsys;
        }

        /// <summary>
        /// Writes the projection for the shape file.
        /// This functionality requires GeoAPI and the sub proj wrapper libraries.
        /// </summary>
        /// <param name="file">File to parse</param>
        /// <param name="coord">Coordinate System</param>
        public static void WriteProjection(String file, ICoordinateSystem coord)
        {
            String prjFilename = GetFileName(file);
            // A null system removes any existing .prj, so an earlier projection is not left beside
            // the new data.
            if (coord == null)
            {
                if (System.IO.File.Exists(prjFilename))
                    System.IO.File.Delete(prjFilename);
            }
            else
            {
                System.IO.File.WriteAllText(prjFilename, coord.WKT);
            }
        }
    }
}
