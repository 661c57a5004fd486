using GisRenderer.Renderer;
using DefaultAlignment = GisRenderer.Renderer.TextAlign.ETextAlign;
using DataLoader.Tools;

namespace LTWrapper
{
    static partial class Tools
    {
        /// <summary>
        /// Converts <see cref="DataLoader.Tools.TextAlignment"/> to <see cref="GisRenderer.Renderer.TextAlign.ETextAlign"/>
        /// </summary>
        internal static DefaultAlignment ConvertAlignment(DataLoader.Tools.TextAlignment align)
        {
            // Any alignment not listed, including the top alignments, falls back to
            // BottomCenter.
            switch (align)
            {
                // center
                case TextAlignment.BaselineCenter:
                    return DefaultAlignment.BottomCenter;

                case TextAlignment.BaselineLeft:
                    return DefaultAlignment.BottomLeft;

                case TextAlignment.BaselineRight:
                    return DefaultAlignment.BottomRight;

                case TextAlignment.BottomCenter:
                    return DefaultAlignment.BottomCenter;

                case TextAlignment.BottomLeft:
                    return DefaultAlignment.BottomLeft;

                case TextAlignment.BottomRight:
                    return DefaultAlignment.BottomRight;

                case TextAlignment.MiddleCenter:
                    return DefaultAlignment.MiddleCenter;

                case TextAlignment.MiddleLeft:
                    return DefaultAlignment.MiddleLeft;

                case TextAlignment.MiddleRight:
                    return DefaultAlignment.MiddleRight;


                // default center
                default:
                    return DefaultAlignment.BottomCenter;
            }
        }

        /// <summary>
        /// Converts <see cref="GisRenderer.Renderer.TextAlign.ETextAlign"/> to <see cref="DataLoader.Tools.TextAlignment"/>
        /// </summary>
        internal static DataLoader.Tools.TextAlignment ConvertAlignment(DefaultAlignment align)
        {
            // Inverse of the mapping above; unmatched values become BaselineCenter, so a round
            // trip is lossy for alignments outside these nine.
            switch (align)
            {
                case DefaultAlignment.TopCenter:
                    return TextAlignment.TopCenter;



                case DefaultAlignment.TopLeft:
                    return TextAlignment.TopLeft;


                case DefaultAlignment.TopRight:
                    return TextAlignment.TopRight;

                case DefaultAlignment.BottomCenter:
                    return TextAlignment.BottomCenter;

                case DefaultAlignment.BottomLeft:
                    return TextAlignment.BottomLeft;

                case DefaultAlignment.BottomRight:
                    return TextAlignment.BottomRight;

                case DefaultAlignment.MiddleCenter:
                    return TextAlignment.MiddleCenter;

                case DefaultAlignment.MiddleLeft:
                    return TextAlignment.MiddleLeft;

                case DefaultAlignment.MiddleRight:
                    return TextAlignment.MiddleRight;


                default:
                    return TextAlignment.BaselineCenter;

            }
        }
    }
}
