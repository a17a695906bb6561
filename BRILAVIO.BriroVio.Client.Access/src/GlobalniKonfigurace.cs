/*
 * Holds eleven configuration values, each a private field with a default from its initializer and
 * exposed through a public property. Every setter returns early when the new value equals the
 * stored one. All setters except CardReaderLastNumber then call PropertyChanged with their own
 * name. The parameterless constructor keeps the initializer defaults. The eleven-argument
 * constructor overwrites every field directly, so building an instance that way raises no property
 * notifications before OnConstructor runs.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class GlobalniKonfigurace : BaseObject
    {
        #region Private members

        /// <summary>
        /// Defaults used by the parameterless constructor are 80, 6, 100, 2 and 1 for the integers
        /// and -1 for CardReaderLastNumber. The three text fields start as empty strings and both
        /// flags start as false.
        /// </summary>
        private int snimacOtiskMinKvalita = 80;
        private bool snimacOtiskPouzeNej;
        private int citlivost = 6;
        private int jas = 100;
        private int formatAPR = 2;
        private string vlastniFormatAPR = string.Empty;
        private bool programovatHS;
        private string zakazkyHS = string.Empty;
        private int formatTWN = 1;
        private string vlastniFormatTWN = string.Empty;
        private int cardReaderLastNumber = -1;

        #endregion

        #region Properties

        public int SnimacOtiskMinKvalita
        {
            get { return snimacOtiskMinKvalita; }
            set
            {
                if (snimacOtiskMinKvalita == value) return;
                snimacOtiskMinKvalita = value;
                PropertyChanged("SnimacOtiskMinKvalita");
            }
        }

        public bool SnimacOtiskPouzeNej
        {
            get { return snimacOtiskPouzeNej; }
            set
            {
                if (snimacOtiskPouzeNej == value) return;
                snimacOtiskPouzeNej = value;
                PropertyChanged("SnimacOtiskPouzeNej");
            }
        }

        public int Citlivost
        {
            get { return citlivost; }
            set
            {
                if (citlivost == value) return;
                citlivost = value;
                PropertyChanged("Citlivost");
            }
        }

        public int Jas
        {
            get { return jas; }
            set
            {
                if (jas == value) return;
                jas = value;
                PropertyChanged("Jas");
            }
        }

        public int FormatAPR
        {
            get { return formatAPR; }
            set
            {
                if (formatAPR == value) return;
                formatAPR = value;
                PropertyChanged("FormatAPR");
            }
        }

        public string VlastniFormatAPR
        {
            get { return vlastniFormatAPR; }
            set
            {
                // String == compares contents, so assigning an equal but separate string counts as
                // no change. Null and the empty string are distinct, so replacing the empty
                // default with null does raise the notification.
                if (vlastniFormatAPR == value) return;
                vlastniFormatAPR = value;
                PropertyChanged("VlastniFormatAPR");
            }
        }

        public bool ProgramovatHS
        {
            get { return programovatHS; }
            set
            {
                if (programovatHS == value) return;
                programovatHS = value;
                PropertyChanged("ProgramovatHS");
            }
        }

        public string ZakazkyHS
        {
            get { return zakazkyHS; }
            set
            {
                if (zakazkyHS == value) return;
                zakazkyHS = value;
                PropertyChanged("ZakazkyHS");
            }
        }

        public int FormatTWN
        {
            get { return formatTWN; }
            set
            {
                if (formatTWN == value) return;
                formatTWN = value;
                PropertyChanged("FormatTWN");
            }
        }

        public string VlastniFormatTWN
        {
            get { return vlastniFormatTWN; }
            set
            {
                if (vlastniFormatTWN == value) return;
                vlastniFormatTWN = value;
                PropertyChanged("VlastniFormatTWN");
            }
        }

        public int CardReaderLastNumber
        {
            get { return cardReaderLastNumber; }
            set
            {
                // This setter stores the value without calling PropertyChanged, so listeners that
                // rely on that notification do not see changes to CardReaderLastNumber.
                if (cardReaderLastNumber == value) return;
                cardReaderLastNumber = value;
            }
        }

        #endregion

        /// <summary>
        /// Konstruktor pro prubežné atributy
        /// </summary>

        public GlobalniKonfigurace()
        {
            // Every field keeps its initializer default.
            OnConstructor();
        }

        /// <summary>
        /// Values are assigned straight to the fields rather than through the properties, so no
        /// PropertyChanged is raised for them. Passing null for a string argument replaces that
        /// field's empty-string default with null.
        /// </summary>
        public GlobalniKonfigurace(int snimacOtiskMinKvalita, bool snimacOtiskPouzeNej, int citlivost, int jas, int formatAPR, string vlastniFormatAPR, bool programovatHS, 
            string zakazkyHS, int formatTWN, string vlastniFormatTWN, int cardReaderLastNumber)
        {
            this.snimacOtiskMinKvalita = snimacOtiskMinKvalita;
            this.snimacOtiskPouzeNej = snimacOtiskPouzeNej;
            this.citlivost = citlivost;
            this.jas = jas;
            this.formatAPR = formatAPR;
            this.vlastniFormatAPR = vlastniFormatAPR;
            this.programovatHS = programovatHS;
            this.zakazkyHS = zakazkyHS;
            this.formatTWN = formatTWN;
            this.vlastniFormatTWN = vlastniFormatTWN;
            this.cardReaderLastNumber = cardReaderLastNumber;
            OnConstructor();
        }
    }
}
