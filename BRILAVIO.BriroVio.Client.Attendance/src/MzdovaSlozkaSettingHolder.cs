/*
 * Holds serializable settings: an arbitrary setting object, a TypSlozky type, an optional Guid
 * value, a parent MzdovaSlozka and an optional summing type. The setting object starts as a new
 * MzdovaSlozkaPruchod and the type as Pruchod. The setters do not tie these two together, so a
 * caller changing one must set the other to match.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Serialization covers every field, so whatever object is put into SettingObject must be
    /// serializable too.
    /// </summary>
    [Serializable]
    public class MzdovaSlozkaSettingHolder
    {
        private object settingObject = new MzdovaSlozkaPruchod();
        public object SettingObject
        {
            get
            {
                return settingObject;
            }
            set
            {
                if (settingObject != value)
                {
                    settingObject = value;
                }
            }
        }

        private TypSlozky typ = TypSlozky.Pruchod;

        public TypSlozky TypSlozky
        {
            get
            {
                return typ;
            }
            set
            {
                if (typ != value)
                {
                    typ = value;
                }
            }
        }

        Guid? hodnota;
        public Guid? Hodnota
        {
            get
            {
                return hodnota;
            }
            set
            {
                if (hodnota != value)
                {
                    hodnota = value;
                }
            }
        }

        private MzdovaSlozka dpNadrazenaSlozka;
        public MzdovaSlozka DpNadrazenaSlozka
        {
            get
            {
                return dpNadrazenaSlozka;
            }
            set
            {
                // Casting both sides to object forces a reference comparison, bypassing any ==
                // overload on MzdovaSlozka.
                if ((object)dpNadrazenaSlozka != (object)value)
                {
                    dpNadrazenaSlozka = value;
                }
            }
        }

        private TypSouctoveSlozky? typSouctoveSlozky = null;
        public virtual TypSouctoveSlozky? TypSouctoveSlozky
        {
            get
            {
                return typSouctoveSlozky;
            }
            set
            {
                typSouctoveSlozky = value;
            }
        }
    }
}
