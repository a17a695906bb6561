/*
 * Popup page that prepares a print report for an agenda. GetParams reads the agenda code, the
 * print set id and the records to print from the request. Page_Load then passes them to the
 * AgendaPrintReport control, either for the whole agenda or for the listed ids. If the parameters
 * fail, it shows an error message box instead.
 */
namespace BRILAVIO.BriroVio.Client.Web {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using DevExpress.XtraReports.UI;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
    using BRILAVIO.BriroVio.Client.GlobalWeb.Utility;

    public class PrintReport : BRILAVIO.BriroVio.Client.GlobalWeb.PopupPage {
        private bool printAll = false;
        private bool doInitReport = true;
        private List<Guid> lstIdxForPrint = new List<Guid>();
        private KodAgenda kodAgenda;
        private Guid idTiskovaSestava;

        protected Literal ltrScript;
        protected HtmlForm formPrint;
        protected DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
        protected AgendaPrintReport printReportA;
        protected PlaceHolder placeAgendaList;

        protected void Page_Load(object sender, EventArgs e) {
            if (GetParams()) {
                // A request without "hdnPrint" passes the check but leaves the report control
                // uninitialized.
                if (!doInitReport) return;
                if (printAll) {
                    printReportA.InitializeParams(idTiskovaSestava, kodAgenda);
                } else {
                    printReportA.InitializeParams(idTiskovaSestava, kodAgenda, lstIdxForPrint);
                }
            } else {
                WebMessageBox.Show("Neplatné parametry");
            }
        }

        public override Literal ScriptHead {
            get { return ltrScript; }
        }

        protected override string GetTitle() {
            return WebModuleRegister.ObjectRegister.GetAgenda(kodAgenda).PresentCaption;
        }

        private bool GetParams() {
            string param = Request.Params.Get("ida");
            int i;
            if (!string.IsNullOrEmpty(param) && int.TryParse(param, out i)) {
                // Any integer is cast to KodAgenda without a defined-value check, and GetTitle
                // later looks the agenda up by this code.
                this.kodAgenda = (KodAgenda) i;
                // Id TS
                var strIdTS = Request.Params.Get("idpr");
                if (string.IsNullOrEmpty(strIdTS) == false) {
                    try {
                        // A missing or malformed "idpr" makes the whole check fail.
                        this.idTiskovaSestava = new Guid(strIdTS);
                    } catch {
                        return false;
                    }
                    // Tisknout 
                    param = Request.Params.Get("hdnPrint");
                    if (!string.IsNullOrEmpty(param)) {
                        // Only the exact value "all" prints every record; any other value is read
                        // as a '$'-separated list.
                        if (param == "all") {
                            printAll = true;
                            return true;
                        }
                        printAll = false;
                        try {
                            // "[$$]" is a character class that matches a single '$'. Only tokens
                            // at even positions are kept as ids: "A$x$B" gives A and B, and "A$$B"
                            // splits into "A", "" and "B", again giving A and B. A kept token that
                            // is not a Guid throws and makes the check fail, though ids already
                            // added stay in the list.
                            var lst = System.Text.RegularExpressions.Regex.Split(param, "[$$]");
                            for (int k = 0; k < lst.Length; k++) {
                                if (k % 2 == 0) {
                                    lstIdxForPrint.Add(new Guid(lst[k]));
                                }
                            }
                            return true;
                        } catch {
                            return false;
                        }
                    } else {
                        // Není tisk 
                        this.doInitReport = false;
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
