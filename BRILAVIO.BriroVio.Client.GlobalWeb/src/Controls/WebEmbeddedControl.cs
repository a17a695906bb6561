using System;
using System.ComponentModel;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.WebControls.DevExpr;
using BaseObjects = BRILAVIO.BriroVio.Client.BaseObjects;
using ServerObjects = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using System.Web.UI;
using WebData = System.Web.UI.WebControls;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// Base for embeddable form controls; subclasses supply alias, caption, validation and editing
    /// state.
    /// </summary>
    public abstract class WebEmbeddedControl : System.Web.UI.UserControl, IEditAble, IEmbeddedControl
    {
        private const string NoDataEcho = "No data !";

        private bool showPanelControlEcho = true;
        protected virtual bool ShowPanelControlEcho
        {
            get { return showPanelControlEcho; }
            set { showPanelControlEcho = value; }
        }
        protected virtual Type Type { get { return typeof(WebEmbeddedControl); } }

        protected abstract string GetPrvekAlias();
        protected abstract string GetCaption();

        public WebEmbeddedControl()
        {
            this.Load += new EventHandler(EmbeddedControl_Load);
        }

        public string PrvekAlias
        {
            get
            {
                return this.GetPrvekAlias();
            }
        }
        
        public string Caption
        {
            get
            {
                return this.GetCaption();
            }
        }

        /// <summary>
        /// Property indikující zda je prvek povolený pro editování
        /// </summary>
        public abstract bool EditAble { get; set; }

        /// <summary>
        /// Property nastavuje zda prvek je povinný
        /// </summary>
        public abstract bool Required { get; set; }

        public abstract WebData.Unit Width { get; set; }

        /// <summary>
        /// Event odpalovaný při každé změně hodnoty v prvku
        /// </summary>
        public event EventHandler DataChange;

        object data;
        public object Data
        {
            get
            {
                return this.data;
            }
            set
            {
                // Reference comparison: assigning the same object again changes nothing, and
                // DataChange is never raised here.
                if (this.data == value)
                    return;
                this.data = value;
            }
        }

        private Agenda agenda;
        public Agenda Agenda
        {
            get
            {
                // Looked up once on first use, so a KodAgenda set after that access is not
                // reflected.
                if (agenda == null)
                    agenda = WebModuleRegister.ObjectRegister.GetAgenda(this.KodAgenda);
                return agenda;
            }
        }

        public virtual KodAgenda KodAgenda { get; set; }
        public WebEmbeddedDataPack DataPack { get; set; }
        public ServerObjects.IServerEmbeddedDataPack ServerDataPack { get; set; }

        public virtual BaseObjects.EditRecord ParentRecord
        {
            // Kept in ViewState so it survives postbacks; the record must therefore be
            // serializable.
            get { return (BaseObjects.EditRecord)ViewState["ParentRecord"]; }
            set { ViewState["ParentRecord"] = value; }
        }

        /// <summary>
        /// Událost Show (zviditelnění) prvku na formě
        /// </summary>
        public event EventHandler OnShow;

        private void layoutItem_Shown(object sender, EventArgs e)
        {
            if (OnShow != null)
                OnShow(this, new EventArgs());
        }

        private void EmbeddedControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Walks the whole control tree below this control.
        /// </summary>
        public virtual void Localize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(this.Type);
            LocalizeControls(resources, this.Controls);
        }

        private void LocalizeControls(ComponentResourceManager resources, ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                try
                {
                    // Controls without a matching resource throw; the error is ignored so
                    // localization continues with the rest.
                    resources.ApplyResources(control, control.ID);
                }
                catch (Exception)
                {
                }
                if (control is ILocalize)
                    ((ILocalize)control).Localize(resources);
                // Recursion descends into every child, including controls already handled by
                // ILocalize.
                LocalizeControls(resources, control.Controls);
            }
        }

        /// <summary>
        /// Saves the parent record again as an update; the return value reports success (a refusal past
        /// the licence shows its message, and the caller saves nothing of its own).
        /// </summary>
        protected virtual bool ParentReSave(BaseObjects.EditRecord record, Guid userID)
        {
            ExecRecordRequest request = new ExecRecordRequest(record, ExecRecordType.Update, userID, null, false, false, null);
            ExecRecordResponse response = null;
            return this.Agenda.ExecRecordTry(request, out response) && Agenda.ExecRecordSucceeded(response);
        }

        /// <summary>
        /// Zjistí, zda-li je prvek zobrazený.
        /// </summary>
        public bool Shown
        {
            get 
            {
                // Reports only this control's own Visible flag.
                return this.Visible; 
            }
        }

        // vrací hodnotu objektu
        public System.Web.UI.Control UserControl { get { return this; } }
       

        /// <summary>
        /// hodnota vkladana z formulare do embeddet controlu a naopak
        /// </summary>
        public object EditValue { get; set; }

        /// <summary>
        /// schovava alias sloupce
        /// </summary>
        public string AliasColumn { get; set; }

        private string validationGroupName;

        public string ValidationGroupName
        {
            get { return validationGroupName; }
            set { validationGroupName = value; }
        }

        /// <summary>
        /// Metody v interfacu jsou implementovany jako abstraktni v rodicovske tride
        /// </summary>
        public abstract bool ValidateControl();
        public abstract string PathOfASCX { get; }
    }
}
