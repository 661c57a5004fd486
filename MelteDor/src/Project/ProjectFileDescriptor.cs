/*
 * Supplies the element and attribute names that project file code uses to write and read XML, as
 * string constants in an abstract class with no other members. Being const, each value is copied
 * into the calling code at compile time, so after changing one, every assembly that uses it must
 * be rebuilt or it keeps the old string. XML names are case-sensitive, so "Text" (TAG_TEXT) and
 * "text" (AT_TEXT) are different names, and changing only the case of a value still changes the
 * name. The class is not sealed, so a derived type can use the names without the class prefix.
 */
using VeldaZa.Xml;

namespace MelteDor.Project
{
    /// <summary>
    /// Names of XML elements (TAG_) and attributes (AT_) used in project files. Changing a value
    /// breaks reading of existing projects.
    /// </summary>
    public abstract class ProjectFileDescriptor
    {
        /// <summary>
        /// TAG_FILTERS, TAG_FILTER and TAG_FILTER_ITEM differ only by a suffix. Writing one of
        /// these strings by hand instead of using the constant makes it easy to pick the wrong
        /// element.
        /// </summary>
        public const string TAG_FILTERS = "Filters";

        public const string TAG_FILTER = "Filter";

        public const string TAG_FILTER_ITEM = "FilterItem";

        /// <summary>
        /// "layer-id" is a separate name from AT_ID ("id"), so an element can carry both without a
        /// clash.
        /// </summary>
        public const string AT_FILTER_LAYER_ID = "layer-id";

        /// <summary>
        /// Several constants share the same string, for example "code", "color", "text", "visible",
        /// "type" and "op". They are told apart only by the element they sit on, so do not merge
        /// them or change them independently without checking the readers.
        /// </summary>
        public const string AT_ID = "id";

        public const string AT_FILTER_VALUE = "value";

        /// <summary>
        /// Nothing in this class ties an attribute to an element. Which of AT_URL or
        /// AT_HIDDEN_LAYERS appears on "Wms" or "Wfs" is decided by the code that reads and writes
        /// them.
        /// </summary>
        public const string TAG_WMS = "Wms";

        public const string TAG_WFS = "Wfs";

        public const string AT_URL = "url";

        public const string AT_HIDDEN_LAYERS = "hidden-layers";

        public const string TAG_PROJECT = "GISProject";

        public const string TAG_DESCRIPTION = "Description";

        public const string TAG_NAME = "Name";

        /// <summary>
        /// Only the attribute name is defined here. No version number for project files appears in
        /// this class.
        /// </summary>
        public const string AT_PROJECT_VERSION = "version";

        public const string AT_TEMPLATE = "template";

        public const string TAG_LAYERS = "Layers";

        public const string TAG_MODULES = "Modules";

        public const string TAG_MODULE = "Module";

        /// <summary>
        /// AT_MODULE_CODE and AT_THEME_CODE are both "code". Changing one without the other makes
        /// module and theme elements use different names, while files written earlier still use
        /// "code" for both.
        /// </summary>
        public const string AT_MODULE_CODE = "code";

        public const string TAG_LAYER = "Layer";
        public const string TAG_THEME = "Theme";

        /// <summary>
        /// "flags" is the whole attribute name. How the flags are packed into its value is decided
        /// where it is read and written.
        /// </summary>
        public const string AT_FLAGS = "flags";

        //File layer template
        public const string AT_LABEL_COLOR = "label-color";

        public const string AT_LABEL_FONT_STYLE = "label-font-style";

        /// <summary>
        /// Scale of the file, used to check whether the layer is shown.
        /// </summary>
        public const string AT_SCALE = "scale"; // merítko souboru - pro kontrolu zda se zobrazí...

        public const string AT_THEME_CODE = "code";

        public const string TAG_VIEW_POINT = "ViewPoint";

        public const string TAG_CONNECTOR = "Connector";

        public const string TAG_COLUMN_VALUES_LIST = "ColumnValuesList";

        public const string TAG_COLUMN_VALUES = "ColumnValues";

        public const string TAG_COLUMN_VALUE = "ColumnValue";

        public const string TAG_VIEW_POINTS = "ViewPoints";

