using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using GisRenderer.Style;
using VectorData.Geometry;

namespace GisRenderer.Layer
{
  /// <summary>
  /// The ILayer members the layers share beyond those in AbstractLayer.cs.
  /// </summary>
  public partial class AbstractLayer
  {
    /// <summary>
    /// The geometry in the map's system (or, inverse, in the layer's), typed as the argument.
    /// </summary>
    public T TransformGeneric<T>(T geometry, bool inverse) where T : AbstractGeometry
    {
      if (CoordinateTransformation == null)
        return geometry;

      return CoordinatesTransformer.TransformGeneric<T>(CoordinateTransformation, InverseCoordinateTransformation, geometry, inverse);
    }

    public IList<XPoint> SnapPoints { get; set; }

    /// <summary>
    /// A provider that saves immediately has already written every change; the layer is then
    /// clean. Groups pass the call to their members.
    /// </summary>
    public virtual void SaveChanges()
    {
      foreach (ILayer layer in GetAllSubLayers())
        layer.SaveChanges();

      if (DataProvider != null && DataProvider.ImmediateSaveChanges)
        Dirty = false;
    }

    /// <summary>
    /// A maximum below the minimum is taken as the limits given the wrong way round.
    /// </summary>
    public void CorrectShowLimits(Map map)
    {
      if (ShowLimitPxSizeMin < 0)
        ShowLimitPxSizeMin = 0;
      if (ShowLimitPxSizeMax > 0 && ShowLimitPxSizeMax < ShowLimitPxSizeMin)
      {
        double max = ShowLimitPxSizeMin;
        ShowLimitPxSizeMin = ShowLimitPxSizeMax;
        ShowLimitPxSizeMax = max;
      }
    }

    /// <summary>
    /// The larger side of the box in screen pixels must lie within the limits; a limit of 0 is
    /// no limit.
    /// </summary>
    public bool IsVisibleForPixelSize(XBox box, Map map)
    {
      double px = Math.Max(box.Width, box.Height) / map.Spatial.PixelSize;
      if (ShowLimitPxSizeMin > 0 && px < ShowLimitPxSizeMin)
        return false;
      if (ShowLimitPxSizeMax > 0 && px > ShowLimitPxSizeMax)
        return false;
      return true;
    }

    /// <summary>
    /// One "name=value" line per setting, numbers in invariant culture.
    /// </summary>
    public string SaveToText()
    {
      using (StringWriter w = new StringWriter(CultureInfo.InvariantCulture))
      {
        w.WriteLine("Name=" + Name);
        w.WriteLine("Path=" + Path);
        w.WriteLine("Enabled=" + Enabled);
        w.WriteLine("BackgroundLayer=" + BackgroundLayer);
        w.WriteLine("LayerMode=" + LayerMode);
        w.WriteLine("Scale=" + Scale.ToString(CultureInfo.InvariantCulture));
        w.WriteLine("Opacity=" + Opacity.ToString(CultureInfo.InvariantCulture));
        w.WriteLine("ShowLimitPxSizeMin=" + ShowLimitPxSizeMin.ToString(CultureInfo.InvariantCulture));
        w.WriteLine("ShowLimitPxSizeMax=" + ShowLimitPxSizeMax.ToString(CultureInfo.InvariantCulture));
        w.WriteLine("LabelColor=" + LabelColor.ToArgb().ToString(CultureInfo.InvariantCulture));
        return w.ToString();
      }
    }

    /// <summary>
    /// Reads the text SaveToText writes; unknown names are skipped.
    /// </summary>
    public void LoadFromText(Map map, string text)
    {
      Map = map;
      using (StringReader r = new StringReader(text))
      {
        string line;
        while ((line = r.ReadLine()) != null)
        {
          int i = line.IndexOf('=');
          if (i < 0)
            continue;
          string value = line.Substring(i + 1);
          switch (line.Substring(0, i))
          {
            case "Name": Name = value; break;
            case "Path": Path = value; break;
            case "Enabled": Enabled = bool.Parse(value); break;
            case "BackgroundLayer": BackgroundLayer = bool.Parse(value); break;
            case "LayerMode": LayerMode = (LayerMode)Enum.Parse(typeof(LayerMode), value); break;
            case "Scale": Scale = double.Parse(value, CultureInfo.InvariantCulture); break;
            case "Opacity": Opacity = float.Parse(value, CultureInfo.InvariantCulture); break;
            case "ShowLimitPxSizeMin": ShowLimitPxSizeMin = double.Parse(value, CultureInfo.InvariantCulture); break;
            case "ShowLimitPxSizeMax": ShowLimitPxSizeMax = double.Parse(value, CultureInfo.InvariantCulture); break;
            case "LabelColor": LabelColor = Color.FromArgb(int.Parse(value, CultureInfo.InvariantCulture)); break;
          }
        }
      }
    }

    /// <summary>
    /// The first style of type T in this layer or its members, skipping layers of the excluded
    /// type; default(T) when there is none.
    /// </summary>
    public T FindFirstLayerWithStyle<T>(LayerType excludeType)
    {
      List<ILayer> layers = new List<ILayer>();
      layers.Add(this as ILayer);
      layers.AddRange(GetAllSubLayers());
      foreach (ILayer layer in layers)
      {
        if (layer == null || layer.LayerType == excludeType)
          continue;
        foreach (IStyle style in layer.Styles)
        {
          if (style is T)
            return (T)(object)style;
        }
      }
      return default(T);
    }

    /// <summary>
    /// A transparent surface of the map's size for the layer to draw on.
    /// </summary>
    public GraphicsWithSurface CreateCanvas(Map map)
    {
      return new GraphicsWithSurface(map.Size);
    }

    /// <summary>
    /// Draws the surface onto the map with the layer's Opacity.
    /// </summary>
    public void ApplyCanvas(Graphics graphics, Image bitmap)
    {
      using (ImageAttributes attr = new ImageAttributes())
      {
        ColorMatrix matrix = new ColorMatrix();
        matrix.Matrix33 = Opacity;
        attr.SetColorMatrix(matrix);
        graphics.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attr);
      }
    }

    /// <summary>
    /// Drops what the layer computed from its data (the expression evaluators), keeping the data.
    /// </summary>
    public virtual void RefreshAndDraw()
    {
      ResetEvaluators();
    }

    /// <summary>
    /// Reopens the data provider so the data are read again.
    /// </summary>
    public virtual void RefreshLayer()
    {
      ResetEvaluators();
      if (DataProvider != null)
      {
        DataProvider.Close();
        DataProvider.Open();
      }
    }
  }
}
