/*
 * Holds a pair of records, an Objekt and an Oblast, each with its own id, name, StructNodeCode,
 * image index and Stav number. It also holds their PruchodPravoTypObjekt and PruchodPravoTypOblast
 * values and an Inherited flag. Only StavObjekt, StavOblast and TypObjekt can change after
 * construction, and each reports its own name when it changes. All other values, including
 * TypObjektPodmineni and Inherited, are fixed by the constructor.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PruchodPravoItem
    [Serializable]
    public class PruchodPravoItem : BaseObject
    {
        #region Properties
        private Guid idObjekt;

        public Guid IdObjekt
        {
            get { return idObjekt; }
        }

        private Guid idOblast;

        public Guid IdOblast
        {
            get { return idOblast; }
        }

        private string nazevObjekt;

        public string NazevObjekt
        {
            get { return nazevObjekt; }
        }

        private string nazevOblast;

        public string NazevOblast
        {
            get { return nazevOblast; }
        }

        private string structNodeCodeObjekt;

        public string StructNodeCodeObjekt
        {
            get { return structNodeCodeObjekt; }
        }

        private string structNodeCodeOblast;

        public string StructNodeCodeOblast
        {
            get { return structNodeCodeOblast; }
        }

        private int imageIndexObjekt;

        public int ImageIndexObjekt
        {
            get { return imageIndexObjekt; }
        }

        private int imageIndexOblast;

        public int ImageIndexOblast
        {
            get { return imageIndexOblast; }
        }

        /// <summary>
        /// StavObjekt and StavOblast take any int; no range check is made here, unlike the Option
        /// values of the tree items.
        /// </summary>
        private int stavObjekt;

        public int StavObjekt
        {
            get { return stavObjekt; }
            set
            {
                // Equal values return without a report, so reassigning the current value is
                // silent.
                if (stavObjekt == value) return;
                stavObjekt = value;
                this.PropertyChanged("StavObjekt");
            }
        }

        private int stavOblast;

        public int StavOblast
        {
            get { return stavOblast; }
            set
            {
                if (stavOblast == value) return;
                stavOblast = value;
                this.PropertyChanged("StavOblast");
            }
        }

        private PruchodPravoTypObjekt typObjekt;

        /// <summary>
        /// TypObjekt can change while TypObjektPodmineni keeps the value given at construction, so
        /// the two can differ after an edit.
        /// </summary>
        public PruchodPravoTypObjekt TypObjekt
        {
            get { return typObjekt; }
            set
            {
                if (typObjekt == value) return;
                typObjekt = value;
                this.PropertyChanged("TypObjekt");
            }
        }

        private PruchodPravoTypOblast typOblast;

        public PruchodPravoTypOblast TypOblast
        {
            get { return typOblast; }
        }

        private PruchodPravoTypObjekt typObjektPodmineni;

        public PruchodPravoTypObjekt TypObjektPodmineni
        {
            get { return typObjektPodmineni; }
        }

        private bool inherited;

        public bool Inherited
        {
            get { return inherited; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Copies all fourteen arguments straight into the fields, so no change reports are raised
        /// and no values are checked. Null names or codes are stored as null.
        /// </summary>
        public PruchodPravoItem(Guid idObjekt, Guid idOblast, string nazevObjekt, string nazevOblast, string structNodeCodeObjekt, string structNodeCodeOblast, int imageIndexObjekt, int imageIndexOblast, int stavObjekt, int stavOblast, PruchodPravoTypObjekt typObjekt, PruchodPravoTypOblast typOblast, PruchodPravoTypObjekt typObjektPodmineni, bool inherited)
        {
            this.idObjekt = idObjekt;
            this.idOblast = idOblast;
            this.nazevObjekt = nazevObjekt;
            this.nazevOblast = nazevOblast;
            this.structNodeCodeObjekt = structNodeCodeObjekt;
            this.structNodeCodeOblast = structNodeCodeOblast;
            this.imageIndexObjekt = imageIndexObjekt;
            this.imageIndexOblast = imageIndexOblast;
            this.stavObjekt = stavObjekt;
            this.stavOblast = stavOblast;
            this.typObjekt = typObjekt;
            this.typOblast = typOblast;
            this.typObjektPodmineni = typObjektPodmineni;
            this.inherited = inherited;

            this.OnConstructor();
        }
        #endregion
    }
    #endregion
}