        public const string TAG_NOTES = "Notes";

        public const string TAG_NOTE = "Note";

        public const string TAG_HOTLINK_COLUMNS_LIST = "HotLinkColumnList";

        public const string TAG_HOTLINK_COLUMN = "HotLinkColumn";

        /// <summary>
        /// AT_DEFAULT and AT_LAYER_DEFAULT are both "default". AT_DESCRIPTION ("description")
        /// differs from TAG_DESCRIPTION ("Description") only by case, which XML treats as a
        /// different name.
        /// </summary>
        public const string AT_DEFAULT = "default";

        public const string AT_DESCRIPTION = "description";

        /// <summary>
        /// The same string "text" is also held by AT_LAYER_MODE_VALUE_TEXT and AT_PHT_TEXT, giving
        /// three constants with one value.
        /// </summary>
        public const string AT_TEXT = "text";

        public const string AT_ZOOM = "zoom";

        public const string AT_PIXEL_SIZE = "pixel-size";

        public const string AT_CENTER_X = "center-x";

        public const string AT_CENTER_Y = "center-y";

        /// <summary>
        /// The two _VALUE_ constants that follow are named as values of this attribute, not as
        /// attribute names.
        /// </summary>
        public const string AT_LAYER_MODE = "mode";

        public const string AT_LAYER_MODE_VALUE_TEXT = "text";

        public const string AT_LAYER_MODE_VALUE_GEOMETRY = "geometry";

        /// <summary>
        /// AT_TYPE and AT_STYLE_TYPE are both "type".
        /// </summary>
        public const string AT_TYPE = "type";

        public const string AT_IS_NOTE_LAYER = "is-note-layer";

        public const string AT_SHOW_LIMIT_PX_SIZE_MIN = "show-limit-px-size-min";

        public const string AT_SHOW_LIMIT_PX_SIZE_MAX = "show-limit-px-size-max";

        /// <summary>
        /// The value "op" is the same string as AT_STYLE_RULE_OPERATOR, and the two are used in
        /// different contexts.
        /// </summary>
        public const string AT_LAYER_TYPE_VALUE_TIFF = "op";

        public const string AT_LAYER_TYPE_VALUE_SHAPE = "shape";

        public const string AT_LAYER_TYPE_VALUE_LABEL = "label"; //typové konstanty jako v Evsanex-Klasik

        public const string AT_LAYER_TYPE_VALUE_ZNACKY = "znacky";

        /// <summary>
        /// AT_LAYER_VISIBLE and AT_VISIBLE both hold "visible".
        /// </summary>
        public const string AT_LAYER_VISIBLE = "visible";

        public const string AT_LAYER_BACKGROUND = "background-layer";

        public const string AT_LAYER_HOTLINK_COLUMN = "hot-link-column";

        public const string AT_LAYER_HOTLINK_RELATIVE = "hot-link-relative";

        public const string AT_LAYER_DEFAULT = "default";

        /// <summary>
        /// AT_LAYER_NAME and AT_NAME are both "name".
        /// </summary>
        public const string AT_LAYER_NAME = "name";

        public const string AT_LAYER_CREATOR_CODE = "layer-creator-code";

        public const string AT_LAYER_CREATOR_PARAMS = "layer-creator-params";

        public const string AT_MAX_FEATURES = "max-features";

        public const string AT_ONLY_INIT_PAYLOAD = "only-init-payload";

        public const string TAG_FILE = "File";

        public const string TAG_DB_CONNECT_STRING = "ConnectString";

        public const string AT_DB_TYPE = "db-type";

        public const string AT_DB_TABLE = "db-table";

        /// <summary>
        /// "geometry-type" and "column-geometry-type" are different names. The second carries the
        /// "column-" prefix shared by the database column names below it.
        /// </summary>
        public const string AT_DB_GEOMETRY_TYPE = "geometry-type";

        public const string AT_DB_COLUMN_ID = "column-id";

        public const string AT_DB_COLUMN_DATA = "column-data";

        public const string AT_DB_COLUMN_GEOMETRY_TYPE = "column-geometry-type";

