// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// check box, picture, radio group, progress bar and track bar editors on their Windows Forms counterparts.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  /// <summary>A check box (or a radio button for CheckStyles.Radio); EditValue is ValueChecked or ValueUnchecked.</summary>
  public class CheckEdit : BaseEdit
  {
    private readonly CheckBox box;
    private bool updating;

    public CheckEdit()
    {
      box = new CheckBox();
      box.Dock = DockStyle.Fill;
      box.AutoCheck = false;
      box.Click += (s, e) => Toggle();
      ForwardEvents(box);
      Controls.Add(box);
      fEditValue = false;
      Height = 19;
      UpdateDisplay();
    }

    public override string EditorTypeName { get { return "CheckEdit"; } }
    public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
    public event EventHandler CheckedChanged;
    public event EventHandler CheckStateChanged;

    public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }

    public CheckState CheckState
    {
      get { return Properties.GetCheckState(EditValue); }
      set { EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed; }
    }

    public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; UpdateDisplay(); } }

    private void Toggle()
    {
      if (Properties.ReadOnly || !Enabled) return;
      if (Properties.CheckStyle == CheckStyles.Radio && Properties.RadioGroupIndex >= 0) { Checked = true; return; }
      CheckState next = CheckState == CheckState.Checked ? (Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked)
        : CheckState == CheckState.Indeterminate ? CheckState.Unchecked : CheckState.Checked;
      CheckState = next;
    }

    protected override void UpdateDisplay()
    {
      if (box == null || updating) return;
      box.Text = Properties.Caption;
      box.Appearance = Appearance.Normal;
      box.ThreeState = Properties.AllowGrayed;
      box.CheckState = CheckState;
      Properties.Appearance.ApplyTo(box);
    }

    /// <summary>Checking an editor of a radio group unchecks the other editors of that group on the same parent.</summary>
    protected override void OnEditValueChanged()
    {
      UpdateDisplay();
      if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
      {
        foreach (Control c in Parent.Controls)
        {
          var other = c as CheckEdit;
          if (other != null && other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
        }
      }
      base.OnEditValueChanged();
      Properties.RaiseCheckedChanged(this);
      if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
      if (CheckStateChanged != null) CheckStateChanged(this, EventArgs.Empty);
    }
  }

  /// <summary>A picture; EditValue is the image or its bytes. The editor draws it itself, so controls placed on the editor
  /// lie over the picture and a see-through one shows it.</summary>
  public class PictureEdit : BaseEdit
  {
    private Image shown;

    public PictureEdit()
    {
      SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
      Size = new Size(100, 96);
    }

    public override string EditorTypeName { get { return "PictureEdit"; } }
    public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

    public Image Image
    {
      get
      {
        object v = EditValue;
        if (v is Image) return (Image)v;
        var bytes = v as byte[];
        if (bytes != null && bytes.Length > 0) using (var s = new MemoryStream(bytes)) return new Bitmap(Image.FromStream(s));
        return null;
      }
      set { EditValue = value; }
    }

    protected override void UpdateDisplay()
    {
      shown = Image;
      Properties.Appearance.ApplyTo(this);
      Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (shown == null) return;
      Rectangle r = new Rectangle(Point.Empty, shown.Size);
      switch (Properties.SizeMode)
      {
        case PictureSizeMode.Stretch: r = ClientRectangle; break;
        // Both modes scale the picture to fit, so a small picture is enlarged too; in DevExpress,
        // Squeeze shrinks only pictures larger than the editor and shows smaller ones at their own
        // size.
        case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze:
          float k = Math.Min((float)Width / shown.Width, (float)Height / shown.Height);
          r.Size = new Size((int)(shown.Width * k), (int)(shown.Height * k));
          r.Location = new Point((Width - r.Width) / 2, (Height - r.Height) / 2);
          break;
      }
      e.Graphics.DrawImage(shown, r);
    }
  }

  /// <summary>A group of radio buttons, one for each item; EditValue is the value of the checked one.</summary>
  public class RadioGroup : BaseEdit
  {
    private readonly FlowLayoutPanel panel;
    private bool updating;

    public RadioGroup()
    {
      panel = new FlowLayoutPanel();
      panel.Dock = DockStyle.Fill;
      Controls.Add(panel);
      Size = new Size(100, 96);
    }

    public override string EditorTypeName { get { return "RadioGroup"; } }
    public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
    public event EventHandler SelectedIndexChanged;

    private int selectedIndex = -1;

    /// <summary>The checked item: the one chosen last while the value is its value (items may share a value, e.g. all null), else the first with the value.</summary>
    public int SelectedIndex
    {
      get
      {
        if (selectedIndex >= 0 && selectedIndex < Properties.Items.Count && ImageComboBoxItemCollection.ValuesEqual(Properties.Items[selectedIndex].Value, EditValue)) return selectedIndex;
        return Properties.Items.GetItemIndexByValue(EditValue);
      }
      set
      {
        selectedIndex = value >= 0 && value < Properties.Items.Count ? value : -1;
        object newValue = selectedIndex >= 0 ? Properties.Items[value].Value : null;
        if (Equals(newValue, EditValue)) { UpdateDisplay(); if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); }
        else EditValue = newValue;
      }
    }

    protected override void UpdateDisplay()
    {
      if (panel == null || updating) return;
      updating = true;
      try
      {
        panel.Controls.Clear();
        int selected = SelectedIndex;
        for (int i = 0; i < Properties.Items.Count; i++)
        {
          RadioGroupItem item = Properties.Items[i];
          var b = new RadioButton();
          b.AutoSize = true;
          b.Text = item.Description;
          b.Enabled = item.Enabled && !Properties.ReadOnly;
          b.Checked = i == selected;
          int index = i;
          b.CheckedChanged += (s, e) => { if (!updating && b.Checked) SelectedIndex = index; };
          panel.Controls.Add(b);
        }
      }
      finally { updating = false; }
    }

    protected override void OnEditValueChanged()
    {
      base.OnEditValueChanged();
      Properties.RaiseSelectedIndexChanged(this);
      if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
    }
  }

  public class ProgressBarControl : BaseEdit
  {
    private readonly ProgressBar bar;
    public ProgressBarControl() { bar = new ProgressBar(); bar.Dock = DockStyle.Fill; Controls.Add(bar); fEditValue = 0; Height = 18; }
    public override string EditorTypeName { get { return "ProgressBarControl"; } }
    public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
    public int Position { get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); } set { EditValue = value; } }
    public void PerformStep() { Position = Math.Min(Properties.Maximum, Position + Properties.Step); }
    protected override void UpdateDisplay()
    {
      if (bar == null) return;
      bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
      bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
    }
  }

  public class TrackBarControl : BaseEdit
  {
    private readonly TrackBar bar;
    private bool updating;
    public TrackBarControl()
    {
      bar = new TrackBar(); bar.Dock = DockStyle.Fill; Controls.Add(bar); fEditValue = 0; Height = 45;
      bar.ValueChanged += (s, e) => { if (!updating) EditValue = bar.Value; };
      ForwardEvents(bar);
    }
    public override string EditorTypeName { get { return "TrackBarControl"; } }
    public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
    public int Value { get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); } set { EditValue = value; } }
    protected override void UpdateDisplay()
    {
      if (bar == null) return;
      updating = true;
      try
      {
        bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
        bar.SmallChange = Properties.SmallChange; bar.LargeChange = Properties.LargeChange;
        bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Value));
        bar.Enabled = !Properties.ReadOnly;
      }
      finally { updating = false; }
    }
  }

  /// <summary>
  /// Shown as a plain Windows Forms track bar by this stub; DevExpress draws a zoom track bar with
  /// minus and plus buttons at its ends.
  /// </summary>
  public class ZoomTrackBarControl : TrackBarControl
  {
    public override string EditorTypeName { get { return "ZoomTrackBarControl"; } }
    public new RepositoryItemZoomTrackBar Properties { get { return (RepositoryItemZoomTrackBar)base.Properties; } }
  }
}
