/*
 * Translates text alignment between the loader's TextAlignment enum and the renderer's ETextAlign
 * enum, with one overload for each direction. The two mappings are not mirror images. Going to the
 * renderer, baseline alignments fold onto bottom alignments and top alignments fall to
 * BottomCenter. Going back, top alignments are kept. For example, TopLeft from the renderer
 * becomes TopLeft here, but converting that back gives BottomCenter.
 */
using GisRenderer.Renderer;
using ETextAlign = GisRenderer.Renderer.TextAlign.ETextAlign;
using DataLoader.Tools;

namespace LTWrapper
{
    static partial class Tools
    {
        /// <summary>
        /// Converts <see cref="DataLoader.Tools.TextAlignment"/> to <see cref="GisRenderer.Renderer.TextAlign.ETextAlign"/>
        /// </summary>
        internal static ETextAlign ConvertAlignment(DataLoader.Tools.TextAlignment align)
        {
            // Any alignment not listed, including the top alignments, falls back to
            // BottomCenter.
            switch (align)
            {
                // center
                case TextAlignment.BaselineCenter:
                    // The renderer has no baseline alignments, so each baseline value maps to the
                    // bottom alignment with the same horizontal position.
                    return ETextAlign.BottomCenter;

                case TextAlignment.BaselineLeft:
                    return ETextAlign.BottomLeft;

                case TextAlignment.BaselineRight:
                    return ETextAlign.BottomRight;

                // Bottom and middle values map one to one by name, and so do the matching cases of
                // the reverse overload.
                case TextAlignment.BottomCenter:
                    return ETextAlign.BottomCenter;

                case TextAlignment.BottomLeft:
                    return ETextAlign.BottomLeft;

                case TextAlignment.BottomRight:
                    return ETextAlign.BottomRight;

                case TextAlignment.MiddleCenter:
                    return ETextAlign.MiddleCenter;

                case TextAlignment.MiddleLeft:
                    return ETextAlign.MiddleLeft;

                case TextAlignment.MiddleRight:
                    return ETextAlign.MiddleRight;


                // default center
                default:
                    return ETextAlign.BottomCenter;
            }
        }

        /// <summary>
        /// Converts <see cref="GisRenderer.Renderer.TextAlign.ETextAlign"/> to <see cref="DataLoader.Tools.TextAlignment"/>
        /// </summary>
        internal static DataLoader.Tools.TextAlignment ConvertAlignment(ETextAlign align)
        {
            // Inverse of the mapping above; unmatched values become BaselineCenter, so a round
            // trip is lossy for alignments outside these nine.
            switch (align)
            {
                // Top values survive in this direction only, because the other overload turns any
                // top value into BottomCenter.
                case ETextAlign.TopCenter:
                    return TextAlignment.TopCenter;



                case ETextAlign.TopLeft:
                    return TextAlignment.TopLeft;


                case ETextAlign.TopRight:
                    return TextAlignment.TopRight;

                case ETextAlign.BottomCenter:
                    return TextAlignment.BottomCenter;

                case ETextAlign.BottomLeft:
                    return TextAlignment.BottomLeft;

                case ETextAlign.BottomRight:
                    return TextAlignment.BottomRight;

                case ETextAlign.MiddleCenter:
                    return TextAlignment.MiddleCenter;

                case ETextAlign.MiddleLeft:
                    return TextAlignment.MiddleLeft;

                case ETextAlign.MiddleRight:
                    return TextAlignment.MiddleRight;


                // Any ETextAlign value not listed becomes BaselineCenter, which the other overload
                // turns back into BottomCenter.
                default:
                    return TextAlignment.BaselineCenter;

            }
        }
    }
}
