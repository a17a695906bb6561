/*
 * Holds one entry of a batch's definition list: an ImpExpDefinice reference plus the Smer
 * character, the JeMaster flag and the Poradi number. Each setter calls BaseObject.PropertyChanged
 * only when the value actually changes. ImpExpDavkaClient.GetDefinice returns lists of these, and
 * ImpExpDavkaDefiniceDataPack loads such a list as its data.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
namespace BRILAVIO.BriroVio.Client.ImportExport
{
    [Serializable]
    public class DavkaDefiniceItem : BaseObject
    {
        private ImpExpDefinice definice;


        private char smer;

        private bool jeMaster = false;

        private int poradi;

        public ImpExpDefinice Definice
        {
            get { return this.definice; }
            set
            {
                if (this.definice != value)
                {
                    this.definice = value;
                    base.PropertyChanged("Definice");
                }
            }
        }

        public char Smer
        {
            get { return smer; }
            set
            {
                if (smer != value)
                {
                    smer = value;
                    base.PropertyChanged("Smer");
                }
            }
        }

        public bool JeMaster
        {
            get { return jeMaster; }
            set
            {
                if (jeMaster != value)
                {
                    jeMaster = value;
                    base.PropertyChanged("JeMaster");
                }
            }
        }

        public int Poradi
        {
            get { return poradi; }
            set
            {
                if (poradi != value)
                {
                    poradi = value;
                    base.PropertyChanged("Poradi");
                }
            }
        }

        /// <summary>
        /// Read-only: it returns the definition's Nazev, or null when no definition is attached. A
        /// change of Definice or of its Nazev raises no notification for Description.
        /// </summary>
        public string Description
        {
            get
            {
                if (this.definice != null) { return this.definice.Nazev; } else { return null; }
            }
        }

        /// <summary>
        /// The defaults are a null definition, Smer 'E', not master, and Poradi 0.
        /// </summary>
        public DavkaDefiniceItem():this(null, 'E', false, 0)
        {}

        /// <summary>
        /// Assigns the fields directly, so construction raises no PropertyChanged events.
        /// </summary>
        public DavkaDefiniceItem(ImpExpDefinice definice,  char smer, bool jeMaster, int poradi)
        {
            this.definice = definice;
            this.smer = smer;
            this.jeMaster = jeMaster;
            this.poradi = poradi;
        }
    }
}
