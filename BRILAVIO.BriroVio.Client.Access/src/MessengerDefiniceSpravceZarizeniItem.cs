/*
 * Holds one tree node with a fixed record id, parent id, image index and name, plus a check state
 * Option from 0 to 3 that raises PropertyChanged when it changes. IsRoot and the Option check both
 * treat a null parent id as a root, and a root may hold only 0 or 1. SetByParent makes a node
 * whose Option is 2 or 3 follow the parent's state, and OptionResult reads 1 and 3 as set.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class MessengerDefiniceSpravceZarizeniItem : BaseObjects.BaseObject
    {
        private Guid recordId;
        private Guid? parentId;
        private int imageIndex;
        private string nazev;
        private int option;



        public Guid IdRecord
        {
            get
            {
                return this.recordId;
            }
        }

        public Guid? IdParent
        {
            get
            {
                return this.parentId;
            }
        }

        public string Nazev
        {
            get
            {
                return this.nazev;
            }
        }

        public int ImageIndex
        {
            get
            {
                return this.imageIndex;
            }
        }

        public int Option
        {
            get
            {
                return this.option;
            }
            set
            {
                // note: kontrola a vyhozeni vyjimky je schvalne - at radeji spadnem hned 
                // na vznik teto chyby, nez abych se koukal na vysledky po pruchodech kodem
                if (option != value)
                {
                    // A rejected value throws here before the field is written, so Option keeps
                    // its old value.
                    this.CheckOptionValue(value);
                    option = value;

                    this.PropertyChanged("Option");
                }
            }
        }

        // vysledek z option
        public bool OptionResult
        {
            get
            {
                return this.Option == 1 || this.Option == 3;
            }
        }

        public bool IsRoot
        {
            get
            {
                // This is the same test CheckOptionValue uses to limit a root to 0 or 1.
                return this.parentId == null;
            }
        }



        public MessengerDefiniceSpravceZarizeniItem(Guid recordId, Guid? parentId, int imageIndex, string nazev)
            : base()
        {
            // The image index is a plain int here, so there is no type check and ImageIndex cannot
            // throw.
            this.recordId = recordId;
            this.parentId = parentId;
            this.imageIndex = imageIndex;
            this.nazev = nazev;

            this.OnConstructor();
        }
        // kontrola platnosti predavane hodnoty do SetValue
        private void CheckOptionValue(int value)
        {
            if (this.IdParent == null && value > 1)
                throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));

            if (value < 0 || value > 3)
                throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));
        }

        public bool SetByParent(MessengerDefiniceSpravceZarizeniItem parent)
        {
            if (parent == null)
                return false;

            bool setByParent = false;
            if (this.Option > 1) // jen u jednotlivych priznaku - jinak se nastavuje na NULL a nema se udelat prekresleni
            {
                // Acts only when the base states differ. Parent 0 and this 3 compare as 0 against
                // 1, so this becomes 2 and true is returned, while parent 2 and this 2 return
                // false and leave Option unchanged.
                if ((parent.Option < 2 ? parent.Option : parent.Option - 2) != (this.Option < 2 ? this.Option : this.Option - 2)) // jen pokud:
                { //  - je jeden z nich inverze
                    this.Option = (parent.Option < 2) ? parent.Option + 2 : parent.Option; // nastav rodicovky
                    setByParent = true;
                }
            }

            return setByParent;
        }
    }
}
