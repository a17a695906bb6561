/*
 * Edit form for a MzdovaSlozka that adds four day, week, month and year buttons to the tab page.
 * Each button either opens the existing summing component for its period or builds a new one
 * cloned from the edited record. When the edited record changes, RefreshControls rebuilds the
 * button texts and tags from the agenda's GetSystemoveSlozky, and RefreshEmbeddedControls shows
 * the DpMzdovaSlozkaHlaseniPolozka pack only for two component types. The child form opened by
 * each button is kept in its own field, so a second click focuses that form instead of opening
 * another. A field is cleared when its form closes or moves to another record, and saving any
 * child form refreshes the buttons.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BaseRM = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.Attendance;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public partial class frmEditMzdovaSlozka : frmEdit
    {
        /// <summary>
        /// These names serve as both the SimpleButton names and the layout item names, which
        /// SetVisibitityButtons later looks up with GetLayoutControlItemByName.
        /// </summary>
        private const string BTNNAME_D = "SYSTEM|BTNDEN";
        private const string BTNNAME_W = "SYSTEM|BTNTYD";
        private const string BTNNAME_M = "SYSTEM|BTNMES";
        private const string BTNNAME_Y = "SYSTEM|BTNROK";
        /// <summary>
        /// This name is both the property whose layout item is looked up in the constructor and the
        /// PrvekAlias matched against embedded controls in RefreshEmbeddedControls.
        /// </summary>
        private const string DPNAME_HLASENI = "DpMzdovaSlozkaHlaseniPolozka";
        /// <summary>
        /// Of all the property changes raised by the edited record, only a change to this property
        /// re-runs RefreshEmbeddedControls.
        /// </summary>
        private const string PROPNAME_SETTING = "SettingHolder";

        /// <summary>
        /// These buttons are created in code by CreateMSSystemButtons. Each Tag holds the existing
        /// summing MzdovaSlozka for that period, or null when there is none and a click creates a
        /// new one.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnDen;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnTyden;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnMesic;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnRok;
        /// <summary>
        /// The array order is day, week, month, year, and this order sets the TabIndex values 100
        /// to 103.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton[] buttons;
        /// <summary>
        /// Each field holds the child edit form opened by the matching button. It is null when
        /// there is none, so btnDen_Click can focus a live form instead of opening a second one.
        /// </summary>
        private frmEdit frmEditD;
        private frmEdit frmEditW;
        private frmEdit frmEditM;
        private frmEdit frmEditY;

        /// <summary>
        /// The dictionary holds a single key, DPNAME_HLASENI. Its value can be null, so every use
        /// checks it first.
        /// </summary>
        private Dictionary<string, LayoutControlEditItem> items;
        /// <summary>
        /// This group is set only when the report item's parent is a LayoutEmbeddedControlGroup. It
        /// is hidden whenever it has no always-visible edit items left.
        /// </summary>
        private LayoutEmbeddedControlGroup pristupControlTabPage;


        /// <summary>
        /// Casts the base agenda, so it throws if the form was built with an agenda of another
        /// type.
        /// </summary>
        public AgendaMzdovaSlozka AgendaMS
        {
            get { return (AgendaMzdovaSlozka)base.Agenda; }
        }

        /// <summary>
        /// The create buttons are enabled only for a saved record that is neither new nor a new
        /// copy and is not itself a summing component.
        /// </summary>
        public bool IsCreationSystemMSEnabled
        {
            get
            {
                return !this.EditRecord.IsNew &&
                    !this.EditRecord.IsNewCopy &&
                    !((MzdovaSlozka)this.EditRecord).SystemovaSouctova;
            }
        }

        /// <summary>
        /// Asks the agenda again on every read, passing the History flag, so callers should read it
        /// once per refresh, as RefreshControls does.
        /// </summary>
        public List<MzdovaSlozka> SystemoveSlozky
        {
            get
            {
                return this.AgendaMS.GetSystemoveSlozky((MzdovaSlozka)this.EditRecord, this.History);
            }
        }

        /// <summary>
        /// The buttons are hidden in history mode, for records that are not a MzdovaSlozka, and for
        /// summing components themselves.
        /// </summary>
        public bool IsSystemovaSlozkaButtonsVisible
        {
            get
            {
                if (this.History)
                {
                    return false;
                }
                else if (this.EditRecord is MzdovaSlozka)
                {
                    return !((MzdovaSlozka)this.EditRecord).SystemovaSouctova;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The buttons are created first, so they exist before the record-changed handler,
        /// subscribed last, calls RefreshControls.
        /// </summary>
        public frmEditMzdovaSlozka(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            this.CreateMSSystemButtons();

            this.items = new Dictionary<string, LayoutControlEditItem>();
            this.items.Add(DPNAME_HLASENI, this.GetLayoutControlEditItemByPropertyName(DPNAME_HLASENI));

            // The parent group is stored only if the lookup found an item and that item sits
            // inside an embedded group.
            if (this.items[DPNAME_HLASENI] != null && this.items[DPNAME_HLASENI].Parent is LayoutEmbeddedControlGroup)
            {
                this.pristupControlTabPage = (LayoutEmbeddedControlGroup)this.items[DPNAME_HLASENI].Parent;
            }
            this.EditFormRecordChanged += new EditFormRecordChangedEventHandler(frmEditMzdovaSlozka_EditFormRecordChanged);
        }

        /// <summary>
        /// Removing the handler before adding it keeps it attached only once, even when the same
        /// record object comes back.
        /// </summary>
        void frmEditMzdovaSlozka_EditFormRecordChanged(frmEdit sender, EditFormRecordChangedEventArgs e)
        {
            this.EditRecord.ChangedData -= new BaseObjectPropertyChangeEvent(EditRecord_ChangedData);
            this.EditRecord.ChangedData += new BaseObjectPropertyChangeEvent(EditRecord_ChangedData);
            this.RefreshControls();
            this.RefreshEmbeddedControls();
        }

        void EditRecord_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // Only a SettingHolder change can alter the component type, so other property changes
            // skip the refresh.
            if (e.PropertyName == PROPNAME_SETTING)
            {
                this.RefreshEmbeddedControls();
            }
        }

        /// <summary>
        /// Example: a record of type SubjektAtributSkupiny sets the flag true, which makes the
        /// report item and its embedded control visible. The group then counts its always-visible
        /// items, which must include that item, so the group is shown.
        /// </summary>
        void RefreshEmbeddedControls()
        {
            bool mzdovaSlozkaFlag = ((MzdovaSlozka)this.EditRecord).Typ == TypSlozky.ProceduraVypoctuMzdy
                || ((MzdovaSlozka)this.EditRecord).Typ == TypSlozky.SubjektAtributSkupiny;
            if (this.items[DPNAME_HLASENI] != null)
            {
                // The item's visibility is set before the group count is read, so the count below
                // reflects the item's new state.
                this.items[DPNAME_HLASENI].SetVisibleSystem(mzdovaSlozkaFlag);
            }
            if (this.pristupControlTabPage != null)
            {
                this.pristupControlTabPage.Visibility = this.pristupControlTabPage.CountOfAlwaysVisibleLayoutControlEditItems == 0 ?
                LayoutVisibility.Never : LayoutVisibility.Always;
            }
            // The embedded control whose PrvekAlias matches is shown or hidden apart from its
            // layout item, using the same flag.
            foreach (var item in this.EmbeddedControls)
            {
                if (item.PrvekAlias == DPNAME_HLASENI)
                {
                    item.Visible = mzdovaSlozkaFlag;
                }
            }
        }

        /// <summary>
        /// Every button is first reset to its Create text and a null Tag, so an Open state left
        /// over from the previous record never remains.
        /// </summary>
        void RefreshControls()
        {
            this.btnDen.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_DenniSlozkaCreate");
            this.btnTyden.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_TydenniSlozkaCreate");
            this.btnMesic.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_MesicniSlozkaCreate");
            this.btnRok.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_RocniSlozkaCreate");

            this.btnDen.Tag = null;
            this.btnTyden.Tag = null;
            this.btnMesic.Tag = null;
            this.btnRok.Tag = null;

            // Summing components skip the lookup. Their buttons stay in Create state but are
            // disabled and hidden by the two calls below.
            if (!((MzdovaSlozka)this.EditRecord).SystemovaSouctova)
            {
                List<MzdovaSlozka> systemoveSlozky = this.SystemoveSlozky;
                // Components are matched by TypSouctoveSlozky. If two share a period the last one
                // wins, and a type outside the four cases leaves every button untouched.
                foreach (MzdovaSlozka slozka in systemoveSlozky)
                {
                    switch (slozka.TypSouctoveSlozky)
                    {
                        case TypSouctoveSlozky.Denni:
                            this.btnDen.Tag = slozka;
                            this.btnDen.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_DenniSlozkaOpen");
                            break;
                        case TypSouctoveSlozky.Tydenni:
                            this.btnTyden.Tag = slozka;
                            this.btnTyden.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_TydenniSlozkaOpen");
                            break;
                        case TypSouctoveSlozky.Mesicni:
                            this.btnMesic.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_MesicniSlozkaOpen");
                            this.btnMesic.Tag = slozka;
                            break;
                        case TypSouctoveSlozky.Rocni:
                            this.btnRok.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_RocniSlozkaOpen");
                            this.btnRok.Tag = slozka;
                            break;

                    }

                }
            }
            // Enabled state and layout visibility are two separate rules. A new record shows the
            // buttons disabled, while history mode hides them.
            this.SetEnabledButtons(this.IsCreationSystemMSEnabled);

            this.SetVisibitityButtons(this.IsSystemovaSlozkaButtonsVisible);
        }

        /// <summary>
        /// Visibility is set on the layout items found by name, not on the buttons, and a name with
        /// no item is skipped.
        /// </summary>
        private void SetVisibitityButtons(bool isSystemovaSlozkaButtonsVisible)
        {
            string[] bNames = new string[] { BTNNAME_D, BTNNAME_W, BTNNAME_M, BTNNAME_Y };
            LayoutControlItem item = null;
            foreach (string bName in bNames)
            {
                item = GetLayoutControlItemByName(bName);
                if (item != null)
                {
                    item.Visibility = isSystemovaSlozkaButtonsVisible ? LayoutVisibility.Always : LayoutVisibility.Never;
                }
            }
        }

        void SetEnabledButtons(bool isSystemovaSlozkaButtonsEnable)
        {
            this.btnDen.Enabled = isSystemovaSlozkaButtonsEnable;
            this.btnTyden.Enabled = isSystemovaSlozkaButtonsEnable;
            this.btnMesic.Enabled = isSystemovaSlozkaButtonsEnable;
            this.btnRok.Enabled = isSystemovaSlozkaButtonsEnable;
        }

        /// <summary>
        /// All four buttons share btnDen_Click, which tells them apart by sender. The layout items
        /// are added between BeginInit and EndInit on lcgTabPage.
        /// </summary>
        private void CreateMSSystemButtons()
        {
            this.btnDen = new SimpleButton();
            this.btnDen.Name = BTNNAME_D;
            this.btnDen.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_DenniSlozkaCreate");
            this.btnDen.Click += new EventHandler(btnDen_Click);

            this.btnTyden = new SimpleButton();
            this.btnTyden.Name = BTNNAME_W;
            this.btnTyden.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_TydenniSlozkaCreate");
            this.btnTyden.Click += new EventHandler(btnDen_Click);

            this.btnMesic = new SimpleButton();
            this.btnMesic.Name = BTNNAME_M;
            this.btnMesic.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_MesicniSlozkaCreate");
            this.btnMesic.Click += new EventHandler(btnDen_Click);

            this.btnRok = new SimpleButton();
            this.btnRok.Name = BTNNAME_Y;
            this.btnRok.Text = ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_RocniSlozkaCreate");
            this.btnRok.Click += new EventHandler(btnDen_Click);

            this.buttons = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton[] { btnDen, btnTyden, btnMesic, btnRok };

            this.lcgTabPage.BeginInit();
            LayoutControlItem item = null;
            BRILAVIO.Controls.DevExpr.Interface.IEditAble iEditControl = null;
            int index = 0;
            foreach (BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton button in this.buttons)
            {
                item = null;
                iEditControl = button;

                // set ILayoutControlLoadSave item if needed
                if (iEditControl is BRILAVIO.Controls.DevExpr.Interface.ILayoutControlLoadSave)
                    base.LayoutSetControls.Add(iEditControl as BRILAVIO.Controls.DevExpr.Interface.ILayoutControlLoadSave);

                // index++ gives day 100, week 101, month 102, year 103.
                iEditControl.UserControl.TabIndex = 100 + (index++);
                iEditControl.UserControl.Name = button.Name;
                iEditControl.UserControl.GotFocus += new EventHandler(UserControl_GotFocus);

                item = new LayoutControlItem();
                this.lcgTabPage.AddItem(item);
                item.Control = (Control)iEditControl;
                item.Name = button.Name;
                item.CustomizationFormText = button.Text;
                // The caption is the button text followed by a colon, so a button text "X" gives
                // the caption "X:".
                item.Text = string.Format("{0}:", item.CustomizationFormText);
                item.ShowInCustomizationForm = button.Visible;
                item.TextVisible = true;
            }
            this.lcgTabPage.EndInit();
        }

        /// <summary>
        /// Handles all four buttons in three stages: focus an already open child form for this
        /// period, open the existing component in Edit state, or build and show a new summing
        /// component.
        /// </summary>
        void btnDen_Click(object sender, EventArgs e)
        {
            if (sender == this.btnDen)
            {
                if (this.frmEditD != null && this.frmEditD.Created)
                {
                    this.frmEditD.Focus();
                    return;
                }
            }
            else if (sender == this.btnTyden)
            {
                if (this.frmEditW != null && this.frmEditW.Created)
                {
                    this.frmEditW.Focus();
                    return;
                }
            }
            else if (sender == this.btnMesic)
            {
                if (this.frmEditM != null && this.frmEditM.Created)
                {
                    this.frmEditM.Focus();
                    return;
                }
            }
            else if (sender == this.btnRok)
            {
                if (this.frmEditY != null && this.frmEditY.Created)
                {
                    this.frmEditY.Focus();
                    return;
                }
            }
            // True only when the sender is one of the four buttons and its Tag holds a
            // MzdovaSlozka set by RefreshControls.
            if (this.btnDen == sender && ((SimpleButton)sender).Tag is MzdovaSlozka ||
                this.btnTyden == sender && ((SimpleButton)sender).Tag is MzdovaSlozka ||
                this.btnMesic == sender && ((SimpleButton)sender).Tag is MzdovaSlozka ||
                this.btnRok == sender && ((SimpleButton)sender).Tag is MzdovaSlozka)
            {
                MzdovaSlozka msysteme = ((SimpleButton)sender).Tag as MzdovaSlozka;
                frmEdit frmSystem = this.Agenda.GetFormEdit(this.Agenda, null);
                frmSystem.EditRecordSaved += new EditRecordExecutedEventHandler(frmEdit_EditRecordSaved);
                // Only this Edit path subscribes to EditFormRecordChanged. The New path below does
                // not.
                frmSystem.EditFormRecordChanged += new EditFormRecordChangedEventHandler(frmEdit_EditFormRecordChanged);
                frmSystem.FormClosed += new FormClosedEventHandler(frmEdit_FormClosed);
                if (this.btnDen == sender)
                    this.frmEditD = frmSystem;
                else if (this.btnTyden == sender)
                    this.frmEditW = frmSystem;
                else if (this.btnMesic == sender)
                    this.frmEditM = frmSystem;
                else if (this.btnRok == sender)
                    this.frmEditY = frmSystem;

                // The form opens on the stored component's IdRecord. The field assignment above is
                // made first, so a repeated click finds this form.
                frmSystem.Show(EditFormShowState.Edit, msysteme.IdRecord);

                frmSystem.Focus();
                return;
            }
            // These defaults are replaced in each button branch below.
            TypSouctoveSlozky typ = TypSouctoveSlozky.Zadny;
            string texthelp = "";
            TypSledovatSoucty typSledovat = TypSledovatSoucty.Denni;
            if (this.btnDen == sender)
            {
                typ = TypSouctoveSlozky.Denni;
                texthelp = string.Format(" ({0})", ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_Denni"));
                typSledovat = TypSledovatSoucty.Denni;
            }
            else if (this.btnTyden == sender)
            {
                typ = TypSouctoveSlozky.Tydenni;
                texthelp = string.Format(" ({0})", ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_Tydenni"));
                typSledovat = TypSledovatSoucty.Tydenni;
            }
            else if (this.btnMesic == sender)
            {
                typ = TypSouctoveSlozky.Mesicni;
                texthelp = string.Format(" ({0})", ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_Mesicni"));
                typSledovat = TypSledovatSoucty.Mesicni;
            }
            else if (this.btnRok == sender)
            {
                typ = TypSouctoveSlozky.Rocni;
                texthelp = string.Format(" ({0})", ResourceManager.ObjectRM.GetString("Attendance_frmMzdovaSlozka_Rocni"));
                typSledovat = TypSledovatSoucty.Rocni;
            }
            // The clone starts from the edited record. It is marked new and renamed with a period
            // suffix, so "Overtime" becomes "Overtime (<day text>)". Its Hodnota is cleared and
            // its type is set to Soucet on both the record and its SettingHolder.
            MzdovaSlozka ms = EditRecord.Clone() as MzdovaSlozka;
            ms.IsNew = true;
            ms.Nazev += texthelp;
            ms.SettingHolder.Hodnota = null;
            ms.TypSouctoveSlozky = typ;
            ms.SettingHolder.TypSlozky = TypSlozky.Soucet;
            ms.Typ = TypSlozky.Soucet;
            // The new component records the edited record as its parent through DpNadrazenaSlozka.
            ms.DpNadrazenaSlozka = (MzdovaSlozka)this.EditRecord;

            MzdovaSlozkaSouctova setting = new MzdovaSlozkaSouctova();
            // The period is stored as the byte value of TypSledovatSoucty.
            setting.Sledovat = (byte)typSledovat;
            setting.Slozky = new List<MzdovaSlozkaSouctovaItem>();
            // The summing settings list one item, which points at the edited record's IdRecord and
            // carries a fresh IdSpojeni Guid.
            MzdovaSlozkaSouctovaItem slozkyItem = new MzdovaSlozkaSouctovaItem(this.EditRecord.IdRecord,
                true, 1m, 1m, 1m, false, 0);
            slozkyItem.IdSpojeni = Guid.NewGuid();
            setting.Slozky.Add(slozkyItem);

            ms.SettingHolder.SettingObject = setting;

            // This form subscribes only to the saved and closed events. Saving it triggers
            // RefreshControls, which turns the button into Open once the agenda returns the new
            // component.
            frmEdit frmnew = this.Agenda.GetFormEdit(this.Agenda, null);
            frmnew.EditRecordSaved += new EditRecordExecutedEventHandler(frmEdit_EditRecordSaved);
            frmnew.FormClosed += new FormClosedEventHandler(frmEdit_FormClosed);
            if (this.btnDen == sender)
                this.frmEditD = frmnew;
            else if (this.btnTyden == sender)
                this.frmEditW = frmnew;
            else if (this.btnMesic == sender)
                this.frmEditM = frmnew;
            else if (this.btnRok == sender)
                this.frmEditY = frmnew;

            frmnew.Show(EditFormShowState.New, null);

            // The prepared clone is assigned after Show has opened the form in New state with no
            // id.
            frmnew.EditRecord = ms;
            frmnew.Focus();

        }

        /// <summary>
        /// Forgets a child form whose record no longer matches the component tagged on its button,
        /// or whose button has no tag, so the next click opens a fresh form. Because this is an
        /// else-if chain, only the first matching form is checked.
        /// </summary>
        private void frmEdit_EditFormRecordChanged(frmEdit sender, EditFormRecordChangedEventArgs e)
        {
            if (sender == this.frmEditD && (!(this.btnDen.Tag is MzdovaSlozka) || this.frmEditD.EditRecord.IdRecord != ((MzdovaSlozka)this.btnDen.Tag).IdRecord))
            {
                frmEditD = null;
            }
            else if (sender == this.frmEditW && (!(this.btnTyden.Tag is MzdovaSlozka) || this.frmEditW.EditRecord.IdRecord != ((MzdovaSlozka)this.btnTyden.Tag).IdRecord))
            {
                frmEditW = null;
            }
            else if (sender == this.frmEditM && (!(this.btnMesic.Tag is MzdovaSlozka) || this.frmEditM.EditRecord.IdRecord != ((MzdovaSlozka)this.btnMesic.Tag).IdRecord))
            {
                frmEditM = null;
            }
            else if (sender == this.frmEditY && (!(this.btnRok.Tag is MzdovaSlozka) || this.frmEditY.EditRecord.IdRecord != ((MzdovaSlozka)this.btnRok.Tag).IdRecord))
            {
                frmEditY = null;
            }
        }

        /// <summary>
        /// Independent checks clear every field that refers to the closed form, so a later click
        /// opens a new form instead of focusing a disposed one.
        /// </summary>
        void frmEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender == this.frmEditD)
            {
                this.frmEditD = null;
            }
            if (sender == this.frmEditW)
            {
                this.frmEditW = null;
            }
            if (sender == this.frmEditM)
            {
                this.frmEditM = null;
            }
            if (sender == this.frmEditY)
            {
                this.frmEditY = null;
            }
        }

        /// <summary>
        /// Saving any child form re-runs RefreshControls, so button texts, tags and enabled state
        /// follow the saved components.
        /// </summary>
        void frmEdit_EditRecordSaved(frmEdit sender, EditRecordExecutedEventArgs e)
        {
            this.RefreshControls();
        }

        /// <summary>
        /// The getter and setter both pass straight through to the base property.
        /// </summary>
        public override EditRecord EditRecord
        {
            get
            {
                return base.EditRecord;
            }
            set
            {
                base.EditRecord = value;
            }
        }

    }
}
