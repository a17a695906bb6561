/*
 * Holds one structured price record as a set of decimal amounts plus the IsUse flag, each exposed
 * through a property whose setter returns early on an equal value and otherwise stores it and
 * calls PropertyChanged with a name. The Guid constructor assigns the id straight to the field,
 * then calls SetChangedFalse and OnConstructor, so building an instance raises no change
 * notification; the parameterless constructor runs neither call. DoplnekJidla,
 * DruhDoplnkuDruhuJidlaKategorie and Jidlo read PlnaCena, ZakladDPH, CastkaPotraviny,
 * CastkaRezie1, CastkaRezie2 and SazbaDPH to build their string views.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;



namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Cena strukturovana
    /// </summary>
    [Serializable]
    public class CenaStrukturovana : BaseObject
    {
        #region Fields

        private Guid idRecord;
        private decimal plnaCena;
        private decimal sazbaDPH;
        private decimal castkaDPH;
        private decimal zakladDPH;
        private decimal castkaPotraviny;
        private decimal castkaRezie1;
        private decimal castkaRezie2;
        private bool isUse;
        #endregion Fields

        #region Properies

        public Guid IdRecord
        {
            get { return this.idRecord; }
            set
            {
                if (this.idRecord == value) { return; }
                this.idRecord = value;
                // The notification name here is "Id_Cena", not the property name, so any listener
                // matching on names has to use that string.
                PropertyChanged("Id_Cena");
            }
        }

        public decimal PlnaCena
        {
            get { return this.plnaCena; }
            set
            {
                // decimal equality compares value, not scale, so setting 10.50 over 10.5 counts as
                // equal and raises nothing.
                if (this.plnaCena == value) { return; }
                this.plnaCena = value;
                PropertyChanged("PlnaCena");
            }
        }

        public decimal SazbaDPH
        {
            get { return this.sazbaDPH; }
            set
            {
                if (this.sazbaDPH == value) { return; }
                this.sazbaDPH = value;
                PropertyChanged("SazbaDPH");
            }
        }

        public decimal CastkaDPH
        {
            get { return this.castkaDPH; }
            set
            {
                if (this.castkaDPH == value) { return; }
                this.castkaDPH = value;
                PropertyChanged("CastkaDPH");
            }
        }

        public decimal ZakladDPH
        {
            get { return this.zakladDPH; }
            set
            {
                if (this.zakladDPH == value) { return; }
                this.zakladDPH = value;
                PropertyChanged("ZakladDPH");
            }
        }

        public decimal CastkaPotraviny
        {
            get { return this.castkaPotraviny; }
            set
            {
                if (this.castkaPotraviny == value) { return; }
                this.castkaPotraviny = value;
                PropertyChanged("CastkaPotraviny");
            }
        }

        public decimal CastkaRezie1
        {
            get { return this.castkaRezie1; }
            set
            {
                if (this.castkaRezie1 == value) { return; }
                this.castkaRezie1 = value;
                PropertyChanged("CastkaRezie1");
            }
        }

        public decimal CastkaRezie2
        {
            get { return this.castkaRezie2; }
            set
            {
                if (this.castkaRezie2 == value) { return; }
                this.castkaRezie2 = value;
                PropertyChanged("CastkaRezie2");
            }
        }

        /// <summary>
        /// IsUse starts false; neither constructor sets it.
        /// </summary>
        public bool IsUse
        {
            get { return this.isUse; }
            set
            {
                if (this.isUse == value) { return; }
                this.isUse = value;
                PropertyChanged("IsUse");
            }
        }
        #endregion Properies

        #region Constructors

        public CenaStrukturovana(Guid idRecord)
        {
            this.idRecord = idRecord;
            // Called after the id is written to the field, which bypasses the setter, and before
            // OnConstructor, so anything OnConstructor does already sees the id in place.
            SetChangedFalse();


            #region User code 9 start
            OnConstructor();
            #endregion User code 9 start
        }

        /// <summary>
        /// Default almost empty constructor
        /// </summary>
        public CenaStrukturovana()
        {
        }
        #endregion Constructors
    }
}
