using System;

namespace BRILAVIO.BriroVio.Client.BaseObjects {
  [Serializable]
  public class BaseObject {
    /// <summary>
    /// The field: target keeps event handlers out of serialization, so a deserialized or copied
    /// object has no subscribers from the stream.
    /// </summary>
    [field: NonSerialized]
    public event BaseObjectPropertyChangeEvent ChangedData;
    private bool lockChanging = false;
    private bool changed = false;
    public bool IsNew { get; set; }

    protected virtual void OnConstructor() { }

    /* ANNO - Pouze tunelovaci metoda, setri si prepisovani == overrida stejneho v kazde tride */
    public virtual BaseObject Clone() {
      return (BaseObject)this.MemberwiseClone();
    }

    /* ANNO - Porovnani objektu. */
    #region Porovnani objektu
    public virtual bool CompareTo(object obj) {
      /* ANNO - Jestli je zadany objekt null, vraci se false.
       *        Jinak je nejprve nutne porovnat typy a vratit false pri neshodě.
       *        Následně se test provádí pomoci Reflection na veřejných i privátnich
       *        atributech.
       */

      if (obj == null) {
        return false;
      }
      // Nejprve se overi, ze maji ten stejny typ
      Type ThisType = this.GetType();
      if (ThisType != obj.GetType()) {
        return false;
      }

      // Fields are read from the runtime type only, so private fields declared in base classes are
      // not compared; reference-type fields compare by reference unless their type overrides
      // Equals.
      System.Reflection.FieldInfo[] fi = ThisType.GetFields(System.Reflection.BindingFlags.Instance |
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
      foreach (System.Reflection.FieldInfo item in fi) {
        if (!this.ExemptEquals(item.Name)) {
          if (!object.Equals(item.GetValue(this), item.GetValue(obj))) {
            return false;
          }
        }
      }
      return true;

    }

    /// <summary>
    /// Override to return true for fields that CompareTo should skip, such as caches or event
    /// backing fields.
    /// </summary>
    protected virtual bool ExemptEquals(string fieldName) {
      return false;
    }
    #endregion
 
    /// <summary>
    /// While locked, PropertyChanged neither sets Changed nor raises ChangedData; use it around
    /// bulk loads.
    /// </summary>
    public void LockChanging() {
      lockChanging = true;
    }

    /// <summary>
    /// Passing true marks the object changed once for everything set while locked, without raising
    /// an event.
    /// </summary>
    public void UnlockChanging(bool changing = false) {
      lockChanging = false;
      if (changing) { changed = true; }
    }

    public virtual bool Changed {
      get { return changed; }
      set { changed = value; }
    }

    /// <summary>
    /// The event is raised only when not locked; Changed stays true until Changed or
    /// SetChangedFalse resets it.
    /// </summary>
    protected void PropertyChanged(string propertyName) {
      if (!lockChanging) {
        changed = true;
        if (ChangedData != null) {
          ChangedData(this, new BaseObjectPropertyChangedEventArgs(propertyName));
        }
      }
    }

    /// <summary>
    /// Pouze pro volani pouze uvnitr knihovny, kde se pak lockuje PropertyChange metoda
    /// POZOR pouziti z programu na vlastni nebezpeci, protoze resetuje promenou changed, ktera
    /// nevi, ze byla zmena i jinych promennych
    /// </summary>
    public void SetChangedFalse() {
      changed = false;
    }

    public bool ForDelete { get; set; }
  }


  public class BaseObjectPropertyChangedEventArgs : EventArgs {
    private string propertyName;
    public string PropertyName { get { return propertyName; } }
    public BaseObjectPropertyChangedEventArgs(string propertyName) {
      this.propertyName = propertyName;
    }
  }

  public delegate void BaseObjectEmbeddedDataChangeEvent(EmbeddedDataPack sender, EventArgs e);
  public delegate void EmbeddedDataPackDataReloadEvent(EmbeddedDataPack sender, EventArgs e);

}
