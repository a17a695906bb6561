/*
 * Bundles the result of a licence check with its exception and the list of out-of-limit
 * parameters, and turns them into a localized description. The description is built on first read
 * and then cached; ToString falls back to the result's enum name when there is no text.
 */
using BRILAVIO.BriroVio.Client.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Zapouzdří výsledek provádění operace spojené s kontrolou licence
    /// </summary>
    public class LicenceExecResultPack
    {
        private LicenceExecResult result;
        private Exception error;
        private List<string> outOfLimitParams;
        private string description;

        #region Properties

        [Description("Určuje, zda operace vyžaduje zobrazit dialog pro aktualizaci licence.")]
        public bool ShowUpdateDialog
        {
            // Only an invalid unique ID, parameters over the limit or a corrupted licence ask for
            // the update dialog; NoLicence, Exception and the rest do not.
            get { return Result == LicenceExecResult.InValidUniqId || Result == LicenceExecResult.OutOfLimitParams || Result == LicenceExecResult.Corrupted; }
        }

        [Description("Výsledek operace.")]
        public LicenceExecResult Result { get { return result; } }

        [Description("Chyba, ke které při operaci došlo.")]
        public Exception Error { get { return error; } }

        [Description("Seznam chybných parametrů licence.")]
        private List<string> OutOfLimitParams { get { return outOfLimitParams; } }

        [Description("Vrací popis výsledku operace.")]
        public string Description
        {
            get
            {
                // SetDescription never leaves null behind, so the text, even when empty, is built
                // only once per instance.
                if (description == null)
                {
                    SetDescription();
                }

                return description;
            }
        }

        #endregion

        #region Construction

        public LicenceExecResultPack(LicenceExecResult result, Exception error, List<string> outOfLimitParams)
        {
            this.result = result;
            this.error = error;
            this.outOfLimitParams = outOfLimitParams;
        }

        #endregion

        #region Private methods

        private void SetDescription()
        {
            // Every listed case sets the text and returns; any value without a case, such as
            // Corrupted, gets the corrupted-licence message.
            description = string.Empty;
            switch (Result)
            {
                case LicenceExecResult.None:
                    description = string.Empty;
                    return;
                case LicenceExecResult.InValidUniqId:
                    description = WebResourceManager.GetString("Echo_Licence_InValidUniqId");
                    return;
                case LicenceExecResult.NoLicence:
                    description = WebResourceManager.GetString("Echo_Licence_LicenceNotAvailable");
                    return;
                case LicenceExecResult.Exception:
                    if (Error != null)
                    {
                        // The exception message is appended directly after the resource text.
                        description = WebResourceManager.GetString("Echo_Licence_ExecError") + Error.Message;
                    }
                    else
                    {
                        description = WebResourceManager.GetString("Echo_Licence_ExecError");
                    }
                    return;
                case LicenceExecResult.Success:
                    description = string.Empty;
                    return;
                case LicenceExecResult.OutOfLimitParams:
                    // The parameter names follow the resource text, one per line.
                    description = WebResourceManager.GetString("Echo_Licence_OutOfLimitParams") + GetParamsDescription();
                    return;
                case LicenceExecResult.InvalidActivationId:
                    description = WebResourceManager.GetString("Echo_Licence_InvalidActivationId");
                    return;
                case LicenceExecResult.RequestError:
                    description = WebResourceManager.GetString("Echo_Licence_RequestError");
                    return;
                default:
                    description = WebResourceManager.GetString("Echo_Licence_Corrupted");
                    return;
            }
        }

        private string GetParamsDescription()
        {
            string result = string.Empty;

            for (int i = 0; i < OutOfLimitParams.Count; i++)
            {
                // A newline goes before every name except the first, so "A", "B" gives "A\nB" and
                // an empty list gives "".
                result += result == string.Empty ? string.Empty : "\n";
                result += OutOfLimitParams[i];
            }

            return result;
        }

        #endregion

        #region Overriden

        public override string ToString()
        {
            string result = Description;

            if (string.IsNullOrEmpty(result))
            {
                // An empty description, as for Success or None, is replaced by the enum name, for
                // example "Success".
                result = Result.ToString();
            }
            return result;
        }

        #endregion
    }
}
