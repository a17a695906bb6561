/*
 * Shows a menu's detail (JidelnicekDetail) as two read-only grids, one for main dishes and one for
 * add-ons, each listing only the entries not marked deleted. The copy button fetches a chosen
 * menu's detail through JidelnicekClient and merges its dishes and missing add-ons into the
 * current detail. It then tells the enclosing JidelnicekTabControl that data changed and asks it
 * to refresh. The publish button toggles the flag on the form's edited Jidelnicek after
 * confirmation and mirrors the flag into a check box found by name. The check button asks the
 * service for meal types the menu leaves unused and lists them in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Events;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Záložka celkového přehledu jídelníčku: hlavní jídla a doplňky, kopírování celého jídelníčku,
    /// zveřejnění / zrušení zveřejnění a kontrola úplnosti (nepoužité typy jídel).
    /// </summary>
    public class PrehledTabControl : SpecialControl
    {
        /// <summary>
        /// The shown detail. EditValue sets it and rebuilds both grid sources from it, and the copy
        /// handler adds items into its lists.
        /// </summary>
        private JidelnicekDetail detail;
        private bool editable;
        private CopyJidelnicekButton btnKopirovat;
        private DevExpress.XtraEditors.SimpleButton btnZverejnitZrusit;
        private DevExpress.XtraEditors.SimpleButton btnKontrolaJidelnicku;
        private DevExpress.XtraEditors.LabelControl lblHlavniJidla;
        private DevExpress.XtraEditors.LabelControl lblDoplnky;
        private DevExpress.XtraGrid.GridControl grdJidla;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewJidla;
        private DevExpress.XtraGrid.GridControl grdDoplnky;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDoplnky;

        /// <summary>
        /// Places the controls at fixed pixel bounds: three 120 px buttons in one row at x = 3, 129
        /// and 255 (6 px apart), with each label just above its 539 by 250 px grid.
        /// </summary>
        public PrehledTabControl()
        {
            btnKopirovat = new CopyJidelnicekButton();
            btnZverejnitZrusit = new DevExpress.XtraEditors.SimpleButton();
            btnKontrolaJidelnicku = new DevExpress.XtraEditors.SimpleButton();
            lblHlavniJidla = new DevExpress.XtraEditors.LabelControl();
            lblDoplnky = new DevExpress.XtraEditors.LabelControl();
            // NewGrid returns the grid, and through its out parameter the view, already linked to
            // each other and read-only.
            grdJidla = NewGrid(out gridViewJidla);
            grdDoplnky = NewGrid(out gridViewDoplnky);
            btnKopirovat.Name = "btnKopirovat";
            btnZverejnitZrusit.Name = "btnZverejnitZrusit";
            btnKontrolaJidelnicku.Name = "btnKontrolaJidelnicku";
            btnKopirovat.SetBounds(3, 3, 120, 23);
            btnZverejnitZrusit.SetBounds(129, 3, 120, 23);
            btnKontrolaJidelnicku.SetBounds(255, 3, 120, 23);
            lblHlavniJidla.SetBounds(3, 34, 300, 16);
            grdJidla.SetBounds(3, 52, 539, 250);
            lblDoplnky.SetBounds(3, 308, 300, 16);
            grdDoplnky.SetBounds(3, 326, 539, 250);
            // The copy button offers menus of the Jidelnicek agenda to pick from.
            btnKopirovat.ListKodAgenda = new List<KodAgenda>() { KodAgenda.Jidelnicek };
            btnKopirovat.Text = ResourceManager.ObjectRM.GetString("Catering_CelkovyPrehled_btnKopirovat");
            btnZverejnitZrusit.Text = ResourceManager.ObjectRM.GetString("Catering_CelkovyPrehled_btnZverejnitZrusit");
            btnKontrolaJidelnicku.Text = ResourceManager.ObjectRM.GetString("Catering_CelkovyPrehled_btnKontrolaJidelnicku");
            lblHlavniJidla.Text = ResourceManager.ObjectRM.GetString("Catering_CelkovyPrehled_HlavniJidla");
            lblDoplnky.Text = ResourceManager.ObjectRM.GetString("Catering_CelkovyPrehled_Doplnky");
            // Columns appear in the order they are added, because AddColumn sets VisibleIndex to
            // the current column count. Field names bind to properties of the dish and add-on
            // items.
            AddColumn(gridViewJidla, "NazevTypuJidla", "Catering_CelkovyPrehled_colJidloTypJidla");
            AddColumn(gridViewJidla, "NazevJidla", "Catering_CelkovyPrehled_colJidloNazev");
            AddColumn(gridViewJidla, "SeznamPriloh", "Catering_CelkovyPrehled_colJidloPriloha");
            AddColumn(gridViewJidla, "PlnaCena", "Catering_CelkovyPrehled_colJidloCena");
            AddColumn(gridViewJidla, "ObjednavaciKod", "Catering_CelkovyPrehled_colJidloObjKod");
            AddColumn(gridViewJidla, "NyniObjednano", "Catering_CelkovyPrehled_colJildoObjednano");
            AddColumn(gridViewDoplnky, "DruhDoplnku", "Catering_CelkovyPrehled_colDoplnkyDruh");
            AddColumn(gridViewDoplnky, "NazevDoplnku", "Catering_CelkovyPrehled_colDoplnkyNazev");
            AddColumn(gridViewDoplnky, "PlnaCena", "Catering_CelkovyPrehled_colDoplnkyCena");
            AddColumn(gridViewDoplnky, "ObjednavaciKod", "Catering_CelkovyPrehled_colDoplnkyObJKod");
            AddColumn(gridViewDoplnky, "NyniObjednano", "Catering_CelkovyPrehled_colDoplnkyObjednano");
            btnKopirovat.ChangeSelectItemEvent += new CopyJidelnicekButtoClickEventHandler(btnKopirovat_ChangeSelectItemEvent);
            btnZverejnitZrusit.Click += new EventHandler(btnZverejnitZrusit_Click);
            btnKontrolaJidelnicku.Click += new EventHandler(btnKontrolaJidelnicku_Click);
            Controls.AddRange(new Control[] { btnKopirovat, btnZverejnitZrusit, btnKontrolaJidelnicku, lblHlavniJidla, grdJidla, lblDoplnky, grdDoplnky });
        }

        /// <summary>
        /// Creates a grid and its main view linked both ways. Editing and the group panel are
        /// turned off, so the grid only displays data.
        /// </summary>
        private static DevExpress.XtraGrid.GridControl NewGrid(out DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            DevExpress.XtraGrid.GridControl grid = new DevExpress.XtraGrid.GridControl();
            view = new DevExpress.XtraGrid.Views.Grid.GridView();
            grid.MainView = view;
            view.GridControl = grid;
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            return grid;
        }

        /// <summary>
        /// Appends a visible column whose caption is read from resources by key. VisibleIndex is
        /// the count before adding, so the first column gets 0, the second 1, and so on.
        /// </summary>
        private static void AddColumn(DevExpress.XtraGrid.Views.Grid.GridView view, string fieldName, string captionKey)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.FieldName = fieldName;
            column.Caption = ResourceManager.ObjectRM.GetString(captionKey);
            column.Visible = true;
            column.VisibleIndex = view.Columns.Count;
            view.Columns.Add(column);
        }

        public override object EditValue
        {
            get { return detail; }
            set
            {
                // Any non-null value of another type makes the cast throw InvalidCastException.
                detail = (JidelnicekDetail)value;
                // Each grid gets a fresh list of undeleted items, so later additions to the
                // detail's lists show only when EditValue is set again. A null detail or a null
                // list empties the grid.
                grdJidla.DataSource = detail == null || detail.Jidla == null ? null : detail.Jidla.Where(a => !a.IsDelete).ToList();
                grdDoplnky.DataSource = detail == null || detail.DoplnkyJidla == null ? null : detail.DoplnkyJidla.Where(a => !a.IsDelete).ToList();
            }
        }

        /// <summary>
        /// Walks up the parent chain to the nearest JidelnicekTabControl, and returns null when no
        /// such control encloses this tab.
        /// </summary>
        private JidelnicekTabControl GetJidelnicekTabControl()
        {
            Control parent = Parent;
            while (parent != null && !(parent is JidelnicekTabControl))
                parent = parent.Parent;
            return (JidelnicekTabControl)parent;
        }

        /// <summary>
        /// Returns the edited record of the containing frmEdit form when it is a Jidelnicek, and
        /// null otherwise.
        /// </summary>
        private Jidelnicek GetJidelnicek()
        {
            frmEdit form = FindForm() as frmEdit;
            return form == null ? null : form.EditRecord as Jidelnicek;
        }

        /// <summary>
        /// Shows an OK message box whose text is the resource text for the key followed by extra
        /// text, under the common menu caption.
        /// </summary>
        private static void Echo(string key, string text, MessageBoxIcon icon)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString(key) + text,
                ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Zkopíruje do jídelníčku jídla a doplňky vybraného jídelníčku, které ještě nemá.
        /// </summary>
        private void btnKopirovat_ChangeSelectItemEvent(object sender, CopyJidelnicekButtoClickEventArgs e)
        {
            // With no detail loaded there is nothing to copy into.
            if (detail == null)
                return;
            // The service loads the full detail of the menu picked in the button's list.
            JidelnicekDetail zdroj = new JidelnicekClient().GetJidelnicekDetail((Jidelnicek)e.SelectedItem);
            // Dishes are merged by KopirujJidla using the target menu's meal kind, while add-ons
            // are merged below.
            JidloEditListControl.KopirujJidla(detail.Jidla, zdroj.Jidla, detail.DruhJidla);
            // Only undeleted add-ons of the source are considered.
            foreach (DoplnekJidla doplnek in zdroj.DoplnkyJidla.Where(a => !a.IsDelete).ToList())
            {
                // When myCompare returns true, the current menu already has the add-on, and it is
                // skipped.
                if (DoplnekEditCopyListControl.myCompare(detail.DoplnkyJidla, doplnek))
                    continue;
                // The copied add-on gets a new id and is marked new, with its ordered and issued
                // counts reset to zero, so it becomes a separate record of this menu with no
                // orders carried over.
                doplnek.IdRecord = Guid.NewGuid();
                doplnek.IsNew = true;
                doplnek.NyniObjednano = 0;
                doplnek.NyniVydano = 0;
                // The price is a separate record, and when present it also gets a new id and is
                // marked new.
                if (doplnek.Cena != null)
                {
                    doplnek.Cena.IdRecord = Guid.NewGuid();
                    doplnek.Cena.IsNew = true;
                }
                // Ties the add-on to the target menu's meal kind rather than the source's.
                doplnek.DruhJidla = detail.DruhJidla;
                detail.DoplnkyJidla.Add(doplnek);
            }
            // This tab must sit inside a JidelnicekTabControl, because otherwise tabControl is
            // null and the next calls throw.
            JidelnicekTabControl tabControl = GetJidelnicekTabControl();
            tabControl.ThrowDataChanded();
            tabControl.RefreshData();
        }

        /// <summary>
        /// Přepne zveřejnění jídelníčku po potvrzení; jídelníček bez výdejny a druhu jídla nelze.
        /// </summary>
        private void btnZverejnitZrusit_Click(object sender, EventArgs e)
        {
            Jidelnicek jidelnicek = GetJidelnicek();
            if (jidelnicek == null)
                return;
            // Changing publication needs both the outlet and the meal kind set; otherwise a
            // warning appears and nothing changes.
            if (jidelnicek.DPVydejna == null || jidelnicek.DpDruhJidla == null)
            {
                Echo("Catering_Jidelnicek_OperaceVydejnaDruh", string.Empty, MessageBoxIcon.Warning);
                return;
            }
            // The question matches the current state: a published menu asks about unpublishing,
            // and an unpublished one asks about publishing.
            string otazka = jidelnicek.JidelnicekJeZverejnen ? "Catering_Jidelnicek_ZrusitZverejnitJidelnicek" : "Catering_Jidelnicek_ZverejnitJidelnicek";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString(otazka), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Toggles the flag on the record, then sets the form's check box named
            // JidelnicekJeZverejnen, searched through all nested controls, so the editor shows the
            // new state. The check box step is skipped if no control is found or the found control
            // is not a CheckEdit.
            jidelnicek.JidelnicekJeZverejnen = !jidelnicek.JidelnicekJeZverejnen;
            Control[] found = FindForm().Controls.Find("JidelnicekJeZverejnen", true);
            if (found.Length > 0 && found[0] is DevExpress.XtraEditors.CheckEdit)
                ((DevExpress.XtraEditors.CheckEdit)found[0]).Checked = jidelnicek.JidelnicekJeZverejnen;
            // Reports the change through the enclosing tab control.
            GetJidelnicekTabControl().ThrowDataChanded();
        }

        /// <summary>
        /// Kontrola úplnosti: typy jídel výdejny a druhu jídla, které jídelníček nepoužívá.
        /// </summary>
        private void btnKontrolaJidelnicku_Click(object sender, EventArgs e)
        {
            Jidelnicek jidelnicek = GetJidelnicek();
            // Needs both the form's record and a loaded detail.
            if (jidelnicek == null || detail == null)
                return;
            // Only the outlet is required here, and the meal kind is passed on as it is, possibly
            // null.
            if (jidelnicek.DPVydejna == null)
            {
                Echo("Catering_Jidelnicek_NevyplnenaVydejna", string.Empty, MessageBoxIcon.Warning);
                return;
            }
            // The service compares the detail with the meal types of the outlet and meal kind and
            // returns text entries for the unused ones.
            List<string> nepouzite = new JidelnicekClient().GetNepouziteTypyJidel(detail, jidelnicek.DpDruhJidla, jidelnicek.DPVydejna);
            // An empty list means the menu is complete. Otherwise the entries follow the message
            // one per line: two entries give the message, a newline, the first, a newline, the
            // second.
            if (nepouzite.Count == 0)
                Echo("Catering_Jidelnicek_JeUplnyJidelnicek", string.Empty, MessageBoxIcon.Information);
            else
                Echo("Catering_Jidelnicek_JeNeuplnyJidelnicek", Environment.NewLine + string.Join(Environment.NewLine, nepouzite), MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Only stores the flag and changes no control.
        /// </summary>
        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }

        /// <summary>
        /// No layout is saved or restored: GetLayout returns null and SetLayout ignores its
        /// argument.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }
    }
}
