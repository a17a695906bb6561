/*
 * Pairs a PracovniJednotka with a validity interval. Either date flags Changed when its value
 * actually changes. Every constructor chains into the three-argument one. That constructor calls
 * OnConstructor and then writes the backing fields directly, so building an instance does not pass
 * through the change-flagging setters.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    [Serializable]
    public  class OsobaPracovniJednotka : BaseObject
    {
        #region Properties
        #region PlatnostOd
        private DateTime platnostOd;
        public virtual DateTime PlatnostOd
        {
            get
            {
                return platnostOd;
            }
            set
            {
                if (platnostOd != value)
                {
                    platnostOd = value;
                    // Assigning the current value again leaves Changed untouched, so only a real
                    // edit marks the object.
                    Changed = true;
                }
            }
        }
        #endregion

        #region PlatnostDo
        /// <summary>
        /// Nullable, and the one- and zero-argument constructors leave it null.
        /// </summary>
        private DateTime? platnostDo;
        public virtual DateTime? PlatnostDo
        {
            get
            {
                return platnostDo;
            }
            set
            {
                if (platnostDo != value)
                {
                    platnostDo = value;
                    Changed = true;
                }
            }
        }
        #endregion

        #region PracovniJednotka
        /// <summary>
        /// Unlike the two dates, replacing the unit does not set Changed.
        /// </summary>
        public PracovniJednotka PracovniJednotka { get; set; }
        #endregion
        #endregion

        #region Constructors
        public OsobaPracovniJednotka()
            : this(null, DateTime.Now, null)
        { }

        public OsobaPracovniJednotka(PracovniJednotka pracovniJednotka)
            : this(pracovniJednotka, DateTime.Now, null)
        { }

        public OsobaPracovniJednotka(PracovniJednotka pracovniJednotka, DateTime platnostOd, DateTime? platnostDo)
        {
            OnConstructor();
            PracovniJednotka = pracovniJednotka;
            this.platnostOd = platnostOd;
            this.platnostDo = platnostDo;
        }
        #endregion
    }
}
