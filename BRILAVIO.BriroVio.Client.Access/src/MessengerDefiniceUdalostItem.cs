/*
 * Holds one node of a messenger event definition tree: its record id, an optional parent id and a
 * set of fields whose presence depends on typ. The constructor checks that an Udalost item has kod
 * and oblast but no nazev, and that every other type has nazev but neither kod nor oblast. It then
 * stores oblast from the argument or fixes it by type. After construction only Option can change,
 * and its setter raises PropertyChanged and keeps the IsList rule. ImageIndex maps a null
 * imageIndex to -1.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class MessengerDefiniceUdalostItem : BaseObject
  {
    private Guid recordId;
    private Guid? parentId;
    private string nazev;
    private MessengerDefiniceUdalostTyp typ;
    private int? kod;
    private MessengerDefiniceUdalostOblast oblast;
    private string nodeCode;
    private bool isList;
    private bool? option;

    private int? imageIndex = null;

    #region Common properties

    public Guid IdRecord { get { return recordId; } }
    public Guid? IdParent { get { return parentId; } }
    /// <summary>
    /// Gives -1 when no index is held, so callers always receive an int.
    /// </summary>
    public int ImageIndex { get { return imageIndex.HasValue ? imageIndex.Value : -1; } }

    #endregion
    #region Specific properties

    public string Nazev { get { return nazev; } }
    public MessengerDefiniceUdalostTyp Typ { get { return typ; } }
    public int? Kod { get { return kod; } }
    public MessengerDefiniceUdalostOblast Oblast { get { return oblast; } }
    public string NodeCode { get { return nodeCode; } }
    public bool IsList { get { return isList; } }
    public bool? Option {
      get { return option; }
      set
      {
        // An unchanged value returns early, so assigning the same Option raises no
        // PropertyChanged.
        if (option == value) { return; }
        // The constructor applies the same rule: a list item must keep a true or false Option, so
        // assigning null when IsList is true throws.
        if (IsList && !value.HasValue) { throw new Exception("Disharmony between 'isList' and 'option' parameters"); }
        option = value;
        PropertyChanged("Option");
      }
    }

    #endregion

    #region Contructors

    public MessengerDefiniceUdalostItem(Guid recordId, Guid? parentId, string nazev, MessengerDefiniceUdalostTyp typ,
      int? kod, MessengerDefiniceUdalostOblast? oblast, string nodeCode, bool isList, bool? option)
    {
      // && binds tighter than ||, so each check reads as (Udalost and value missing) or (other
      // type and value present). Example: typ Hlaseni with kod 5 throws, and typ Udalost with kod
      // null also throws.
      if (typ == MessengerDefiniceUdalostTyp.Udalost && !kod.HasValue || typ != MessengerDefiniceUdalostTyp.Udalost && kod.HasValue) { throw new Exception("Disharmony between 'typ' and 'kod' parameters"); }
      if (typ == MessengerDefiniceUdalostTyp.Udalost && !oblast.HasValue || typ != MessengerDefiniceUdalostTyp.Udalost && oblast.HasValue) { throw new Exception("Disharmony between 'typ' and 'oblast' parameters"); }
      // The nazev rule runs the other way: an Udalost must pass null nazev, and any other type
      // must pass a non-null one.
      if (typ == MessengerDefiniceUdalostTyp.Udalost && nazev != null || typ != MessengerDefiniceUdalostTyp.Udalost && nazev == null) { throw new Exception("Disharmony between 'typ' and 'nazev' parameters"); }
      if (isList && !option.HasValue) { throw new Exception("Disharmony between 'isList' and 'option' parameters"); }
      this.recordId = recordId;
      this.parentId = parentId;
      this.nazev = nazev;
      this.typ = typ;
      this.kod = kod;
      // The earlier checks guarantee oblast has a value for Udalost, so .Value cannot fail here.
      // The other types get a fixed area, and a typ matching no case leaves oblast at the enum
      // default.
      switch (typ)
      {
        case MessengerDefiniceUdalostTyp.Udalost: this.oblast = oblast.Value; break;
        case MessengerDefiniceUdalostTyp.Hlaseni: this.oblast = MessengerDefiniceUdalostOblast.Nedefinovano; break;
        case MessengerDefiniceUdalostTyp.HlaseniPolozka: this.oblast = MessengerDefiniceUdalostOblast.Objekt; break;
      }
      this.nodeCode = nodeCode;
      this.isList = isList;
      this.option = option;
      OnConstructor();
    }

    #endregion
  }
}
