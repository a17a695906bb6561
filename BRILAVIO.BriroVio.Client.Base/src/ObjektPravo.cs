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
            FilterOptions = new List<ObjektPravoPodminkaItem>();
        }

        public List<ObjektPravoItem> DirectOptions { get; set; }
        /// <summary>Práva k objektům vybraným podmínkou (filtrem nad seznamem objektů).</summary>
        public List<ObjektPravoPodminkaItem> FilterOptions { get; set; }
    }

    /// <summary>
    /// Podmínka výběru objektů (text filtru seznamu osob nebo vozidel), ke které se dávají práva.
    /// </summary>
    [Serializable]
    public class ObjektPravoPodminkaItem : BaseObject
    {
        private string podminka;

        public ObjektPravoPodminkaItem(Guid idRecord)
        {
            OnConstructor();
            IdRecord = idRecord;
        }

        public Guid IdRecord { get; private set; }
        public string Podminka { get { return podminka; } set { if (podminka != value) { podminka = value; PropertyChanged("Podminka"); } } }

        /// <summary>Nová podmínka (nové Id) se stejným textem.</summary>
        public ObjektPravoPodminkaItem CopyNew()
        {
            ObjektPravoPodminkaItem result = new ObjektPravoPodminkaItem(Guid.NewGuid());
            result.Podminka = Podminka;
            return result;
        }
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
        public int OptionShow { get { return optionShow; } set { if (optionShow != value) { optionShow = value; PropertyChanged("OptionShow"); } } }
        public int OptionNew { get { return optionNew; } set { if (optionNew != value) { optionNew = value; PropertyChanged("OptionNew"); } } }
        public int OptionEdit { get { return optionEdit; } set { if (optionEdit != value) { optionEdit = value; PropertyChanged("OptionEdit"); } } }
        public int OptionDelete { get { return optionDelete; } set { if (optionDelete != value) { optionDelete = value; PropertyChanged("OptionDelete"); } } }
        public int OptionEditStructure { get { return optionEditStructure; } set { if (optionEditStructure != value) { optionEditStructure = value; PropertyChanged("OptionEditStructure"); } } }
        public int OptionEditAccess { get { return optionEditAccess; } set { if (optionEditAccess != value) { optionEditAccess = value; PropertyChanged("OptionEditAccess"); } } }
        public int OptionWatchData { get { return optionWatchData; } set { if (optionWatchData != value) { optionWatchData = value; PropertyChanged("OptionWatchData"); } } }
        /// <summary>Nadřízený uzel stromu práv (null u kořene).</summary>
        public Guid? IdParent { get; set; }
        /// <summary>Uzel organizační struktury (ne osoba ani vozidlo).</summary>
        public bool IsStructure { get; set; }

        /// <summary>
        /// Volby 2 a 3 jsou zděděné (2 = zakázáno, 3 = povoleno podle nadřízeného); dědící volby převezmou
        /// platnou hodnotu nadřízeného. Vrací true, změnila-li se některá volba.
        /// </summary>
        public bool SetByParent(ObjektPravoItem parent)
        {
            int show = Zdedit(optionShow, parent.OptionShow), nove = Zdedit(optionNew, parent.OptionNew), edit = Zdedit(optionEdit, parent.OptionEdit),
                delete = Zdedit(optionDelete, parent.OptionDelete), structure = Zdedit(optionEditStructure, parent.OptionEditStructure),
                access = Zdedit(optionEditAccess, parent.OptionEditAccess), watch = Zdedit(optionWatchData, parent.OptionWatchData);
            bool zmena = show != optionShow || nove != optionNew || edit != optionEdit || delete != optionDelete
                || structure != optionEditStructure || access != optionEditAccess || watch != optionWatchData;
            OptionShow = show; OptionNew = nove; OptionEdit = edit; OptionDelete = delete;
            OptionEditStructure = structure; OptionEditAccess = access; OptionWatchData = watch;
            return zmena;
        }

        private static int Zdedit(int volba, int volbaRodice)
        {
            return volba > 1 ? 2 + (volbaRodice > 1 ? volbaRodice - 2 : volbaRodice) : volba;
        }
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

        /// <summary>Všechny volby stejné (např. plná práva k novému záznamu).</summary>
        public ObjektPravoResult(Guid idObjekt, bool option)
            : this(idObjekt, option, option, option, option, option, option, option) { }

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
