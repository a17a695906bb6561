/*
 * Keeps a lazily created shared licence manager that asks the common service whether the licence
 * is valid and which agendas it covers. Creating the instance runs an enforced licence check and
 * loads the licensed agenda list. Later checks reuse the stored result while it is Success, and
 * the agenda list is reloaded once it is over a day old. Demo mode, meaning no licence was found,
 * turns off the Locked flag.
 */
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public class LicenceManager
    {
        #region Políčka

        private static LicenceManager objectLM;

        [Description("Vrací objekt zapouzdřující výsledek poslední kontroly licence.")]
        public LicenceExecResultPack LastCheckResult { get; private set; }

        /// <summary>
        /// Reset to a day after each agenda reload; until then the list in memory is used.
        /// </summary>
        private DateTime dateNextCheck = DateTime.Now.AddDays(1);
        public bool DemoProvoz { get; private set; }

        public bool Locked
        {
            // In demo mode the manager never reports locked, whatever value was set.
            get { return !DemoProvoz && locked; }
            set { this.locked = value; }
        }

        private bool locked;

        private LicenceInfo licenceInfo;

        private List<string> licencedAgendy;

        #endregion

        #region Events

        public event EventHandler LicenceUpdated;

        #endregion

        #region SingleTone

        public static LicenceManager ObjectLM
        {
            get
            {
                if (objectLM == null)
                {
                    // The first access creates the instance, which runs the licence check and
                    // loads the agendas before it is returned.
                    objectLM = new LicenceManager();
                }

                return objectLM;
            }
        }

        #endregion

        #region Construction

        public LicenceManager()
        {
            CheckLicence(true);
            RefreshLicencedAgendy();
        }

        #endregion

        #region Methods

        #region Licence checking

        /// <summary>
        /// Vrátí objekt s informacemi o licenci
        /// </summary>
        /// <param name="reselect">Určuje, zda se mají informace o licenci načíst znovu</param>
        public LicenceInfo GetLicenceInfo(bool reselect)
        {
            // Also reloads when the last load failed and left null, so a later call without
            // reselect tries again.
            if (licenceInfo == null || reselect)
            {
                licenceInfo = LoadLicenceInfo();
            }

            return licenceInfo;
        }

        public bool CheckLicence()
        {
            // A non-enforced check reuses a successful last result without calling the service;
            // any other last result triggers a new check.
            bool result = CheckLicence(false);

            return result;
        }

        private bool CheckLicence(bool enforceCheck)
        {
            // při vynucené kontrole se licence vždy ověří znovu
            if (enforceCheck)
            {
                // výchozí hodnoty pro kontrolu licence
                LicenceExecResult execResult = LicenceExecResult.NoLicence;
                List<string> outOfLimitParams = null;
                Exception execError = null;

                try
                {
                    CommonService service = new CommonService();
                    execResult = service.LicenceCheck(out outOfLimitParams);
                }
                catch (Exception error)
                {
                    execError = error;
                    // A failed call is recorded as Exception, so demo mode is switched off below
                    // and the error text goes into the description.
                    execResult = LicenceExecResult.Exception;
                }

                // Every enforced check replaces the stored result, which later non-enforced checks
                // read.
                LastCheckResult = new LicenceExecResultPack(execResult, execError, outOfLimitParams);

                // poznamenám si stav provozu
                DemoProvoz = execResult == LicenceExecResult.NoLicence;
            }
            else
            {
                // neúspěšný předchozí výsledek se ověří znovu
                if (LastCheckResult.Result != LicenceExecResult.Success)
                {
                    CheckLicence(true);
                }
            }


            // True only when the stored result is Success.
            return LastCheckResult.Result == LicenceExecResult.Success;
        }

        private LicenceInfo LoadLicenceInfo()
        {
            LicenceInfo licenceInfo = null;
            try
            {
                CommonService service = new CommonService();
                licenceInfo = service.LicenceInfo();
            }
            catch (Exception error)
            {
                // On a failed call the error is shown in a message box and null is returned to the
                // caller.
                Controls.WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + error.Message);
            }

            return licenceInfo;
        }

        #endregion

        #region Agenda licensing

        /// <summary>
        /// Ověří, zda je agenda dostupná v rámci zvolené licence
        /// </summary>
        public bool CheckLicenceForAgenda(KodAgenda kodAgenda)
        {
            // Reloads on first use or once the daily refresh time has passed.
            if (licencedAgendy == null || DateTime.Now > dateNextCheck)
            {
                // znovu načti licencované agendy
                RefreshLicencedAgendy();
            }

            foreach (string licenced in licencedAgendy)
            {
                // Agenda codes are compared as the decimal text of the enum's integer value, so a
                // code with value 12 matches the string "12".
                if (licenced == ((int)kodAgenda).ToString())
                {
                    return true;
                }
            }

            return false;
        }

        private void RefreshLicencedAgendy()
        {
            CommonService service = new CommonService();
            licencedAgendy = service.GetLicencedAgendy();
            // The next reload becomes due a day after this one.
            dateNextCheck = DateTime.Now.AddDays(1);
        }

        #endregion

        #endregion
    }
}
