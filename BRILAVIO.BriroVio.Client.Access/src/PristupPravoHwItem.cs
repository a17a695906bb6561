/*
 * Holds one node of a tree of records, keyed by IdRecord and linked upward by IdParent, with three
 * numeric options that each take a value from 0 to 3. Values 0 and 1 are the node's own setting.
 * Values 2 and 3 mean the node follows its parent, whose effective setting is the value minus 2.
 * Each option setter validates through CheckOptionValue before storing and reports the change by
 * name, and SetByParent pulls the parent's effective settings into every option still in the
 * following state. IdRecord, IdParent, ImageIndex and Nazev are fixed at construction.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PristupPravoHwItem
    [Serializable]
    public class PristupPravoHwItem : BaseObject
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

        private int optionWatchData;

        public int OptionWatchData
        {
            get { return optionWatchData; }
            set
            {
                // Equal values return early, so no check and no change report happen when nothing
                // changes; the other two option setters behave the same way.
                if (optionWatchData == value) return;
                // The check runs before the field is written, so a rejected value throws and
                // leaves the old value in place.
                CheckOptionValue(value);
                optionWatchData = value;
                this.PropertyChanged("OptionWatchData");
            }
        }

        private int optionEditAccess;

        public int OptionEditAccess
        {
            get { return optionEditAccess; }
            set
            {
                if (optionEditAccess == value) return;
                CheckOptionValue(value);
                optionEditAccess = value;
                this.PropertyChanged("OptionEditAccess");
            }
        }

        private int optionDirectControl;

        public int OptionDirectControl
        {
            get { return optionDirectControl; }
            set
            {
                if (optionDirectControl == value) return;
                CheckOptionValue(value);
                optionDirectControl = value;
                this.PropertyChanged("OptionDirectControl");
            }
        }

        #endregion

        #region Constructor
        public PristupPravoHwItem(Guid recordId, Guid? parentId, int imageIndex, string nazev)
        {
            this.recordId = recordId;
            this.parentId = parentId;
            this.imageIndex = imageIndex;
            this.nazev = nazev;

            this.OnConstructor();
        }
        #endregion

        #region CheckOptionValue
        /// <summary>
        /// Root nodes (IdParent null) accept only 0 or 1, because they have no parent for 2 or 3 to
        /// follow; all other nodes accept 0 to 3. The root rule is tested first, so a root given 5
        /// gets the root message, while a root given -1 passes that test and fails the range test.
        /// </summary>
        private void CheckOptionValue(int value)
        {
            if (IdParent == null && value > 1) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));
            if (value < 0 || value > 3) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));
        }
        #endregion

        #region SetByParent
        /// <summary>
        /// Returns false at once for a null parent; otherwise returns true when at least one option
        /// changed. Options at 0 or 1 are never touched.
        /// </summary>
        public bool SetByParent(PristupPravoHwItem parent)
        {
            if (parent == null) return false;

            bool result = false;

            //OptionWatchData
            if (this.OptionWatchData > 1)
            {
                // Compares effective settings by mapping 2 and 3 down to 0 and 1 on both sides.
                // Example: this node at 2 (effective 0) under a parent at 3 (effective 1) differ,
                // so the next line sets this node to 3; under a parent at 0 or 2 nothing changes.
                if ((parent.OptionWatchData < 2 ? parent.OptionWatchData : parent.OptionWatchData - 2) != (this.OptionWatchData < 2 ? this.OptionWatchData : this.OptionWatchData - 2))
                {
                    // Stores the parent's effective setting plus 2, so the node stays in the
                    // following state; a parent at 1 yields 3, and a parent already at 3 also
                    // yields 3.
                    this.OptionWatchData = parent.OptionWatchData < 2 ? parent.OptionWatchData + 2 : parent.OptionWatchData;
                    result = true;
                }
            }

            //OptionEditAccess
            if (this.OptionEditAccess > 1)
            {
                if ((parent.OptionEditAccess < 2 ? parent.OptionEditAccess : parent.OptionEditAccess - 2) != (this.OptionEditAccess < 2 ? this.OptionEditAccess : this.OptionEditAccess - 2))
                {
                    this.OptionEditAccess = parent.OptionEditAccess < 2 ? parent.OptionEditAccess + 2 : parent.OptionEditAccess;
                    result = true;
                }
            }

            //OptionDirectControl
            if (this.OptionDirectControl > 1)
            {
                if ((parent.OptionDirectControl < 2 ? parent.OptionDirectControl : parent.OptionDirectControl - 2) != (this.OptionDirectControl < 2 ? this.OptionDirectControl : this.OptionDirectControl - 2))
                {
                    this.OptionDirectControl = parent.OptionDirectControl < 2 ? parent.OptionDirectControl + 2 : parent.OptionDirectControl;
                    result = true;
                }
            }

            return result;
        }
        #endregion
    }
    #endregion
}
