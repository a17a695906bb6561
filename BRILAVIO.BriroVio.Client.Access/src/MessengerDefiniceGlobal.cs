/*
 * Holds one messenger definition's global settings as an object that reports its own changes.
 * These cover how conditions are processed, the object and hardware type, optional date, time and
 * weekday restrictions, the action sub-objects and an addressed-point output action. Every setter
 * writes only when the value differs and then raises PropertyChanged with the property's name. The
 * action sub-objects and the weekday value are created on first read, and their ChangedData events
 * are relayed as PropertyChanged for the owning property, so a change inside a child shows as a
 * change of this object. Turning a restriction off moves its values into private last* fields and
 * clears them, and turning it on again restores them, while the STRING properties turn flags and
 * bounds into flat text.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class MessengerDefiniceGlobal : BaseObjects.BaseObject
    {
        /// <summary>
        /// Defaults apply until a setter changes them: conditions are processed as
        /// GlobalniMessenger and the object type is VseStruktura, while typHw keeps the enum's zero
        /// value.
        /// </summary>
        private MessengerDefiniceZpusobZpracovaniPodminek zpusobZpracovaniPodminek = MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger;
        private MessengerDefiniceTypObjekt typObjekt = MessengerDefiniceTypObjekt.VseStruktura;
        private MessengerDefiniceHwStrukturaTyp typHw;

        /// <summary>
        /// Each restriction is a flag plus its values. The flag setters below clear or restore the
        /// values, so a flag turned off leaves its bounds null until they are assigned again.
        /// </summary>
        private bool casoveOmezeniDatum;
        private DateTime? casoveOmezeniDatumOd = null;
        private DateTime? casoveOmezeniDatumDo = null;
        private bool casoveOmezeniCas;
        private DateTime? casoveOmezeniCasOd = null;
        private DateTime? casoveOmezeniCasDo = null;
        private bool casoveOmezeniDenTyden;
        private MessengerDefiniceDenTyden casoveOmezeniDenTydenHodnota;

        private MessengerDefiniceAkce akce;
        private MessengerDefiniceAkceAplikace akceAplikace;
        private MessengerDefiniceAkceEmail akceEmail;
        private MessengerDefiniceAkceZpravaNaPc akceZpravaPc;
        private MessengerDefiniceAkceDataTcpIp akceDataTcpIp;

        private Guid? akceAdresovyBodIdVystupniZarizeni;
        private MessengerDefiniceAkceAdresovyBodVystup akceAdresovyBodVystup;
        private MessengerDefiniceAkceAdresovyBodAkce akceAdresovyBodAkce;
        private DateTime? akceAdresovyBodAkceDelka = null;

        private Guid? idRidiciMulticon = null;

        /// <summary>
        /// While a restriction is off, these hold the values it had when it was switched off, so
        /// switching it on again brings them back. They start null.
        /// </summary>
        private DateTime? lastCoDatumOd; // pro napamatovani predchozi hodnoty pri zapnuti/vypnuti
        private DateTime? lastCoDatumDo; // pro napamatovani predchozi hodnoty pri zapnuti/vypnuti
        private DateTime? lastCoCasOd; // pro napamatovani predchozi hodnoty pri zapnuti/vypnuti
        private DateTime? lastCoCasDo; // pro napamatovani predchozi hodnoty pri zapnuti/vypnuti
        private string lastCoDenTyden; // pro napamatovani predchozi hodnoty pri zapnuti/vypnuti

        /// <summary>
        /// Remembers AkceAdresovyBodAkceDelka while SetAdresovyBodAkceDelkaEnabled(false) has
        /// cleared it.
        /// </summary>
        private DateTime? lastAkceAbDelka; // pro napamatovani predchozi hodnoty pri zapnuti/vypnuti

        public bool CasoveOmezeniIsValid
        {
            get
            {
                // The result is true unless an enabled restriction lacks its values. The date
                // needs at least one bound, the time needs both, and the weekday DbValue text must
                // contain a '1'. A restriction whose flag is off is never checked.
                bool validity = true;

                if (this.CasoveOmezeniDatum)
                {
                    // Date allows one open end: only DatumOd set is valid, and only both bounds
                    // null fails.
                    if (this.CasoveOmezeniDatumOd == null && this.CasoveOmezeniDatumDo == null)
                        validity = false;
                }

                if (this.CasoveOmezeniCas)
                {
                    // Time needs both ends: a single null bound already fails.
                    if (this.CasoveOmezeniCasOd == null || this.CasoveOmezeniCasDo == null)
                        validity = false;
                }

                // Because && short-circuits, the weekday object is read, and so lazily created,
                // only when that restriction is on.
                if (this.CasoveOmezeniDenTyden && this.CasoveOmezeniDenTydenHodnota.DbValue.IndexOf("1") == -1)
                    validity = false;

                return validity;
            }
        }

        public MessengerDefiniceZpusobZpracovaniPodminek ZpusobZpracovaniPodminek
        {
            get
            {
                return this.zpusobZpracovaniPodminek;
            }
            set
            {
                // Same pattern in every setter of this class: assigning the current value does
                // nothing and raises no PropertyChanged.
                if (this.zpusobZpracovaniPodminek != value)
                {
                    this.zpusobZpracovaniPodminek = value;
                    this.PropertyChanged("ZpusobZpracovaniPodminek");
                }
            }
        }

        public MessengerDefiniceTypObjekt TypObjekt
        {
            get
            {
                return this.typObjekt;
            }
            set
            {
                if (this.typObjekt != value)
                {
                    this.typObjekt = value;
                    this.PropertyChanged("TypObjekt");
                }
            }
        }

        public MessengerDefiniceHwStrukturaTyp TypHw
        {
            get
            {
                return this.typHw;
            }
            set
            {
                if (this.typHw != value)
                {
                    this.typHw = value;
                    this.PropertyChanged("TypHw");
                }
            }
        }

        public bool CasoveOmezeniDatum
        {
            get
            {
                return this.casoveOmezeniDatum;
            }
            set
            {
                if (this.casoveOmezeniDatum != value)
                {
                    this.casoveOmezeniDatum = value;
                    // The flag's change is announced before the bounds change, so listeners see
                    // CasoveOmezeniDatum first and then one notification for each bound that
                    // actually changes.
                    this.PropertyChanged("CasoveOmezeniDatum");
                    // if true -> set existing values else store existing values and set NULL
                    if (value)
                    {
                        // Restores through the public setters so listeners hear of it. This
                        // replaces any bound assigned while the flag was off, and before the first
                        // switch-off the saved values are null, so the first enable sets both
                        // bounds to null.
                        this.CasoveOmezeniDatumOd = this.lastCoDatumOd;
                        this.CasoveOmezeniDatumDo = this.lastCoDatumDo;
                    }
                    else
                    {
                        // Save before clearing, because reversing these steps would store nulls
                        // and lose the bounds. Example: with Od = X and Do = null, turning off
                        // gives lastCoDatumOd = X and both bounds null, and turning on sets Od
                        // back to X.
                        this.lastCoDatumOd = this.CasoveOmezeniDatumOd;
                        this.lastCoDatumDo = this.CasoveOmezeniDatumDo;
                        this.CasoveOmezeniDatumOd = this.CasoveOmezeniDatumDo = null;
                    }
                }
            }
        }

        public DateTime? CasoveOmezeniDatumOd
        {
            get
            {
                return this.casoveOmezeniDatumOd;
            }
            set
            {
                if (this.casoveOmezeniDatumOd != value)
                {
                    this.casoveOmezeniDatumOd = value;
                    this.PropertyChanged("CasoveOmezeniDatumOd");
                }
            }
        }

        public DateTime? CasoveOmezeniDatumDo
        {
            get
            {
                return this.casoveOmezeniDatumDo;
            }
            set
            {
                if (this.casoveOmezeniDatumDo != value)
                {
                    this.casoveOmezeniDatumDo = value;
                    this.PropertyChanged("CasoveOmezeniDatumDo");
                }
            }
        }

        public bool CasoveOmezeniCas
        {
            get
            {
                return this.casoveOmezeniCas;
            }
            set
            {
                if (this.casoveOmezeniCas != value)
                {
                    // Works like CasoveOmezeniDatum, with the time bounds and their own saved
                    // copies.
                    this.casoveOmezeniCas = value;
                    this.PropertyChanged("CasoveOmezeniCas");
                    // if true -> set existing values else store existing values and set NULL
                    if (value)
                    {
                        this.CasoveOmezeniCasOd = this.lastCoCasOd;
                        this.CasoveOmezeniCasDo = this.lastCoCasDo;
                    }
                    else
                    {
                        this.lastCoCasOd = this.CasoveOmezeniCasOd;
                        this.lastCoCasDo = this.CasoveOmezeniCasDo;
                        this.CasoveOmezeniCasOd = this.CasoveOmezeniCasDo = null;
                    }
                }
            }
        }

        public DateTime? CasoveOmezeniCasOd
        {
            get
            {
                return this.casoveOmezeniCasOd;
            }
            set
            {
                if (this.casoveOmezeniCasOd != value)
                {
                    this.casoveOmezeniCasOd = value;
                    this.PropertyChanged("CasoveOmezeniCasOd");
                }
            }
        }

        public DateTime? CasoveOmezeniCasDo
        {
            get
            {
                return this.casoveOmezeniCasDo;
            }
            set
            {
                if (this.casoveOmezeniCasDo != value)
                {
                    this.casoveOmezeniCasDo = value;
                    this.PropertyChanged("CasoveOmezeniCasDo");
                }
            }
        }

        public bool CasoveOmezeniDenTyden
        {
            get
            {
                return this.casoveOmezeniDenTyden;
            }
            set
            {
                if (this.casoveOmezeniDenTyden != value)
                {
                    this.casoveOmezeniDenTyden = value;
                    this.PropertyChanged("CasoveOmezeniDenTyden");
                    // if true -> set existing values else store existing values and set NULL
                    if (value)
                    {
                        // Unlike the date and time flags, an empty saved value is skipped, so the
                        // first enable keeps whatever the weekday object currently holds.
                        if (this.lastCoDenTyden != null)
                            this.CasoveOmezeniDenTydenHodnota.DbValue = this.lastCoDenTyden;
                    }
                    else
                    {
                        // The weekday object is kept and reset in place with SetToDefault, not
                        // replaced, so its ChangedData subscription stays in force.
                        this.lastCoDenTyden = this.CasoveOmezeniDenTydenHodnota.DbValue;
                        this.CasoveOmezeniDenTydenHodnota.SetToDefault();
                    }
                }
            }
        }

        public MessengerDefiniceDenTyden CasoveOmezeniDenTydenHodnota
        {
            get
            {
                // Created on first read through the setter, so the new object is subscribed and
                // PropertyChanged is raised from inside a getter.
                if (this.casoveOmezeniDenTydenHodnota == null)
                    this.CasoveOmezeniDenTydenHodnota = new MessengerDefiniceDenTyden();

                return this.casoveOmezeniDenTydenHodnota;
            }
            set
            {
                if (this.casoveOmezeniDenTydenHodnota != value)
                {
                    // Unsubscribe the old object before swapping so it no longer raises
                    // notifications on this one. The same unsubscribe, swap and subscribe steps
                    // appear in each child-object setter below.
                    if (this.casoveOmezeniDenTydenHodnota != null)
                        this.casoveOmezeniDenTydenHodnota.ChangedData -= new BaseObjects.BaseObjectPropertyChangeEvent(casoveOmezeniDenTydenHodnota_ChangedData);

                    this.casoveOmezeniDenTydenHodnota = value;

                    // Null can be assigned, but the getter replaces it with a fresh object on the
                    // next read.
                    if (this.casoveOmezeniDenTydenHodnota != null)
                        this.casoveOmezeniDenTydenHodnota.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(casoveOmezeniDenTydenHodnota_ChangedData);

                    this.PropertyChanged("CasoveOmezeniDenTydenHodnota");
                }
            }
        }

        public Guid? IdRidiciMulticon
        {
            get
            {
                return this.idRidiciMulticon;
            }
            set
            {
                if (this.idRidiciMulticon != value)
                {
                    this.idRidiciMulticon = value;
                    this.PropertyChanged("IdRidiciMulticon");
                }
            }
        }

        public MessengerDefiniceAkce Akce
        {
            get
            {
                // Same lazy creation as the weekday value: this getter and the other four action
                // getters below never return null.
                if (this.akce == null)
                    this.Akce = new MessengerDefiniceAkce();

                return this.akce;
            }

            set
            {
                if (this.akce != value)
                {
                    if (this.akce != null)
                        this.akce.ChangedData -= new BaseObjects.BaseObjectPropertyChangeEvent(akce_ChangedData);

                    this.akce = value;

                    if (this.akce != null)
                        this.akce.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(akce_ChangedData);

                    this.PropertyChanged("Akce");
                }
            }
        }

        public MessengerDefiniceAkceAplikace AkceAplikace
        {
            get
            {
                if (this.akceAplikace == null)
                    this.AkceAplikace = new MessengerDefiniceAkceAplikace();

                return this.akceAplikace;
            }

            set
            {
                if (this.akceAplikace != value)
                {
                    if (this.akceAplikace != null)
                        this.akceAplikace.ChangedData -= new BaseObjects.BaseObjectPropertyChangeEvent(akceAplikace_ChangedData);

                    this.akceAplikace = value;

                    if (this.akceAplikace != null)
                        this.akceAplikace.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(akceAplikace_ChangedData);

                    this.PropertyChanged("AkceAplikace");
                }
            }
        }

        public MessengerDefiniceAkceEmail AkceEmail
        {
            get
            {
                if (this.akceEmail == null)
                    this.AkceEmail = new MessengerDefiniceAkceEmail();

                return this.akceEmail;
            }

            set
            {
                if (this.akceEmail != value)
                {
                    if (this.akceEmail != null)
                        this.akceEmail.ChangedData -= new BaseObjects.BaseObjectPropertyChangeEvent(akceEmail_ChangedData);

                    this.akceEmail = value;

                    if (this.akceEmail != null)
                        this.akceEmail.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(akceEmail_ChangedData);

                    this.PropertyChanged("AkceEmail");
                }
            }
        }

        public MessengerDefiniceAkceZpravaNaPc AkceZpravaPc
        {
            get
            {
                if (this.akceZpravaPc == null)
                    this.AkceZpravaPc = new MessengerDefiniceAkceZpravaNaPc();

                return this.akceZpravaPc;
            }

            set
            {
                if (this.akceZpravaPc != value)
                {
                    if (this.akceZpravaPc != null)
                        this.akceZpravaPc.ChangedData -= new BaseObjects.BaseObjectPropertyChangeEvent(akceZpravaPc_ChangedData);

                    this.akceZpravaPc = value;

                    if (this.akceZpravaPc != null)
                        this.akceZpravaPc.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(akceZpravaPc_ChangedData);

                    this.PropertyChanged("AkceZpravaPc");
                }
            }
        }

        public MessengerDefiniceAkceDataTcpIp AkceDataTcpIp
        {
            get
            {
                if (this.akceDataTcpIp == null)
                    this.AkceDataTcpIp = new MessengerDefiniceAkceDataTcpIp();

                return this.akceDataTcpIp;
            }

            set
            {
                if (this.akceDataTcpIp != value)
                {
                    if (this.akceDataTcpIp != null)
                        this.akceDataTcpIp.ChangedData -= new BaseObjects.BaseObjectPropertyChangeEvent(akceDataTcpIp_ChangedData);

                    this.akceDataTcpIp = value;

                    if (this.akceDataTcpIp != null)
                        this.akceDataTcpIp.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(akceDataTcpIp_ChangedData);

                    this.PropertyChanged("AkceDataTcpIp");
                }
            }
        }

        // Adresovy bod akce

        public Guid? AkceAdresovyBodIdVystupniZarizeni
        {
            get
            {
                return this.akceAdresovyBodIdVystupniZarizeni;
            }
            set
            {
                if (this.akceAdresovyBodIdVystupniZarizeni != value)
                {
                    this.akceAdresovyBodIdVystupniZarizeni = value;
                    this.PropertyChanged("AkceAdresovyBodIdVystupniZarizeni");
                }
            }
        }

        public MessengerDefiniceAkceAdresovyBodVystup AkceAdresovyBodVystup
        {
            get
            {
                return this.akceAdresovyBodVystup;
            }
            set
            {
                if (this.akceAdresovyBodVystup != value)
                {
                    this.akceAdresovyBodVystup = value;
                    this.PropertyChanged("AkceAdresovyBodVystup");
                }
            }
        }

        public MessengerDefiniceAkceAdresovyBodAkce AkceAdresovyBodAkce
        {
            get
            {
                return this.akceAdresovyBodAkce;
            }
            set
            {
                if (this.akceAdresovyBodAkce != value)
                {
                    this.akceAdresovyBodAkce = value;
                    this.PropertyChanged("AkceAdresovyBodAkce");

                    // Any action other than Zapnout clears the duration without saving it to
                    // lastAkceAbDelka, so SetAdresovyBodAkceDelkaEnabled(true) later restores only
                    // a value saved by its own disable call.
                    if (value != MessengerDefiniceAkceAdresovyBodAkce.Zapnout)
                        this.AkceAdresovyBodAkceDelka = null;
                }
            }
        }

        public DateTime? AkceAdresovyBodAkceDelka
        {
            get
            {
                return this.akceAdresovyBodAkceDelka;
            }
            set
            {
                if (this.akceAdresovyBodAkceDelka != value)
                {
                    this.akceAdresovyBodAkceDelka = value;
                    this.PropertyChanged("AkceAdresovyBodAkceDelka");
                }
            }
        }

        public string CasoveOmezeniDatumSTRING
        {
            get
            {
                // The flag strings are "1" when the restriction is on and "0" when it is off.
                if (!this.CasoveOmezeniDatum)
                    return "0";
                else
                    return "1";
            }
        }

        public string CasoveOmezeniDatumOdSTRING
        {
            get
            {
                // Day first, each part zero-padded, giving eight digits. An unset bound becomes an
                // empty string rather than null.
                if (this.CasoveOmezeniDatumOd != null)
                    return this.CasoveOmezeniDatumOd.Value.ToString("ddMMyyyy");
                else
                    return string.Empty;
            }
        }

        public string CasoveOmezeniDatumDoSTRING
        {
            get
            {
                if (this.CasoveOmezeniDatumDo != null)
                    return this.CasoveOmezeniDatumDo.Value.ToString("ddMMyyyy");
                else
                    return string.Empty;
            }
        }

        public string CasoveOmezeniCasSTRING
        {
            get
            {
                if (!this.CasoveOmezeniCas)
                    return "0";
                else
                    return "1";
            }
        }

        public string CasoveOmezeniCasOdSTRING
        {
            get
            {
                // Hours on the 24-hour clock, then minutes and seconds, so 9:05:07 in the evening
                // gives "210507". The date part of the DateTime is dropped.
                if (this.CasoveOmezeniCasOd != null)
                    return this.CasoveOmezeniCasOd.Value.ToString("HHmmss");
                else
                    return string.Empty;
            }
        }

        public string CasoveOmezeniCasDoSTRING
        {
            get
            {
                if (this.CasoveOmezeniCasDo != null)
                    return this.CasoveOmezeniCasDo.Value.ToString("HHmmss");
                else
                    return string.Empty;
            }
        }

        public MessengerDefiniceGlobal()
            : base()
        {
            // Defaults come from the field initializers, and the child objects are created only
            // when first read.
            this.OnConstructor();
        }

        private void casoveOmezeniDenTydenHodnota_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            // Each relay re-raises a child's ChangedData as PropertyChanged named after the
            // property holding that child, whatever field inside the child changed.
            this.PropertyChanged("CasoveOmezeniDenTydenHodnota");
        }

        private void akce_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            this.PropertyChanged("Akce");
        }

        private void akceAplikace_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            this.PropertyChanged("AkceAplikace");
        }

        private void akceEmail_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            this.PropertyChanged("AkceEmail");
        }

        private void akceZpravaPc_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            this.PropertyChanged("AkceZpravaPc");
        }

        private void akceDataTcpIp_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            this.PropertyChanged("AkceDataTcpIp");
        }

        public void SetAdresovyBodAkceDelkaEnabled(bool enabled)
        {
            // Enable fills the duration from the saved copy only when it is empty, so a duration
            // set in the meantime survives. Disable saves the duration and then clears it.
            if (enabled)
            {
                if (this.AkceAdresovyBodAkceDelka == null)
                    this.AkceAdresovyBodAkceDelka = this.lastAkceAbDelka;
            }
            else
            {
                // Saving happens even when the duration is already null. Example: with Delka = D,
                // the first disable saves D, a second disable saves null, and a later enable
                // leaves Delka null.
                this.lastAkceAbDelka = this.AkceAdresovyBodAkceDelka;
                this.AkceAdresovyBodAkceDelka = null;
            }

        }
    }
}
