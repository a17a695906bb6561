/*
 * Runs the page of a pop-up window that edits the zone access items of one parent record. The
 * parent agenda and record come from the query string. Items are loaded through the web embedded
 * data pack and shown in a ZonaPristupStromCtrl tree. Each DataChanged from the tree first resaves
 * the parent record. Only when that succeeds are the items written through the server data pack,
 * and then the tree is reloaded and rebound.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    /// <summary>
    /// Okno přístupu zóny (otevírá ho ZonaPristupCtrl): strom HW struktury se vstupem a výstupem zóny; každá změna se hned uloží.
    /// </summary>
    public class ZonaPristupEdit : PopupWindowDPPage
    {
        protected HtmlHead head;
        protected Literal ltrScript;
        protected HtmlGenericControl tagBody;
        protected PlaceHolder phBeforeControls;
        protected PlaceHolder phGrid;
        protected PlaceHolder phAfterControls;

        private ZonaPristupStromCtrl ctrlStrom;
        private List<ZonaPristupItem> zpItems;
        private WebEmbeddedDataPack dataPack;
        /// <summary>
        /// Set in Page_Load from the query parameters; the ParentAgenda and ParentRecord overrides
        /// return these fields.
        /// </summary>
        private Agenda parentAgenda;
        private EditRecord parentRecord;

        public override HtmlGenericControl Head => head;
        public override Literal ScriptHead => ltrScript;
        public override PlaceHolder phBeforeCtrls => phBeforeControls;
        public override PlaceHolder phAfterCtrls => phAfterControls;
        public override HtmlGenericControl BodyControl => tagBody;
        protected override string PrvekAlias => "ZonaPristup";
        protected override Agenda ParentAgenda => parentAgenda;
        protected override EditRecord ParentRecord => parentRecord;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any failure while reading idpa or idpr, or while loading the record, shows a message
            // and returns before the tree is created.
            AutoHideParentModal = true;
            try
            {
                // idpa is the numeric agenda code; idpr is the Guid of the parent record, which is
                // loaded without history for the current user.
                parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)int.Parse(Request.Params.Get("idpa")));
                parentRecord = parentAgenda.GetEditRecord(new Guid(Request.Params.Get("idpr")), UserID, false);
            }
            catch
            {
                WebMessageBox.Show("Neplatné parametry");
                return;
            }
            DataLoad();
            // The user control is loaded from the embedded resources of the AccessWeb assembly.
            ctrlStrom = (ZonaPristupStromCtrl)LoadControl("~/App_Resource/AccessWeb.dll/" + ZonaPristupStromCtrl.PathOfASCXToLoad);
            ctrlStrom.DataChanged += ctrl_DataChanged;
            ctrlStrom.EditAble = Editable;
            ctrlStrom.DataSource = zpItems;
            phGrid.Controls.Add(ctrlStrom);
        }

        protected override string GetTitle()
        {
            return WebResourceManager.GetString("AgendaItemPrvek_Zona_ZonaPristup") ?? PrvekAlias;
        }

        private void DataLoad()
        {
            // The data pack is fetched once per page instance and reused on later reloads.
            if (dataPack == null)
            {
                dataPack = WebModuleRegister.ObjectRegister.GetEmbeddedDataPack(PrvekAlias);
            }
            // Gives the pack its parent record and clears LastParentId before each reload.
            dataPack.ParentRecord = ParentRecord;
            dataPack.LastParentId = Guid.Empty;
            ((EmbeddedDataPack)dataPack).ReLoadData(UserID);
            zpItems = (List<ZonaPristupItem>)dataPack.Data;
        }

        /// <summary>
        /// Změněný strom se uloží s nadřízenou zónou a znovu načte z databáze.
        /// </summary>
        private void ctrl_DataChanged(object sender, EventArgs e)
        {
            // The change time is set before the resave, so the parent record is saved with the
            // time of this change.
            ParentRecord.CasZmeny = DateTime.Now;
            // The items are written only when the parent record was saved; if the resave fails,
            // they are not stored.
            if (ParentReSave(ParentRecord))
            {
                var serverDataPack = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
                serverDataPack.Data = zpItems;
                serverDataPack.ParentRecord = ParentRecord;
                serverDataPack.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, UserID);
            }
            // The reload runs whatever the save outcome, so the tree always shows the items as the
            // data pack loads them back.
            DataLoad();
            ctrlStrom.DataSource = zpItems;
            ctrlStrom.DataBind();
        }
    }
}
