/*
 * Popup page that lists the records of one agenda for a transfer, with the agenda chosen by
 * request parameters. Page_Load first parses the agenda code, transfer id, condition and
 * multi-selection flags. Only when these name an existing agenda does it check rights, hand the
 * agenda to the header control and load a grid or a tree control with the same settings. The
 * overridden properties expose this page's head, body, script literal and placeholders to the
 * PopupWindowPage base.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Web
{
    public partial class TransferAgenda : PopupWindowPage
    {
        #region Privtae variable

        private Agenda agenda;
        private KodAgenda kodAgenda;
        private string transferId;
        private bool isMultiTransfer;
        private bool isMultiEditTransfer;
        private string condition = null;
        #endregion

        #region Public properties

        public override HtmlGenericControl BodyControl
        {
            get
            {
                return BodyTag;
            }
        }

        public override PlaceHolder phBeforeCtrls
        {
            get
            {
                return phBefore;
            }
        }

        public override PlaceHolder phAfterCtrls
        {
            get
            {
                return phAfter;
            }
        }

        public override HtmlGenericControl Head
        {
            get
            {
                return HeadTag;
            }
        }

        public override Literal ScriptHead
        {
            get
            {
                return ltrScript;
            }
        }


        /// <summary>
        /// Resolved lazily from the module register by kodAgenda and then cached, so
        /// GetAgendaFromParam must set kodAgenda before the first use.
        /// </summary>
        public Agenda Agenda
        {
            get
            {
                if (agenda == null)
                {
                    agenda = GlobalWeb.WebModuleRegister.ObjectRegister.GetAgenda(this.kodAgenda);
                }

                return agenda;
            }
        }

        #endregion

        #region Page Method

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.GetAgendaFromParam())
            {
                PravoManager.CheckPravoWithLock(Agenda, this.UserID, this.Page);
                InititalizeControl();
                if (Agenda.PresentListType == ListControlType.GridControl)
                {
                    InitializeGrid();
                }
                else if (Agenda.PresentListType == ListControlType.TreeControl)
                {
                    InitializeTree();
                }
            }
            else
            {
                // With invalid parameters nothing is built, and the user configuration is told to
                // ignore saving changes.
                SessionHandler.UserConfig.SaveChangesIgnore = true;
            }


        }


        #endregion

        #region Utility Functions

        protected override string GetTitle()
        {
            return Agenda.PresentCaption;
        }

        /// <summary>
        /// Request.Params also covers form values and cookies. type=multi turns on multi transfer
        /// and type=multiedt turns on multi-edit transfer, while any other value leaves both off.
        /// ida must parse as an int that is a defined KodAgenda value; for example, ida=abc returns
        /// false and leaves kodAgenda unchanged.
        /// </summary>
        private bool GetAgendaFromParam()
        {
            condition = Request.Params.Get("cnd");

            condition = Server.UrlDecode(condition);

            string type = Request.Params.Get("type");
            this.isMultiTransfer = (!string.IsNullOrEmpty(type) && type == "multi");
            this.isMultiEditTransfer = (!string.IsNullOrEmpty(type) && type == "multiedt");

            this.transferId = Request.Params.Get("idt");

            string kodAge = Request.Params.Get("ida");
            int intKodAge;
            if (kodAge != null && int.TryParse(kodAge, out intKodAge) && Enum.IsDefined(typeof(KodAgenda), intKodAge))
            {
                this.kodAgenda = (KodAgenda)intKodAge;
                return this.Agenda != null;
            }
            return false;
        }

        private void InititalizeControl()
        {
            this.agendaHeader.Agenda = this.Agenda;
        }

        private void InitializeGrid()
        {
            // The control is added to the placeholder before its properties are set, and only the
            // grid has its menu switched off.
            AgendaTransferGrid grid = (AgendaTransferGrid)Page.LoadControl("~/WebControls/AgendaTransferGrid.ascx");
            placeAgendaList.Controls.Add(grid);

            grid.Agenda = this.Agenda;
            grid.TransferId = this.transferId;
            grid.ShowMenu = false;
            grid.MultiEditTransfer = isMultiEditTransfer;
            grid.MultiTransfer = this.isMultiTransfer;
            grid.Condition = condition;
        }

        private void InitializeTree()
        {
            // Receives the same settings as the grid, except ShowMenu.
            AgendaTransferTree tree = (AgendaTransferTree)Page.LoadControl("~/WebControls/AgendaTransferTree.ascx");
            placeAgendaList.Controls.Add(tree);

            tree.Agenda = this.Agenda;
            tree.TransferId = this.transferId;
            tree.MultiEditTransfer = isMultiEditTransfer;
            tree.MultiTransfer = this.isMultiTransfer;
            tree.Condition = condition;
        }
        #endregion


    }
}
