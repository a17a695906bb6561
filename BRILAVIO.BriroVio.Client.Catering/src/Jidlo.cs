/*
 * Represents one meal on offer: a Pokrm, a TypJidla, a DruhJidla, a price, portion counters, texts
 * and a list of DoplnekJidla add-ons. Stored properties notify through PropertyChanged with a name
 * after an equality check, while NazevTypuJidla, PlnaCena and SeznamPriloh are computed on every
 * read from the linked objects and return null when their source is missing. SeznamPriloh walks
 * Prilohy to build a comma-separated list of add-on names. The constructor writes the id to its
 * field, then calls SetChangedFalse and OnConstructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.BaseObjects;



namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Jídlo
    /// </summary>
    [Serializable]
    public class Jidlo : BaseObject
    {
        #region Fields

        private Guid idRecord;
        private Pokrm pokrm;
        private TypJidla typJidla;
        private int maxPorci;
        private int rezervaPorci;
        private int nyniObjednano;
        private int nyniVydano;
        private string nazevJidla;
        private string popisJidla;
        private string objednavaciKod;
        private CenaStrukturovana cena;
        private List<DoplnekJidla> prilohy;
        private DruhJidla druhJidla;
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
                // Notifies as "Id_Jidlo" rather than "IdRecord".
                PropertyChanged("Id_Jidlo");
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

        public TypJidla TypJidla
        {
            get { return this.typJidla; }
            set
            {
                if (this.typJidla == value) { return; }
                this.typJidla = value;
                PropertyChanged("TypJidla");
            }
        }

        public int MaxPorci
        {
            get { return this.maxPorci; }
            set
            {
                if (this.maxPorci == value) { return; }
                this.maxPorci = value;
                PropertyChanged("MaxPorci");
            }
        }

        /// <summary>
        /// RezervaPorci, MaxPorci and the two counters take any int; no relation between them is
        /// checked here.
        /// </summary>
        public int RezervaPorci
        {
            get { return this.rezervaPorci; }
            set
            {
                if (this.rezervaPorci == value) { return; }
                this.rezervaPorci = value;
                PropertyChanged("RezervaPorci");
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

        public string NazevJidla
        {
            get { return this.nazevJidla; }
            set
            {
                if (this.nazevJidla == value) { return; }
                this.nazevJidla = value;
                PropertyChanged("NazevJidla");
            }
        }

        public string PopisJidla
        {
            get { return this.popisJidla; }
            set
            {
                if (this.popisJidla == value) { return; }
                this.popisJidla = value;
                PropertyChanged("PopisJidla");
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

        public string NazevTypuJidla
        {
            get
            {
                // Gives the linked TypJidla's Kod value, or null when no type is linked; changing
                // TypJidla raises "TypJidla" but nothing for this property.
                if (this.typJidla != null)
                    return this.typJidla.Kod;
                else
                    return null;
            }
        }

        public string PlnaCena
        {
            get
            {
                // Formats with decimal.ToString under the current culture; null when no price is
                // linked.
                if (this.cena != null)
                    return this.cena.PlnaCena.ToString();
                else
                    return null;
            }
        }

        public List<DoplnekJidla> Prilohy
        {
            get { return this.prilohy; }
            set
            {
                // Compares list references, so changes inside the same list raise no notification;
                // SeznamPriloh reflects the list's contents at the moment it is read.
                if (this.prilohy == value) { return; }
                this.prilohy = value;
                PropertyChanged("Prilohy");
            }
        }

        public string SeznamPriloh
        {
            get
            {
                // A null list gives null, an empty list gives an empty string.
                if (this.Prilohy != null)
                {
                    StringBuilder sb = new StringBuilder();
                    // i tracks the position so the item at index Count - 1 is written without a
                    // trailing comma: add-ons A, B and C give "A,B,C" with no spaces.
                    int i = 0;
                    foreach (DoplnekJidla dj in prilohy)
                    {
                        if (this.prilohy.Count - 1 == i)
                        {
                            sb.Append(dj.NazevDoplnku);
                        }
                        else
                        {
                            // A null NazevDoplnku still adds its comma here, so names null then B
                            // give ",B"; a null entry in the list throws NullReferenceException on
                            // dj.NazevDoplnku.
                            sb.Append("" + dj.NazevDoplnku + ",");
                        }
                        i++;
                    }
                    // The string is rebuilt on each read, so every read walks the whole list.
                    return sb.ToString();
                }
                else
                    return null;
            }
        }
        #endregion Properies

        #region Constructor

        public Jidlo(Guid idRecord)
        {
            this.idRecord = idRecord;

            // Runs after the direct field write and before OnConstructor; Prilohy stays null until
            // assigned.
            SetChangedFalse();


            #region User code 14 start
            OnConstructor();
            #endregion User code 14 start
        }
        #endregion Constructor
    }
}
