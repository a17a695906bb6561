/*
 * Holds one tree node with a fixed PruchodPravoTypObjekt and a single Option in the 0 to 3 scheme.
 * Values 0 and 1 are the node's own setting, while 2 and 3 follow the parent's effective setting,
 * which is the value minus 2. The setter validates through CheckOptionValue before storing, and
 * SetByParent brings a following node in line with its parent.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PruchodPravoOrganizacniStrukturaItem
    [Serializable]
    public class PruchodPravoOrganizacniStrukturaItem : BaseObject
    {
        #region Properties
        private Guid recordId;

        public Guid IdRecord
        {
            get { return recordId; }
        }

        private Guid? parentId;

        public Guid? IdParent
        {
            get { return parentId; }
        }

        private int imageIndex;

        public int ImageIndex
        {
            get { return imageIndex; }
        }

        private string nazev;

        public string Nazev
        {
            get { return nazev; }
        }

        private string structNodeCode;

        public string StructNodeCode
        {
            get { return structNodeCode; }
        }

        private PruchodPravoTypObjekt typObjekt;

        public PruchodPravoTypObjekt TypObjekt
        {
            get { return typObjekt; }
        }

        private int option;

        public int Option
        {
            get { return option; }
            set
            {
                // The check comes before the write, so a rejected value throws and the stored
                // Option stays as it was.
                if (option == value) return;
                CheckOptionValue(value);
                option = value;
                this.PropertyChanged("Option");
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Roots start at 0 and other nodes at 2. The default is written to the field directly, so
        /// CheckOptionValue and the change report are bypassed.
        /// </summary>
        public PruchodPravoOrganizacniStrukturaItem(Guid recordId, Guid? parentId, int imageIndex, string nazev, string structNodeCode, PruchodPravoTypObjekt typObjekt)
        {

            this.recordId = recordId;
            this.parentId = parentId;
            this.imageIndex = imageIndex;
            this.nazev = nazev;
            this.structNodeCode = structNodeCode;
            this.typObjekt = typObjekt;

            //default value
            option = parentId == null ? 0 : 2;

            this.OnConstructor();
        }
        #endregion

        #region CheckOptionValue
        private void CheckOptionValue(int value)
        {
            // Root nodes allow only 0 or 1, and all other nodes allow 0 to 3. A root given -1
            // passes the first test and is caught by the range test.
            if (IdParent == null && value > 1) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));
            if (value < 0 || value > 3) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));
        }
        #endregion

        #region SetByParent
        /// <summary>
        /// Returns false for a null parent and leaves nodes at 0 or 1 alone. Example: a node at 3
        /// under a parent at 0 compares effective 1 with 0, becomes 2, and the method returns true.
        /// </summary>
        public bool SetByParent(PruchodPravoOrganizacniStrukturaItem parent)
        {
            if (parent == null) return false;

            bool result = false;

            //Option
            if (this.Option > 1)
            {
                if ((parent.Option < 2 ? parent.Option : parent.Option - 2) != (this.Option < 2 ? this.Option : this.Option - 2))
                {
                    this.Option = parent.Option < 2 ? parent.Option + 2 : parent.Option;
                    result = true;
                }
            }

            return result;
        }
        #endregion
    }
    #endregion
}
