/*
 * Holds one input of a logical input binding as three nullable parts: an addressed point id, an
 * input choice and a negation flag. Each setter writes only on change and raises PropertyChanged
 * with the property's name. Setting any part to null through its setter clears all three via
 * SetNullValues, so clearing one part empties the whole item.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class MessengerDefiniceLogickeVazbyVstupuItem : BaseObjects.BaseObject
    {
        private Guid? idAdresovyBod;
        private MessengerDefiniceLvvVstup? vstup;
        private bool? negace;



        public Guid? IdAdresovyBod
        {
            get
            {
                return this.idAdresovyBod;
            }
            set
            {
                if (this.idAdresovyBod != value)
                {
                    this.idAdresovyBod = value;
                    this.PropertyChanged("IdAdresovyBod");

                    // Clearing re-enters the setters through SetNullValues. The change check ends
                    // the recursion, because this property is already null when SetNullValues
                    // assigns it again.
                    if (value == null)
                        this.SetNullValues();
                }
            }
        }

        public MessengerDefiniceLvvVstup? Vstup
        {
            get
            {
                return this.vstup;
            }
            set
            {
                if (this.vstup != value)
                {
                    this.vstup = value;
                    this.PropertyChanged("Vstup");

                    if (value == null)
                        this.SetNullValues();
                }
            }
        }

        public bool? Negace
        {
            get
            {
                return this.negace;
            }
            set
            {
                if (this.negace != value)
                {
                    this.negace = value;
                    this.PropertyChanged("Negace");

                    if (value == null)
                        this.SetNullValues();
                }
            }
        }



        public MessengerDefiniceLogickeVazbyVstupuItem()
            : base()
        {
            this.idAdresovyBod = null;
            this.vstup = null;
            this.negace = null;

            this.OnConstructor();
        }

        public MessengerDefiniceLogickeVazbyVstupuItem(Guid idAdresovyBod, MessengerDefiniceLvvVstup? vstup, bool negace)
            : base()
        {
            // Fields are filled directly, so no PropertyChanged is raised while constructing.
            // vstup may still be null here.
            this.idAdresovyBod = idAdresovyBod;
            this.vstup = vstup;
            this.negace = negace;

            this.OnConstructor();
        }



        public void SetNullValues()
        {
            // Each assignment notifies only for a part that was not already null, so with all
            // three null nothing is raised.
            this.IdAdresovyBod = null;
            this.Vstup = null;
            this.Negace = null;
        }
    }
}
