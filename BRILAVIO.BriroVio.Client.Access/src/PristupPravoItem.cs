/*
 * Holds one node of a tree of records with three linked options, OptionAccess, OptionAttendance
 * and OptionProduction, and four further values, ModPristup, PlatnostOd, PlatnostDo and Rezim,
 * each paired with a Direct flag. The options use the 0 to 3 scheme: 0 and 1 are the node's own
 * setting, while 2 and 3 follow the parent's effective setting, which is the value minus 2. The
 * option setters validate through CheckOptionValue and cascade into one another, so a single
 * assignment can change up to three options. SetByParent copies the parent's effective options
 * into options in the following state, and it copies the four other values wherever their Direct
 * flag is false.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PristupPravoItem
    [Serializable]
    public class PristupPravoItem : BaseObject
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

        /// <summary>
        /// EnabledAccess, EnabledAttendance and EnabledProduction are set only by the constructor;
        /// they decide which options SetByParent may update and how OptionAccess cascades.
        /// </summary>
        private bool enabledAccess;

        public bool EnabledAccess
        {
            get { return enabledAccess; }
        }

        private bool enabledAttendance;

        public bool EnabledAttendance
        {
            get { return enabledAttendance; }
        }

        private bool enabledProduction;

        public bool EnabledProduction
        {
            get { return enabledProduction; }
        }

        private int optionAccess;

        public int OptionAccess
        {
            get { return optionAccess; }
            set
            {
                if (optionAccess == value) return;
                CheckOptionValue(value);
                optionAccess = value;
                this.PropertyChanged("OptionAccess");

                // Pushes the new OptionAccess down to the other two options. An enabled option
                // takes 0 and 2, a disabled one takes only 0, and 1 and 3 are never pushed down.
                // Example: setting 2 with EnabledAttendance true and EnabledProduction false makes
                // OptionAttendance 2 and leaves OptionProduction unchanged.
                if ((this.EnabledAttendance && (value == 0 || value == 2)) || (!this.EnabledAttendance && value == 0))
                {
                    // The called setter calls back into OptionAccess only for 1 or 3, and those
                    // values never reach this line, so the cascade cannot loop.
                    this.OptionAttendance = value;
                }

                if ((this.EnabledProduction && (value == 0 || value == 2)) || (!this.EnabledProduction && value == 0))
                {
                    this.OptionProduction = value;
                }
            }
        }

        private int optionAttendance;

        public int OptionAttendance
        {
            get { return optionAttendance; }
            set
            {
                if (optionAttendance == value) return;
                CheckOptionValue(value);
                optionAttendance = value;
                this.PropertyChanged("OptionAttendance");

                // Pushes 1 and 3 up into OptionAccess, which pushes nothing back because its own
                // cascade handles only 0 and 2. Example: setting 3 here makes OptionAccess 3,
                // while OptionProduction keeps its value.
                if (value == 1 || value == 3)
                {
                    this.OptionAccess = value;
                }
            }
        }

        private int optionProduction;

        public int OptionProduction
        {
            get { return optionProduction; }
            set
            {
                if (optionProduction == value) return;
                CheckOptionValue(value);
                optionProduction = value;
                this.PropertyChanged("OptionProduction");

                // This is the same upward push as in OptionAttendance; a value of 0 or 2 leaves
                // OptionAccess untouched.
                if (value == 1 || value == 3)
                {
                    this.OptionAccess = value;
                }
            }
        }

        private ModPristup modPristup;

        public ModPristup ModPristup
        {
            get { return modPristup; }
            set
            {
                // The derived name ModPristupDescription is reported as well, since its text is
                // read from ModPristup.
                if (modPristup == value) return;
                modPristup = value;
                this.PropertyChanged("ModPristup");
                this.PropertyChanged("ModPristupDescription");
            }
        }

        public string ModPristupDescription
        {
            get
            {
                if (this.ModPristup != null) return this.ModPristup.GetDescription();
                return null;
            }
        }

        /// <summary>
        /// While DirectModPristup is true, SetByParent leaves ModPristup as it is;
        /// DirectPlatnostOd, DirectPlatnostDo and DirectRezim guard their values the same way.
        /// </summary>
        private bool directModPristup;

        public bool DirectModPristup
        {
            get { return directModPristup; }
            set
            {
                if (directModPristup == value) return;
                directModPristup = value;
                this.PropertyChanged("DirectModPristup");
            }
        }

        private DateTime? platnostOd = null;

        public DateTime? PlatnostOd
        {
            get { return platnostOd; }
            set
            {
                if (platnostOd == value) return;
                platnostOd = value;
                this.PropertyChanged("PlatnostOd");
            }
        }

        private bool directPlatnostOd;

        public bool DirectPlatnostOd
        {
            get { return directPlatnostOd; }
            set
            {
                if (directPlatnostOd == value) return;
                directPlatnostOd = value;
                this.PropertyChanged("DirectPlatnostOd");
            }
        }

        private DateTime? platnostDo = null;

        public DateTime? PlatnostDo
        {
            get { return platnostDo; }
            set
            {
                if (platnostDo == value) return;
                platnostDo = value;
                this.PropertyChanged("PlatnostDo");
            }
        }

        private bool directPlatnostDo;

        public bool DirectPlatnostDo
        {
            get { return directPlatnostDo; }
            set
            {
                if (directPlatnostDo == value) return;
                directPlatnostDo = value;
                this.PropertyChanged("DirectPlatnostDo");
            }
        }

        private PristupPravoRezim? rezim = null;

        public PristupPravoRezim? Rezim
        {
            get { return rezim; }
            set
            {
                if (rezim == value) return;
                rezim = value;
                this.PropertyChanged("Rezim");
            }
        }

        private bool directRezim;

        public bool DirectRezim
        {
            get { return directRezim; }
            set
            {
                if (directRezim == value) return;
                directRezim = value;
                this.PropertyChanged("DirectRezim");
            }
        }
        #endregion

        #region Constructor
        public PristupPravoItem(Guid recordId, Guid? parentId, int imageIndex, string nazev, bool enabledAccess, bool enabledAttendance, bool enabledProduction)
        {
            this.recordId = recordId;
            this.parentId = parentId;
            this.imageIndex = imageIndex;
            this.nazev = nazev;
            this.enabledAccess = enabledAccess;
            this.enabledAttendance = enabledAttendance;
            this.enabledProduction = enabledProduction;

            this.OnConstructor();
        }
        #endregion

        #region CheckOptionValue
        /// <summary>
        /// Root nodes allow only 0 or 1, and all other nodes allow 0 to 3. Every option setter
        /// calls this before writing its field, so a throw leaves that option unchanged.
        /// </summary>
        private void CheckOptionValue(int value)
        {
            if (IdParent == null && value > 1) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. When 'IdParent == null', value can be 0 or 1.", value));
            if (value < 0 || value > 3) throw new Exception(string.Format("Invalid value ({0}) of 'Option?' property. Value can be 0, 1, 2 or 3.", value));
        }
        #endregion

        #region SetByParent
        /// <summary>
        /// Returns false for a null parent, otherwise true when any property changed. The order of
        /// steps matters: a change to OptionAccess can already cascade into OptionAttendance and
        /// OptionProduction, and the later blocks then test those updated values.
        /// </summary>
        public bool SetByParent(PristupPravoItem parent)
        {
            if (parent == null) return false;

            bool result = false;

            //OptionAccess
            if (this.OptionAccess > 1 && this.EnabledAccess)
            {
                // Runs only for an enabled option in the following state, and compares effective
                // settings. Example: this node at 3 (effective 1) under a parent at 0 differs, so
                // OptionAccess becomes 2; with EnabledAttendance set, that assignment also makes
                // OptionAttendance 2.
                if ((parent.OptionAccess < 2 ? parent.OptionAccess : parent.OptionAccess - 2) != (this.OptionAccess < 2 ? this.OptionAccess : this.OptionAccess - 2))
                {
                    // Writes the parent's effective setting plus 2 so the option stays in the
                    // following state.
                    this.OptionAccess = parent.OptionAccess < 2 ? parent.OptionAccess + 2 : parent.OptionAccess;
                    result = true;
                }
            }

            //OptionAttendance
            if (this.OptionAttendance > 1 && this.EnabledAttendance)
            {
                if ((parent.OptionAttendance < 2 ? parent.OptionAttendance : parent.OptionAttendance - 2) != (this.OptionAttendance < 2 ? this.OptionAttendance : this.OptionAttendance - 2))
                {
                    this.OptionAttendance = parent.OptionAttendance < 2 ? parent.OptionAttendance + 2 : parent.OptionAttendance;
                    result = true;
                }
            }

            //OptionProduction
            if (this.OptionProduction > 1 && this.EnabledProduction)
            {
                if ((parent.OptionProduction < 2 ? parent.OptionProduction : parent.OptionProduction - 2) != (this.OptionProduction < 2 ? this.OptionProduction : this.OptionProduction - 2))
                {
                    this.OptionProduction = parent.OptionProduction < 2 ? parent.OptionProduction + 2 : parent.OptionProduction;
                    result = true;
                }
            }

            //ModPristup
            if (this.DirectModPristup == false)
            {
                // Values are copied from the parent only where the Direct flag is false, and each
                // copy goes through its setter and so is reported.
                if (this.ModPristup != parent.ModPristup)
                {
                    this.ModPristup = parent.ModPristup;
                    result = true;
                }
            }

            //PlatnostOd
            if (this.DirectPlatnostOd == false)
            {
                // Nullable dates compare by value, so null on both sides counts as equal and is
                // not copied.
                if (this.PlatnostOd != parent.PlatnostOd)
                {
                    this.PlatnostOd = parent.PlatnostOd;
                    result = true;
                }
            }

            //PlatnostDo
            if (this.DirectPlatnostDo == false)
            {
                if (this.PlatnostDo != parent.PlatnostDo)
                {
                    this.PlatnostDo = parent.PlatnostDo;
                    result = true;
                }
            }

            //Rezim
            if (this.DirectRezim == false)
            {
                // Rezim is a nullable enum; as with the dates, null on both sides is equal and
                // leaves the result unchanged.
                if (this.Rezim != parent.Rezim)
                {
                    this.Rezim = parent.Rezim;
                    result = true;
                }
            }
            
            return result;
        }
        #endregion
    }
    #endregion
}
