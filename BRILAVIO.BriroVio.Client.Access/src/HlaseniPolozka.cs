/*
 * Describes one item keyed by a fixed integer Klavesa, with a text Popis, an integer kind and an
 * optional link to a GlobalniHlaseni. Zarovnani, Smer and Typ are three views over the same typ
 * field. Pouzito is derived from whether the link is set.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;


namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Zametovaci trida pro multikomponentni atribut HlaseniPolozka
    /// </summary>

    [Serializable]
    public class HlaseniPolozka: BaseObject
    {
        #region Private attributes

        private int klavesa;
        private string popis;
        private int typ;
        private GlobalniHlaseni gHlaseni;

        #endregion

        #region Properties

        /// <summary>
        /// Klavesa
        /// </summary>
        /// 
        public int Klavesa { get { return klavesa; } }

        /// <summary>
        /// Popis
        /// </summary>
        /// 
        public string Popis
        {
            get { return popis; }
            set
            {
                if (popis == value) return;
                popis = value;
                PropertyChanged("Popis");
            }
        }

        /// <summary>
        /// Both this property and Smer cast the shared typ field, so writing one changes what the
        /// other returns. Unlike the Popis and GHlaseni setters, both always raise their
        /// notification, even when the value is unchanged.
        /// </summary>
        public HlaseniPolozkaZarovnani Zarovnani
        {
            get { return (HlaseniPolozkaZarovnani)typ; }
            set
            {
                typ = (int)value;
                PropertyChanged("Zarovnani");
            }
        }

        public HlaseniPolozkaSmer Smer
        {
            get { return (HlaseniPolozkaSmer)typ; }
            set
            {
                typ = (int)value;
                PropertyChanged("Smer");
            }
        }

        /// <summary>
        /// Pouzito
        /// </summary>
        /// 
        public bool Pouzito
        {
            // Pouzito has no field of its own. Setting GHlaseni to null makes it false, but only
            // "GHlaseni" is announced, not "Pouzito".
            get { return gHlaseni != null; }
        }

        public GlobalniHlaseni GHlaseni
        {
            get { return gHlaseni; }
            set
            {
                if (gHlaseni == value) return;
                gHlaseni = value;
                PropertyChanged("GHlaseni");
            }
        }
        public int Typ
        {
            get { return typ; }
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public HlaseniPolozka(int klavesa, int typ, string popis, GlobalniHlaseni gHlaseni)
        {
            // Fields are assigned directly, so no notifications fire here. Klavesa has no setter,
            // so this is its only assignment.
            this.klavesa = klavesa;
            this.popis = popis;
            this.gHlaseni = gHlaseni;
            this.typ = typ;
            OnConstructor();
        }
    }
}
