/*
 * Contract for a theme. A theme chooses a style for each feature, prepares a feature table's
 * structure for a layer, and runs WinForms dialogs to edit a feature or configure itself. It also
 * saves itself to XML and loads itself back, may take over feature drawing through callbacks, and
 * reads and writes a rotation value for each feature.
 */
using VeldaZa.Settings;
using System.Xml;
using GisRenderer.Layer;
using DataProvider;
using DataProvider.Features;
using GisRenderer.Style;
using System.Drawing;
using System.Windows.Forms;

namespace GisRenderer.Theme
{ 
    public interface ITheme
    {
        IStyle GetStyle(Map map, ILayer layer, IFeatureDataRow feature);
        bool UseSpecialAddingMode { get; }

        string PointRotationColumn { get; }

        void Init(ISetting setting);

        void InitInstance();

        string Code { get; }

        string Name { get; }

        bool IsEditable { get; }

        void CreateStructure(IFeatureDataTable table, ILayer layer);

        bool IsImportantColumn(string column);

        /// <summary>
        /// Edit returns the dialog outcome and hands back a row through the out parameter, which C#
        /// requires every implementation to assign on all return paths.
        /// </summary>
        DialogResult Edit(
            IWin32Window parent, 
            ILayer layer, 
            IFeatureDataRow row, 
            bool isNew, 
            out IFeatureDataRow featureChanged
            );

        bool Configure(IWin32Window parent, ILayer layer, IDataProvider dataProvider);

        bool IsUsable(LayerType layerType);

        bool IsColorColumn(string column);

        /// <summary>
        /// Loading receives the layer and the XML reader, while saving receives only the writer and
        /// node.
        /// </summary>
        void LoadFromXml(ILayer layer, XmlTextReader reader, XmlNode node);

        void SaveToXml(XmlTextWriter writer, XmlNode node);

        RefreshMapType RefreshMap { get; set; }

        bool SelectionTheme { get; }

        bool ShowAttributeDialogAfterAdd { get; }

        /// <summary>
        /// CallbackDrawing returns a bool per layer and row, and CallbackDraw takes the Graphics
        /// surface to draw that feature.
        /// </summary>
        bool CallbackDrawing(ILayer layer, IFeatureDataRow row);

        void CallbackDraw(Graphics g, Map map, ILayer layer, IFeatureDataRow feature);

        double GetRotation(IFeatureDataRow feature);

        void SetRotation(IFeatureDataRow feature, double rotation);
    }


    

    /// <summary>
    /// RefreshMapType is the type of ITheme.RefreshMap. It takes one untyped argument, and because
    /// the property is settable, callers can replace the handler.
    /// </summary>
    public delegate void RefreshMapType(object data);
}
