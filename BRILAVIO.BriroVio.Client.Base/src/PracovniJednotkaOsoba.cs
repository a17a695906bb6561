/*
 * Pairs an Osoba with a JeVedouci flag and a validity interval. The two dates set Changed only on
 * a real change, while Osoba and JeVedouci are plain auto-properties that never touch it. Every
 * shorter constructor chains into the four-argument one. They default jeVedouci to false,
 * PlatnostOd to DateTime.Now (local time, including time of day) and PlatnostDo to null.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    [Serializable]
    public  class PracovniJednotkaOsoba : BaseObject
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
                    Changed = true;
                }
            }
        }
        #endregion

        #region PlatnostDo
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

        #region Osoba
        public Osoba Osoba { get; set; }
        #endregion

        #region JeVedouci
        public bool JeVedouci { get; set; }
        #endregion

        #region JmenoPrijmeni
        public string JmenoPrijmeni
        {
            get
            {
                // Without an Osoba this returns null, not an empty string.
                if (Osoba == null)
                {
                    return null;
                }
                else
                {
                    // Surname comes first: Prijmeni "X" and Jmeno "Y" give "X Y".
                    return String.Format("{0} {1}", Osoba.Prijmeni, Osoba.Jmeno);
                }
            }
        }
        #endregion
        #endregion

        #region Constructors
        public PracovniJednotkaOsoba()
            : this(null, false, DateTime.Now, null)
        { }

        public PracovniJednotkaOsoba(Osoba osoba)
            : this(osoba, false, DateTime.Now, null)
        { }

        public PracovniJednotkaOsoba(Osoba osoba, bool jeVedouci)
            : this(osoba, jeVedouci, DateTime.Now, null)
        { }

        public PracovniJednotkaOsoba(Osoba osoba, bool jeVedouci, DateTime platnostOd, DateTime? platnostDo)
        {
            // OnConstructor runs before any field is assigned. The fields are then written
            // directly, so construction does not set Changed through the setters.
            OnConstructor();
            this.Osoba = osoba;
            this.JeVedouci = jeVedouci;
            this.platnostOd = platnostOd;
            this.platnostDo = platnostDo;
        }
        #endregion
    }
}