        /// <summary>
        /// The four "column-bb-" names do not match the "envelope-" names further down
        /// ("column-bb-min-x" versus "envelope-min-x"), so an element could carry both sets without
        /// a clash.
        /// </summary>
        public const string AT_DB_COLUMN_BB_MIN_X = "column-bb-min-x";

        public const string AT_DB_COLUMN_BB_MIN_Y = "column-bb-min-y";

        public const string AT_DB_COLUMN_BB_MAX_X = "column-bb-max-x";

        public const string AT_DB_COLUMN_BB_MAX_Y = "column-bb-max-y";

        public const string TAG_LIBRARIES = "Libraries";

        public const string TAG_LIBRARY = "Library";

        /// <summary>
        /// AT_FILE_SYMBOL, AT_FILE_PATH and AT_FILE_MASK share a prefix in C# but not in the XML,
        /// where they are "symbol-file", "path" and "mask".
        /// </summary>
        public const string AT_FILE_SYMBOL = "symbol-file";

        public const string AT_FILE_PATH = "path";

        public const string AT_FILE_MASK = "mask";

        /// <summary>
        /// AT_COLUMN and AT_STYLE_TEXT_FROM_COLUMN are both "column".
        /// </summary>
        public const string AT_COLUMN = "column";

        public const string AT_COLOR = "color";

        public const string AT_LINE_WIDTH = "line-width";

        public const string AT_RES_X = "resolution-x";

        public const string AT_RES_Y = "resolution-y";

        public const string AT_ORIGIN_X = "origin-x";

        public const string AT_ORIGIN_Y = "origin-y";

        /// <summary>
        /// TRUE or FALSE: whether the size is in pixels or in metres.
        /// </summary>
        public const string AT_IN_PX = "in-pixels"; //TRUE | FALSE - Jestli je rozměr v pixelech nebo v metrech

        public const string AT_ALIAS = "alias"; //Alias pro identifikátor políčka v databázi - jak se to bude jmenovat v editovacím okně

        /// <summary>
        /// "background-color" is also held by AT_STYLE_BG_COLOR and AT_PHT_BG_COLOR.
        /// </summary>
        public const string AT_BG_COLOR = "background-color";

        public const string AT_DEC_PLACES = "decimal-places";

        public const string AT_UNITS = "units"; //Jednotky (m, ft)

        public const string AT_EPSG = "epsg";

        public const string TAG_COORD = "CoordinateSystem"; //Souřadný systém importovaného souboru

        public const string AT_VISIBLE = "visible";

        public const string AT_ONLY_LIST = "only-list";

        public const string AT_USE_VALUE_ALIASES = "use-value-aliases";

        public const string TAG_STYLE = "Style";

        public const string TAG_SETTINGS = "Settings";

        public const string TAG_GRID = "Grid";
        
        public const string TAG_LEGEND = "Legend";

        public const string TAG_LEGEND_ITEM = "LegendItem";

        public const string TAG_RULES = "Rules";

        public const string TAG_RULE = "Rule";

        /// <summary>
        /// "Text" differs from AT_TEXT ("text") only by case, so this element name and that
        /// attribute name do not collide.
        /// </summary>
        public const string TAG_TEXT = "Text";

        public const string TAG_SYMBOL = "Symbol";

        /// <summary>
        /// AT_WIDTH and AT_PHT_WIDTH are both "width". AT_HEIGHT has no second constant with the
        /// same string.
        /// </summary>
        public const string AT_WIDTH = "width";

        public const string AT_HEIGHT = "height";

        public const string AT_ENCODING = "encoding";

        public const string AT_ROTATION = "rotation";

        /// <summary>
        /// Possible values: not scalable, 1/distance, or 1/area.
        /// </summary>
        public const string AT_STYLE_SYMBOL_SCALE_TYPE = "symbol-scale-type"; // mozné hodnoty jsou:    nescalovatelný  |  1/vzdálenost   | 1/plocha

        /// <summary>
        /// The m in 1 / (m * distance) or 1 / (m * area). For example, m = 2 at distance 10 gives
        /// 1/20.
        /// </summary>
        public const string AT_STYLE_SYMBOL_SCALE_M = "symbol-scale-m"; // m pro  1 / (m * vzdálenost) nebo 1 / (m * plocha)

