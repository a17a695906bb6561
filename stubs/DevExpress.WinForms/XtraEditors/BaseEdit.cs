// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the base of every editor. An editor holds EditValue, shows it as its repository item formats it, raises
// EditValueChanging/EditValueChanged and validates through its repository item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  public interface IStyleController { AppearanceObject Appearance { get; } }

  /// <summary>Appearance shared by the editors that name it as their StyleController.</summary>
  public class StyleController : Component, IStyleController, ISupportInitialize
  {
    public void BeginInit() { }
    public void EndInit() { }
    private readonly AppearanceObject appearance = new AppearanceObject();
    public StyleController() { }
    public StyleController(IContainer container) { if (container != null) container.Add(this); }
    public AppearanceObject Appearance { get { return appearance; } }
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
  }

  public class BaseControl : Control
  {
    private IStyleController styleController;
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
    public SuperToolTip SuperTip { get; set; }
    public string ToolTip { get; set; }
    /// <summary>Whether a layout item sizes itself to the control; the layout stand-in sizes items from their own size.</summary>
    public bool AutoSizeInLayoutControl { get; set; }
    public IStyleController StyleController
    {
      get { return styleController; }
      set { styleController = value; if (value != null) value.Appearance.ApplyTo(this); }
    }
  }

  public class BaseEdit : BaseControl
  {
    private RepositoryItem properties;
    protected object fEditValue, fOldEditValue;
    private bool isModified;

    public BaseEdit()
    {
      SetStyle(ControlStyles.Selectable, true); Size = new Size(100, 20);
      // An empty editor gives its bound property null: Mono's binding would write DBNull, which no object property takes.
      DataBindings.CollectionChanged += (s, e) =>
      {
        var b = e.Element as Binding;
        if (e.Action != CollectionChangeAction.Add || b == null || b.PropertyName != "EditValue") return;
        b.DataSourceNullValue = null;
        b.Parse += (o, a) => { if (a.Value == DBNull.Value) a.Value = null; };
      };
    }

    public event EventHandler EditValueChanged;
    public event ChangingEventHandler EditValueChanging;
    public event EventHandler Modified;

    public virtual string EditorTypeName { get { return "BaseEdit"; } }
    /// <summary>The bar manager whose menus the editor would use; kept only.</summary>
    public object MenuManager { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public RepositoryItem Properties
    {
      get
      {
        if (properties == null)
        {
          properties = CreateRepositoryItem();
          properties.OwnerEdit = this;
        }
        return properties;
      }
    }

    /// <summary>The repository item registered for EditorTypeName.</summary>
    protected virtual RepositoryItem CreateRepositoryItem()
    {
      EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
      return info != null ? info.CreateRepositoryItem() : new RepositoryItem();
    }

    public virtual object EditValue
    {
      get { return fEditValue; }
      set { SetEditValue(value, true); }
    }

    public object OldEditValue { get { return fOldEditValue; } }
    public virtual string DisplayText { get { return Properties.GetDisplayText(Properties.DisplayFormat, EditValue); } }
    public virtual bool IsModified { get { return isModified; } set { isModified = value; } }
    public string ErrorText { get; set; }
    public bool EnterMoveNextControl { get; set; }
    public BorderStyles BorderStyle { get { return Properties.BorderStyle; } set { Properties.BorderStyle = value; } }

    /// <summary>The binding manager of the first data binding; null when the editor is not bound.</summary>
    public BindingManagerBase BindingManager { get { return DataBindings.Count > 0 ? DataBindings[0].BindingManagerBase : null; } }

    /// <summary>Sets the value; updateDisplay false keeps the text that the user is typing.</summary>
    protected virtual void SetEditValue(object value, bool updateDisplay)
    {
      if (Equals(fEditValue, value) || (fEditValue == null || fEditValue is DBNull) && (value == null || value is DBNull))
      {
        if (updateDisplay) UpdateDisplay();
        return;
      }
      var e = new ChangingEventArgs(fEditValue, value);
      OnEditValueChanging(e);
      if (e.Cancel) { UpdateDisplay(); return; }
      fOldEditValue = fEditValue;
      fEditValue = e.NewValue;
      if (updateDisplay) UpdateDisplay();
      if (Focused || ContainsFocus) { isModified = true; if (Modified != null) Modified(this, EventArgs.Empty); }
      OnEditValueChanged();
    }

    /// <summary>Takes a value without raising its change (an in-place editor showing its bar item's value).</summary>
    internal void ShowValue(object value) { fEditValue = value; UpdateDisplay(); }

    protected virtual void OnEditValueChanging(ChangingEventArgs e)
    {
      Properties.RaiseEditValueChanging(this, e);
      if (EditValueChanging != null) EditValueChanging(this, e);
    }

    /// <summary>Raises the change of the value when the editor changed it in place.</summary>
    protected void RaiseEditValueChanged() { OnEditValueChanged(); }

    protected virtual void OnEditValueChanged()
    {
      Properties.RaiseEditValueChanged(this);
      if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
    }

    /// <summary>Shows the current value; each editor shows it in its own control.</summary>
    protected virtual void UpdateDisplay() { Invalidate(); }

    protected internal virtual void OnPropertiesChangedCore()
    {
      Properties.Appearance.ApplyTo(this);
      UpdateDisplay();
    }

    /// <summary>Takes the typed text into EditValue and runs the validation; false when it was cancelled.</summary>
    public virtual bool DoValidate()
    {
      var e = new CancelEventArgs();
      OnValidating(e);
      if (!e.Cancel) OnValidated(EventArgs.Empty);
      return !e.Cancel;
    }

    protected override void OnValidating(CancelEventArgs e)
    {
      Properties.RaiseValidating(this, e);
      base.OnValidating(e);
    }

    public virtual void Reset() { EditValue = null; }
    public virtual void SelectAll() { }

    protected override void OnClick(EventArgs e) { Properties.RaiseClick(this, e); base.OnClick(e); }
    protected override void OnDoubleClick(EventArgs e) { Properties.RaiseDoubleClick(this, e); base.OnDoubleClick(e); }
    protected override void OnEnter(EventArgs e) { Properties.RaiseEnter(this, e); base.OnEnter(e); }
    protected override void OnLeave(EventArgs e) { Properties.RaiseLeave(this, e); base.OnLeave(e); }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      Properties.RaiseKeyDown(this, e);
      base.OnKeyDown(e);
      if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
      {
        Form f = FindForm();
        if (f != null) f.SelectNextControl(this, true, true, true, true);
        e.Handled = true;
      }
    }

    /// <summary>Hooks the events of an inner control so that they reach the editor's handlers.</summary>
    protected void ForwardEvents(Control inner)
    {
      inner.KeyDown += (s, e) => OnKeyDown(e);
      inner.KeyUp += (s, e) => OnKeyUp(e);
      inner.KeyPress += (s, e) => OnKeyPress(e);
      inner.Click += (s, e) => OnClick(e);
      inner.DoubleClick += (s, e) => OnDoubleClick(e);
      inner.MouseDown += (s, e) => OnMouseDown(e);
      inner.MouseUp += (s, e) => OnMouseUp(e);
    }
  }
}
