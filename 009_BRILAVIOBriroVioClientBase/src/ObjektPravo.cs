using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    /// <summary>
    /// Práva uživatele nebo role k objektům jednoho druhu (osoby, vozidla): přímo zadaná položky.
    /// </summary>
    [Serializable]
    public class ObjektPravo : BaseObject
    {
        public ObjektPravo()
        {
            OnConstructor();
            DirectOptions = new List<ObjektPravoItem>();
        }

        public List<ObjektPravoItem> DirectOptions { get; set; }
    }

    /// <summary>
    /// Právo k jednomu objektu nebo uzlu struktury; volby mají hodnoty 0 až 3 (viz BaseSupportService).
    /// </summary>
    [Serializable]
    public class ObjektPravoItem : BaseObject
    {
        private int optionShow, optionNew, optionEdit, optionDelete, optionEditStructure, optionEditAccess, optionWatchData;

        public ObjektPravoItem(Guid idRecord, string nazev)
        {
            OnConstructor();
            IdRecord = idRecord;
            Nazev = nazev;
        }

        public Guid IdRecord { get; private set; }
        public string Nazev { get; set; }
        public int OptionShow { get { return optionShow; } set { if (optionShow != value) { optionShow = value; Changed = true; } } }
        public int OptionNew { get { return optionNew; } set { if (optionNew != value) { optionNew = value; Changed = true; } } }
        public int OptionEdit { get { return optionEdit; } set { if (optionEdit != value) { optionEdit = value; Changed = true; } } }
        public int OptionDelete { get { return optionDelete; } set { if (optionDelete != value) { optionDelete = value; Changed = true; } } }
        public int OptionEditStructure { get { return optionEditStructure; } set { if (optionEditStructure != value) { optionEditStructure = value; Changed = true; } } }
        public int OptionEditAccess { get { return optionEditAccess; } set { if (optionEditAccess != value) { optionEditAccess = value; Changed = true; } } }
        public int OptionWatchData { get { return optionWatchData; } set { if (optionWatchData != value) { optionWatchData = value; Changed = true; } } }
    }

    /// <summary>
    /// Výsledná práva uživatele k jednomu objektu (řádek proc_ObjektPravoApply).
    /// </summary>
    [Serializable]
    public class ObjektPravoResult
    {
        public ObjektPravoResult(Guid idObjekt, bool optionShow, bool optionNew, bool optionEdit, bool optionDelete, bool optionEditStructure, bool optionEditAccess, bool optionWatchData)
        {
            IdObjekt = idObjekt;
            OptionShow = optionShow;
            OptionNew = optionNew;
            OptionEdit = optionEdit;
            OptionDelete = optionDelete;
            OptionEditStructure = optionEditStructure;
            OptionEditAccess = optionEditAccess;
            OptionWatchData = optionWatchData;
        }

        public Guid IdObjekt { get; private set; }
        public bool OptionShow { get; private set; }
        public bool OptionNew { get; private set; }
        public bool OptionEdit { get; private set; }
        public bool OptionDelete { get; private set; }
        public bool OptionEditStructure { get; private set; }
        public bool OptionEditAccess { get; private set; }
        public bool OptionWatchData { get; private set; }
    }
}
