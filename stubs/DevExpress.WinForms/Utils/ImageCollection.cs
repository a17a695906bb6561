// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// an image list component whose images the bars, menus and editors show by index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
  /// <summary>The images of an ImageCollection, by index, with optional key names.</summary>
  public class Images : IEnumerable
  {
    private readonly List<Image> list = new List<Image>();
    private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

    public int Count { get { return list.Count; } }
    public Image this[int index] { get { return list[index]; } }
    public Image this[string key] { get { foreach (var k in keys) if (k.Value == key && k.Key < list.Count) return list[k.Key]; return null; } }
    public int Add(Image image) { list.Add(image); return list.Count - 1; }
    public void Clear() { list.Clear(); keys.Clear(); }
    public void SetKeyName(int index, string name) { if (index >= 0 && index < list.Count) keys[index] = name; }
    public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
  }

  /// <summary>The serialized images of an ImageCollection, as designer resources keep them.</summary>
  [Serializable]
  public class ImageCollectionStreamer
  {
    public Image[] Images;
  }

  public class ImageCollection : Component, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
    private readonly Images images = new Images();

    public ImageCollection() { ImageSize = new Size(16, 16); }
    public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }

    public Images Images { get { return images; } }
    public Size ImageSize { get; set; }
    public Color TransparentColor { get; set; }

    public ImageCollectionStreamer ImageStream
    {
      get { var s = new ImageCollectionStreamer(); s.Images = new Image[images.Count]; for (int i = 0; i < images.Count; i++) s.Images[i] = images[i]; return s; }
      set { images.Clear(); if (value != null && value.Images != null) foreach (Image i in value.Images) images.Add(i); }
    }

    public void AddImage(Image image) { images.Add(image); }

    /// <summary>The image at the index of an ImageCollection or a Windows Forms ImageList; null when there is none.</summary>
    public static Image GetImageListImage(object list, int index)
    {
      if (index < 0 || list == null) return null;
      var c = list as ImageCollection;
      if (c != null) return index < c.Images.Count ? c.Images[index] : null;
      var l = list as System.Windows.Forms.ImageList;
      if (l != null) return index < l.Images.Count ? l.Images[index] : null;
      return null;
    }
  }

  public class ToolTipItem { public string Text { get; set; } }
  public class ToolTipTitleItem : ToolTipItem { }

  /// <summary>A tool tip of titled text items; the bars show its joined text.</summary>
  public class SuperToolTip
  {
    private readonly List<ToolTipItem> items = new List<ToolTipItem>();
    public List<ToolTipItem> Items { get { return items; } }
    public override string ToString() { var parts = new List<string>(); foreach (var i in items) parts.Add(i.Text); return string.Join(Environment.NewLine, parts.ToArray()); }
  }

  /// <summary>A keyboard shortcut of a bar item.</summary>
  public class KeyShortcut
  {
    public static readonly KeyShortcut Empty = new KeyShortcut(System.Windows.Forms.Keys.None);
    public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
    public System.Windows.Forms.Keys Key { get; private set; }
    public bool IsExist { get { return Key != System.Windows.Forms.Keys.None; } }
    public override string ToString() { return IsExist ? new System.Windows.Forms.KeysConverter().ConvertToString(Key) : string.Empty; }
  }
}
