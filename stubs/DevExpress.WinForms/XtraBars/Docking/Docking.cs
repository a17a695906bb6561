// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// dock panels: captioned panels docked at an edge of the form, each with a container for its controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
  /// <summary>
  /// Not used by the shown code here; dock panels are placed with Windows Forms docking alone,
  /// which has no floating state.
  /// </summary>
  public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
  public enum DockVisibility { Visible, Hidden, AutoHide }

  public class ControlContainer : Panel { }

  public class DockPanelEventArgs : EventArgs
  {
    public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
    public DockPanel Panel { get; private set; }
  }
  public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

  public class DockPanel : Panel
  {
    private DockingStyle dockStyle;
    private DockVisibility visibility;
    private DockPanel activeChild;
    public DockPanel() { Padding = new Padding(0, 18, 0, 0); }
    public Guid ID { get; set; }
    public string TabText { get; set; }
    public Size OriginalSize { get; set; }
    public bool FloatVertical { get; set; }
    public ControlContainer ControlContainer { get { foreach (Control c in Controls) if (c is ControlContainer) return (ControlContainer)c; return null; } }
    public new DockingStyle Dock
    {
      get { return dockStyle; }
      set { dockStyle = value; base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None; }
    }
    /// <summary>Of the panels in a tabbed container, the one shown on top.</summary>
    public DockPanel ActiveChild { get { return activeChild; } set { activeChild = value; if (value != null && value.Parent == this) value.BringToFront(); } }
    public bool Tabbed { get; set; }
    protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control == activeChild) activeChild.BringToFront(); }
    public DockVisibility Visibility { get { return visibility; } set { visibility = value; Visible = value != DockVisibility.Hidden; } }
    public void Close() { Visibility = DockVisibility.Hidden; }
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, 17);
      TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(3, 0, Width - 6, 17), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter);
    }
  }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
  public enum DockMode { Standard, VS2005 }
}

namespace DevExpress.XtraBars.Docking
{
  public class DockManagerSerializationOptions { public bool RestoreDockPanelsText { get; set; } }

  /// <summary>Holds the dock panels of a form; a saved layout holds each panel's visibility and size.</summary>
  public class DockManager : Component, ISupportInitialize
  {
    private readonly List<DockPanel> rootPanels = new List<DockPanel>();
    private readonly List<Type> topZIndexControls = new List<Type>();
    public DockManager() { SerializationOptions = new DockManagerSerializationOptions(); }
    public DockManager(IContainer container) : this() { if (container != null) container.Add(this); }
    public event DockPanelEventHandler ClosedPanel;
    public ContainerControl Form { get; set; }
    public DockManagerSerializationOptions SerializationOptions { get; private set; }
    public Helpers.DockMode DockMode { get; set; }
    public RootPanelCollection RootPanels { get { return new RootPanelCollection(rootPanels, this); } }
    public TypeList TopZIndexControls { get { return new TypeList(topZIndexControls); } }
    public void BeginInit() { }
    public void EndInit()
    {
      foreach (var p in rootPanels) p.VisibleChanged += (s, e) => { if (!p.Visible && ClosedPanel != null) ClosedPanel(this, new DockPanelEventArgs(p)); };
      // The form's root panels are laid out before its other controls (in their own order), so a filled control gets the space they leave.
      if (Form != null) foreach (var p in rootPanels.Where(p => p.Parent == Form).OrderBy(p => Form.Controls.GetChildIndex(p)).ToList()) p.SendToBack();
    }

    public void SaveLayoutToStream(Stream stream)
    {
      var w = new StreamWriter(stream);
      // Writes one semicolon-separated text line per root panel (name, visibility as a number,
      // width, height) and skips nested panels, whereas DevExpress saves an XML layout with much
      // more state, so the two formats cannot be read by each other.
      foreach (var p in rootPanels) w.WriteLine("{0};{1};{2};{3}", p.Name, (int)p.Visibility, p.Width, p.Height);
      w.Flush();
    }

    public void RestoreLayoutFromStream(Stream stream)
    {
      var r = new StreamReader(stream);
      string line;
      while ((line = r.ReadLine()) != null)
      {
        string[] parts = line.Split(';');
        // Reads only the line format that SaveLayoutToStream writes here: lines with fewer than
        // four fields are skipped, names with no matching root panel are ignored, and a
        // non-numeric field makes int.Parse throw.
        if (parts.Length < 4) continue;
        foreach (var p in rootPanels)
          if (p.Name == parts[0]) { p.Visibility = (DockVisibility)int.Parse(parts[1]); p.Size = new Size(int.Parse(parts[2]), int.Parse(parts[3])); }
      }
    }

    public class RootPanelCollection : System.Collections.IEnumerable
    {
      private readonly List<DockPanel> list; private readonly DockManager manager;
      internal RootPanelCollection(List<DockPanel> list, DockManager manager) { this.list = list; this.manager = manager; }
      public void AddRange(DockPanel[] panels) { list.AddRange(panels); }
      public int Count { get { return list.Count; } }
      public DockPanel this[int index] { get { return list[index]; } }
      public System.Collections.IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class TypeList
    {
      private readonly List<Type> list;
      internal TypeList(List<Type> list) { this.list = list; }
      /// <summary>
      /// Empty in this stub, so the names are dropped; DevExpress's DockManager keeps controls of
      /// the listed types above its dock panels.
      /// </summary>
      public void AddRange(string[] typeNames) { }
    }
  }
}
