/*
 * Draws a whole year as a grid of month blocks, four months across and three down, with weeks that
 * start on Monday. Painting and hit-testing share one layout rule in GetDayBounds, so a drawn cell
 * and a clicked cell always match. Painting raises CustomDrawDayNumberCell for each day and draws
 * the number itself unless the handler set Handled. Left clicks change the Selection list and
 * repaint. The DateTime property sets only the year shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.Controls.DevExpr.XtraScheduler
{
    /// <summary>
    /// Roční kalendář (dvanáct měsíců roku data DateTime ve čtyřech sloupcích): dny se kreslí
    /// přes CustomDrawDayNumberCell, klik myší vybere den (Selection), když není ReadOnly.
    /// </summary>
    public class DateNavigator : Control, ISupportInitialize
    {
        /// <summary>
        /// Cell and gap sizes in pixels; one month block is 7 × 24 + 10 = 178 wide and 20 + 6 × 18
        /// + 10 = 138 high.
        /// </summary>
        private const int CellWidth = 24;
        private const int CellHeight = 18;
        private const int MonthTitleHeight = 20;
        private const int MonthGap = 10;
        private const int Columns = 4;

        private DateTime dateTime = DateTime.Today;
        /// <summary>
        /// One appearance object is shared by all cells; its font is refreshed at the start of each
        /// paint.
        /// </summary>
        private readonly AppearanceObject style = new AppearanceObject();

        public DateNavigator()
        {
            Selection = new List<DateTime>();
            DoubleBuffered = true;
            BackColor = Color.White;
            // Fits the whole year without scrolling: 4 × 178 = 712 by 3 × 138 = 414 pixels.
            Size = new Size(Columns * MonthWidth, 3 * MonthHeight);
        }

        public event CustomDrawDayNumberCellEventHandler CustomDrawDayNumberCell;

        public bool DrawHeader { get; set; }
        /// <summary>
        /// The inverse view of ReadOnly; the two share one stored value.
        /// </summary>
        public bool EditAble { get { return !ReadOnly; } set { ReadOnly = !value; } }
        public bool ReadOnly { get; set; }
        public bool Multiselect { get; set; }
        public bool ShowTodayButton { get; set; }
        public DateEditCalendarViewType View { get; set; }
        public DevExpress.XtraScheduler.SchedulerControl SchedulerControl { get; set; }
        public List<DateTime> Selection { get; private set; }

        public DateTime DateTime
        {
            get { return dateTime; }
            // The time part is dropped, and the repaint shows the year of the new date.
            set { dateTime = value.Date; Invalidate(); }
        }

        private static int MonthWidth { get { return 7 * CellWidth + MonthGap; } }
        private static int MonthHeight { get { return MonthTitleHeight + 6 * CellHeight + MonthGap; } }

        public void BeginInit() { }
        /// <summary>
        /// A designer init pair; only EndInit acts, and it repaints.
        /// </summary>
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// Obdélník dne v kalendáři; týden začíná pondělím.
        /// </summary>
        private Rectangle GetDayBounds(DateTime day)
        {
            int month = day.Month - 1;
            DateTime first = new DateTime(day.Year, day.Month, 1);
            // Moves DayOfWeek to a Monday-first index: Sunday (0) becomes 6 and Monday (1) becomes
            // 0.
            int offset = ((int)first.DayOfWeek + 6) % 7;
            // Example: if the 1st is a Wednesday, the offset is 2, so day 10 has index 11, which
            // is column 4 of row 1. Six rows are enough, since the largest index is 6 + 30 = 36,
            // in row 5.
            int index = offset + day.Day - 1;
            int x = (month % Columns) * MonthWidth + (index % 7) * CellWidth;
            int y = (month / Columns) * MonthHeight + MonthTitleHeight + (index / 7) * CellHeight;
            return new Rectangle(x, y, CellWidth, CellHeight);
        }

        /// <summary>
        /// Checks every day of the shown year in turn; a point on a title, a gap or an empty grid
        /// slot gives null.
        /// </summary>
        private DateTime? GetDayAt(Point point)
        {
            int rok = dateTime.Year;
            for (DateTime day = new DateTime(rok, 1, 1); day.Year == rok; day = day.AddDays(1))
            {
                if (GetDayBounds(day).Contains(point))
                    return day;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int rok = dateTime.Year;
            style.Font = Font;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                for (int month = 0; month < 12; month++)
                {
                    Rectangle title = new Rectangle((month % Columns) * MonthWidth, (month / Columns) * MonthHeight, 7 * CellWidth, MonthTitleHeight);
                    TextRenderer.DrawText(e.Graphics, CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month + 1), bold, title, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            // Each day gets fresh event args, so a handler's Handled flag affects only that day.
            for (DateTime day = new DateTime(rok, 1, 1); day.Year == rok; day = day.AddDays(1))
            {
                DayNumberCellInfo cell = new DayNumberCellInfo(day);
                cell.Bounds = GetDayBounds(day);
                CustomDrawDayNumberCellEventArgs args = new CustomDrawDayNumberCellEventArgs(e.Graphics, cell, style);
                if (CustomDrawDayNumberCell != null)
                    CustomDrawDayNumberCell(this, args);
                if (!args.Handled)
                    TextRenderer.DrawText(e.Graphics, cell.Text, Font, cell.Bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                // The selection outline is drawn after any custom drawing, whether or not the
                // handler handled the cell. Width and height are reduced by 1 so the outline stays
                // inside the cell.
                if (Selection.Contains(day))
                    e.Graphics.DrawRectangle(SystemPens.Highlight, cell.Bounds.X, cell.Bounds.Y, cell.Bounds.Width - 1, cell.Bounds.Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            DateTime? day = GetDayAt(e.Location);
            if (!ReadOnly && day.HasValue && e.Button == MouseButtons.Left)
            {
                // Without Multiselect, or without Ctrl held, a click replaces the selection; with
                // both, the day is appended. Add does not check for an existing entry, so the same
                // day can be added again.
                if (!Multiselect || (ModifierKeys & Keys.Control) == 0)
                    Selection.Clear();
                Selection.Add(day.Value);
                Invalidate();
            }
            base.OnMouseDown(e);
        }
    }
}
