/*
 * Holds one node of an object tree with a check state Option from 0 to 3, where OptionResult
 * treats 1 and 3 as set. The record id, parent id, name, image index and type are fixed by the
 * constructor, which requires that only VseStruktura nodes carry an image index. SetByParent,
 * given the parent node, rewrites a node whose Option is 2 or 3 so that it follows the parent's
 * state.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class MessengerDefiniceObjektItem : BaseObjects.BaseObject
    {
        private Guid recordId;
        private Guid? parentId;
        private int? imageIndex = null;
        private string nazev;
        private MessengerDefiniceTypObjekt typ;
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
                // Nullable.Value throws InvalidOperationException when imageIndex is null, and the
                // constructor allows null for every type except VseStruktura.
                return this.imageIndex.Value;
            }
        }

        public MessengerDefiniceTypObjekt Typ
        {
            get
            {
                return this.typ;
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
                    // Validation runs before the field changes, so a rejected value throws and
                    // leaves Option and its listeners untouched.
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
                // Example: 2 gives false and 3 gives true, matching 0 and 1.
                return this.Option == 1 || this.Option == 3;
            }
        }



        public MessengerDefiniceObjektItem(Guid recordId, Guid? parentId, int? imageIndex, string nazev, MessengerDefiniceTypObjekt typ)
            : base()
        {
            // Both mismatches throw: VseStruktura without an image index, or any other type with
            // one.
            if ((typ == MessengerDefiniceTypObjekt.VseStruktura) && imageIndex == null || (typ != MessengerDefiniceTypObjekt.VseStruktura) && imageIndex != null)
                throw new Exception("Disharmony between 'typ' and 'imageIndex' parameters");

            this.recordId = recordId;
            this.parentId = parentId;
            this.imageIndex = imageIndex;
            this.nazev = nazev;
            this.typ = typ;

            this.OnConstructor();
        }
        // kontrola platnosti predavane hodnoty do SetValue
        private void CheckOptionValue(int value)
        {
            // A root, with no parent, may hold only 0 or 1, since 2 and 3 are the values
            // SetByParent writes from a parent. Values outside 0 to 3 are rejected next.
            if (this.IdParent == null && value > 1)
                throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));

            if (value < 0 || value > 3)
                throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));
        }

        public bool SetByParent(MessengerDefiniceObjektItem parent)
        {
            if (parent == null)
                return false;

            bool setByParent = false;
            if (this.Option > 1) // jen u jednotlivych priznaku - jinak se nastavuje na NULL a nema se udelat prekresleni
            {
                // Compares the base states, with each Option folded from 2 or 3 down to 0 or 1.
                // Example: parent 1 and this 2 compare as 1 against 0, so this becomes 3 and true
                // is returned. Parent 3 and this 3 change nothing, and a node at 0 or 1 is never
                // touched.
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
