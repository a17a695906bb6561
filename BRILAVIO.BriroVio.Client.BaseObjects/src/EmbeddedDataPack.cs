using System;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  [Serializable]
  public abstract class EmbeddedDataPack {

    [field: NonSerialized]
    public event BaseObjectEmbeddedDataChangeEvent EmbeddedDataChange;
    [field: NonSerialized]
    public event EmbeddedDataPackParentChangeEvent ParentRecordChange;
    [field: NonSerialized]
    public event EmbeddedDataPackDataReloadEvent DataReload;
    private EditRecord parentRecord;
    private object data;
    /// <summary>
    /// Not serialized, so after deserialization it is Guid.Empty and the next ReLoadData always
    /// loads.
    /// </summary>
    [NonSerialized]
    private Guid lastParentId = Guid.Empty;

    /// <summary>
    /// Alias jednoho datoveho prvku
    /// </summary>
    protected abstract string GetPrvekAlias();

    /// <summary>
    /// Alias jednoho datoveho prvku
    /// </summary>
    public string PrvekAlias {
      get { return GetPrvekAlias(); }
    }
    public Guid LastParentId {
      get { return lastParentId; }
      set { lastParentId = value; }
    }
    /// <summary>
    /// Urcuje, jestli doslo ke zmene v datech zaznamu
    /// </summary>
    public bool DataChanged { get; set; }

    /// <summary>
    /// Data pro ulozeni, mohla by se brat z jeneriky ale to by neprekladac nevedel o jaky typ se jedna.
    /// Když bude datová vazba fungovat, tak ji nechávám takto bez genericketo parametru <T>
    /// </summary>
    public object Data {
      get { return data; }
      // Every assignment counts as a change and raises EmbeddedDataChange; use RefreshData to set
      // data without that.
      set {
        data = value;
        DataChanged = true;
        if (EmbeddedDataChange != null) { EmbeddedDataChange(this, new EventArgs()); }
      }
    }

    public EditRecord ParentRecord {
      get { return parentRecord; }
      set {
        if (parentRecord == value) { return; }
        parentRecord = value;
        if (parentRecord != null) {
          // The handler on an earlier parent is never removed, so a pack stays subscribed to every
          // record it was ever attached to.
          parentRecord.EmbeddedDataChange += new EditRecordEmbeddedDataChangeEvent(ParentRecord_EmbeddedDataChange);
        }
        OnParentRecordChange();
      }
    }

    public void ResetData() {
      data = null;
    }

    /// <summary>
    /// Obnoví data a neuchovávat žádné false-změny.
    /// </summary>
    public void RefreshData(object o) {
      data = o;
    }

    protected virtual void OnParentRecordEmbeddedDataChange(EmbeddedDataPack dataPack) {
    }

    protected virtual void OnParentRecordChange() { }
    protected virtual void OnReLoadData() { }

    protected abstract object LoadData(Guid idUser);
    /// <summary>
    /// Loads at most once per parent id; set LastParentId to Guid.Empty to force a reload.
    /// </summary>
    public void ReLoadData(Guid idUser) {
      if (ParentRecord == null) { return; }
      if (lastParentId == ParentRecord.IdRecord) { return; }
      // The id is stored before loading, so after a failed load the same parent is not retried
      // automatically.
      lastParentId = ParentRecord.IdRecord;

      try {
        data = LoadData(idUser);
        OnReLoadData();
      } catch (Exception ex) {
        // Any load failure is wrapped together with the pack alias.
        throw new DataPackDataLoadException(PrvekAlias, ex);
      }
    }

    void ParentRecord_EmbeddedDataChange(EditRecord sender, EditRecordEmbeddedDataChangeEventArgs e) {
      // Filters out events from earlier parents whose subscriptions remain.
      if (sender != ParentRecord) { return; }
      OnParentRecordEmbeddedDataChange(e.DataPack);
    }
  }
}
