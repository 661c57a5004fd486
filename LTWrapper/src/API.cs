using System.IO;

using Layer = DataLoader.Tables.Layer;

namespace LTWrapper
{
    public static class API
    {
        #region Save_file_format

        /// <summary>
        /// Numeric save-format code passed to the export library; the enum below reuses these
        /// values, so changing one changes the matching enum member too.
        /// </summary>
        public const int FILE_INTERGRAPH_VECTOR = 123;

        public const int FILE_DWG = 124;

        public const int FILE_DXF = 58;

        public const int FILE_DXF_R13 = 290;

        public const int FILE_DWF = 145;

        /// <summary>
        /// Corel Presentation Exchange file (*.CMX).
        /// </summary>
        public const int FILE_CMX = 261;


        /// <summary>
        /// HP-GL Plot File (*.PLT).
        /// </summary>
        public const int FILE_PLT = 137;


        /// <summary>
        /// Macintosh Picture File (*.PCT).
        /// </summary>
        public const int FILE_PCT = 56;

        /// <summary>
        /// SVG Scalable Vector Graphics File (*.svg).
        /// </summary>
        public const int FILE_SVG = 247;

        /// <summary>
        /// Windows Metafile (*.WMF).
        /// </summary>
        public const int FILE_WMF = 15;

        /// <summary>
        /// Enhanced Windows Metafile (*.EMF).
        /// </summary>
        public const int FILE_EMF = 116;

        /// <summary>
        /// Napletons File (*.NAP).
        /// </summary>
        public const int FILE_NAP = 181;

        /// <summary>
        /// DCAD 2000 File (*.DRW).
        /// </summary>
        public const int FILE_DRW = 136;

        /// <summary>
        /// ArcView Shape File (*.SHP).
        /// </summary>
        public const int FILE_SHP = 255;

        /// <summary>
        /// MicroStation VEC File (*.VEC).
        /// </summary>
        public const int FILE_VEC = 144;

        /// <summary>
        /// MapInfo File (*.MIF).
        /// </summary>
        public const int FILE_MIF = 335;

        /// <summary>
        /// GDF
        /// </summary>
        public const int FILE_GDF = -1;

        #endregion Save_file_format
        /// <summary>
        /// Status value compared against export results; it is a mutable static field, not a
        /// constant, so any code can reassign it.
        /// </summary>
        public static int SUCCESS = 1;

        /// <summary>
        /// Each member takes its value from the matching FILE_ constant, so a cast to int yields
        /// the library format code directly. GDF maps to -1, which is not a library code.
        /// </summary>
        public enum ESaveFormat
        {
            DGN = API.FILE_INTERGRAPH_VECTOR,
            DXF_R12 = API.FILE_DXF,
            DXF_R13 = API.FILE_DXF_R13,
            DWF = API.FILE_DWF,
            PLT = API.FILE_PLT,
            PCT = API.FILE_PCT,
            SVG = API.FILE_SVG,
            WMF = API.FILE_WMF,
            EMF = API.FILE_EMF,
            DRW = API.FILE_DRW,
            SHP = API.FILE_SHP,
            VEC = API.FILE_VEC,
            MIF = API.FILE_MIF,
            GDF = API.FILE_GDF
        }

    }
}
