/*
 * A user control that holds the editing state for an agenda record: a fixed ascx path, a request
 * flag, and the agenda and edit record that its host assigns. IsNew reads EditRecord, so
 * EditRecord must be set before IsNew is read.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BravavelLog = BRILAVIO.BriroVio.Client.GlobalService.tblBravavelLog;
using Agenda = BRILAVIO.BriroVio.Client.GlobalService.tblAgenda;
using AgendaDetail = BRILAVIO.BriroVio.Client.GlobalService.tblAgendaDetail;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public class ExecTroubleResolveControl : BaseUserControl
    {
        public static string PathOfASCX
        {
            get { return "~/WebControls/AgendaEdit.ascx"; }
        }

        public bool CloseClientWindow
        {
            get
            {
                var val = Request.Params.Get("closewnd");
                // Only the exact value "1" gives true. A missing, empty or any other value gives
                // false.
                return (!string.IsNullOrEmpty(val) && (val == "1"));
            }
        }

        public bool IsNew
        {
            get { return this.EditRecord.IsNew; }
        }

        public Agenda Agenda { get; set; }

        public EditRecord EditRecord { get; set; }
        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
