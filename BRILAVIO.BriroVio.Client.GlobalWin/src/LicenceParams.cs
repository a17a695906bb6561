/*
 * Wraps a string-to-string map of licence parameters and reads typed values from it by module and
 * parameter name, where keys are a module prefix plus the parameter enum's name. Missing or
 * unparseable values become `DateTime.MinValue`, 0 or false instead of throwing. `GetBadParams`
 * compares this object's values against another instance and lists the names that fail. It uses
 * this object's `_SystemTime` for the validity window, and with the demo flag it checks the
 * `Count_` keys set by the parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class LicenceParams
    {
        #region Properties

        /// <summary>
        /// Holds the dictionary passed in, not a copy of its entries. It may be null, and
        /// `GetKeyValue` then returns null for every key.
        /// </summary>
        private Dictionary<string, string> _Params;
        private Dictionary<string, string> Params
        {
            get { return _Params; }
        }

        /// <summary>
        /// Stays `DateTime.MinValue` unless the two-argument constructor sets it, and it is the
        /// moment tested against another instance's validity window in `GetBadParams`.
        /// </summary>
        private DateTime _SystemTime;

        #region
        [Description("Vrací hodnotu parametru 'LicNr' modulu 'Core'.")]
        public string Core_LicNr
        {
            get
            {
                return GetCoreValue(Global.LicenceCoreParams.LicNr);
            }
        }

        [Description("Vrací hodnotu parametru 'Own' modulu 'Core'.")]
        public string Core_Own
        {
            get
            {
                return GetCoreValue(Global.LicenceCoreParams.Own);
            }
        }


        [Description("Vrací hodnotu parametru 'ValFrom' modulu 'Core'.")]
        public DateTime Core_ValFrom
        {
            get 
            {
                // `TryParse` sets its out value to `DateTime.MinValue` on failure, so a missing or
                // malformed date reads as `MinValue`, and the same holds for `ValTo` and `ValSup`
                // below.
                DateTime ret = DateTime.MinValue;
                DateTime.TryParse(GetCoreValue(Global.LicenceCoreParams.ValFrom), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'ValTo' modulu 'Core'.")]
        public DateTime Core_ValTo
        {
            get 
            {
                DateTime ret = DateTime.MinValue;
                DateTime.TryParse(GetCoreValue(Global.LicenceCoreParams.ValTo), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'ValSup' modulu 'Core'.")]
        public DateTime Core_ValSup
        {
            get
            {
                DateTime ret = DateTime.MinValue;
                DateTime.TryParse(GetCoreValue(Global.LicenceCoreParams.ValSup), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'Type' modulu 'Core'.")]
        public string Core_Type
        {
            get
            {
                return GetCoreValue(Global.LicenceCoreParams.Type);
            }
        }

        [Description("Vrací hodnotu parametru 'PocetAktivnichID' modulu 'Base'.")]
        public int Base_PocetAktivnichID
        {
            get
            {
                // A missing or non-numeric value reads as 0, because `TryParse` writes 0 on
                // failure.
                int ret = 0;
                int.TryParse(GetBaseValue(Global.LicenceBaseParams.PocetAktivnichID), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'PocetZarizeni' modulu 'Base'.")]
        public int Base_PocetZarizeni
        {
            get
            {
                int ret = 0;
                int.TryParse(GetBaseValue(Global.LicenceBaseParams.PocetZarizeni), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'PocetOsob' modulu 'Pristup'.")]
        public int Pristup_PocetOsob
        {
            get
            {
                int ret = 0;
                int.TryParse(GetPristupValue(Global.LicencePristupParams.PocetOsob), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'PocetVozidel' modulu 'Pristup'.")]
        public int Pristup_PocetVozidel
        {
            get
            {
                int ret = 0;
                int.TryParse(GetPristupValue(Global.LicencePristupParams.PocetVozidel), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'Antipassback' modulu 'Pristup'.")]
        public bool Pristup_Antipassback
        {
            get
            {
                // Only the exact string "1" counts as true; "true", "01" or a missing key give
                // false.
                bool ret = (GetPristupValue(Global.LicencePristupParams.Antipassback) == "1");
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'PodminenePruchody' modulu 'Pristup'.")]
        public bool Pristup_PodminenePruchody
        {
            get
            {
                bool ret = (GetPristupValue(Global.LicencePristupParams.PodminenePruchody) == "1");
                return ret;
            }
        }



        [Description("Vrací hodnotu parametru 'PocetOsob' modulu 'Dochazka'.")]
        public int Dochazka_PocetOsob
        {
            get
            {
                int ret = 0;
                int.TryParse(GetDochazkaValue(Global.LicenceDochazkaParams.PocetOsob), out ret);
                return ret;
            }
        }

        [Description("Vrací hodnotu parametru 'PocetOsob' modulu 'VyrobniOperace'.")]
        public int VyrobniOperace_PocetOsob
        {
            get
            {
                int ret = 0;
                int.TryParse(GetVyrobniOperaceValue(Global.LicenceVyrobniOperaceParams.PocetOsob), out ret);
                return ret;
            }
        }

        #endregion
        #endregion


        #region Constructors
        public LicenceParams(Dictionary<string, string> ParamsValues)
        {
            _Params = ParamsValues;
        }

        public LicenceParams(Dictionary<string, string> ParamsValues, DateTime SystemTime)
        {
            _Params = ParamsValues;
            _SystemTime = SystemTime;
        }

        /// <summary>
        /// Builds the demo defaults, whose keys match `CheckedDemoParams` one for one;
        /// `_SystemTime` stays at its default here.
        /// </summary>
        public LicenceParams()
        {
            _Params = new Dictionary<string, string>();
            _Params.Add("Count_Osoba", "5");
            _Params.Add("Count_Vozidlo", "5");
            _Params.Add("Count_Uzivatel", "1");
            _Params.Add("Count_SpravceZarizeni", "1");
            _Params.Add("Count_KomunikacniLinka", "1");
            _Params.Add("Count_AdresovyBod", "1");
        }




        #endregion

        #region Methods

        #region Values

        private string GetDemoValue(Global.LicenceDemoParams Param)
        {
            string key = Param.ToString();

            GetKeyValue(key);
            return GetKeyValue(key);
        }


        /// <summary>
        /// The key is the module prefix plus the enum member name, so `LicNr` looks up
        /// "Core_LicNr". The same pattern holds for the other modules below.
        /// </summary>
        private string GetCoreValue(Global.LicenceCoreParams Param)
        {
            string key = "Core_" + Param.ToString();

            GetKeyValue(key);


            return GetKeyValue(key);
        }

        private string GetBaseValue(Global.LicenceBaseParams Param)
        {
            string key = "Base_" + Param.ToString();

            GetKeyValue(key);


            return GetKeyValue(key);
        }

        private string GetPristupValue(Global.LicencePristupParams Param)
        {
            string key = "Pristup_" + Param.ToString();

            GetKeyValue(key);


            return GetKeyValue(key);
        }


        private string GetDochazkaValue(Global.LicenceDochazkaParams Param)
        {
            string key = "Dochazka_" + Param.ToString();

            GetKeyValue(key);


            return GetKeyValue(key);
        }

        private string GetVyrobniOperaceValue(Global.LicenceVyrobniOperaceParams Param)
        {
            string key = "VyrobniOperace_" + Param.ToString();

            GetKeyValue(key);


            return GetKeyValue(key);
        }

        #endregion


        private string[] CheckedParams = new string[] { 
            "Core_ValFromTo", 
            "Base_PocetAktivnichId", 
            "Base_PocetZarizeni",
            "Pristup_PocetOsob", 
            "Pristup_PocetVozidel",                                               
            "Dochazka_PocetOsob" ,
            "VyrobniOperace_PocetOsob"
        };

        private string[] CheckedDemoParams = new string[] { 
            "Count_Osoba",
            "Count_Vozidlo",
            "Count_Uzivatel",
            "Count_SpravceZarizeni",                                               
            "Count_KomunikacniLinka",
            "Count_AdresovyBod"            
        };


        /// <summary>
        /// Returns null both when the map is null and when the key is absent.
        /// </summary>
        public string GetKeyValue(string Key)
        {
            string tmp = null;

            if (Params != null)
                if (Params.ContainsKey(Key))
                    tmp = Params[Key];

            return tmp;
        }


        /// <summary>
        /// Dates: the name is added when `_SystemTime` lies outside the other instance's
        /// `ValFrom`–`ValTo`, so a missing `ValTo` (`MinValue`) flags any later time. Counts: the
        /// other value defaults to 0 when missing or non-numeric, and the name is added when this
        /// object's value is greater. For example, own "7" against other "5" is flagged, and "5"
        /// against "5" is not. An own value that is missing or non-numeric is set one above the
        /// other value, so it is always flagged: missing against "5" becomes 6 &gt; 5.
        /// </summary>
        public List<string> GetBadParams(LicenceParams ParamsToCompare, bool Demo)
        {
            List<string> retParams = new List<string>();
            int licenceParam = 0;
            int compareValue = 0;
            string licenceValue = string.Empty;
            string compateValueStr = string.Empty;

            string[] paramsToCheck = Demo ? CheckedDemoParams : CheckedParams;

            foreach (string param in paramsToCheck)
            {
                #region datum
                if (param == "Core_ValFromTo")
                {
                    if (_SystemTime > ParamsToCompare.Core_ValTo || _SystemTime < ParamsToCompare.Core_ValFrom)
                        retParams.Add(param);
                }
                #endregion
                else
                {
                    compateValueStr = ParamsToCompare.GetKeyValue(param);
                    compateValueStr = (compateValueStr == null) ? "0" : compateValueStr;

                    if (!int.TryParse(compateValueStr, out compareValue))
                        compareValue = 0;

                    licenceValue = GetKeyValue(param);

                    if (!int.TryParse(licenceValue, out licenceParam))
                        licenceParam = compareValue + 1; //zamezeni rovnosti

                    if (licenceParam > compareValue)
                        retParams.Add(param);
                }
            }

            return retParams;
        }

        #endregion
    }
}
