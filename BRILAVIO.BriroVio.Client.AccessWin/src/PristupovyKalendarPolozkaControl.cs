/*
 * Edits a list of calendar day entries (date, type 0–3, description, optional code) for one year
 * at a time, picked in the year combo. There are two views: a grid on a tab and a month calendar
 * where clicking a day applies the type of the chosen colour check box. The full list arrives
 * through OnDataChange into DataSource. The grid and calendar only ever see a filtered copy for
 * the selected year, built by RefreshYear. Every membership change therefore goes through
 * DataSource and is followed by RefreshYear and ThrowDataChangeEvent. InitObjects must run (on
 * Load) before the year combo holds the int values that RefreshYear and the drawing code cast to.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class PristupovyKalendarPolozkaControl : EmbeddedControl
    {
        #region Promìnné

        /// <summary>
        /// How many years past the current one the year combo offers; with MinYear it gives 11
        /// entries, e.g. 2030 through 2040 when the current year is 2030.
        /// </summary>
        private const int MaxYearOffset = 10;

        /// <summary>
        /// Created lazily by the BindingSource property, which also binds it to the grid on first
        /// use.
        /// </summary>
        private BindingSource bindingSource;
        /// <summary>
        /// Starts false, so the constructor's EditAble = true passes the setter's equality check
        /// and applies every control state once.
        /// </summary>
        private bool editable;

        /// <summary>
        /// The complete list across all years; the grid is bound to a per-year copy, not to this
        /// list.
        /// </summary>
        private List<PristupovyKalendarPolozka> dataSource;

        /// <summary>
        /// Maps an entry type (the check box Tag, 0–3) to the fill brush used when drawing calendar
        /// days, plus one extra key past the last type for days with duplicate entries.
        /// </summary>
        private Hashtable hstEditBrushes;
        /// <summary>
        /// First year offered in the year combo, fixed at construction time.
        /// </summary>
        private int MinYear = DateTime.Now.Year;

        #endregion

        #region Vlastnosti

        protected override Type Type
        {
            get
            {
                return typeof(PristupovyKalendarPolozkaControl);
            }
        }

        /// <summary>
        /// Lazy accessor that guarantees the grid is bound to the same BindingSource before any
        /// data is assigned to it.
        /// </summary>
        private BindingSource BindingSource
        {
            get
            {
                if (bindingSource == null)
                {
                    bindingSource = new BindingSource();
                    gdcPrehled.DataSource = bindingSource;
                }
                return bindingSource;
            }
        }

        /// <summary>
        /// Setting the same list reference again does nothing, so handlers are not subscribed twice
        /// for it.
        /// </summary>
        private List<PristupovyKalendarPolozka> DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value)
                    return;

                dataSource = value;

                // registrace pro pøijetí eventu ChangedData na každé položce
                foreach (PristupovyKalendarPolozka polozka in dataSource)
                {
                    polozka.ChangedData +=
                        new BaseObjectPropertyChangeEvent(polozka_ChangedData);
                }

                // Binds the whole list first; RefreshYear then narrows it to the selected year,
                // but only once a year is selected.
                BindingSource.DataSource = value;

                if (cbeRok.SelectedItem != null)
                    RefreshYear();
            }
        }

        #endregion

        #region Konstruktor

        public PristupovyKalendarPolozkaControl()
        {
            InitializeComponent();

            // svatkovni obrazky
            barManager.Images = ResourceManager.ObjectRM.SmallImages;

            // musi se filtrovat prvky Bindingu a jeno EmbeddedControl prvky
            barManagerToLocalize = barManager;

            // defaultne nastvit na editovatelnost
            EditAble = true;
        }

        #endregion

        #region Metody - ostatní

        /// <summary>
        /// Returns each date that occurs more than once in DataSource, listed once; e.g. two
        /// entries on 1 May and one on 8 May yield just 1 May.
        /// </summary>
        public DateTime[] GetDuplicityDays()
        {
            ArrayList konflikty = new ArrayList();

            foreach (PristupovyKalendarPolozka item in DataSource)
            {
                // Skips dates already recorded so the count is not repeated for every copy of the
                // same date.
                if (!konflikty.Contains(item.Datum))
                {
                    if (GetPolozkaCount(item.Datum) > 1)
                    {
                        konflikty.Add(item.Datum);
                    }
                }
            }

            DateTime[] returnArray = new DateTime[konflikty.Count];
            konflikty.CopyTo(returnArray);

            return returnArray;
        }

        #endregion

        #region Metody - privátní

        /// <summary>
        /// Runs from Load; fills the type combo, the year list and the brush table, and picks the
        /// default edit type.
        /// </summary>
        private void InitObjects()
        {
            // ImageComboBox s typy svátku
            rpsIceTyp.Items.Clear();
            rpsIceTyp.Items.AddRange(new ImageComboBoxItem[] {
                new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ0"), 0, -1),
                new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ1"), 1, -1),
                new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ2"), 2, -1),
                new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ3"), 3, -1)});

            cbeRok.Properties.Items.Clear();
            // Years are added as ints, replacing the designer's string items, because RefreshYear
            // and the event handlers cast SelectedItem to int.
            for (int i = MinYear; i <= DateTime.Now.Year + MaxYearOffset;)
            {
                cbeRok.Properties.Items.Add(i++);
            }
            cbeRok.SelectedIndex = 0;

            // naplnit HST kvùli stylùm dnù v kalendáøi
            hstEditBrushes = new Hashtable();
            Brush aBrush;
            // Each colour check box contributes a brush keyed by its Tag. The brush matches its
            // BackColor (green, yellow, orange, sky blue) or is Black otherwise. After the loop
            // the Silver alert brush is added under key Count, i.e. 4 with the four boxes.
            foreach (BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkbox in pnlKalendarEditButtons.Controls)
            {
                aBrush = Brushes.Black;
                if (checkbox.BackColor == Color.Green)
                    aBrush = Brushes.Green;
                if (checkbox.BackColor == Color.Yellow)
                    aBrush = Brushes.Yellow;
                if (checkbox.BackColor == Color.Orange)
                    aBrush = Brushes.Orange;
                if (checkbox.BackColor == Color.SkyBlue)
                    aBrush = Brushes.SkyBlue;
                // Tag must parse as an int and be unique, or Parse or Hashtable.Add throws.
                hstEditBrushes.Add(int.Parse(checkbox.Tag.ToString()), aBrush);
            }
            // alert - pro zdvojené dny
            hstEditBrushes.Add(hstEditBrushes.Count, Brushes.Silver);

            // výchozí vybraný CheckBox pro editaci kalendáøe
            pnlKalendarEditButtons.Tag = cheVyznamSvatek;
        }

        private void InitData()
        {
            if (DataSource == null)
                return;

            cbeRok.SelectedItem = DateTime.Now.Year;
            RefreshYear();
        }

        /// <summary>
        /// Moves the scheduler, its allowed interval and the navigator to 1 Jan–31 Dec of the
        /// selected year. It then rebinds the grid to that year's entries, re-evaluates the toolbar
        /// buttons and gives each floating-holiday button the year.
        /// </summary>
        private void RefreshYear()
        {
            int rok = (int)cbeRok.SelectedItem;

            sdcKalScheduler.Start = new DateTime(rok, 1, 1);
            sdcKalScheduler.LimitInterval.Start = new DateTime(rok, 1, 1);
            sdcKalScheduler.LimitInterval.End = new DateTime(rok, 12, 31);
            dtnKalNavigator.DateTime = new DateTime(rok, 1, 1);

            // získat vøechny polozky pro vybraný rok
            BindingSource.DataSource = GetPolozky(rok);
            // GetPolozky returns a new list each time, so the binding is reset to make the grid
            // show it.
            BindingSource.ResetBindings(false);

            // button na smazání položek
            RefreshButtons();

            // kalendáøové buttony pro nastavení pohyblivých svátkù
            foreach (BarItemLink bIL in bbiInsertFloat.ItemLinks)
            {
                ((BarButtonKalendarItem)bIL.Item).Rok = rok;
            }
        }

        /// <summary>
        /// Delete needs a grid selection; both insert buttons need a selected year; all three also
        /// require EditAble.
        /// </summary>
        private void RefreshButtons()
        {
            bbiDelete.Enabled = gdvPrehled.GetSelectedRows().Length != 0 && EditAble;
            bbiInsert.Enabled = cbeRok.SelectedIndex != -1 && EditAble;
            bbiInsertFloat.Enabled = cbeRok.SelectedIndex != -1 && EditAble;
        }

        /// <summary>
        /// Asks for confirmation with the single-date text for one row, or the count text for
        /// several, defaulting to No, then removes the selected entries from DataSource.
        /// </summary>
        private void Smazat()
        {
            int[] rows = gdvPrehled.GetSelectedRows();
            string message;
            message = string.Format(ResourceManager.ObjectRM.GetString("Access_PristupovyKalendarPolozkaControl_DeleteMulti"), rows.Length);
            if (rows.Length == 1)
            {
                message = string.Format(ResourceManager.ObjectRM.GetString("Access_PristupovyKalendarPolozkaControl_DeleteSingle"),
                    ((PristupovyKalendarPolozka)gdvPrehled.GetRow(rows[0])).Datum.ToShortDateString());
            }

            if (XtraMessageBox.Show(message,
                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Row handles are resolved to entry objects before anything is removed, so the
            // removals do not depend on grid row positions.
            ArrayList removingRows = new ArrayList();
            foreach (int rowHandle in rows)
            {
                removingRows.Add(((PristupovyKalendarPolozka)gdvPrehled.GetRow(rowHandle)));
            }

            foreach (PristupovyKalendarPolozka rowHandle in removingRows)
            {
                DataSource.Remove(rowHandle);
            }

            // Rebuilds the grid's year list, since the removed items still sit in the list the
            // grid was bound to.
            RefreshYear();
            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Pøidá svátek
        /// </summary>
        /// <param name="datum">Datum</param>
        /// <param name="typ">Typ</param>
        /// <param name="popis">Popis</param>
        private PristupovyKalendarPolozka AddDay(DateTime datum, int typ, string popis)
        {
            return AddDay(datum, typ, popis, null);
        }


        /// <summary>
        /// Pøidá svátek
        /// </summary>
        /// <param name="datum">Datum</param>
        /// <param name="typ">Typ</param>
        /// <param name="popis">Popis</param>
        /// <param name="kod">kod svatku</param>
        private PristupovyKalendarPolozka AddDay(System.DateTime datum, int typ, string popis, int? kod)
        {
            // Appends to the full list and rebuilds the year view, then focuses the new row and
            // raises the change notification. The returned entry is also subscribed so later edits
            // to it raise the notification too.
            PristupovyKalendarPolozka polozka = new PristupovyKalendarPolozka(datum, typ, popis, kod);
            DataSource.Add(polozka);
            RefreshYear();
            BindingSource.ResetBindings(false);
            gdvPrehled.SetFocusedRowHandle(polozka);
            ThrowDataChangeEvent();

            // registrace pro pøijetí eventu ChangedData
            polozka.ChangedData +=
                new BaseObjectPropertyChangeEvent(polozka_ChangedData);

            return polozka;
        }

        /// <summary>
        /// Pokud dané datum na daném roce existuje, tak ho smaže
        /// </summary>
        private void RemoveDay(System.DateTime day)
        {
            // Matches on the short date string, so entries on the same calendar day match
            // regardless of time of day.
            List<PristupovyKalendarPolozka> colToRemove =
                (from item in DataSource
                 where item.Datum.ToShortDateString() == day.ToShortDateString()
                 select item).ToList();
            foreach (PristupovyKalendarPolozka item in colToRemove)
            {
                DataSource.Remove(item);
            }

            RefreshYear();

            // Only raises the change notification when at least one entry was actually removed.
            if (colToRemove.Count > 0)
                ThrowDataChangeEvent();
        }

        /// <summary>
        /// Zareaguje na event z DateNavigatoru, podle toho jak je oznaèený CheckBox
        /// </summary>
        private void SetDay(System.DateTime day)
        {
            // The panel's Tag holds the currently chosen check box, and that box's Tag holds the
            // type number.
            int typ = int.Parse(((BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit)pnlKalendarEditButtons.Tag).Tag.ToString());
            int pocet = GetPolozkaCount(day);

            // Acts on how many entries the clicked day already has.
            switch (pocet)
            {
                case 0: //insert
                    AddDay(day, typ, "");
                    break;
                case 1: //update
                    PristupovyKalendarPolozka polozka = GetPolozkaRow(day);
                    // Clicking a day with the type it already has removes it, so a click toggles
                    // that type; e.g. with the green box chosen, a green day becomes empty.
                    if (polozka.Typ == typ)
                    {
                        DataSource.Remove(polozka);
                        ThrowDataChangeEvent();
                        break;
                    }

                    polozka.Typ = typ;
                    break;
                // With two or more entries the day is reduced to a single new entry of the chosen
                // type.
                default: //dlete-insert - duplicita
                    RemoveDay(day);
                    AddDay(day, typ, "");
                    break;
            }

            // Needed for the removal in case 1, which does not refresh by itself.
            RefreshYear();
        }

        /// <summary>
        /// Najde položku konkrétního data, pokud existuje právì jedna, jinak null
        /// </summary>
        private PristupovyKalendarPolozka GetPolozkaRow(DateTime day)
        {
            // Returns null both when the date has no entry and when it has several, so callers
            // cannot tell those cases apart by the result alone.
            List<PristupovyKalendarPolozka> fitRows =
                (from item in DataSource
                 where item.Datum.ToShortDateString() == day.ToShortDateString()
                 select item).ToList();
            if (fitRows.Count == 1)
            {
                return fitRows[0];
            }
            return null;
        }

        /// <summary>
        /// Spoèítá kolikrát je datum v seznamu zadáno
        /// </summary>
        private int GetPolozkaCount(System.DateTime day)
        {
            List<PristupovyKalendarPolozka> fitRows =
                (from item in DataSource
                 where item.Datum.ToShortDateString() == day.ToShortDateString()
                 select item).ToList();
            return fitRows.Count;
        }

        /// <summary>
        /// Vrací všechny øádky v trídì daném roce
        /// </summary>
        private List<PristupovyKalendarPolozka> GetPolozky(int rok)
        {
            if (DataSource == null)
                return null;

            // Filters by calendar year into a new list; returns null while no data has been
            // assigned.
            return
                (from item in DataSource
                 where item.Datum.Year == rok
                 select item).ToList();
        }
        #endregion

        #region Event handlery
        private void PristupovyKalendarPolozkaControl_Load(object sender, EventArgs e)
        {
            InitObjects();
        }

        private void cbeRok_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshYear();
        }

        /// <summary>
        /// Any property change on a subscribed entry is passed on as a data change of this control.
        /// </summary>
        void polozka_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Sets the button's year from the combo text before its Datum is read, then adds an entry
        /// of type 0 with the button's caption as description and its Tag as code.
        /// </summary>
        private void bbiPohyblivySvatek_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((BarButtonKalendarItem)e.Item).Rok = Convert.ToInt32(cbeRok.Text);
            AddDay(((BarButtonKalendarItem)e.Item).Datum, 0, e.Item.Caption, int.Parse(e.Item.Tag.ToString()));
            ((BarButtonKalendarItem)e.Item).Rok = Convert.ToInt32(cbeRok.Text);
            dtnKalNavigator.Refresh();
        }

        /// <summary>
        /// A floating-holiday item is enabled only when GetPolozkaRow finds no single entry on its
        /// date, and it is hidden entirely when the control is not editable.
        /// </summary>
        private void ppmKalendar_Popup(object sender, EventArgs e)
        {
            BarButtonKalendarItem bbiItem = null;
            foreach (BarItemLink bIL in bbiInsertFloat.ItemLinks)
            {
                bbiItem = (BarButtonKalendarItem)bIL.Item;
                bbiItem.Enabled = GetPolozkaRow(bbiItem.Datum) == null;
                bbiItem.Visibility = this.EditAble ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }

        private void gdvPrehled_RowCountChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        private void spbEditButton_Click(object sender, EventArgs e)
        {
        }

        private void bbiInsert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddDay(new DateTime((int)cbeRok.SelectedItem, 1, 1), 0, "");
        }

        private void bbiDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Smazat();
        }

        /// <summary>
        /// While the date cell is being edited, the editor is limited to 1 Jan–31 Dec of the
        /// selected year, so an edited entry stays in the year being shown.
        /// </summary>
        private void gdvPrehled_ShownEditor(object sender, EventArgs e)
        {
            if (gdvPrehled.FocusedColumn != colDatum)
                return;

            DevExpress.XtraEditors.DateEdit control = (DevExpress.XtraEditors.DateEdit)((DevExpress.XtraGrid.Views.Grid.GridView)(sender)).ActiveEditor;
            if (control == null)
                return;

            int selectedYear = (int)cbeRok.SelectedItem;
            control.Properties.MinValue = new DateTime(selectedYear, 1, 1);
            control.Properties.MaxValue = new DateTime(selectedYear, 12, 31);
        }

        /// <summary>
        /// Posts each editor change straight to the bound entry, which then raises its ChangedData.
        /// </summary>
        private void rpsRepositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            gdvPrehled.PostEditor();
        }

        private void gdvPrehled_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
        }

        private void gdvPrehled_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            RefreshButtons();
        }

        /// <summary>
        /// Ignored when not editable, so the chosen edit type cannot change then.
        /// </summary>
        private void cheEditRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!EditAble)
                return;

            pnlKalendarEditButtons.Tag = sender;
        }

        /// <summary>
        /// Paints calendar days by entry type. Days outside the selected year are blanked white. A
        /// day with exactly one entry uses its type's brush and a day with several uses the alert
        /// brush. Days with no entry fall through to default drawing.
        /// </summary>
        private void dtnKalNavigator_CustomDrawDayNumberCell(object sender, DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs e)
        {
            // nemalovat jeslti to je den v nekterem z dalsich mesicu
            if (e.Date.Year != (int)cbeRok.SelectedItem)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Handled = true;
                return;
            }

            int typ = 0;

            PristupovyKalendarPolozka dayToFind = GetPolozkaRow(e.Date);
            if (dayToFind != null)
            {
                typ = dayToFind.Typ;
            }
            else
            {
                int pocet = GetPolozkaCount(e.Date);
                if (pocet > 1)
                {
                    // The alert brush was added last in InitObjects, so its key is Count - 1, e.g.
                    // 4 with four type brushes.
                    typ = hstEditBrushes.Count - 1;//posledni barva - alert!
                }
                else
                { return; }
            }

            string text = e.Date.Day.ToString();

            e.Graphics.FillRectangle((Brush)hstEditBrushes[typ], e.Bounds);
            // Shifts a one-digit day right to line it up with two-digit days: "7" is drawn at X+9,
            // "17" at X+2.
            e.Graphics.DrawString(text, new Font(e.Style.Font, FontStyle.Bold), e.Style.GetForeBrush(e.Cache), new Point(e.Bounds.X + (text.Length == 1 ? 9 : 2), e.Bounds.Y + 1));

            e.Handled = true;
        }

        /// <summary>
        /// Only a single left click on exactly one day inside the selected year changes data, and
        /// only while editable.
        /// </summary>
        private void dtnKalNavigator_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!EditAble)
                return;

            if (e.Clicks != 1)
                return;

            if (e.Button != MouseButtons.Left)
                return;

            if (dtnKalNavigator.Selection.Count != 1)
                return;

            DateTime selDate = dtnKalNavigator.Selection[0];
            int rokNavigatoru = (int)cbeRok.SelectedItem;

            if (selDate.Year != rokNavigatoru)
                return;

            SetDay(selDate);

            // Repaints so the day's new colour shows immediately.
            dtnKalNavigator.Refresh();
        }

        private void xscScroller_SizeChanged(object sender, EventArgs e)
        {
            // Centres the navigator in the scroller when there is room and pins it to 0 otherwise;
            // e.g. a 500-wide scroller with a 300-wide navigator gives Left = 100.
            dtnKalNavigator.Left = xscScroller.Width < dtnKalNavigator.Width ? 0 : (xscScroller.Width - dtnKalNavigator.Width) / 2;
            dtnKalNavigator.Top = xscScroller.Height < dtnKalNavigator.Height ? 0 : (xscScroller.Height - dtnKalNavigator.Height) / 2;
        }

        #endregion

        #region Metody - protected

        protected override string GetPrvekAlias()
        {
            return "PristupovyKalendarPolozka";
        }

        /// <summary>
        /// Looks up a localized caption under a key built from the alias and falls back to the
        /// alias itself when the resource is missing.
        /// </summary>
        protected override string GetCaption()
        {
            string caption = String.Format("AgendaItemPrvek_PristupovyKalendar_{0}", GetPrvekAlias());
            caption = ResourceManager.ObjectRM.GetString(caption);

            if (caption == null)
                caption = GetPrvekAlias();

            return caption;
        }

        /// <summary>
        /// Data must be a List&lt;PristupovyKalendarPolozka&gt;, or the cast throws.
        /// </summary>
        protected override void OnDataChange()
        {
            // pøetypování na seznam dat svátkù
            DataSource = (List<PristupovyKalendarPolozka>)Data;
        }

        #endregion

        #region Metody - public

        public override BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        /// <summary>
        /// Applies the edit state to the toolbar, grid, calendar and colour boxes. RefreshButtons
        /// later narrows the toolbar further by selection and year.
        /// </summary>
        public override bool EditAble
        {
            get { return editable; }
            set
            {
                if (value == editable)
                    return;

                editable = value;
                pnlKalendarEditButtons.Enabled = value;
                bbiInsert.Enabled = value;
                bbiInsertFloat.Enabled = value;
                bbiDelete.Enabled = value;
                gdvPrehled.OptionsBehavior.Editable = value;
                dtnKalNavigator.ReadOnly = !value;
                cheVyznamSvatek.Properties.ReadOnly = cheVyznamS11.Properties.ReadOnly = cheVyznamS22.Properties.ReadOnly = cheVyznamS33.Properties.ReadOnly = !value;
            }
        }

        #endregion
    }
}
