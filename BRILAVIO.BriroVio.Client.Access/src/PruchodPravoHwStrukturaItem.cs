/*
 * Holds one node of a tree with a single Option in the 0 to 3 scheme. Values 0 and 1 are the
 * node's own setting, while 2 and 3 follow the parent's effective setting, which is the value
 * minus 2. The setter validates through CheckOptionValue before storing, and SetByParent copies
 * the parent's effective setting into a node that is still following it.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PruchodPravoHwStrukturaItem
    [Serializable]
    public class PruchodPravoHwStrukturaItem : BaseObject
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

        private int option;

        public int Option
        {
            get { return option; }
            set
            {
                if (option == value) return;
                CheckOptionValue(value);
                option = value;
                this.PropertyChanged("Option");
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// A root node starts at 0, and any other node starts at 2, following its parent with
        /// effective setting 0. The field is written directly, so no check and no change report run
        /// for this default.
        /// </summary>
        public PruchodPravoHwStrukturaItem(Guid recordId, Guid? parentId, int imageIndex, string nazev, string structNodeCode)
        {
            this.recordId = recordId;
            this.parentId = parentId;
            this.imageIndex = imageIndex;
            this.nazev = nazev;
            this.structNodeCode = structNodeCode;

            //default value
            option = parentId == null ? 0 : 2;

            this.OnConstructor();
        }
        #endregion

        #region CheckOptionValue
        /// <summary>
        /// Root nodes are limited to 0 or 1. The constructor's default of 2 is given only to nodes
        /// that have a parent, so it always satisfies this rule.
        /// </summary>
        private void CheckOptionValue(int value)
        {
            if (IdParent == null && value > 1) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));
            if (value < 0 || value > 3) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));
        }
        #endregion

        #region SetByParent
        public bool SetByParent(PruchodPravoHwStrukturaItem parent)
        {
            if (parent == null) return false;

            bool result = false;

            //Option
            if (this.Option > 1)
            {
                // Example: a node at 2 under a parent at 1 compares effective 0 against 1, so it
                // becomes 3. A node at 3 under a parent at 3 stays as it is, and the method
                // returns false.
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
