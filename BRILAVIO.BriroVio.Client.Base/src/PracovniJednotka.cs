/*
 * Holds a record with Nazev and Kod. Both constructors pass the fixed value 82 and the id to the
 * EditRecord base before OnConstructor runs. Each setter calls PropertyChanged with its property
 * name only when the value differs. GetDescription builds its text from Nazev alone.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    [Serializable]
    public class PracovniJednotka : EditRecord
    {
        #region Constructors
        public PracovniJednotka(Guid id)
            : base(82, id)
        {
            OnConstructor();
        }

        /// <summary>
        /// This form also hands casZmeny, idZmenil, zmenil and history through to the base
        /// constructor.
        /// </summary>
        public PracovniJednotka(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(82, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }
        #endregion

        #region Properties
        #region Nazev
        private string nazev;
        public virtual string Nazev
        {
            get
            {
                return nazev;
            }
            set
            {
                if (nazev != value)
                {
                    nazev = value;
                    PropertyChanged("Nazev");
                }
            }
        }
        #endregion

        #region Kod
        private string kod;
        public virtual string Kod
        {
            get
            {
                return kod;
            }
            set
            {
                if (kod != value)
                {
                    kod = value;
                    PropertyChanged("Kod");
                }
            }
        }
        #endregion
        #endregion
        
        #region Methods
        public override string GetDescription()
        {
            // String.Format turns a null Nazev into an empty string, so SpecialDescription
            // receives text rather than null.
            string result = String.Format("{0}", this.Nazev);
            return SpecialDescription(result);
        }
        #endregion
    }
}
