using System;
using System.Drawing;

namespace GisRenderer.Layer
{
  /// <summary>
  /// A drawing surface of the map's size and the Graphics drawing on it; a layer draws here and
  /// then merges the surface onto the map with ILayer.ApplyCanvas.
  /// </summary>
  public class GraphicsWithSurface : IDisposable
  {
    public GraphicsWithSurface(Size size)
    {
      Surface = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
      Graphics = Graphics.FromImage(Surface);
      Graphics.Clear(Color.Transparent);
    }

    public Bitmap Surface { get; private set; }

    public Graphics Graphics { get; private set; }

    public void Dispose()
    {
      Graphics.Dispose();
      Surface.Dispose();
    }
  }
}