        /// <summary>
        /// TRUE or FALSE: whether symbols are rotated.
        /// </summary>
        public const string AT_STYLE_SYMBOL_ROTATION = "symbol-rotation"; // TRUE | FALSE - zda se symboly pootáčejí

        public const string AT_STYLE_TEXT_FROM_COLUMN_ANGLE = "angle-column";

        public const string AT_STYLE_TEXT_FROM_COLUMN_ROTATION = "rotation-column";

        public const string AT_STYLE_TEXT_FROM_COLUMN_COLOR = "color-column";

        public const string AT_STYLE_TEXT_FROM_COLUMN_SIZE = "size-column";

        public const string AT_STYLE_TEXT_FROM_COLUMN_SIZE_TYPE = "size-column-type";

        public const string AT_STYLE_TEXT_FROM_COLUMN = "column"; // název sloupce z kterého se čerpá hodnota

        public const string AT_STYLE_TEXT_FROM_COLUMN_ALIGNMENT = "alignment-column";

        public const string AT_STYLE_TEXT_ALIGNMENT = "alignment";

        public const string AT_STYLE_TEXT_BORDER = "text-border";

        public const string AT_STYLE_TEXT_BORDER_COLOR = "text-border-color";

        public const string AT_STYLE_TEXT_BACKGROUND_COLOR = "text-background-color";

        public const string AT_STYLE_TEXT_BACKGROUND_SHADOW = "text-background-shadow";

        /// <summary>
        /// Same string as AT_STYLE_TEXT_FROM_COLUMN_COLOR, so the element decides which meaning
        /// applies.
        /// </summary>
        public const string AT_STYLE_COLOR_FROM_COLUMN = "color-column";

        /// <summary>
        /// The opacity names add "-opacity" to the matching column name. For example,
        /// "color-column" becomes "color-column-opacity", and "background-color-column" becomes
        /// "background-color-column-opacity".
        /// </summary>
        public const string AT_STYLE_COLOR_FROM_COLUMN_OPACITY = "color-column-opacity";

        public const string AT_STYLE_BG_COLOR_FROM_COLUMN = "background-color-column";

        public const string AT_STYLE_BG_COLOR_FROM_COLUMN_OPACITY = "background-color-column-opacity";

        public const string AT_STYLE_BRUSH_STYLE_FROM_COLUMN = "brush-style-column";

        public const string AT_STYLE_LINE_WIDTH_FROM_COLUMN = "line-width-column";

        public const string AT_STYLE_LINE_STYLE_FROM_COLUMN = "line-style-column";

        public const string AT_STYLE_LINE_SYMBOL_WIDTH = "line-symbol-width";
        public const string AT_STYLE_LINE_STYLE = "line-style";

        public const string TAG_BRUSH = "Brush";

        public const string TAG_FILL_BRUSH = "FillBrush";

        public const string TAG_FONT = "Font";

        public const string TAG_FORE_PEN = "ForePen";

        /// <summary>
        /// The AT_STYLE_RULE_ names mostly use their own strings. For example, AT_STYLE_RULE_COLUMN
        /// is "column-name" rather than "column", so it does not clash with AT_COLUMN. The
        /// exception is AT_STYLE_RULE_OPERATOR, which is "op".
        /// </summary>
        public const string AT_STYLE_RULE_ENABLED = "enabled";

        public const string AT_STYLE_RULE_COLUMN_TYPE = "column-type";

        public const string AT_STYLE_RULE_COLUMN = "column-name";

        public const string AT_STYLE_RULE_COLUMN_VALUE = "column-value";

        public const string AT_STYLE_RULE_VALUE_RESULT = "value-result";

        public const string AT_STYLE_RULE_VALUE_TYPE = "value-type";

        public const string AT_STYLE_RULE_OPERATOR = "op";

        public const string AT_STYLE_BRUSH_STYLE = "brush-style";

        /// <summary>
        /// Same string as AT_TYPE. The two _VALUE_ constants after it are named for use with this
        /// attribute.
        /// </summary>
        public const string AT_STYLE_TYPE = "type";

        public const string AT_STYLE_TYPE_VALUE_COMMON = "common";

        public const string AT_STYLE_TYPE_VALUE_SELECTION = "selection";

