// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the registry that pairs each editor name with its editor and repository item classes.
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Registrator
{
  public class EditorClassInfo
  {
    /// <summary>
    /// Only the name and the two types are kept here. The view info type, painter and design-time
    /// flag are dropped, and the longer overload also drops the image and accessible type. The
    /// DevExpress class keeps all of these as properties.
    /// </summary>
    public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible)
    {
      Name = name; EditorType = editorType; PropertiesType = propertiesType;
    }
    public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, System.Drawing.Image image, Type accessibleType)
      : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { }
    public string Name { get; private set; }
    public Type EditorType { get; private set; }
    public Type PropertiesType { get; private set; }
    public RepositoryItem CreateRepositoryItem() { return (RepositoryItem)Activator.CreateInstance(PropertiesType); }
  }

  public class EditorClassInfoCollection
  {
    private readonly Dictionary<string, EditorClassInfo> items = new Dictionary<string, EditorClassInfo>();
    public EditorClassInfo this[string name] { get { EditorClassInfo i; return name != null && items.TryGetValue(name, out i) ? i : null; } }
    public void Add(EditorClassInfo info) { items[info.Name] = info; }
    public bool Contains(string name) { return items.ContainsKey(name); }
  }

  public class EditorRegistrationInfo
  {
    private static readonly EditorRegistrationInfo defaultInfo = new EditorRegistrationInfo();
    private readonly EditorClassInfoCollection editors = new EditorClassInfoCollection();

    private EditorRegistrationInfo()
    {
      Register("BaseEdit", typeof(BaseEdit), typeof(RepositoryItem));
      Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit));
      Register("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit));
      Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit));
      Register("HyperLinkEdit", typeof(HyperLinkEdit), typeof(RepositoryItemHyperLinkEdit));
      Register("BaseSpinEdit", typeof(BaseSpinEdit), typeof(RepositoryItemBaseSpinEdit));
      Register("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit));
      Register("TimeEdit", typeof(TimeEdit), typeof(RepositoryItemTimeEdit));
      Register("PopupBaseEdit", typeof(PopupBaseEdit), typeof(RepositoryItemPopupBase));
      Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox));
      Register("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox));
      Register("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit));
      Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit));
      Register("ColorEdit", typeof(ColorEdit), typeof(RepositoryItemColorEdit));
      Register("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit));
      Register("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit));
      Register("PictureEdit", typeof(PictureEdit), typeof(RepositoryItemPictureEdit));
      Register("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup));
      Register("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar));
      Register("TrackBarControl", typeof(TrackBarControl), typeof(RepositoryItemTrackBar));
      Register("ZoomTrackBarControl", typeof(ZoomTrackBarControl), typeof(RepositoryItemZoomTrackBar));
    }

    private void Register(string name, Type editor, Type properties) { editors.Add(new EditorClassInfo(name, editor, properties, null, null, true)); }

    public static EditorRegistrationInfo Default { get { return defaultInfo; } }
    public EditorClassInfoCollection Editors { get { return editors; } }
  }

  /// <summary>Marks a repository item class with the name of its static registration method.</summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class UserRepositoryItemAttribute : Attribute
  {
    public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
    public string RegisterMethodName { get; private set; }
  }
}

namespace DevExpress.XtraEditors.ViewInfo
{
  public class BaseSpinEditViewInfo { }
  public class ComboBoxViewInfo { }
  public class PopupEditAccessible { }
}

namespace DevExpress.XtraEditors.Drawing
{
  public class ButtonEditPainter { }
  public class BaseEditPainter { }
}

namespace DevExpress.Accessibility
{
  public class BaseSpinEditAccessible { }
}
