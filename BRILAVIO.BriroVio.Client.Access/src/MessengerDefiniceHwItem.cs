using System;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// One node of the hardware tree, together with its selection state in Option.
    /// </summary>
    [Serializable]
    public class MessengerDefiniceHwItem : BaseObjects.BaseObject
    {
        private Guid recordId;
        private Guid? parentId;
        private int? imageIndex = null;
        private string nazev;
        private MessengerDefiniceHwStrukturaTyp typ;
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

        /// <summary>
        /// This throws when imageIndex is null. The constructor allows null for every typ except
        /// HwStruktura.
        /// </summary>
        public int ImageIndex
        {
            get
            {
                return this.imageIndex.Value;
            }
        }

        public MessengerDefiniceHwStrukturaTyp Typ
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
                    this.CheckOptionValue(value);
                    option = value;

                    this.PropertyChanged("Option");
                }
            }
        }

        public MessengerDefiniceHwItem(Guid recordId, Guid? parentId, int? imageIndex, string nazev, MessengerDefiniceHwStrukturaTyp typ)
            : base()
        {
            // Only HwStruktura nodes have an image index and may have a parent. Every other typ
            // must come with a null imageIndex and a null parentId.
            if ((typ == MessengerDefiniceHwStrukturaTyp.HwStruktura) && imageIndex == null || (typ != MessengerDefiniceHwStrukturaTyp.HwStruktura) && imageIndex != null)
                throw new Exception("Disharmony between 'typ' and 'imageIndex' parameters");
            if ((typ != MessengerDefiniceHwStrukturaTyp.HwStruktura) && parentId != null)
                throw new Exception("Disharmony between 'typ' and 'parentId' parameters");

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
            // Option values: 0 and 1 are the node's own state, and 2 and 3 are the same states
            // taken from the parent. A root, or any node not of type HwStruktura, cannot take a
            // value from a parent, so it is limited to 0 or 1.
            if (this.IdParent == null && value > 1)
                throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));

            if (value < 0 || value > 3)
                throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));

            if (this.Typ != MessengerDefiniceHwStrukturaTyp.HwStruktura && value > 1)
                throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'Typ != MessengerDefiniceHwStrukturaTyp.HwStruktura', value can be 0 or 1.", value));
        }

        /// <summary>
        /// This reapplies the parent's state to a node that follows its parent (Option 2 or 3). It
        /// returns true only when Option actually changed. Example: parent Option 1, child Option
        /// 2, base values 1 and 0 differ, so the child becomes 3.
        /// </summary>
        public bool SetByParent(MessengerDefiniceHwItem parent)
        {
            if (parent == null)
                return false;

            bool setByParent = false;
            if (this.Option > 1) // jen u jednotlivych priznaku - jinak se nastavuje na NULL a nema se udelat prekresleni
            {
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
