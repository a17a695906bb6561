/*
 * Keeps the list of meals (Jidlo) for one menu and shows the ones not marked deleted in a
 * read-only grid. Adding and opening go through the modal frmDialogJidlo, and its FormClosed
 * handler appends the meal when it is new. Deleting only sets IsDelete. Copying loads another
 * menu's detail through JidelnicekClient and merges the meals this list lacks. listJidel,
 * selectJidlo and newJidlo are shared by the handlers. After every change, SetChangedData notifies
 * the enclosing JidelnicekTabControl, or reloads the grid when there is none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Events;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Seznam hlavních jídel jídelníčku: přidání, otevření (frmDialogJidlo), smazání a kopírování
    /// jídel z jiného jídelníčku. Smazaná jídla zůstávají v seznamu s příznakem IsDelete.
    /// </summary>
    public class JidloEditListControl : SpecialControl
    {
        /// <summary>
        /// Holds every meal, including those with IsDelete set. EditValue hands out this same
        /// reference, so additions and soft deletes are visible to whoever supplied the list.
        /// </summary>
        private List<Jidlo> listJidel;
        /// <summary>
        /// Object of the focused grid row, or null when no row is focused. It is kept in sync by
        /// gridView1_FocusedRowChanged and cleared after a delete.
        /// </summary>
        private Jidlo selectJidlo;
        /// <summary>
        /// Non-null only between an Add click and the dialog closing. It tells frmJidlo_FormClosed
        /// to append the dialog's meal rather than treat it as an edit.
        /// </summary>
        private Jidlo newJidlo;
        /// <summary>
        /// The most recently opened dialog. The close handler reads its DialogResult and Jidlo from
        /// this field.
        /// </summary>
        private frmDialogJidlo frmJidlo;
        private bool editable;
        private Guid idJidelnicek;

        private DevExpress.XtraEditors.SimpleButton btnPridat;
        private DevExpress.XtraEditors.SimpleButton btnVymazat;
        private DevExpress.XtraEditors.SimpleButton btnOtevrit;
        private CopyJidelnicekButton btnKopirovat;
        private DevExpress.XtraGrid.GridControl grdEditList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public event JidelnicekEditListSelectedChangedEventHandler ChangeSelectItemEvent;

        public JidloEditListControl()
        {
            btnPridat = new DevExpress.XtraEditors.SimpleButton();
            btnVymazat = new DevExpress.XtraEditors.SimpleButton();
            btnOtevrit = new DevExpress.XtraEditors.SimpleButton();
            btnKopirovat = new CopyJidelnicekButton();
            grdEditList = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            // Buttons sit in one row 81 pixels apart (75 wide plus a 6-pixel gap), and the grid
            // starts below them at y=32.
            btnPridat.SetBounds(3, 3, 75, 23);
            btnVymazat.SetBounds(84, 3, 75, 23);
            btnOtevrit.SetBounds(165, 3, 75, 23);
            btnKopirovat.SetBounds(246, 3, 75, 23);
            btnKopirovat.Name = "btnKopirovat";
            btnKopirovat.ListKodAgenda = new List<KodAgenda>() { KodAgenda.Jidelnicek };
            grdEditList.SetBounds(3, 32, 513, 226);
            grdEditList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdEditList.MainView = gridView1;
            gridView1.GridControl = grdEditList;
            // The grid is display-only, so meals are changed only through frmDialogJidlo.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // Columns appear in the order of these calls, because AddColumn numbers each new
            // column by the current column count.
            AddColumn("NazevTypuJidla", "Catering_JidelnicekEditList_Typ");
            AddColumn("NazevJidla", "Catering_JidelnicekEditList_Nazev");
            AddColumn("PlnaCena", "Catering_JidelnicekEditList_Cena");
            AddColumn("ObjednavaciKod", "Catering_JidelnicekEditList_ObjKod");
            AddColumn("NyniObjednano", "Catering_JidelnicekEditList_Objednano");
            btnPridat.Text = ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Pridat");
            btnVymazat.Text = ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Vymazat");
            btnOtevrit.Text = ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Otevrit");
            btnKopirovat.Text = ResourceManager.ObjectRM.GetString("Catering_JidelnicekEditList_Kopirovat");
            btnPridat.Click += new EventHandler(btnPridat_Click);
            btnVymazat.Click += new EventHandler(btnVymazat_Click);
            btnOtevrit.Click += new EventHandler(btnOtevrit_Click);
            // Double-clicking the grid runs the same handler as the Open button, acting on the
            // focused meal.
            grdEditList.DoubleClick += new EventHandler(btnOtevrit_Click);
            btnKopirovat.ChangeSelectItemEvent += new CopyJidelnicekButtoClickEventHandler(btnKopirovat_ChangeSelectItemEvent);
            gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
            Controls.Add(grdEditList);
            Controls.Add(btnKopirovat);
            Controls.Add(btnOtevrit);
            Controls.Add(btnVymazat);
            Controls.Add(btnPridat);
            MinimumSize = new System.Drawing.Size(519, 261);
            Size = new System.Drawing.Size(519, 261);
        }

        /// <summary>
        /// VisibleIndex takes the column count before the add: the first call gets 0, the fifth
        /// gets 4.
        /// </summary>
        private void AddColumn(string fieldName, string captionKey)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.FieldName = fieldName;
            column.Caption = ResourceManager.ObjectRM.GetString(captionKey);
            column.Visible = true;
            column.VisibleIndex = gridView1.Columns.Count;
            gridView1.Columns.Add(column);
        }

        public bool EnabledAddButton { get { return btnPridat.Enabled; } set { btnPridat.Enabled = value; } }
        public bool EnabledDeleteButton { get { return btnVymazat.Enabled; } set { btnVymazat.Enabled = value; } }
        public bool EnabledOpenButton { get { return btnOtevrit.Enabled; } set { btnOtevrit.Enabled = value; } }
        public bool EnabledCopyButton { get { return btnKopirovat.Enabled; } set { btnKopirovat.Enabled = value; } }
        public Guid IdJidelnicek { get { return idJidelnicek; } set { idJidelnicek = value; } }

        public override object EditValue
        {
            get { return listJidel; }
            set
            {
                // A value that is not a List<Jidlo> throws InvalidCastException. Null is accepted
                // and yields an empty grid.
                listJidel = (List<Jidlo>)value;
                gridLoadData();
            }
        }

        /// <summary>
        /// Stejný pokrm katalogu (oba bez pokrmu také).
        /// </summary>
        public static bool vratPokrm(Pokrm a, Pokrm b)
        {
            // Two missing dishes count as equal, while exactly one missing counts as different.
            // Otherwise only IdRecord is compared.
            if (a == null || b == null)
                return a == null && b == null;
            return a.IdRecord == b.IdRecord;
        }

        /// <summary>
        /// Stejné částky strukturované ceny (obě bez ceny také); id se neporovnává.
        /// </summary>
        public static bool vratCenaStrukturovana(CenaStrukturovana a, CenaStrukturovana b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            // Ids are ignored on purpose in this comparison, because KopirujJidla gives copied
            // prices new ids and must still recognise them as equal.
            return a.PlnaCena == b.PlnaCena && a.SazbaDPH == b.SazbaDPH && a.CastkaDPH == b.CastkaDPH
                && a.ZakladDPH == b.ZakladDPH && a.CastkaPotraviny == b.CastkaPotraviny
                && a.CastkaRezie1 == b.CastkaRezie1 && a.CastkaRezie2 == b.CastkaRezie2;
        }

        private void gridLoadData()
        {
            // A fresh BindingList is built on each load, so soft-deleted meals drop out of the
            // grid but remain in listJidel.
            BindingList<Jidlo> list = new BindingList<Jidlo>();
            if (listJidel != null)
                foreach (Jidlo jidlo in listJidel)
                    if (!jidlo.IsDelete)
                        list.Add(jidlo);
            grdEditList.DataSource = list;
        }

        private JidelnicekTabControl GetJidelnicekTabControl()
        {
            Control parent = Parent;
            // Walks up the parent chain and returns null when the control is not hosted inside a
            // JidelnicekTabControl.
            while (parent != null && !(parent is JidelnicekTabControl))
                parent = parent.Parent;
            return (JidelnicekTabControl)parent;
        }

        /// <summary>
        /// Hodnota editoru formuláře jídelníčku podle jména prvku ("DpDruhJidla", "DPVydejna").
        /// </summary>
        private object GetFormValue(string name)
        {
            Form form = FindForm();
            if (form == null)
                return null;
            // Searches the whole form recursively and uses only the first control with that name.
            // It returns null when that control is missing or is not a TransferEdit.
            Control[] found = form.Controls.Find(name, true);
            if (found.Length == 0 || !(found[0] is TransferEdit))
                return null;
            return ((TransferEdit)found[0]).EditValue;
        }

        private void SetChangedData()
        {
            JidelnicekTabControl tabControl = GetJidelnicekTabControl();
            if (tabControl != null)
            {
                // The tab control is notified first and then refreshed. Without a tab control,
                // only this grid is reloaded.
                tabControl.ThrowDataChanded();
                tabControl.RefreshData();
            }
            else
                gridLoadData();
        }

        private void OpenDialog(Jidlo jidlo)
        {
            // The form values are cast directly: a null passes through as null, but a control
            // holding a different type throws.
            frmJidlo = new frmDialogJidlo(jidlo, (DruhJidla)GetFormValue("DpDruhJidla"), (Vydejna)GetFormValue("DPVydejna"), idJidelnicek);
            // The dialog receives the full list, including deleted meals.
            frmJidlo.ListJidel = listJidel;
            // Each dialog is a new instance, so the handler is attached once per dialog.
            // FormClosed runs before ShowDialog returns.
            frmJidlo.FormClosed += new FormClosedEventHandler(frmJidlo_FormClosed);
            frmJidlo.ShowDialog();
        }

        private void btnPridat_Click(object sender, EventArgs e)
        {
            // The new meal gets fresh ids for itself and its price, no attachments and an empty
            // order code. It joins listJidel only if the dialog closes with OK.
            newJidlo = new Jidlo(Guid.NewGuid());
            newJidlo.IsNew = true;
            newJidlo.DruhJidla = (DruhJidla)GetFormValue("DpDruhJidla");
            newJidlo.Prilohy = new List<DoplnekJidla>();
            newJidlo.ObjednavaciKod = string.Empty;
            newJidlo.Cena = new CenaStrukturovana(Guid.NewGuid());
            newJidlo.Cena.IsNew = true;
            OpenDialog(newJidlo);
        }

        private void btnOtevrit_Click(object sender, EventArgs e)
        {
            if (selectJidlo == null)
                return;
            // Cleared so that closing an edit dialog with OK does not append the existing meal a
            // second time.
            newJidlo = null;
            OpenDialog(selectJidlo);
        }

        private void btnVymazat_Click(object sender, EventArgs e)
        {
            if (selectJidlo == null)
                return;
            // Objednané jídlo smazat nelze.
            if (selectJidlo.NyniObjednano > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_ObjednaneJidlo"),
                    ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This is a soft delete. selectJidlo is cleared because the row disappears from the
            // grid on reload.
            selectJidlo.IsDelete = true;
            selectJidlo = null;
            SetChangedData();
        }

        private void frmJidlo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any result other than OK leaves listJidel untouched and skips the refresh.
            if (frmJidlo.DialogResult != DialogResult.OK)
                return;
            if (newJidlo != null)
            {
                if (listJidel == null)
                    listJidel = new List<Jidlo>();
                // Appends the dialog's Jidlo object, not newJidlo itself.
                listJidel.Add(frmJidlo.Jidlo);
                newJidlo = null;
            }
            SetChangedData();
        }

        /// <summary>
        /// Zkopíruje do seznamu jídla vybraného jídelníčku, která seznam ještě nemá (stejný pokrm,
        /// název, typ, kód a cena); kopie dostanou nová id.
        /// </summary>
        private void btnKopirovat_ChangeSelectItemEvent(object sender, CopyJidelnicekButtoClickEventArgs e)
        {
            // The selected item is cast to Jidelnicek, and its full detail is fetched before
            // merging.
            JidelnicekDetail jidelnicekForCopy = new JidelnicekClient().GetJidelnicekDetail((Jidelnicek)e.SelectedItem);
            if (listJidel == null)
                listJidel = new List<Jidlo>();
            KopirujJidla(listJidel, jidelnicekForCopy.Jidla, (DruhJidla)GetFormValue("DpDruhJidla"));
            SetChangedData();
        }

        /// <summary>
        /// Přidá do seznamu jídla jiného jídelníčku, která seznam ještě nemá (stejný pokrm, název,
        /// typ, kód a cena); kopie i jejich přílohy dostanou nová id, nulové počty objednávek a druh jídla cíle.
        /// </summary>
        public static void KopirujJidla(List<Jidlo> listJidel, List<Jidlo> zdroj, DruhJidla druhJidla)
        {
            // Iterates over a snapshot of the non-deleted source meals, so adding to listJidel
            // cannot disturb the enumeration. Each check also sees meals copied earlier in the
            // loop, so identical source meals are added only once.
            foreach (Jidlo jidlo in zdroj.Where(a => !a.IsDelete).ToList())
            {
                // A meal counts as already present only if both meals have a type with the same
                // IdRecord. For example, a source meal with a null TypJidla is always copied, even
                // when dish, name, code and price all match.
                if (listJidel.Any(b => !b.IsDelete && vratPokrm(b.Pokrm, jidlo.Pokrm) && b.NazevJidla == jidlo.NazevJidla
                    && b.ObjednavaciKod == jidlo.ObjednavaciKod && vratCenaStrukturovana(b.Cena, jidlo.Cena)
                    && b.TypJidla != null && jidlo.TypJidla != null && b.TypJidla.IdRecord == jidlo.TypJidla.IdRecord))
                    continue;
                // The source objects themselves are given new ids and added; no clone is made.
                // Order and issue counts restart at zero.
                jidlo.IdRecord = Guid.NewGuid();
                jidlo.IsNew = true;
                jidlo.NyniObjednano = 0;
                jidlo.NyniVydano = 0;
                if (jidlo.Cena != null)
                {
                    jidlo.Cena.IdRecord = Guid.NewGuid();
                    jidlo.Cena.IsNew = true;
                }
                // Copied meals take the target form's meal kind in place of the source's.
                jidlo.DruhJidla = druhJidla;
                // přílohy jídla se kopírují s ním (s vlastními id), zdrojový jídelníček je ponechá
                foreach (DoplnekJidla priloha in jidlo.Prilohy ?? new List<DoplnekJidla>())
                {
                    priloha.IdRecord = Guid.NewGuid();
                    priloha.IsNew = true;
                    // Each attachment is re-pointed at the meal's new id, so the link survives the
                    // id change.
                    priloha.IdJidlo = jidlo.IdRecord;
                    priloha.NyniObjednano = 0;
                    priloha.NyniVydano = 0;
                    if (priloha.Cena != null)
                    {
                        priloha.Cena.IdRecord = Guid.NewGuid();
                        priloha.Cena.IsNew = true;
                    }
                }
                listJidel.Add(jidlo);
            }
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The "as" cast yields null when no row is focused, and that null is also passed on to
            // ChangeSelectItemEvent subscribers.
            selectJidlo = gridView1.GetFocusedRow() as Jidlo;
            if (ChangeSelectItemEvent != null)
                ChangeSelectItemEvent(this, new JidelnicekEditListSelectedChangedArgs(selectJidlo));
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }

        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }
    }
}
