/*
 * Shows a report layout stored on the server in a DevExpress report viewer and fills it with the
 * agenda's list records. Callers first run InitializeParams, which keeps the layout id, agenda
 * code, optional record id list and the WasInit flag in ViewState. On each later Page_Load with
 * WasInit set, the agenda is looked up again and PrintPrintReport loads the layout bytes into a
 * new WebReport. GetDataSourceForPrint then maps the report's printed column aliases to agenda
 * items, adds any missing ones to ColumnsForLoad and runs ThreadLoad. Finally it passes either all
 * records or only the selected ones to the data source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Web.UI.WebControls;

using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraReports.UI;

namespace BRILAVIO.BriroVio.Client.Web
{
    public class AgendaPrintReport: ListUserControl
    {
        /// <summary>
        /// Created anew in PrintPrintReport on each initialized load; GetDataSource reads its
        /// columns, so it must be assigned before the data source is built.
        /// </summary>
        private WebReport report = null;        
        private byte[] reportDefinition = null;


        /// <summary>
        /// A missing ViewState entry reads as false, so Page_Load builds nothing until
        /// InitializeParams has stored true.
        /// </summary>
        private bool WasInit
        {
            get
            {
                bool? wasInit = (bool?)ViewState["WasInit"];
                return wasInit.HasValue ? wasInit.Value : false;
            }
            set
            {
                ViewState["WasInit"] = value;
            }
        }

        private List<Guid> LstIdsForPrint
        {
            get
            {
                return (List<Guid>)ViewState["LstIdsForPrint"];
            }
            set
            {
                ViewState["LstIdsForPrint"] = value;
            }
        }

        /// <summary>
        /// Unboxes straight from ViewState, so this and the PrintAll and KodAgenda properties are
        /// read only once WasInit is true, which InitializeParams sets together with them.
        /// </summary>
        private Guid IdTiskovaSestava
        {
            get
            {
                return (Guid)ViewState["IdTiskovaSestava"];
            }
            set
            {
                ViewState["IdTiskovaSestava"] = value;
            }
        }

        private bool PrintAll
        {
            get
            {
                return (bool)ViewState["PrintAll"];
            }
            set
            {
                ViewState["PrintAll"] = value;
            }
        }

        private KodAgenda KodAgenda
        {
            get
            {
                return (KodAgenda)ViewState["KodAgenda"];
            }
            set
            {
                ViewState["KodAgenda"] = value;
            }
        }

        protected DevExpress.XtraReports.Web.ReportToolbar reportToolbar;
        protected DevExpress.XtraReports.Web.ReportViewer reportViewer;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (WasInit)
            {
                this.Agenda = WebModuleRegister.ObjectRegister.GetAgenda(this.KodAgenda);

                PrintPrintReport();
            }
        }

        public void InitializeParams(Guid idTiskovaSestava, KodAgenda kodAgenda)
        {
            this.InitializeParams(idTiskovaSestava, kodAgenda, null);
        }

        public void InitializeParams(Guid idTiskovaSestava, KodAgenda kodAgenda, List<Guid> lstIdsForPrint)
        {
            IdTiskovaSestava = idTiskovaSestava;
            //Musím uložit do ViewState to jestli tisknu select zapisy nebo
            KodAgenda = kodAgenda;
            LstIdsForPrint = lstIdsForPrint;
            // A null list means print every record; an empty list is not null, so PrintAll is
            // false and GetSelection returns no rows, leaving the report without data.
            PrintAll = lstIdsForPrint == null;
            WasInit = true;
        }

        private void PrintPrintReport()
        {
            reportDefinition = ((FormManagerClient)new BRILAVIO.BriroVio.Server.GlobalService.FormManagerService()).GetListPrintValue(IdTiskovaSestava);

            MemoryStream ms = new MemoryStream(reportDefinition);
            
            report = new WebReport();            
            report.LoadLayout(ms);

            // Must follow LoadLayout, since GetDataSource asks the loaded report which columns it
            // prints.
            report.DataSource = GetDataSource();

            reportViewer.Report = report;
            reportToolbar.ReportViewer = reportViewer;
        }

        private object GetDataSource()
        {
            List<string> columnsForPrint= report.GetColumnsForPrint();

            WebReportDataSource dataSource = GetDataSourceForPrint(columnsForPrint);

            return dataSource;
        }

        /// <param name="columnsForPrint">sou pouze zobrazovaný záznamy !!!</param>
        public WebReportDataSource GetDataSourceForPrint(List<string> columnsForPrint)
        {
            bool inList = false;
            AgendaPrvekItem agendaPrvekItem = null;
            WebReportDataSource dataSource = new WebReportDataSource();
            foreach (string columnAlias in columnsForPrint)
            {
                agendaPrvekItem = this.GetItemFromAlias(columnAlias);
                if (agendaPrvekItem != null)
                {
                    dataSource.AddDataMember(new WebReportDataMember(agendaPrvekItem));
                    //Projdu sloupce agendy a přidám je do loadovacích; sou zde samozřejmě i ostatní (titulek, odesílaný apod.)
                    inList = false;
                    // A linear search by alias keeps ColumnsForLoad free of duplicates; aliases
                    // with no agenda item were skipped above and get neither a data member nor a
                    // load column.
                    foreach (Column agendaListItem in this.ColumnsForLoad)
                    {
                        if (agendaListItem.Alias == columnAlias)
                        {
                            inList = true;
                            break;
                        }
                    }

                    if (!inList)
                    { this.ColumnsForLoad.Add(new Column(agendaPrvekItem.Agenda, agendaPrvekItem.AliasJoin, agendaPrvekItem.AliasColumn, agendaPrvekItem.SortIndex, agendaPrvekItem.SortOrder, agendaPrvekItem.UserColumnDefinition)); }
                }
            }
            // Runs only after every printed alias is in ColumnsForLoad; records is read right
            // after it.
            this.ThreadLoad();
            
            dataSource.AddDataRecords( (this.PrintAll ? records : GetSelection(records, this.LstIdsForPrint)));

            return dataSource;
        }

        /// <summary>
        /// The result follows selectionList order, ids absent from originalList are dropped, and a
        /// repeated id adds the same record twice. Example: selection [B, X, A] over records A, B,
        /// C gives [B, A]. It is only reached when PrintAll is false, so selectionList is not null
        /// here.
        /// </summary>
        private List<ListRecord> GetSelection(List<ListRecord> originalList, List<Guid> selectionList)
        {
            List<ListRecord> filteredtList = new List<ListRecord>();

            foreach (Guid id in selectionList)
            {
                var query = originalList.Where(item => item.IdRecord == id);
                if (query.Count()>0)
                { filteredtList.Add(query.FirstOrDefault()); }
            }

            return filteredtList;
        }


    }
}
