/*
 * Keeps an editable record identified by a Guid, with extra values stored by alias and a list of
 * embedded data packs. Setters and SetUserColValue go through PropertyChanged, which marks the
 * record changed unless changes are locked. A pack's change event is routed back through the
 * record, which flags the pack, re-raises EmbeddedDataChange and marks itself changed under the
 * pack's alias. The copy methods differ in the id the copy gets, whether it counts as new and
 * which collections it shares.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  [Serializable]
  public class EditRecord : BaseObject {
    private Guid idRecord;
    /// <summary>
    /// Set only on copies; IdRecordForDataLoad then returns it instead of idRecord.
    /// </summary>
    private Guid? idSourceRecord;
    private bool history;
    private DateTime? casZmeny;
    private Guid? idZmenil;
    private string zmenil;
    private int imageIndex;
    /// <summary>
    /// Created lazily by EmbeddedDataPacks; CopyNew nulls it to get a fresh list.
    /// </summary>
    private List<EmbeddedDataPack> embeddedDataPacks;
    private Dictionary<string, object> userColValues;
    private int idAgenda;
    private bool isNewCopy;

    [field: NonSerialized]
    public event EditRecordEmbeddedDataChangeEvent EmbeddedDataChange;

    public int IdAgenda {
      get { return idAgenda; }
    }
    public bool IsNewCopy {
      get { return isNewCopy; }
      set { isNewCopy = value; }
    }
    public List<EmbeddedDataPack> EmbeddedDataPacks {
      get {
        if (embeddedDataPacks == null) { embeddedDataPacks = new List<EmbeddedDataPack>(); }
        return embeddedDataPacks;
      }
      set {
        embeddedDataPacks = value;
      }
    }
    public bool IsDeleted { get; set; }
    public bool NewOrChanged {
      get {
        return IsNew || Changed;
      }
    }
    public Guid IdRecord {
      get { return idRecord; }
    }
    public Guid? IdSourceRecord {
      get { return idSourceRecord; }
      set { idSourceRecord = value; }
    }
    /// <summary>
    /// id zaznamu, ktery slouzi pro nacteni cislu zaznamu
    /// po kopirovani zaznamu se meni IdRecord, ale cislo je stejné než u zdroje
    /// </summary>
    public Guid IdRecordForDataLoad {
      get {
        Guid id = idRecord;
        // Example: a CopyNew of record A gets a fresh IdRecord, yet this still returns A.
        if (IdSourceRecord != null) { id = IdSourceRecord.Value; }
        return id;
      }
    }
    public bool History {
      get { return history; }
    }
    public DateTime? CasZmeny {
      get { return casZmeny; }
      set { casZmeny = value; }
    }
    public Guid? IdZmenil {
      get { return idZmenil; }
    }
    public string Zmenil {
      get { return zmenil; }
    }
    public string Poznamka {
      get { return poznamka; }
      set {
        // Assigning the same text raises no change; poznamka starts as an empty string, so setting
        // an empty string on a fresh record is not a change.
        if (poznamka != value) {
          poznamka = value;
          PropertyChanged("Poznamka");
        }
      }
    }
    public virtual int ImageIndex {
      get { return imageIndex; }
      set {
        if (imageIndex == value) { return; }
        imageIndex = value;
        PropertyChanged("ImageIndex");
      }
    }

    /* ANNO - Ctoruv set */
    #region Constructors

    public EditRecord(int idAgenda, Guid idRecord)
      : this(idAgenda, idRecord, null, null, null, null, false) {
    }

    public EditRecord(int idAgenda, Guid idRecord, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
      : this(idAgenda, idRecord, null, casZmeny, idZmenil, zmenil, history) {
    }

    string poznamka = string.Empty;

    /// <summary>
    /// IsNew follows whether a changer id is given: the two-argument constructor passes null and
    /// gives a new record, while the six-argument one gives an existing record.
    /// </summary>
    EditRecord(int agenda, Guid idRecord, Guid? idSourceRecord, DateTime? casZmeny, Guid? idZmenil, string zmenil, bool history) {
      this.idAgenda = agenda;
      this.idRecord = idRecord;
      this.idSourceRecord = idSourceRecord;
      this.history = history;
      this.casZmeny = casZmeny;
      this.idZmenil = idZmenil;
      this.zmenil = zmenil;

      IsNew = !idZmenil.HasValue;
      IsDeleted = false;

      userColValues = new Dictionary<string, object>();
    }
    #endregion Constructors

    /// <summary>
    /// Dictionary.Add throws on a duplicate alias; SetUserColValue overwrites instead.
    /// </summary>
    public void AddUserColValue(string alias, object value) {
      if (String.IsNullOrEmpty(alias)) {
        throw new ArgumentException("Null or empty", "Alias");
      }
      userColValues.Add(alias, value);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unknown alias.
    /// </summary>
    public object GetUserColValue(string alias) {
      return userColValues[alias];
    }

    /// <summary>
    /// Adds the alias if missing, assigns the value and flags a change under the alias name.
    /// </summary>
    public void SetUserColValue(string alias, object value) {
      if (!HasUserColValue(alias)) {
        AddUserColValue(alias, value);
      }
      userColValues[alias] = value;
      PropertyChanged(alias);
    }

    public bool HasUserColValue(string alias) {
      return userColValues.ContainsKey(alias);
    }

    /// <summary>
    /// A second pack with the same PrvekAlias is refused with false and is not subscribed; the
    /// pack's ParentRecord is not set here.
    /// </summary>
    public bool AddEmbeddedDataPack(EmbeddedDataPack dataPack) {
      foreach (EmbeddedDataPack item in EmbeddedDataPacks) {
        if (item.PrvekAlias == dataPack.PrvekAlias) {
          return false;
        }
      }
      dataPack.EmbeddedDataChange += new BaseObjectEmbeddedDataChangeEvent(dataPack_EmbeddedDataChange);
      EmbeddedDataPacks.Add(dataPack);
      return true;
    }

    /// <summary>
    /// Flags the pack, tells listeners which pack changed, then marks the record changed unless
    /// changes are locked.
    /// </summary>
    void dataPack_EmbeddedDataChange(EmbeddedDataPack sender, EventArgs e) {
      sender.DataChanged = true;
      if (EmbeddedDataChange != null) {
        EmbeddedDataChange(this, new EditRecordEmbeddedDataChangeEventArgs(sender));
      }
      PropertyChanged(sender.PrvekAlias);
    }

    public override string ToString() {
      return GetDescription();
    }

    #region Clone
    /// <summary>
    /// Shallow copy under a new id: user column values, the pack list and event subscribers stay
    /// shared with the original.
    /// </summary>
    public virtual EditRecord Clone() {
      var copy = (EditRecord)this.MemberwiseClone();
      copy.idRecord = Guid.NewGuid();
      return copy;
    }

    /// <summary>
    /// The copy remembers the original id in IdSourceRecord, so IdRecordForDataLoad still points at
    /// the source. It gets its own user column values and pack list, and its packs report to it.
    /// </summary>
    public virtual EditRecord CopyNew() {
      var copy = (EditRecord)this.MemberwiseClone();
      copy.idSourceRecord = copy.idRecord;
      copy.idRecord = Guid.NewGuid();
      copy.IsNew = true;
      copy.isNewCopy = true;
      copy.userColValues = new Dictionary<string, object>(userColValues);
      copy.embeddedDataPacks = null;
      // The pack objects are shared and stay subscribed to the original too, so their changes
      // reach both records.
      foreach (EmbeddedDataPack dataPack in EmbeddedDataPacks) { copy.AddEmbeddedDataPack(dataPack); }
      return copy;
    }
    public virtual EditRecord CopyId(Guid idRecord) {
      // The copy takes the caller's id, keeps the old one as its source, is not new and shares its
      // collections with the original.
      var copy = (EditRecord)this.MemberwiseClone();
      copy.idSourceRecord = copy.idRecord;
      copy.idRecord = idRecord;
      copy.IsNew = false;
      return copy;
    }
    #endregion

    /// <summary>
    /// ToString returns this, which is null unless a subclass overrides it.
    /// </summary>
    public virtual string GetDescription() {
      return null;
    }
    public virtual string SpecialDescription(string description) {
      return description;
    }
  }
}
