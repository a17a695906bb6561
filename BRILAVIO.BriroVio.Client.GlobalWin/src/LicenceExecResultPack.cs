/*
 * Wraps one licence operation's result code with the exception it raised and the names of the
 * licence parameters it reported, and turns them into a message for the user. `Description` builds
 * the localized text only when it is first read and then reuses it; `SetDescription` picks the
 * resource by result code and calls `GetParamsDescription` for the parameter list.
 * `ShowUpdateDialog` tells the caller whether the result calls for the licence update dialog, and
 * `ToString` falls back to the enum name when there is no text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

#region Aliases

using LED = BRILAVIO.BriroVio.Client.Global.LicenceExecResult;

#endregion

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class LicenceExecResultPack
    {
        #region Properties

        private LED result;
        [Description("Výsledek operace.")]
        public LED Result
        {
            get { return result; }
        }

        private Exception error;
        [Description("Chyba, ke které při operaci došlo.")]
        public Exception Error
        {
            get { return error; }
        }

        private List<string> outOfLimitParams;
        [Description("Seznam chybných parametrů licence.")]
        private List<string> OutOfLimitParams
        {
            get { return outOfLimitParams; }
        }
        
        private string description;
        [Description("Vrací popis výsledku operace.")]
        public string Description
        {
            // The text is built on the first read and then reused. The empty string stored for
            // `None` or `OK` is not null, so it is not rebuilt on later reads.
            get 
            {
                if(description == null)
                    SetDescription();
                return description; 
            }
        }

        [Description("Určuje, zda operace vyžaduje zobrazit dialog pro aktualizaci licence.")]
        public bool ShowUpdateDialog
        {
            get 
            {
                // True only for `InValidUniqId`, `OutOfLimitParams` and `Corrupted`. `ExecError`
                // and `LicenceNotAvailable`, for example, do not ask for the dialog.
                return(Result == LED.InValidUniqId || Result == LED.OutOfLimitParams ||  Result == LED.Corrupted);
            }
        }
        
        #endregion

        #region Constructors
        public LicenceExecResultPack(LED result, Exception error, List<string> outOfLimitParams)
        {
            this.result = result;
            this.error = error;
            this.outOfLimitParams = outOfLimitParams;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starts from the empty string so any result code gets a non-null text. Codes without a
        /// case of their own, `Corrupted` among them, fall to the default and get the
        /// corrupted-licence text.
        /// </summary>
        private void SetDescription()
        {
            description = string.Empty;

            switch (Result)
            {
                case LED.None:
                    description = string.Empty;
                    break;
                
                case LED.InValidUniqId:
                    description = ResourceManager.ObjectRM.GetString("Echo_Licence_InValidUniqId");
                    break;
                
                case LED.LicenceNotAvailable:
                    description = ResourceManager.ObjectRM.GetString("Echo_Licence_LicenceNotAvailable");
                    break;
                
                case LED.ExecError:
                    // The exception message is appended straight after the resource text with no
                    // separator, so the resource string is expected to end with its own
                    // punctuation.
                    if (Error != null)
                        description = ResourceManager.ObjectRM.GetString("Echo_Licence_ExecError") + Error.Message;
                    else
                        description = ResourceManager.ObjectRM.GetString("Echo_Licence_ExecError");
                    break;
                
                case LED.OK:
                    description = string.Empty;
                    break;
                
                case LED.OutOfLimitParams:
                    description = ResourceManager.ObjectRM.GetString("Echo_Licence_OutOfLimitParams") + GetParamsDescription();
                    break;
                
                case LED.InvalidActivationId:
                    description = ResourceManager.ObjectRM.GetString("Echo_Licence_InvalidActivationId");
                    break;

                // The request's error comes in the list of parameters, as LicenceManager shows it.
                case LED.RequestError:
                    description = string.Format(ResourceManager.ObjectRM.GetString("Echo_Licence_RequestError"), string.Join(", ", OutOfLimitParams.ToArray()));
                    break;

                default:
                    description = ResourceManager.ObjectRM.GetString("Echo_Licence_Corrupted");
                    break;
            }
        }

        /// <summary>
        /// Joins the reported parameter names with newlines and no trailing newline: ["A", "B"]
        /// gives "A\nB", and an empty list gives the empty string.
        /// </summary>
        private string GetParamsDescription()
        {
            string paramsDescription = string.Empty;
            for (int i = 0; i < OutOfLimitParams.Count; i++)
            {
                paramsDescription += (paramsDescription == string.Empty ? string.Empty : "\n");
                paramsDescription += OutOfLimitParams[i];
            }

            return paramsDescription;
        }

        /// <summary>
        /// Falls back to the enum name when the description is empty, so an `OK` result prints as
        /// "OK" rather than as an empty string.
        /// </summary>
        public override string ToString()
        {
            string s = Description;
            if (string.IsNullOrEmpty(s)) s = Result.ToString();
            return s;
        }
        #endregion
    }
}
