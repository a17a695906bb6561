/*
 * An EditRecord under agenda code KodAgenda.ImpExpDefinice, holding a name, Zdroj, Cesta, an
 * agenda number, the Komplet flag, a note, the VcetneHlavicky flag and a MapovaniSloupcu setting.
 * The longest constructor builds the record from stored values and takes the setting as XML text
 * to deserialize; the other two only initialize the base record. Setters raise PropertyChanged
 * only on a real change. Setting is created on its first read when absent, so it never returns
 * null. DavkaDefiniceItem and ImpExpLog both hold references to records of this type.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using System.Xml.Serialization;
using System.IO;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
    [Serializable]
    public class ImpExpDefinice : EditRecord
    {
        #region - Promenne -

        private MapovaniSloupcu setting;
        private string nazev;
        private string zdroj;
        private string cesta;
        private int agenda;
        private bool komplet;
        private string poznamka;

        #endregion

        /// <summary>
        /// Because of the lazy creation, callers can add mapping items without a null check. The
        /// setter compares references, so assigning the same instance back raises no notification.
        /// </summary>
        public virtual MapovaniSloupcu Setting
        {
            get
            {
                if (this.setting == null) this.setting = new MapovaniSloupcu();
                return this.setting;
            }
            set
            {
                if (this.setting != value)
                {
                    this.setting = value;
                    base.PropertyChanged("Setting");
                }
            }
        }

        #region - Konstruktory -

        /// <summary>
        /// Chains to the five-argument constructor first, so OnConstructor has already run before
        /// these fields are written. The fields are assigned directly without notifications, and
        /// vcetneHlavicky is left untouched here.
        /// </summary>
        public ImpExpDefinice(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history,
            string nazev, string zdroj, string cesta, int agenda, bool komplet, string poznamka, string setting)
            : this(id, casZmeny, idZmenil, zmenil, history)
        {
            this.nazev = nazev;
            this.zdroj = zdroj;
            this.cesta = cesta;
            this.agenda = agenda;
            this.komplet = komplet;
            this.poznamka = poznamka;

            // The setting text must be non-null XML whose root is the Setting element of
            // MapovaniSloupcu: a null string makes StringReader throw, and malformed XML makes
            // Deserialize throw. The result is assigned through the Setting setter, so unlike the
            // fields above it passes the change check and may raise PropertyChanged.
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(MapovaniSloupcu));
            Setting = (MapovaniSloupcu)x.Deserialize(new StringReader(setting));
        }

        public ImpExpDefinice(Guid id)
            : base((int)KodAgenda.ImpExpDefinice, id)
        {
            OnConstructor();
        }

        public ImpExpDefinice(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.ImpExpDefinice, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        #endregion

        #region - Properties -

        public virtual string Nazev
        {
            get { return this.nazev; }
            set
            {
                if (this.nazev != value)
                {
                    this.nazev = value;
                    base.PropertyChanged("Nazev");
                }
            }
        }

        public virtual string Zdroj
        {
            get { return this.zdroj; }
            set
            {
                if (this.zdroj != value)
                {
                    this.zdroj = value;
                    base.PropertyChanged("Zdroj");
                }
            }
        }

        public virtual string Cesta
        {
            get { return this.cesta; }
            set
            {
                if (this.cesta != value)
                {
                    this.cesta = value;
                    base.PropertyChanged("Cesta");
                }
            }
        }

        public virtual int Agenda
        {
            get { return this.agenda; }
            set
            {
                if (this.agenda != value)
                {
                    this.agenda = value;
                    base.PropertyChanged("Agenda");
                }
            }
        }

        public virtual bool Komplet
        {
            get { return this.komplet; }
            set
            {
                if (this.komplet != value)
                {
                    this.komplet = value;
                    base.PropertyChanged("Komplet");
                }
            }
        }

        public virtual string Poznamka
        {
            get { return this.poznamka; }
            set
            {
                if (this.poznamka != value)
                {
                    this.poznamka = value;
                    base.PropertyChanged("Poznamka");
                }
            }
        }

        /// <summary>
        /// This flag lives on the record itself and is separate from the VcetneHlavicky value
        /// stored inside MapovaniSloupcu.
        /// </summary>
        private bool vcetneHlavicky;

        public virtual bool VcetneHlavicky
        {
            get { return this.vcetneHlavicky; }
            set
            {
                if (this.vcetneHlavicky != value)
                {
                    this.vcetneHlavicky = value;
                    base.PropertyChanged("VcetneHlavicky");
                }
            }
        }
        #endregion

        /// <summary>
        /// A null Nazev is formatted as an empty string before SpecialDescription is applied.
        /// </summary>
        public override string GetDescription()
        {
            string s = string.Format("{0}", Nazev);
            return SpecialDescription(s);
        }
    }
}
