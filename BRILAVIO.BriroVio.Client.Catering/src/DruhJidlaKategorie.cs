/*
 * Ties a DruhJidla to a default TypJidla, a price, a contribution and the
 * PrispevekProDoplnkyZvlast flag, and holds two child lists, one of TypJidlaKategorie records and
 * one of DruhDoplnkuDruhuJidlaKategorie records. Each setter returns early on an equal value and
 * otherwise stores it and calls PropertyChanged with a name. The constructor writes the id to the
 * field, then calls SetChangedFalse and OnConstructor.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;



namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// DruhJidlaKategorie
    /// </summary>
    [Serializable]
    public class DruhJidlaKategorie : BaseObject
    {
        #region Fields

        private Guid idRecord;
        private DruhJidla druhJidla;
        private TypJidla vychoziTyp;
        private CenaStrukturovana cena;
        private PrispevekStrukturovany prispevek;
        private bool prispevekProDoplnkyZvlast;
        /// <summary>
        /// Both lists start null and stay null until a caller assigns one; nothing in this class
        /// creates them.
        /// </summary>
        private List<TypJidlaKategorie> colTypJidlaKategorie;
        private List<DruhDoplnkuDruhuJidlaKategorie> colDruhDoplnkuDruhuJidlaKategorie;
        private bool isDelete;
        #endregion Fields

        #region Properies

        public Guid IdRecord
        {
            get { return this.idRecord; }
            set
            {
                if (this.idRecord == value) { return; }
                this.idRecord = value;
                // Notifies as "Id_DruhJidlaKategorie" rather than the property name.
                PropertyChanged("Id_DruhJidlaKategorie");
            }
        }

        public DruhJidla DruhJidla
        {
            get { return this.druhJidla; }
            set
            {
                if (this.druhJidla == value) { return; }
                this.druhJidla = value;
                PropertyChanged("DruhJidla");
            }
        }

        public TypJidla VychoziTyp
        {
            get { return this.vychoziTyp; }
            set
            {
                if (this.vychoziTyp == value) { return; }
                this.vychoziTyp = value;
                PropertyChanged("VychoziTyp");
            }
        }

        public CenaStrukturovana Cena
        {
            get { return this.cena; }
            set
            {
                if (this.cena == value) { return; }
                this.cena = value;
                PropertyChanged("Cena");
            }
        }

        public PrispevekStrukturovany Prispevek
        {
            get { return this.prispevek; }
            set
            {
                if (this.prispevek == value) { return; }
                this.prispevek = value;
                PropertyChanged("Prispevek");
            }
        }

        /// <summary>
        /// A plain stored flag; nothing in this class reads it.
        /// </summary>
        public bool PrispevekProDoplnkyZvlast
        {
            get { return this.prispevekProDoplnkyZvlast; }
            set
            {
                if (this.prispevekProDoplnkyZvlast == value) { return; }
                this.prispevekProDoplnkyZvlast = value;
                PropertyChanged("PrispevekProDoplnkyZvlast");
            }
        }

        public List<TypJidlaKategorie> ColTypJidlaKategorie
        {
            get { return this.colTypJidlaKategorie; }
            set
            {
                // List<T> does not overload ==, so this compares references: adding or removing
                // items in the current list raises no notification, and only assigning a different
                // list instance does.
                if (this.colTypJidlaKategorie == value) { return; }
                this.colTypJidlaKategorie = value;
                PropertyChanged("ColTypJidlaKategorie");
            }
        }

        public List<DruhDoplnkuDruhuJidlaKategorie> ColDruhDoplnkuDruhuJidlaKategorie
        {
            get { return this.colDruhDoplnkuDruhuJidlaKategorie; }
            set
            {
                if (this.colDruhDoplnkuDruhuJidlaKategorie == value) { return; }
                this.colDruhDoplnkuDruhuJidlaKategorie = value;
                PropertyChanged("ColDruhDoplnkuDruhuJidlaKategorie");
            }
        }

        /// <summary>
        /// Spelled ISDelete with notification "ISDelete", matching DruhDoplnkuDruhuJidlaKategorie.
        /// </summary>
        public bool ISDelete
        {
            get { return this.isDelete; }
            set
            {
                if (this.isDelete == value) { return; }
                this.isDelete = value;
                PropertyChanged("ISDelete");
            }
        }
        #endregion Properies

        #region Constructors

        public DruhJidlaKategorie(Guid idRecord)
        {
            this.idRecord = idRecord;
            // Runs after the direct field write and before OnConstructor; the lists and linked
            // objects are still unset at that point.
            SetChangedFalse();


            #region User code 11 start
            OnConstructor();
            #endregion User code 11 start
        }

        #endregion Constructors
    }
}
