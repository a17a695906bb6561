// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the graphics of a custom-draw event with the brushes it hands out, disposed with it.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
  public class GraphicsCache : IDisposable
  {
    private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
    public GraphicsCache(Graphics graphics) { Graphics = graphics; }
    public Graphics Graphics { get; private set; }

    public Brush GetSolidBrush(Color color)
    {
      SolidBrush b;
      if (!brushes.TryGetValue(color, out b)) brushes[color] = b = new SolidBrush(color);
      return b;
    }

    public void Dispose() { foreach (var b in brushes.Values) b.Dispose(); brushes.Clear(); }
  }
}
