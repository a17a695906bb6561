/*
 * Links an add-on kind, held as a DruhPokrmuEnum value, to a DruhJidla together with its own
 * CenaStrukturovana and PrispevekStrukturovany, plus a deletion flag. Stored properties notify by
 * name through PropertyChanged after an equality check. The string properties after the "Virtualni
 * properties" marker are derived on each read from the linked price and contribution and return
 * null when their source object is missing, except CenaPrispevkyDPH, which always returns a
 * number. DruhJidlaKategorie keeps a list of these records in ColDruhDoplnkuDruhuJidlaKategorie.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;



namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// DruhDoplnkuDruhuJidlaKategorie
    /// </summary>
    [Serializable]
    public class DruhDoplnkuDruhuJidlaKategorie : BaseObject
    {
        #region Fields

        private Guid idRecord;
        private DruhPokrmuEnum druhDoplnku;
        private CenaStrukturovana cena;
        private PrispevekStrukturovany prispevek;
        private bool isDelete;
        private DruhJidla druhJidla;

        #endregion Fields

        #region Properies

        public Guid IdRecord
        {
            get { return this.idRecord; }
            set
            {
                if (this.idRecord == value) { return; }
                this.idRecord = value;
                // Notifies as "Id_DruhDoplnkuDruhuJidla", not "IdRecord".
                PropertyChanged("Id_DruhDoplnkuDruhuJidla");
            }
        }

        public DruhPokrmuEnum DruhDoplnku
        {
            get { return this.druhDoplnku; }
            set
            {
                if (this.druhDoplnku == value) { return; }
                this.druhDoplnku = value;
                PropertyChanged("DruhDoplnku");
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

        /// <summary>
        /// The property and its notification are spelled ISDelete, unlike IsDelete in DoplnekJidla
        /// and Jidlo.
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

        //------------ Virtualni properties -------------------
        public string PlnaCena
        {
            get
            {
                // Like the other derived strings below, this formats with decimal.ToString under
                // the current culture, and none of them raises a notification when Cena or
                // Prispevek changes.
                if (this.cena != null)
                    return cena.PlnaCena.ToString();
                else
                    return null;
            }
        }
        public string ZakladDPH
        {
            get
            {
                if (this.cena != null)
                    return cena.ZakladDPH.ToString();
                else
                    return null;
            }
        }
        public string Potraviny
        {
            get
            {
                if (this.cena != null)
                    return cena.CastkaPotraviny.ToString();
                else
                    return null;
            }
        }
        public string Rezie
        {
            get
            {
                // Sums both overhead amounts before formatting, keeping the larger scale: 3.20 +
                // 1.80 gives "5.00".
                if (this.cena != null)
                    return (cena.CastkaRezie1+cena.CastkaRezie2).ToString();
                else
                    return null;
            }
        }
        public string SazbaDPH
        {
            get
            {
                if (this.cena != null)
                    return cena.SazbaDPH.ToString();
                else
                    return null;
            }
        }

        public string Prispevky
        {
            get
            {
                if (this.prispevek != null)
                    return prispevek.PrispCelkemCastka.ToString();
                else
                    return null;
            }
        }

        public string PrispevkyProc
        {
            get
            {
                // Formats the total contribution percentage the same way; null without a
                // contribution.
                if (this.prispevek != null)
                    return prispevek.PrispCelkemProc.ToString();
                else
                    return null;
            }
        }

        public string CenaPrispevkyDPH
        {
            get
            {                
                // Starts at 0 so a missing price or contribution simply drops out: price 85.50 and
                // contribution 20 give "65.50", no price with contribution 20 gives "-20", and
                // neither gives "0".
                decimal pom = 0;
                if (this.cena != null)
                    pom=cena.PlnaCena;
                if (this.prispevek != null)
                    pom=pom - prispevek.PrispCelkemCastka;

                return pom.ToString();
            }
        }

        #endregion Properies

        #region Constructors

        public DruhDoplnkuDruhuJidlaKategorie(Guid idRecord)
        {
            this.idRecord = idRecord;
            // Called after the id goes straight into the field and before OnConstructor; this
            // class has no parameterless constructor.
            SetChangedFalse();


            #region User code 10 start
            OnConstructor();
            #endregion User code 10 start
        }


        #endregion Constructors
    }
}
