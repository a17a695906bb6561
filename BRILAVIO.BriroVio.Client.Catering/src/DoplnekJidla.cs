/*
 * Describes one add-on item attached to a meal: links to a Pokrm, a CenaStrukturovana and a
 * DruhJidla, portion counters, texts and flags. Every stored property follows the same pattern of
 * an early return on an equal value, then a field assignment and a PropertyChanged call with a
 * name string, while PlnaCena and DruhDoplnku are read-only views computed on each get from the
 * linked price and Pokrm. Jidlo holds lists of these objects in Prilohy and joins their
 * NazevDoplnku values, and JidelnicekDetail keeps them in DoplnkyJidla. The only constructor takes
 * the id, then calls SetChangedFalse and OnConstructor in that order.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;



namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// DoplnekJidla
    /// </summary>
    [Serializable]
    public class DoplnekJidla : BaseObject
    {
        #region Fields

        private Guid idRecord;
        private Pokrm pokrm;
        private int maxPorci;
        private int nyniObjednano;
        private int nyniVydano;
        private string nazevDoplnku;
        private string popisDoplnku;
        private string objednavaciKod;
        private CenaStrukturovana cena;
        private bool jePovinnaSoucastJidla;
        private DruhJidla druhJidla;
        private bool isDelete;
        private Guid idJidlo;
        #endregion Fields

        #region Properies

        public Guid IdRecord
        {
            get { return this.idRecord; }
            set
            {
                if (this.idRecord == value) { return; }
                this.idRecord = value;
                // Raises "Id_Doplnek" rather than "IdRecord"; listeners keyed on names must use
                // that string.
                PropertyChanged("Id_Doplnek");
            }
        }

        public Pokrm Pokrm
        {
            get { return this.pokrm; }
            set
            {
                if (this.pokrm == value) { return; }
                this.pokrm = value;
                PropertyChanged("Pokrm");
            }
        }

        public int MaxPorci
        {
            get { return this.maxPorci; }
            set
            {
                // MaxPorci, NyniObjednano and NyniVydano are plain ints with no range checks, so
                // negative values or counts above MaxPorci are stored as given.
                if (this.maxPorci == value) { return; }
                this.maxPorci = value;
                PropertyChanged("MaxPorci");
            }
        }

        public int NyniObjednano
        {
            get { return this.nyniObjednano; }
            set
            {
                if (this.nyniObjednano == value) { return; }
                this.nyniObjednano = value;
                PropertyChanged("NyniObjednano");
            }
        }

        public int NyniVydano
        {
            get { return this.nyniVydano; }
            set
            {
                if (this.nyniVydano == value) { return; }
                this.nyniVydano = value;
                PropertyChanged("NyniVydano");
            }
        }

        public string NazevDoplnku
        {
            get { return this.nazevDoplnku; }
            set
            {
                if (this.nazevDoplnku == value) { return; }
                this.nazevDoplnku = value;
                PropertyChanged("NazevDoplnku");
            }
        }

        /// <summary>
        /// PopisJidla reads and writes the popisDoplnku field and announces the change as
        /// "PopisDoplnku", so the property name, field name and notification name all differ.
        /// </summary>
        public string PopisJidla
        {
            get { return this.popisDoplnku; }
            set
            {
                if (this.popisDoplnku == value) { return; }
                this.popisDoplnku = value;
                PropertyChanged("PopisDoplnku");
            }
        }

        public string ObjednavaciKod
        {
            get { return this.objednavaciKod; }
            set
            {
                if (this.objednavaciKod == value) { return; }
                this.objednavaciKod = value;
                PropertyChanged("ObjednavaciKod");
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

        public bool JePovinnaSoucastJidla
        {
            get { return this.jePovinnaSoucastJidla; }
            set
            {
                if (this.jePovinnaSoucastJidla == value) { return; }
                this.jePovinnaSoucastJidla = value;
                PropertyChanged("JePovinnaSoucastJidla");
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

        public bool IsDelete
        {
            get { return this.isDelete; }
            set
            {
                if (this.isDelete == value) { return; }
                this.isDelete = value;
                PropertyChanged("IsDelete");
            }
        }
        /// <summary>
        /// Computed on every read: the linked price's PlnaCena formatted with decimal.ToString
        /// under the current culture, so 12.5 may appear as "12.5" or "12,5"; null when no price is
        /// linked. Setting Cena raises "Cena" only, with no separate notice for this value.
        /// </summary>
        public string PlnaCena
        {
            get
            {
                if (this.cena != null)
                    return cena.PlnaCena.ToString();
                else
                    return null;
            }
        }
        public Guid IdJidlo
        {
            get { return this.idJidlo; }
            set
            {
                if (this.idJidlo == value) { return; }
                this.idJidlo = value;
                // The notification name is lowercase "idJidlo", unlike the property IdJidlo.
                PropertyChanged("idJidlo");
            }
        }

        public string DruhDoplnku
        {
            get
            {
                // Enum.GetName gives the DruhPokrmuEnum member name for the Pokrm's DruhPokrmu, or
                // null if that value matches no defined member; null is also returned when no
                // Pokrm is linked.
                if (this.pokrm != null)
                    return Enum.GetName(typeof(DruhPokrmuEnum),pokrm.DruhPokrmu);
                else
                    return null;
            }
        }
        #endregion Properies

        #region Constructor

        public DoplnekJidla(Guid idRecord)
    {
        this.idRecord = idRecord;

        // Runs after the id is written directly to the field, bypassing the setter, and before
        // OnConstructor.
        SetChangedFalse();


        #region User code 13 start
        OnConstructor();
        #endregion User code 13 start
    }
        #endregion Constructor
    }
}
