/*
 * Renders a popup page that adds one activity record to a parent record's embedded list of
 * activities. Page_Load reads the parent agenda and record from the query string, checks edit
 * rights, then builds the breadcrumb, the menu, and a hidden save button. Choosing an activity
 * type fires a client click on btnPostBackTyp, whose handler re-enables the date and text editors
 * to suit that type. The Save & close menu item clicks the hidden save button. Its handler appends
 * the new activity to the parent's reloaded list, re-saves the parent and the list, then tells the
 * opener window to refresh and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using DevExpress.Web.ASPxClasses;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Base;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;
using ASPxButton = DevExpress.Web.ASPxEditors.ASPxButton;


namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektCinnostEdit : PopupWindowDPPage
    {
        /// <summary>
        /// Menu item names, compared against the clicked item's Name in menuGrid_ItemClick.
        /// </summary>
        private const string MI_SAVECLOSE = "MI_SAVECLOSE";
        private const string MI_DELETE = "MI_DELETE";
        private const string MI_CLOSE = "MI_CLOSE";
        private const string MI_REFRESH = "MI_REFRESH";

        /// <summary>
        /// Nazev okna
        /// </summary>
        private string popupWindowName;
        /// <summary>
        /// Novy zaznam
        /// </summary>
        private bool isNew=false;
         /// <summary>
        /// Identifikator zaznamu
        /// </summary>
         private Guid idRecord;

        /// <summary>
        /// Promenne podstaveb pro controly
        /// </summary>
        protected CinnostTyp cinnosttyp;
        /// <summary>
        /// When set, its type decides which editors SetEnabledControls enables, taking precedence
        /// over cinnosttyp.
        /// </summary>
        protected Cinnost cinnostEdited;
        /// <summary>
        /// Built in code on every request by CreateControlControls, so it exists before postback
        /// events are raised and its Click handler can fire.
        /// </summary>
        protected ASPxButton btnCinnostSave;

        /// <summary>
        /// Filled by GetParams from the idpa query value and read through ParentAgenda.
        /// </summary>
        private Agenda parentAgenda;
        /// <summary>
        /// Parent zaznam
        /// </summary>
        private EditRecord parentRecord;

        #region Page interface

        /// <summary>
        /// These overrides hand the markup's head, script literal, placeholders and body tag to the
        /// base page class.
        /// </summary>
        public override System.Web.UI.HtmlControls.HtmlGenericControl Head
        {
            get
            {
                return head;
            }
        }
        public override Literal ScriptHead
        {
            get
            {
                return ltrScript;
            }
        }
        public override PlaceHolder phBeforeCtrls
        {
            get
            {
                return phBeforeControls;
            }
        }
        public override PlaceHolder phAfterCtrls
        {
            get
            {
                return phAfterControls;
            }
        }
        public override System.Web.UI.HtmlControls.HtmlGenericControl BodyControl
        {
            get
            {
                return tagBody;
            }
        }

        #endregion

        #region Properties for WebLib



        /// <summary>
        /// Also used in btnCinnostSave_Click as the key for looking up the server-side embedded
        /// data pack that stores the list.
        /// </summary>
        protected override string PrvekAlias
        {
            get
            {
                return "ObjektCinnost";
            }
        }

        protected override Agenda ParentAgenda
        {
            get
            {
                return parentAgenda;
            }
        }

        protected override EditRecord ParentRecord
        {
            get
            {
                return parentRecord;
            }
        }

        #endregion

        /// <summary>
        /// Runs on every request, postbacks included, so the controls and menu are rebuilt each
        /// time before any click handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.AutoHideParentModal = true;
            // The hidden save button is created before the parameter check, so it exists even when
            // the parameters are invalid.
            CreateControlControls();

             // Edit rights are checked, and the menu and editors built, only when all three query
             // parameters parse and the parent record loads.
             if (GetParams())
            {
                //zjisteni uzivatelskych prav
                ApplyEditable();
                if (!Editable)
                {
                    // Without full edit rights the user is sent to the error page instead of
                    // getting the form.
                    PravoManager.RedirectError(this, PravoManagerErrorType.NotFullAccess, true);
                }
                CreateMenu();
                SetControls();
            }
            else
                WebMessageBox.Show("Neplatné parametry");

        }

       
      
        protected override string GetTitle()
        {
            return GetCaption();
        }

        protected string GetCaption()
        {
            // The resource key uses only the alias in slot {1}; the ParentAgenda argument fills no
            // placeholder.
            string caption = string.Format("AgendaItemPrvek_Osoba_{1}", this.ParentAgenda, GetPrvekAlias());
            caption = WebResourceManager.GetString(caption);
            // A missing resource falls back to the plain alias.
            if (caption == null)
                caption = GetPrvekAlias();
            return caption;
        }




        private void SetControls()
        {
            // Restricts the picker to activity types and makes a type mandatory.
            tranferTypCinnosti.KodAgenda = new List<KodAgenda>() { KodAgenda.CinnostTyp };
            tranferTypCinnosti.AliasColumn = "ObjektCinnostEditTypCinnosti";
            tranferTypCinnosti.IdTransfer = tranferTypCinnosti.AliasColumn;
            tranferTypCinnosti.Required = true;
            tranferTypCinnosti.EnableDeleteAgendaPrvek = false;
            tranferTypCinnosti.WidthPop = Unit.Pixel(750);
            tranferTypCinnosti.OpacityPop = 60;
            // After each type change the client clicks btnPostBackTyp, posting back so
            // btnPostBackTyp_Click can enable the editors for the new type.
            tranferTypCinnosti.ClientOperationAfterChange = "btnPostBackTyp.DoClick();";
            SetEnabledControls();
        }

        /// <summary>
        /// Writes a one-row breadcrumb into the given placeholder: the agenda icon, the agenda
        /// caption, the parent record's description, then this page's caption.
        /// </summary>
        public void CreateTracer(PlaceHolder place)
        {
            string caption = GetCaption();

            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));
            place.Controls.Add(new Image()
            {
                ID = "imgH",
                ImageUrl = WebResourceManager.GetIconWithRelativeUrl(this.ParentAgenda.ImageIndex)
            });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new LiteralControl()
            {
                Text = this.ParentAgenda.PresentCaption
            });
            place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl()
            {
                Text = HttpUtility.HtmlEncode(this.ParentRecord.GetDescription())
            });
               place.Controls.Add(new LiteralControl("</td><td> >"));
            place.Controls.Add(new LiteralControl(caption));

            
            place.Controls.Add(new LiteralControl("</td></tr></table>"));

            place.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }
      

        /// <summary>
        /// Adds a fresh placeholder to phBeforeControls, fills it with the breadcrumb, then adds
        /// the menu below it.
        /// </summary>
        private void CreateMenu()
        {
            PlaceHolder placeMenu = new PlaceHolder() { ID = "phMenu" };
            phBeforeControls.Controls.Add(placeMenu);
            placeMenu.Controls.Clear();
            CreateTracer(placeMenu);

            ASPxMenu menuEditor = new ASPxMenu()
            {
                ID = "menuEditor",
                EnableViewState = false,
                ClientInstanceName = "menuGrid",
                Width = Unit.Percentage(100),
                ItemAutoWidth = false,
            };
            placeMenu.Controls.Add(menuEditor);

            menuEditor.Items.Clear();
            // Items with a javascript NavigateUrl run that script; postback through ItemClick
            // matters only for items without one.
            menuEditor.AutoPostBack = true;
            menuEditor.ItemClick += new DevExpress.Web.ASPxMenu.MenuItemEventHandler(menuGrid_ItemClick);


            // Save & close clicks the hidden btnCinnostSave on the client, which posts back to
            // btnCinnostSave_Click.
            menuEditor.Items.Add(new MenuItem()
            {
                Image = { Url = WebResourceManager.GetIconWithRelativeUrl(25) },
                Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamUlozitZavrit"),
                NavigateUrl = "javascript:btnCinnostSave.DoClick();",
                Name = MI_SAVECLOSE
            });

            menuEditor.Items.Add(new MenuItem()
            {
                Image = { Url = WebResourceManager.GetIconWithRelativeUrl(171) },
                Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit"),
                BeginGroup = true,
                NavigateUrl = "javascript:window.close();",
                Name = MI_CLOSE
            });

            placeMenu.Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
        }

        private void CreateControlControls()
        {
            // The pop query value is stored in popupWindowName.
            popupWindowName = Request.Params.Get("pop");

            btnCinnostSave = new ASPxButton();
            // Hidden on the client but still rendered, so the menu's script can call DoClick on it
            // by its client instance name.
            btnCinnostSave.ClientVisible = false;
            btnCinnostSave.ID = "btnCinnostSave";
            btnCinnostSave.ClientInstanceName = btnCinnostSave.ID;
            btnCinnostSave.Click += new EventHandler(btnCinnostSave_Click);
            btnCinnostSave.Text = WebResourceManager.GetString("Web_Dialog_Save");
            placeAgendaList.Controls.Add(btnCinnostSave);
        }

         /// <summary>
        /// Povoli atributy editace
        /// </summary>
        private void SetEnabledControls()
        {
            // The number field is always read-only here.
            txtCislo.Enabled = false;

            // Decides which editors are enabled. When cinnostEdited is set, its type decides.
            // Otherwise the type currently chosen in cinnosttyp decides. With neither, all four
            // editors are disabled.
            if (cinnostEdited == null)
            {
                if (cinnosttyp != null)
                {
                    // Each date editor is enabled only if the type's DatumOd or DatumDo flag
                    // allows that date.
                    dataDatumOd.Enabled = cinnosttyp.DatumOd;
                    dateDatumDo.Enabled = cinnosttyp.DatumDo;
                    txtPoznamka.Enabled = true;
                    txtPopis.Enabled = true;

                }
                else
                {
                    dataDatumOd.Enabled = false;
                    dateDatumDo.Enabled = false;
                    txtPoznamka.Enabled = false;
                    txtPopis.Enabled = false;
                }
               
            }
            else
            {
                dataDatumOd.Enabled = cinnostEdited.Typ.DatumOd;
                dateDatumDo.Enabled = cinnostEdited.Typ.DatumDo;
                txtPoznamka.Enabled = true;
                txtPopis.Enabled = true;
            }
        }


        /// <summary>
        /// Ziska a zkontroluje parametry z URL
        /// </summary>
        /// <returns>True kdyz je vse v poradku</returns>
        private bool GetParams()
        {
            // Any missing or malformed value makes a constructor or parse throw, and the method
            // returns false. This covers null idr, a non-numeric idpa, and a failing agenda or
            // record lookup.
            try
            {
                idRecord = new Guid(Request.Params.Get("idr"));
                // An all-zero idr marks the request as a new record.
                isNew = (idRecord == Guid.Empty);
                Guid idp = new Guid(Request.Params.Get("idpr"));
                int agendaCode = int.Parse(Request.Params.Get("idpa"));

                this.parentAgenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)agendaCode);
                // Loads the parent record by its id for the current user; the result backs
                // ParentRecord for the tracer and the save.
                this.parentRecord = this.ParentAgenda.GetEditRecord(idp, base.UserID, false);

            }
            catch { return false; }
            
            return true;
        }
        
        /// <summary>
        /// Refresh stranky
        /// </summary>
        protected void Refresh()
        {
            // Rebuilds the current page URL with its original query string, so the reload keeps
            // idr, idpr and idpa.
            string bUrl = string.Format("{0}{1}", Request.AppRelativeCurrentExecutionFilePath, Request.Url.Query);
            // During a DevExpress callback a normal Response.Redirect cannot be used, so the
            // redirect goes through ASPxWebControl.RedirectOnCallback instead.
            if (!Page.IsCallback)
                Response.Redirect(bUrl);
            else
                ASPxWebControl.RedirectOnCallback(bUrl);
        }

        private void btnCinnostSave_Click(object sender, EventArgs e)
        {
            #region Udaje
            // Always creates a new activity with a fresh id; the idr parameter is not used here.
            Cinnost cinnost = new Cinnost(Guid.NewGuid());
            // The transfer editor is marked required, so a type is expected. A null type still
            // leaves both dates null through the checks below.
            cinnost.Typ = (CinnostTyp)tranferTypCinnosti.EditValue;
            // A date that the chosen type does not allow is stored as null, whatever value the
            // editor holds.
            cinnost.DatumOd = (cinnost.Typ != null && cinnost.Typ.DatumOd) ? (DateTime?)dataDatumOd.EditValue : null;
            cinnost.DatumDo = (cinnost.Typ != null && cinnost.Typ.DatumDo) ? (DateTime?)dateDatumDo.EditValue : null;
            cinnost.Popis = (string)txtPopis.EditValue;
            cinnost.Poznamka = (string)txtPoznamka.EditValue;
           
            #endregion

            #region Save
            
              ObjektCinnost objCinnost = new ObjektCinnost(cinnost);
                
                // Reloads the parent's current activity list for this user, so the new item is
                // appended to the stored entries and does not replace them.
                ObjektCinnostDataPack pack = new ObjektCinnostDataPack();
                pack.ParentRecord = this.ParentRecord;
                pack.ReLoadData(UserID);
                ((List<ObjektCinnost>)pack.Data).Add(objCinnost);

                // The parent's change time is set to now and the parent is re-saved first. The
                // activity list is written only if that re-save reports success.
                this.ParentRecord.CasZmeny  = DateTime.Now;
                
                if (this.ParentReSave(this.ParentRecord))
                {
                    // Looks up the server-side data pack registered under "ObjektCinnost" and
                    // saves the whole list, new item included, against the parent record.
                    BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects.IServerEmbeddedDataPack ds = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.
                        ObjectRegister.GetServerEmbeddedDataPack(this.PrvekAlias);
                    ds.Data = pack.Data;
                    ds.ParentRecord = this.ParentRecord;
                    ds.Save(BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess, ((BasePage)this.Page).UserID);
                }
   
            // This Init script runs when the returned page loads. It makes the opener refresh and
            // closes the popup, and it is set whether or not the save branch ran.
            btnCinnostSave.ClientSideEvents.Init = "function(s,e){ window.opener.PopupWindowRefreshParent(window); window.close(); }";
            #endregion
        }

        /// <summary>
        /// Runs after Page_Load, which has already called SetEnabledControls with cinnosttyp still
        /// null. This handler stores the chosen type, or null if none, and runs SetEnabledControls
        /// again so the editors match it.
        /// </summary>
        protected void btnPostBackTyp_Click(object sender, EventArgs e)
        {
            if (tranferTypCinnosti.EditValue != null)
            {
                cinnosttyp = (CinnostTyp)tranferTypCinnosti.EditValue;
            }
            else
            {
                cinnosttyp = null;
            }
            SetEnabledControls();
        }

        private void menuGrid_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Only MI_REFRESH is handled on the server. The other items act through their
            // javascript URLs, so clicking them does nothing here.
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    Refresh();
                    break;
                default:
                    break;
            }
        }
        }
       
    }
