/*
 * Checks the installed licence and updates it through a chain of fallbacks, going through the
 * `CommonClient` calls and WinForms dialogs. A single shared instance is created on first access,
 * and its constructor runs a forced check. That check fills `LastCheckResult` and sets
 * `DemoProvoz` when no licence is available. `UpdateLicenceOnLine` first tries a server-side
 * update, then a client-side request to the licence web service, and then lets the user load a
 * licence file or save a request file. Depending on the outcome it may discard the shared instance
 * so that the next access checks the licence again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using DevExpress.XtraEditors;


using LED = BRILAVIO.BriroVio.Client.Global.LicenceExecResult;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using BRILAVIO.BriroVio.Client.GlobalWin.wsLicense;


namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class LicenceManager
    {
        #region Events
        public event EventHandler LicenceUpdated;
        #endregion

        #region Properties

        #region static

        /// <summary>
        /// Created lazily by `ObjectLM` and set back to null after a successful update, so the next
        /// read builds a new manager and its constructor checks the licence again.
        /// </summary>
        private static LicenceManager objectLM = null;
        public static LicenceManager ObjectLM 
        {
            get
            {
                if (objectLM == null)
                    objectLM = new LicenceManager();
                return objectLM;
            }
        }
        #endregion
        
        private LicenceExecResultPack lastCheckResult;
        [Description("Vrací objekt zapouzdřující výsledek poslední kontroly licence.")]
        public LicenceExecResultPack LastCheckResult
        {
            get { return lastCheckResult; }
        }

        
        /// <summary>
        /// True exactly when the last forced check returned `LicenceNotAvailable`. It decides
        /// whether an update asks the user for a licence number and whether failures loop back to
        /// ask again.
        /// </summary>
        private bool demoProvoz;
        public bool DemoProvoz
        {
            get { return demoProvoz; }
        }

        private LicenceInfo licenceInfo;
        #endregion

        #region Constructors
        /// <summary>
        /// The forced check here guarantees `LastCheckResult` is set before `CheckLicence()` reads
        /// its `Result`.
        /// </summary>
        public LicenceManager()
        {
            CheckLicence(true);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Loads the licence info on first use and caches it; passing `reselect` true forces a
        /// fresh load from `CommonClient`.
        /// </summary>
        public LicenceInfo GetLicenceInfo(bool reselect)
        {
            if (licenceInfo == null || reselect)
                licenceInfo = LoadLicenceInfo();
            return licenceInfo;
        }

        #region update

        /// <summary>
        /// The outer loop repeats only when `exitFlag` is set, which happens only in demo mode
        /// after a failure or a cancelled manual dialog, so the user is asked for a licence number
        /// again. Outside demo mode each outcome either returns or leaves the loop, and the method
        /// then returns `ExecError`.
        /// </summary>
        public LED UpdateLicenceOnLine(out List<string> outOfLimitParams)
        {
            outOfLimitParams = new List<string>();

            bool exitFlag = false;
            frmDialogLicenceNumber licenceDialog;
            string licenceNumber = string.Empty;
            LED result = LED.OK;

            do
            {
                #region read licence number
                // In demo mode the user types the licence number, and cancelling returns `None` at
                // once. Otherwise the stored activation id is used, and its absence throws.
                if (DemoProvoz == true)
                {

                 licenceDialog = new frmDialogLicenceNumber();

                 if (licenceDialog.ShowDialog() == DialogResult.OK)
                 {
                     licenceNumber = licenceDialog.LicenceNumber;
                 }
                 else
                 {
                     return LED.None;
                 }                    
                }
                else
                {
                    if (!new CommonClient().GetLicenseActivationId(out licenceNumber))
                        throw new ApplicationException("Product number missing");
                }

                #endregion

                result = UpdateLicenceOnLineServer(licenceNumber, out outOfLimitParams);
                
                #region check server result
                // `ExecError` from the server path also covers any exception there, and it
                // triggers the client-side web service attempt with the same number.
                if (result == LED.ExecError)
                {
                    result = UpdateLicenceOnLineClient(licenceNumber, out outOfLimitParams);
                }
                #endregion

                exitFlag = false;
                bool handleResult = true;
                // This inner loop lets the switch run a second time when the manual file update
                // yields a new result, for example a loaded file that returns `OK` then goes to
                // the `OK` case below.
                while (handleResult)
                {
                    handleResult = false;

                    #region check client result
                    switch (result)
                    {
                        case LED.ExecError:
                            bool repeatDialog = true;
                            while (repeatDialog)
                            {
                                repeatDialog = false;
                                frmDialogLicenseUpdateManualy updateManualyDialog = new frmDialogLicenseUpdateManualy();
                                DialogResult dialogResult = updateManualyDialog.ShowDialog();

                                // Yes loads a licence file. A cancelled or failed load reopens the
                                // dialog. A file that still yields `ExecError` shows the
                                // saved-request message and reopens it. `EmptyRezervation` is
                                // returned. Any other result, such as `OutOfLimitParams`, leaves
                                // both loops, and the method returns `ExecError`.
                                if (dialogResult == DialogResult.Yes)
                                {
                                    if (UpdateLicenceOffLine(out outOfLimitParams, ref result) == false)
                                        repeatDialog = true;
                                    else if (result == LED.ExecError)
                                    {
                                        XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Licence_RequestSaved"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        repeatDialog = true;
                                    }
                                    else if ((result == LED.InvalidActivationId) ||
                                             (result == LED.InValidUniqId) ||
                                             (result == LED.Corrupted) ||
                                             (result == LED.OK) ||
                                             (result == LED.RequestError))
                                        handleResult = true;
                                    else if (result == LED.EmptyRezervation)
                                        return result;
                                }
                                else if (dialogResult == DialogResult.No)
                                {
                                    if (SaveRequestToFile(licenceNumber) == true)
                                    {
                                        XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Licence_RequestSaved"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                                        if (DemoProvoz == true)
                                            exitFlag = true;
                                        else
                                            return LED.EmptyRezervation;
                                    }
                                    else
                                        repeatDialog = true;
                                }
                                else
                                    if (DemoProvoz == true)
                                        exitFlag = true;
                            }

                           break;

                        case LED.InvalidActivationId:                        
                            XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Licence_InvalidAktivacniCislo"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            exitFlag = true;
                            if (!DemoProvoz) return result;
                            break;

                        case LED.Corrupted:
                            XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Licence_Corrupted"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            exitFlag = true;
                            if (!DemoProvoz) return result;
                            break;

                        case LED.InValidUniqId   :
                            XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Licence_InvalidUniquIdNewLicense"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            exitFlag = true;
                            // Besides returning, the non-demo path calls `LicDeaktiv` on a new
                            // `CommonClient` before giving back the result.
                            if (!DemoProvoz) 
                            {
                                CommonClient client = new CommonClient();
                                client.LicDeaktiv();
                                return result;
                            }
                            break;

                        case LED.OutOfLimitParams:
                            // Guards against a null list here, unlike the `RequestError` case
                            // below, which joins the list directly.
                            string allParams = (outOfLimitParams != null) ? string.Join(", ", outOfLimitParams.ToArray()) : string.Empty;
                            XtraMessageBox.Show(string.Format(ResourceManager.ObjectRM.GetString("Echo_Licence_OutOfLimitParams"), allParams), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            exitFlag = true;
                            if (!DemoProvoz) return result;
                            break;
                        


                        case LED.RequestError   :
                            XtraMessageBox.Show(string.Format(ResourceManager.ObjectRM.GetString("Echo_Licence_RequestError"), string.Join(", ", outOfLimitParams.ToArray())), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            exitFlag = true;
                            if (!DemoProvoz) return result;
                            break;

                        case LED.OK    :
                            // Stores the used number for the current user before clearing the
                            // shared instance. The next `ObjectLM` access then constructs a
                            // manager that re-runs the licence check.
                            new CommonClient().LicenceAktivacniCisloSet(AppManager.ObjectAM.IdUser, licenceNumber);
                            XtraMessageBox.Show(DemoProvoz ? ResourceManager.ObjectRM.GetString("Echo_Licence_UpdateOK") : ResourceManager.ObjectRM.GetString("Echo_Licence_FirstUpdateOK"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            objectLM = null;
                            return result;

                        default:
                            return result;
                    }
                    #endregion
                }
            }
            while (exitFlag == true);

            return LED.ExecError;
        }

        /// <summary>
        /// Builds the request XML, sends it to the `GetLicense` web method and applies the answer
        /// as a file-type update. Any exception becomes `ExecError`, which `UpdateLicenceOnLine`
        /// treats as the cue for the manual dialog.
        /// </summary>
        private LED UpdateLicenceOnLineClient(string licenseAktivacniCislo, out List<string> outOfLimitParams)
        {
            outOfLimitParams = new List<string>();
            LED result = LED.RequestError;            
            string licenceAnswer = null;
            string contentXml = null;

            try
            {
                contentXml = new CommonClient().LicenceUpdateRequestString(licenseAktivacniCislo);

                LicenseService wsClient = new LicenseService();
                licenceAnswer = wsClient.GetLicense(contentXml);
                result = new CommonClient().LicenceUpdate(AppManager.ObjectAM.IdUser, licenceAnswer, LicenceDownlodType.File, out outOfLimitParams);
            }
            catch (Exception) { /*ingore*/ return LED.ExecError; }
            
            return result;
        }


        /// <summary>
        /// Passes the activation number with the `OnLine` download type. Any exception is reported
        /// as `ExecError`, which sends the caller to the client-side attempt.
        /// </summary>
        private LED UpdateLicenceOnLineServer(string licenseAktivacniCislo, out List<string> outOfLimitParams)
        {
            outOfLimitParams = new List<string>();
            LED result = LED.LicenceNotAvailable;


            try
            {
                result = new CommonClient().LicenceUpdate(AppManager.ObjectAM.IdUser, licenseAktivacniCislo, LicenceDownlodType.OnLine, out outOfLimitParams);
            }
            catch (Exception) { /*ingore*/ return LED.ExecError; }

            return result;
        }


        /// <summary>
        /// Returns false when the user cancels, leaving `result` unchanged, or when loading fails,
        /// setting `result` to `ExecError`. It returns true once `LicenceUpdate` has run, with its
        /// code in `result`. Only malformed XML shows the corrupted-licence message.
        /// </summary>
        public bool UpdateLicenceOffLine(out List<string> outOfLimitParams, ref LED result)
        {
            outOfLimitParams = new List<string>();

            #region read and update licence
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "LIC (*.lic)|*.lic";
                ofd.FilterIndex = 0;
                ofd.DefaultExt = "lic";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    XmlDocument pd = new XmlDocument();
                    // With no resolver, `XmlDocument` does not fetch external resources such as
                    // DTDs or entities that the chosen file refers to.
                    pd.XmlResolver = null;
                    pd.Load(ofd.FileName);

                    result = new CommonClient().LicenceUpdate(AppManager.ObjectAM.IdUser, pd.InnerXml, LicenceDownlodType.File, out outOfLimitParams);

                }
                else
                    return false;
            }
            catch (XmlException)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Licence_Corrupted"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                result = LED.ExecError;
                return false;
            }
            catch(Exception)
            {
                result = LED.ExecError;
                return false;
            }

            #endregion

            return true;
        }
        #endregion

        /// <summary>
        /// Re-checks only when the last result was not `OK`, so once a check has passed it is not
        /// repeated until a forced check runs.
        /// </summary>
        public bool CheckLicence()
        {
            bool ret = CheckLicence(false);

            return ret;  

        }

        /// <summary>
        /// Any exception from the check is kept in the result pack as `ExecError`, which also
        /// clears demo mode because only `LicenceNotAvailable` sets it.
        /// </summary>
        private bool CheckLicence(bool enforceCheck)
        {            
            if (enforceCheck == true)
            {
                LED result = LED.LicenceNotAvailable;
                List<string> outOfLimitParams = null;
                Exception errorEx = null;
                try
                {
                    result = new CommonClient().LicenceCheck(out outOfLimitParams);
                }
                catch (Exception ex) { errorEx = ex; result = LED.ExecError; }

                lastCheckResult = new LicenceExecResultPack(result, errorEx, outOfLimitParams);

                demoProvoz = (result == LED.LicenceNotAvailable);
            }
            else
            {
                if (LastCheckResult.Result != LED.OK)
                {
                    CheckLicence(true);
                }
            }

            return LastCheckResult.Result == LED.OK;
        }

        /// <summary>
        /// Writes the update request XML for the given number to a chosen `.req` file, replacing
        /// any file of that name because of `FileMode.Create`. It returns false only when the user
        /// cancels the save dialog.
        /// </summary>
        private bool SaveRequestToFile(string licenceAktivacniCislo)
        {
            #region read and update licence
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "req (*.req)|*.req";
            sfd.FilterIndex = 0;
            sfd.DefaultExt = "req";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create);

                XmlDocument doc = new XmlDocument() ;
                doc.XmlResolver = null;
                doc.Load(new StringReader(new CommonClient().LicenceUpdateRequestString(licenceAktivacniCislo)));

                doc.Save(fs);
                fs.Close();
            }
            else
                return false;

            #endregion

            return true;
        }
        LicenceInfo LoadLicenceInfo()
        {
            LicenceInfo licenceInfo = null;
        
            licenceInfo = new CommonClient().LicenceInfo();
            return licenceInfo;
        }


        #endregion

    }
}
