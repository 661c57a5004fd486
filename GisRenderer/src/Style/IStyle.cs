/*
 * Describes how features are drawn and labelled. It covers the text font, brush, height,
 * alignment, border and background; column names that can supply label values per feature; a rule
 * list that can be switched on; and the geometry types the style applies to. CopyTo targets
 * another IStyle instance.
 */
using System.Collections.Generic;
using VectorData.Geometry;
using System.Drawing;
using GisRenderer.Rules;
using VeldaZa.Settings;
using VectorData.Enums;

namespace GisRenderer.Style
{
    public interface IStyle
    {
        #region Element
        bool SelectionStyle { get; }
    
        bool IsColorColumn(string columnName);

        bool IsImportantColumn(string columnName);

        float TextHeight { get; set; }

        int TextAlignment { get; set; }

        /// <summary>
        /// Both TextHeight and the font-size column have a companion property of type WidthTypes,
        /// so each height value travels with its own WidthTypes setting.
        /// </summary>
        WidthTypes TextHeightType { get; set; }

        /// <summary>
        /// These string properties each hold a column name, one per label attribute: alignment,
        /// text, colour, angle and font size.
        /// </summary>
        string UseTextAlignmentFromColumn { get; set; }

        string UseTextFromColumn { get; set; }

        string UseTextColorFromColumn { get; set; }

        string UseTextAngleFromColumn { get; set; }

        string UseTextFontSizeFromColumn { get; set; }

        WidthTypes UseTextFontSizeFromColumnType { get; set; }

        Font TextFont { get; set; }

        Brush TextBrush { get; set; }

        #endregion Element

        #region Methods

        void CopyTo(IStyle style);

        #endregion Methods

        #region Properties
        /// <summary>
        /// Rules and ApplicableTo have no setter, but both return an IList, so callers can still
        /// change the list's contents.
        /// </summary>
        IList<Rule> Rules { get; }
        bool UseRules { get; set; }
        string Name { get; set; }
  
        IList<AbstractGeometry.EGeometryType> ApplicableTo { get; }

        /// <summary>
        /// IsApplicableFor takes one geometry type, while ApplicableTo exposes the full list of
        /// types.
        /// </summary>
        bool IsApplicableFor(AbstractGeometry.EGeometryType type);

        #region Text properties
        bool TextBorder { get; set; }
        Color TextBorderColor { get; set; }
        Color TextBackgroundColor { get; set; }
        bool TextBackgroundShadow { get; set; }
        #endregion Text properties
        #endregion Properties
    }
}
