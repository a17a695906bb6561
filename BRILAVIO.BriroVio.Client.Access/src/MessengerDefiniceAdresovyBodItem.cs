using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class MessengerDefiniceAdresovyBodItem: Client.BaseObjects.BaseObject
  {
    #region Atributy

    private Guid recordId;
    /// <summary>
		/// Identifikator objektu
		/// </summary>
		public Guid IdRecord { get { return recordId; } }

    private Guid? parentId;
    /// <summary>
    /// Identifikator nadrazeneho objektu (Objektu, na ktery je aplikovana hodnota atributu Option, kdyz property Option neni rovna null.
    /// </summary>
    public Guid? IdParent { get { return parentId; } }

    private string nazev;
    /// <summary>
    /// Kompletní název objektu
    /// </summary>
    public string Nazev { get { return nazev; } }

    private int? imageIndex = null;
    /// <summary>
    /// Index ikony objektu v ImageListu
    /// </summary>
    public int ImageIndex { get { return imageIndex.HasValue ? imageIndex.Value : -1; } }

    private MessengerDefiniceAdresovyBodTyp typ;
    /// <summary>
		/// Typ objektu
		/// </summary>
		public MessengerDefiniceAdresovyBodTyp Typ { get { return typ; } }

		private SnimacTyp? typSnimac;
		/// <summary>
		/// Podtyp objektu typu 'snimac'
		/// </summary>
		public SnimacTyp? TypSnimac { get { return typSnimac; } }

    private int option;
	  /// <summary>
	  /// 	<para>HodnotylId:     AtributSeskupeni     </para><para>Value 0      Nezadana (Objekt neni pro definovany akci Pouzit)     </para><para>Value 1      Pouzit (Objekt je pro definovany akci Pouzit)     </para><para>Value 2      Neaktivni (Objekt je pro definovany akci neaktivni)     </para><para>Value 3      Aktivni (Objekt je pro definovany akci aktivni)     </para><para>Hodnoty atributu Option a IdParent:     Atribut Option, dle hodnoty pridruzene k Pouzit a Neaktivni, ovlivnuje hodnoty dalsich atributu:     Pokud Option = 0 (Nezadana),     potom vsechny atributy maji hodnotu null (Nev, zavisi na hodnote Option a hodnotach Option svych atributu, kterym je nadrazeny.)     Pokud Option = 1 (Pouzit),     potom IdParent = null (Neni nadrazeny zadnemu jinemu atributu) a     DalsiAtributyPridruzene.Option jsou nenastaveny (DalsiAtributyPridruzene.Option = 0)      Pokud Option = 2 (Neaktivni),     potom atribut IdParent != null a jsou jim rodicovskym     DalsiAtributyPridruzene.Option = 3 (Aktivni) (Rodic je ve stavu Aktivni, protoze je Nezadany nebo Aktivni)     nebo DalsiAtributyPridruzene.Option = 2 (Neaktivni) (Stav potomka a rodice je stejny)     Pokud Option = 3 (Aktivni),     potom atribut IdParent != null a jsou jim rodicovskym     DalsiAtributyPridruzene.Option = 1 (Aktivni) (Rodic je ve stavu Neaktivni nebo Pouzit (Rodicovsky atribut nemuze byt ve stavu atributu %Nezadany%)) </para>
	  /// </summary>
	  /// <remarks>
	  /// 	<para>Hodnoty atributu Option a IdParent: </para> <para>Atribut Option, dle hodnoty pridruzene k Pouzit a Neaktivni, ovlivnuje hodnoty dalsich atributu: </para> <para>Pokud Option = 0 (Nezadana),  potom vsechny atributy maji hodnotu null (%Nev%, zavisi na hodnote Option a hodnotach Option svych atributu, kterym je nadrazeny.) </para> <para>Pokud Option = 1 (Pouzit),  potom IdParent = null (%Neni nadrazeny zadnemu jinemu atributu%) a  DalsiAtributyPridruzene.Option jsou nenastaveny (DalsiAtributyPridruzene.Option = 0)   </para> <para>Pokud Option = 2 (Neaktivni),  potom atribut IdParent != null a jsou jim rodicovskym  DalsiAtributyPridruzene.Option = 3 (Aktivni) (Rodic je ve stavu Aktivni, protoze je Nezadany nebo Aktivni)  nebo DalsiAtributyPridruzene.Option = 2 (Neaktivni) (Stav potomka a rodice je stejny) </para> <para>Pokud Option = 3 (Aktivni),  potom atribut IdParent != null a jsou jim rodicovskym  DalsiAtributyPridruzene.Option = 1 (Aktivni) (Rodic je ve stavu %Neaktivni% nebo %Pouzit% (Rodicovsky atribut nemuze byt ve stavu atributu %Nezadany%)) </para>
	  /// </remarks>
    public int Option { get { return option; } set
    {
      // Setting the same value again skips validation and raises no PropertyChanged.
      if (option == value)
        return;
      // Runs before the assignment, so an invalid value throws and the old Option stays.
      CheckOptionValue(value);
      option = value;
      PropertyChanged("Option");
    }}

    /// <summary>
    /// Vrací hodnotu true když akce pro tuto AO aktivovaná.
    /// </summary>
    public bool OptionResult {
      // Both "used" (1) and "active" (3) count as on. 0 and 2 count as off.
      get { return (Option == 1 || Option == 3); }
    }
    #endregion

    #region Construktor

		/// <summary>
		/// Creates one access point as a node in the parent tree. Throws when typSnimac is given
		/// without the Snimac type, or when the Snimac type comes without it. Option starts at 0.
		/// </summary>
		public MessengerDefiniceAdresovyBodItem(Guid recordId, Guid? parentId, string nazev, MessengerDefiniceAdresovyBodTyp typ, SnimacTyp? typSnimac)
    {
      if((typ == MessengerDefiniceAdresovyBodTyp.Snimac && !typSnimac.HasValue) ||
        (typ != MessengerDefiniceAdresovyBodTyp.Snimac && typSnimac.HasValue))
      {
        throw new Exception("Disharmony between 'typ' and 'typSnimac' parameters");
      }

      this.recordId = recordId;
      this.parentId = parentId;
      this.nazev = nazev;
      this.typ = typ;
			this.typSnimac = typSnimac;

      // Called only after every field is assigned.
      OnConstructor();
    }

    #endregion construktor

    /// <summary>
    /// A root point (no IdParent) accepts only 0 or 1. A child point accepts 0 to 3. The root check
    /// runs first, so with no parent a value of 5 reports the root message, not the range message.
    /// </summary>
    private void CheckOptionValue(int value)
    {
      if (!IdParent.HasValue && value > 1) // 0,1
      {
        throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));
      }
      if (value < 0 || value > 3) // 0,1,2,3
      {
        throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));
      }
    }

    /// <summary>
    /// Nastavi Option aktualni AO podle AO parent
    /// </summary>
    public bool SetByParent(MessengerDefiniceAdresovyBodItem parent)
    {
      // A missing parent leaves Option unchanged and reports no change.
      if (parent == null)
        return false;

      bool isChanged = false;

      // udelam jen pro Aktivni povolenou a Neaktivni povolenou
      // protoze pokud je rodic Pouzit tak i sam podrizany objekt se pouzije
      if (Option > 1)
      {
        // This folds 0/2 and 1/3 onto 0/1, so only the on/off meaning is compared. For example, a
        // parent at 3 gives 1 and a child at 2 gives 0, so they differ.
        int parentValue = parent.Option < 2 ? parent.Option : parent.Option - 2; // vysledkem je 0 nebo 1
        int thisValue = Option < 2 ? Option : Option - 2;

        if (parentValue != thisValue)
        {
          // A parent at 0 or 1 maps to 2 or 3, and a parent at 2 or 3 is copied as is. For
          // example, parent 1 with child 2 gives child 3. The result is always 2 or 3, which is
          // valid only because this branch runs for children that already hold a value above 1.
          Option = parent.Option < 2 ? parent.Option + 2 : parent.Option; // pokud je rodic Aktivni zakazany (2) tak se deti nastavi Aktivni zakazany (2)
                                                                          // pokud je rodic Aktivni povoleny (3) tak se deti nastavi Aktivni povoleny (3)
          isChanged = true;
        }


      }
      // True only when Option was actually reassigned.
      return isChanged;
    }
  }
}