        /// <summary>
        /// AT_STYLE_COLOR shares "color" with AT_COLOR and AT_PHT_COLOR. The fill and outline
        /// colours have their own names, "fill-color" and "outline-color".
        /// </summary>
        public const string AT_STYLE_COLOR = "color";

        public const string AT_STYLE_BG_COLOR = "background-color";

        public const string AT_STYLE_FILL_COLOR = "fill-color";

        public const string AT_STYLE_OUTLINE_COLOR = "outline-color";

        public const string AT_STYLE_OUTLINE = "outline";

        public const string AT_STYLE_LINE = "line";

        public const string AT_STYLE_FONT_NAME = "font-name";

        public const string AT_STYLE_FONT_SIZE = "font-size";

        /// <summary>
        /// "font-size-type" differs from "size-column-type", which is held by
        /// AT_STYLE_TEXT_FROM_COLUMN_SIZE_TYPE.
        /// </summary>
        public const string AT_STYLE_FONT_SIZE_TYPE = "font-size-type";

        public const string AT_STYLE_FONT_STYLE = "font-style";

        public const string AT_STYLE_FONT_BOLD = "font-bold";

        /// <summary>
        /// The PHT prefix exists only in C#. The row element names are the plain strings "Rows" and
        /// "Row".
        /// </summary>
        public const string TAG_PHT = "PrintHeaderTable";

        public const string TAG_PHT_ROWS = "Rows";

        public const string TAG_PHT_ROW = "Row";

        public const string TAG_PHT_CELL = "Cell";

        /// <summary>
        /// The AT_PHT_ names reuse the general strings "color", "text", "background-color" and
        /// "width". Only "font", "border-color" and "border-width" are held by no other constant.
        /// </summary>
        public const string AT_PHT_COLOR = "color";

        public const string AT_PHT_TEXT = "text";

        public const string AT_PHT_FONT = "font";

        public const string AT_PHT_BG_COLOR = "background-color";

        public const string AT_PHT_BORDER_COLOR = "border-color";

        public const string AT_PHT_BORDER_WIDTH = "border-width";

        public const string AT_PHT_WIDTH = "width";

        public const string AT_TEXT_COLOR = "text-color";

        public const string AT_ZOOM_LIMIT = "zoom-limit";

        public const string AT_STYLE = "style";

        /// <summary>
        /// "x" and "y" are separate from "end-x", "end-y", "center-x" and "center-y". Each pair is
        /// its own set of attribute names.
        /// </summary>
        public const string AT_X = "x";

        public const string AT_Y = "y";

        public const string AT_END_X = "end-x";

        public const string AT_END_Y = "end-y";

        public const string TAG_LOCATION = "Location";

        public const string AT_OFFSET_X = "offset-x";

        public const string AT_OFFSET_Y = "offset-y";

        /// <summary>
        /// The four envelope names are written out in full, from "envelope-min-x" to
        /// "envelope-max-y". No name in this class is built by joining strings.
        /// </summary>
        public const string AT_ENVELOPE_MIN_X = "envelope-min-x";

        public const string AT_ENVELOPE_MIN_Y = "envelope-min-y";
        public const string AT_ENVELOPE_MAX_X = "envelope-max-x";
        public const string AT_ENVELOPE_MAX_Y = "envelope-max-y";

        public const string AT_OPACITY = "opacity";

        public const string AT_SHOW_DIALOG_AFTER_ADD = "show-dialog-after-add";

        public const string AT_TRANSPARENT_COLOR = "transparent-color";

        public const string TAG_PSEUDO_COLUMN_LIST = "PseudoColumnList";

        public const string TAG_PSEUDO_COLUMN = "PseudoColumn";

        public const string AT_NAME = "name";

        public const string AT_ACTIVE = "active";

        public const string AT_EXPRESSION = "expression";

        public const string AT_STYLE_APPLICABLE_TO = "applicable-to";

        /// <summary>
        /// "line-cap-start", "line-cap-end" and "line-join" share no string with any other constant
        /// in the class.
        /// </summary>
        public const string AT_LINE_CAP_START = "line-cap-start";

        public const string AT_LINE_CAP_END = "line-cap-end";

        public const string AT_LINE_JOIN = "line-join";
    }
}
