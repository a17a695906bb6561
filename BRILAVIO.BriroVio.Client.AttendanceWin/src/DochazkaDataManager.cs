using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.Controls.DevExpr.XtraBars.Ribbon;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Holds the employee and period currently shown, plus the passage list loaded for them. It
    /// raises PruchodyDataChange whenever that list is replaced, and it tracks unsaved edits
    /// through IsPruchodyChanged, which the owner of the grid must set.
    /// </summary>
    public class DochazkaDataManager
    {
        BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.DatePeriodSelectedType periodSelectedType;
        BRILAVIO.Controls.DevExpr.DatePeriod period;
        
        string sNameOsoba = "";
        Guid idOsoby;

        protected List<Pruchod> dataPruchody;


        public DochazkaDataManager()
        {
        }


        public BRILAVIO.Controls.DevExpr.DatePeriod GetObdobi()
        {
            return period;
        }

        public Guid GetSelectedOsoba()
        {
            return idOsoby;
        }

        public string GetSelectedOsobaName()
        {
            return sNameOsoba;
        }


        public BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.DatePeriodSelectedType GetPeriodSelectedType()
        {
            return periodSelectedType;
        }





        /// <summary>
        /// Nastavi klicove udaje pro prohlizeni
        /// </summary>
        /// <returns>True, pokud se uspesne provedla zmena obdobi nebo osoby</returns>
        public bool SetObdobi(Guid idOsoby, string sNameOsoba, BRILAVIO.Controls.DevExpr.DatePeriod period, BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.DatePeriodSelectedType periodSelectedType, bool allwaysRefresh)
        {
            // zadna zmena obdobi -> ven 
            if (this.period == period && this.idOsoby == idOsoby && !allwaysRefresh)
                return false;

            // The prompt must run before the name, idOsoby, period and GetData change. Otherwise the save
            // would write a freshly loaded list instead of the edited one. Its result is ignored,
            // so switching always goes ahead.
            if (IsPruchodyChanged)
                EnableCloseWindow();
            this.sNameOsoba = sNameOsoba;
            this.idOsoby = idOsoby;
            this.period = period;
            this.periodSelectedType = periodSelectedType;
            // If the service throws here, the new employee and period are already stored, the old
            // list remains, and the event is not raised.
            GetData();

            // Subscribers receive the manager's own list, not a copy. Edits made in the grid
            // therefore change dataPruchody directly, which is what EnableCloseWindow later saves.
            OnPruchodyDataChange(this, new PruchodyDataChangeEventArgs(dataPruchody));


            return true;
        }

        private void GetData()
        {            
            GetDataPruchody(idOsoby, period);
            // The change flag is reset only after a successful load, so a fresh list never counts
            // as edited.
            IsPruchodyChanged = false;
        }




        private void GetDataPruchody(Guid idOsoba, BRILAVIO.Controls.DevExpr.DatePeriod period)
        {
            AttendanceCommonClient clientAttendanceCommonClient = new AttendanceCommonClient();
            // Begin and End are passed unchanged. Whether the period is inclusive is decided by
            // the service. The current user's id is sent with every load.
            dataPruchody = clientAttendanceCommonClient.GetPruchody(idOsoba, period.Begin, period.End, AppManager.ObjectAM.IdUser);
        }
        internal bool SavePruchody(List<Pruchod> datalist)
        {
            try
            {
                AttendanceCommonClient clientAttendanceCommonClient = new AttendanceCommonClient();
                clientAttendanceCommonClient.SavePruchody(datalist, AppManager.ObjectAM.IdUser);                
            }
            catch (Exception e)
            {
                // The wrapping exception is never thrown or logged. Callers learn of a failure
                // only through the false return value.
                Exception prostyException = new Exception("Save Pruchody: " + e.ToString(), e);
                return false;
            }

            return true;
        }





        #region RaisePruchodyDataChange


        /// <summary>
        /// This is a public field rather than an event, so any holder can overwrite or clear every
        /// subscriber with a plain assignment.
        /// </summary>
        public EventHandler<PruchodyDataChangeEventArgs> PruchodyDataChange = null;

        public bool IsPruchodyChanged { get; set; }

        /// <summary>
        /// invoke new data event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPruchodyDataChange(object sender, PruchodyDataChangeEventArgs e)
        {
            // Handlers run synchronously on the calling thread before SetObdobi returns true.
            if (PruchodyDataChange != null)
                PruchodyDataChange(sender, e);
        }

        #endregion RaisePruchodyDataChange








        /// <summary>
        /// Kontrola, jestli se mohu zavrit okno
        /// </summary>
        /// <returns>OK, Cancel</returns>
        internal bool EnableCloseWindow()
        {
            if (IsPruchodyChanged)
            {
                // dotaz k ulozeni do DB
                string question = string.Format(ResourceManager.ObjectRM.GetString("Attendance_DochazkaDataManager_QPruchodyEditovany"), sNameOsoba);
                // No is the default button, so pressing Enter discards the edits.
                DialogResult dr = BRILAVIO.Controls.DevExpr.XtraEditors.XtraMessageBox.Show(question, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    // A failed save returns false here and keeps the flag set, so the edits are
                    // not discarded.
                    if (!SavePruchody(dataPruchody))
                        return false;
                }
            }

            // The flag is cleared after a No answer or a successful save, and true is returned.
            IsPruchodyChanged = false;
            return true;
        }

    }

    /// <summary>
    /// Datovy obajekt obsahujici zmenene prichodzi a odhodzi
    /// </summary>
    public class PruchodyDataChangeEventArgs : EventArgs
    {
        
        /// <summary>
        /// This refers to the same list the manager holds, so changes made through the event args
        /// are visible to the manager.
        /// </summary>
        private List<Pruchod> pruchody; 
        public List<Pruchod> Pruchody
        {
            get { return pruchody; }
        }

        /// <summary>
        /// Datovy objekt obsahujici prichody a odchody
        /// </summary>
        /// <param name="pruchody"></param>
        public PruchodyDataChangeEventArgs(List<Pruchod> pruchody)
        {
            this.pruchody = pruchody;
        }
    }

}
