/*
 * Wraps one Osoba. The constructor stores it before calling OnConstructor. The setter returns
 * early when the new value equals the current one, so PropertyChanged("Osoba") fires only for a
 * different value.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Base
{
    [Serializable]
    public class UzivatelOsoba : BaseObject
    {
        public UzivatelOsoba(Osoba osoba)
        {
            this.osoba = osoba;
            OnConstructor();
        }

        #region Propeprties
        #region Osoba
        private Osoba osoba;

        public Osoba Osoba
        {
            get
            {
                return osoba;
            }
            set
            {
                if (osoba == value)
                {
                    return;
                }
                
                osoba = value;
                PropertyChanged("Osoba");
            }
        }
        #endregion
        #endregion
    }
}
