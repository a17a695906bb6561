/*
 * Builds and drives a ribbon group for choosing a date range in one of three modes: Mesic, which
 * the code snaps to whole calendar months; Tyden, which it snaps to Monday-to-Sunday weeks; and
 * Vlastni, free begin and end dates in the Od and Do editors. Initialize creates the bar items,
 * adds them to the owning ribbon and then seeds the current month. The mode checks, the
 * previous/next buttons and the editors all pass their range to OnDefiniceObdobiChangedChanged,
 * which copies month and week ranges into Od and Do and raises SelectedPeriodaChanged. Two flags
 * shared by these handlers stop those copies from raising again and let SetObdobi change the
 * selection without raising. GetObdobi and SetObdobi read and write the range according to the
 * mode held in typDefiniceObdobi.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;

namespace BRILAVIO.Controls.DevExpr.XtraBars.Ribbon
{
    /// <summary>
    /// Ribbon page group whose bar items are built in Initialize, not in the constructor; the
    /// Designer attribute hands the form designer the standard ribbon page group designer.
    /// </summary>
    [ToolboxItem(true), Designer("DevExpress.XtraBars.Ribbon.Design.RibbonPageGroupDesigner, DevExpress.XtraBars.v9.3.Design", typeof(IDesigner)), DesignTimeVisible(false)]
    public class RibbonPageGroupPerioda : RibbonPageGroup
    {
        /// <summary>
        /// Current mode. The check-item handler writes it before calling ShowHideDefiniceButton,
        /// and GetObdobi and the previous/next handler branch on it. Rok appears in GetObdobi and
        /// SetObdobi, but no check item selects it.
        /// </summary>
        protected DatePeriodSelectedType typDefiniceObdobi;

        /// <summary>
        /// Backing delegate for SelectedPeriodaChanged; it is invoked only from
        /// OnDefiniceObdobiChangedChanged, and only while bLockFireDateChange is false.
        /// </summary>
        private EventHandler<DatePeriodChangedEventArgs> SelectedPeriodaChangedEvent;
        public event EventHandler<DatePeriodChangedEventArgs> SelectedPeriodaChanged { add { SelectedPeriodaChangedEvent += value; } remove { SelectedPeriodaChangedEvent -= value; } }

        /// <summary>
        /// bLockDateChange is held while OnDefiniceObdobiChangedChanged writes Od and Do, so the
        /// nested calls those writes cause through bbdObdobiOd_EditValueChanged return at once.
        /// bLockFireDateChange is held for the whole of SetObdobi, so code-driven changes still
        /// update the editors but do not raise SelectedPeriodaChanged.
        /// </summary>
        private bool bLockDateChange, bLockFireDateChange;

        /// <summary>
        /// Previous/next buttons step the range by one month or by seven days, depending on
        /// typDefiniceObdobi; they and bbdpObdobi are shown in Mesic and Tyden modes.
        /// </summary>
        private BarButtonItem bbObdobiMesicPrev;
        /// <summary>
        /// Begin (Od) and end (Do) editors shown in Vlastni mode; their EditValue is unboxed to
        /// DateTime wherever it is read.
        /// </summary>
        private BarEditItem bbdObdobiOd;
        private BarEditItem bbdObdobiDo;
        private BarButtonItem bbObdobiMesicNext;
        private BarCheckItem bbchckMesic;
        private BarCheckItem bbchckTyden;
        private BarCheckItem bbchckVlastni;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        /// <summary>
        /// Period picker whose EditValue is a DatePeriodsSet holding one DatePeriod; every reader
        /// takes Periods[0] as the current month or week.
        /// </summary>
        private BarEditItem bbdpObdobi;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private RepositoryItemDatePeriodEdit repositoryItemDatePeriodEdit1;

        /// <summary>
        /// Both constructors only pass the caption on. Initialize must be called afterwards, once
        /// the group belongs to a ribbon, because it reads this.Ribbon.
        /// </summary>
        public RibbonPageGroupPerioda() : this("") { }
        public RibbonPageGroupPerioda(string text) : base(text) { }

        /// <summary>
        /// Creates the eight bar items and three repository editors, registers them with the owning
        /// ribbon and links them into this group in display order. It then configures them inside
        /// BeginInit/EndInit pairs, so each editor applies its settings together at the end. Only
        /// after that does it seed the current month.
        /// </summary>
        public void Initialize()
        {
            this.bbchckMesic = new BarCheckItem();
            this.bbchckTyden = new BarCheckItem();
            this.bbchckVlastni = new BarCheckItem();
            this.bbObdobiMesicPrev = new BarButtonItem();
            this.bbdpObdobi = new BarEditItem();
            this.repositoryItemDatePeriodEdit1 = new RepositoryItemDatePeriodEdit();
            this.bbObdobiMesicNext = new BarButtonItem();
            this.bbdObdobiOd = new BarEditItem();
            this.repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            this.bbdObdobiDo = new BarEditItem();
            this.repositoryItemDateEdit2 = new RepositoryItemDateEdit();
  
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDatePeriodEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDatePeriodEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).BeginInit();

            // Items and repository editors are added to the ribbon's collections before any link
            // is made, so the links refer to items the ribbon owns.
            this.Ribbon.Items.AddRange(new BarItem[] { this.bbObdobiMesicPrev, this.bbdObdobiOd, this.bbdObdobiDo, this.bbObdobiMesicNext, this.bbchckMesic, this.bbchckTyden, this.bbchckVlastni, this.bbdpObdobi });
            this.Ribbon.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemDateEdit1, this.repositoryItemDateEdit2, this.repositoryItemDatePeriodEdit1 });
            
            // Link order fixes the on-screen layout. The three mode checks come first. A new group
            // follows with the previous button, the picker and the next button, then another new
            // group with Od and Do. The true arguments start those groups.
            this.ItemLinks.Add(bbchckMesic);
            this.ItemLinks.Add(bbchckTyden);
            this.ItemLinks.Add(bbchckVlastni);
            this.ItemLinks.Add(bbObdobiMesicPrev, true);
            this.ItemLinks.Add(bbdpObdobi, false, "", "", true);
            this.ItemLinks.Add(bbObdobiMesicNext);
            this.ItemLinks.Add(bbdObdobiOd, true);
            this.ItemLinks.Add(bbdObdobiDo);

            this.bbchckMesic.Caption = "Měsíc";
            this.bbchckMesic.Id = 52;
            this.bbchckMesic.Name = "bbchckMesic";
            this.bbchckMesic.ImageIndex = 257;
            this.bbchckMesic.RibbonStyle = RibbonItemStyles.Default;
            // All three check items share one CheckedChanged handler; it tells them apart by
            // sender and makes them act as a single choice.
            this.bbchckMesic.CheckedChanged += new ItemClickEventHandler(this.bbchckMesicTydenVlastni_CheckedChanged);
            
            this.bbchckTyden.Caption = "Týden";
            this.bbchckTyden.Id = 53;
            this.bbchckTyden.Name = "bbchckTyden";
            this.bbchckTyden.ImageIndex = 258;
            this.bbchckTyden.RibbonStyle = RibbonItemStyles.Default;
            this.bbchckTyden.CheckedChanged += new ItemClickEventHandler(this.bbchckMesicTydenVlastni_CheckedChanged);
            
            this.bbchckVlastni.Caption = "Vlastní";
            this.bbchckVlastni.Id = 54;
            this.bbchckVlastni.Name = "bbchckVlastni";
            this.bbchckVlastni.ImageIndex = 259;
            this.bbchckVlastni.RibbonStyle = RibbonItemStyles.Default;
            this.bbchckVlastni.CheckedChanged += new ItemClickEventHandler(this.bbchckMesicTydenVlastni_CheckedChanged);
            
            this.bbObdobiMesicPrev.Caption = "Přechozí měsíc";
            this.bbObdobiMesicPrev.Id = 46;
            this.bbObdobiMesicPrev.ImageIndex = 16;
            this.bbObdobiMesicPrev.Name = "bbObdobiMesicPrev";
            this.bbObdobiMesicPrev.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // Previous and next share one click handler that tells them apart by e.Item.
            this.bbObdobiMesicPrev.ItemClick += new ItemClickEventHandler(this.bbObdobiMesicPrevNext_ItemClick);

            this.bbdpObdobi.Caption = "";
            this.bbdpObdobi.Edit = this.repositoryItemDatePeriodEdit1;
            this.bbdpObdobi.Id = 61;
            this.bbdpObdobi.Name = "bbdpObdobi";
            this.bbdpObdobi.Width = 140;
            // Picker changes, whether made by the user or by code, become a Mesic-tagged period
            // change in bbdpObdobi_EditValueChanged.
            this.bbdpObdobi.EditValueChanged += new EventHandler(this.bbdpObdobi_EditValueChanged);

            // Null input is off because the handlers cast EditValue straight to DatePeriodsSet and
            // read Periods[0].
            this.repositoryItemDatePeriodEdit1.AllowNullInput = DefaultBoolean.False;
            this.repositoryItemDatePeriodEdit1.AutoHeight = false;
            this.repositoryItemDatePeriodEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemDatePeriodEdit1.EditFormat.FormatString = "d";
            this.repositoryItemDatePeriodEdit1.EditFormat.FormatType = FormatType.DateTime;
            this.repositoryItemDatePeriodEdit1.Name = "repositoryItemDatePeriodEdit1";
            // Makes the picker store its value as a DatePeriodsSet, the type every handler here
            // casts EditValue to.
            this.repositoryItemDatePeriodEdit1.PeriodsStoreMode = BRILAVIO.Controls.DevExpr.XtraEditors.StoreMode.DatePeriodsSet;
            this.repositoryItemDatePeriodEdit1.ShowWeekNumbers = true;
            // Typing is disabled, so the range changes only through the popup or through code.
            this.repositoryItemDatePeriodEdit1.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.repositoryItemDatePeriodEdit1.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            
            this.bbObdobiMesicNext.Caption = "Následující měsíc";
            this.bbObdobiMesicNext.Id = 50;
            this.bbObdobiMesicNext.ImageIndex = 17;
            this.bbObdobiMesicNext.Name = "bbObdobiMesicNext";
            this.bbObdobiMesicNext.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            this.bbObdobiMesicNext.ItemClick += new ItemClickEventHandler(this.bbObdobiMesicPrevNext_ItemClick);

            this.bbdObdobiOd.Caption = "Od:";
            this.bbdObdobiOd.Edit = this.repositoryItemDateEdit1;
            this.bbdObdobiOd.Id = 48;
            this.bbdObdobiOd.Name = "bbdObdobiOd";
            this.bbdObdobiOd.Width = 80;

            // Od and Do also refuse null, because bbdObdobiOd_EditValueChanged and GetObdobi unbox
            // their EditValue to DateTime.
            this.repositoryItemDateEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.ShowWeekNumbers = true;
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });

            this.bbdObdobiDo.Caption = "Do:";
            this.bbdObdobiDo.Edit = this.repositoryItemDateEdit2;
            this.bbdObdobiDo.Id = 49;
            this.bbdObdobiDo.Name = "bbdObdobiDo";
            this.bbdObdobiDo.Width = 80;
            
            this.repositoryItemDateEdit2.AllowNullInput = DefaultBoolean.False;
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.ShowWeekNumbers = true;
            this.repositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });

            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDatePeriodEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDatePeriodEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();

            // Seeding runs after EndInit, when every editor is configured and registered.
            this.InitialzeDefiniceObdobi();
        }

        /// <summary>
        /// Sets the starting state in this order: Mesic checked, the current month in the picker,
        /// the Mesic layout, and only then the Od/Do change handler. When the picker is set, that
        /// handler is not attached yet. The first copies into Od and Do therefore cannot reach it
        /// while Do still holds no value, and its DateTime cast cannot fail on null.
        /// </summary>
        private void InitialzeDefiniceObdobi()
        {
            // This runs the shared check handler, but with the other two items unchecked neither
            // of its branches applies, so typDefiniceObdobi is not changed here.
            this.bbchckMesic.Checked = true;

            DateTime beginOfMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // End is the last day of the month: for a 30-day month, the 1st plus 29 days gives the
            // 30th.
            DateTime endOfMonth = beginOfMonth.AddDays((double)(DateTime.DaysInMonth(beginOfMonth.Year, beginOfMonth.Month) - 1));

            DatePeriod period = new DatePeriod(beginOfMonth, endOfMonth);
            DatePeriodsSet periods = new DatePeriodsSet();
            periods.Periods.Add(period);

            this.bbdpObdobi.EditValue = periods;
            this.ShowHideDefiniceButton(DatePeriodSelectedType.Mesic, DatePeriodSelectedType.Mesic);

            // Od and Do share one handler, which compares the two dates and tells them apart by
            // sender.
            this.bbdObdobiOd.EditValueChanged += new EventHandler(bbdObdobiOd_EditValueChanged);
            this.bbdObdobiDo.EditValueChanged += new EventHandler(bbdObdobiOd_EditValueChanged);
        }

        /// <summary>
        /// Lays out the group for the mode typObdobi and snaps the range to it. typObdobiPredchozi
        /// is the mode being left; it is needed because leaving Vlastni takes the start date from
        /// Od instead of from the picker. Writing the picker or the editors here triggers their
        /// change handlers, which may raise SelectedPeriodaChanged.
        /// </summary>
        protected void ShowHideDefiniceButton(DatePeriodSelectedType typObdobi, DatePeriodSelectedType typObdobiPredchozi)
        {
            switch (typObdobi)
            {
                case DatePeriodSelectedType.Mesic:
                case DatePeriodSelectedType.Tyden:
                    {
                        this.bbObdobiMesicPrev.Visibility = BarItemVisibility.Always;
                        this.bbObdobiMesicNext.Visibility = BarItemVisibility.Always;
                        this.bbdpObdobi.Visibility = BarItemVisibility.Always;
                        this.bbdObdobiDo.Visibility = BarItemVisibility.Never;
                        this.bbdObdobiOd.Visibility = BarItemVisibility.Never;

                        // Mesic: the popup is limited to picking one whole month.
                        if (typObdobi == DatePeriodSelectedType.Mesic)
                        {
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.LowLevel = ViewLevel.Months;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.MultiselectBehaviour = MultiselectBehaviour.Disabled;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.ShowWeekLevel = false;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.DefaultLevel = ViewLevel.Months;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.LevelSelection = LevelSelection.Months;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).AllowNullInput = DefaultBoolean.False;

                            DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                            DatePeriod period = (DatePeriod)periods.Periods[0];

                            // Coming from Vlastni, the month is the one containing the Od date,
                            // because Od and Do edits never write the picker, so it may still hold
                            // the range from before the switch.
                            if (typObdobiPredchozi == DatePeriodSelectedType.Vlastni)
                                period = new DatePeriod((DateTime)this.bbdObdobiOd.EditValue);

                            // Snaps to a whole month whatever range was stored: a Begin on the
                            // 17th of a 30-day month gives the 1st to the 30th.
                            period.Begin = new DateTime(period.Begin.Year, period.Begin.Month, 1);
                            period.End = period.Begin.AddDays((double)(DateTime.DaysInMonth(period.Begin.Year, period.Begin.Month) - 1));

                            periods = new DatePeriodsSet();
                            periods.Periods.Add(period);

                            this.bbdpObdobi.EditValue = periods;
                        }
                        else
                        {
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.LowLevel = ViewLevel.Days ;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.MultiselectBehaviour = MultiselectBehaviour.Disabled;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.ShowWeekLevel = false;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.DefaultLevel = ViewLevel.Days;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).OptionsSelection.LevelSelection = LevelSelection.Weeks;
                            ((RepositoryItemDatePeriodEdit)this.bbdpObdobi.Edit).AllowNullInput = DefaultBoolean.False;

                            DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                            DatePeriod period = (DatePeriod)periods.Periods[0];

                            // As in the month branch, coming from Vlastni starts from the Od date
                            // rather than the stale picker value.
                            if (typObdobiPredchozi == DatePeriodSelectedType.Vlastni)
                                period = new DatePeriod((DateTime)this.bbdObdobiOd.EditValue);

                            // Weeks run Monday to Sunday. DayOfWeek numbers Sunday as 0, so the
                            // general formula below would push a Sunday forward to the next
                            // Monday; Sunday therefore moves back six days instead.
                            if(period.Begin.DayOfWeek == DayOfWeek.Sunday)
                            {
                                period.Begin = period.Begin.AddDays(-6);
                                period.End = period.Begin.AddDays(6);
                            }
                            else
                            {
                                // For the other days, 1 - DayOfWeek is zero or negative: a
                                // Thursday (4) moves back 3 days to Monday, and End, Begin plus 6,
                                // is the Sunday.
                                period.Begin = period.Begin.AddDays(1 - (int)period.Begin.DayOfWeek);
                                period.End = period.Begin.AddDays(6);
                            }
                            periods = new DatePeriodsSet();
                            periods.Periods.Add(period);

                            this.bbdpObdobi.EditValue = periods;
                        }
                        break;
                    }
                case DatePeriodSelectedType.Vlastni:
                    {
                        // Vlastni: hides the stepping buttons and the picker, and shows Od and Do
                        // with the Vista-style date popup.
                        this.bbObdobiMesicPrev.Visibility = BarItemVisibility.Never;
                        this.bbObdobiMesicNext.Visibility = BarItemVisibility.Never;
                        this.bbdpObdobi.Visibility = BarItemVisibility.Never;
                        this.bbdObdobiDo.Visibility = BarItemVisibility.Always;
                        ((RepositoryItemDateEdit)this.bbdObdobiDo.Edit).VistaDisplayMode = DefaultBoolean.True;
                        this.bbdObdobiOd.Visibility = BarItemVisibility.Always;
                        ((RepositoryItemDateEdit)this.bbdObdobiOd.Edit).VistaDisplayMode = DefaultBoolean.True;

                        // Od and Do start from the picker's current range, so switching to Vlastni
                        // keeps the month or week that was shown. Setting Od first runs the Od/Do
                        // handler against the old Do; if the new Begin is after it, Do is pushed
                        // to Begin plus one day before the next line writes the real End.
                        DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                        DatePeriod datePeriod = (DatePeriod)periods.Periods[0];
                        this.bbdObdobiOd.EditValue = datePeriod.Begin;
                        this.bbdObdobiDo.EditValue = datePeriod.End;
                        break;
                    }
            }
        }


        /// <summary>
        /// Every range change passes through here. For any type but Vlastni it copies the range
        /// into Od and Do, keeping them in step with the picker. It then raises
        /// SelectedPeriodaChanged unless SetObdobi is running.
        /// </summary>
        protected void OnDefiniceObdobiChangedChanged(object sender, DatePeriodChangedEventArgs e)
        {
            // Set during the Od/Do writes below. The Od/Do change handler those writes trigger
            // calls back in here, and returning stops that nested call from raising a
            // Vlastni-tagged event while Od is new and Do is still old.
            if (this.bLockDateChange)
                return;

            if (e.TypObdobi != DatePeriodSelectedType.Vlastni)
            {
                this.bLockDateChange = true;
                this.bbdObdobiOd.EditValue = e.Begin;
                this.bbdObdobiDo.EditValue = e.End;
                this.bLockDateChange = false;
            }

            // Checked after the copying, so SetObdobi still keeps Od and Do in step while the
            // public event is held back.
            if (this.bLockFireDateChange)
                return;

            if (this.SelectedPeriodaChangedEvent != null)
            {
                this.SelectedPeriodaChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Handles edits to either Od or Do. If the range is reversed, the editor that was not
        /// edited moves to one day past the other. Od set to day 20 while Do is day 15 makes Do day
        /// 21. Do set to day 10 while Od is day 12 makes Od day 11. That write re-enters this
        /// handler, which now finds the order valid and raises, before this call raises too. The
        /// change is always tagged Vlastni.
        /// </summary>
        void bbdObdobiOd_EditValueChanged(object sender, EventArgs e)
        {
            if ((DateTime)this.bbdObdobiOd.EditValue > (DateTime)this.bbdObdobiDo.EditValue)
            {
                if (sender == this.bbdObdobiOd)
                    this.bbdObdobiDo.EditValue = ((DateTime)this.bbdObdobiOd.EditValue).AddDays(1);
                else
                    this.bbdObdobiOd.EditValue = ((DateTime)this.bbdObdobiDo.EditValue).AddDays(-1);
            }

            DateTime begin = (DateTime)this.bbdObdobiOd.EditValue;
            DateTime end = (DateTime)this.bbdObdobiDo.EditValue;
            DatePeriodChangedEventArgs obdobi = new DatePeriodChangedEventArgs(begin, end, DatePeriodSelectedType.Vlastni);

            this.OnDefiniceObdobiChangedChanged(sender, obdobi);
        }

        /// <summary>
        /// Steps the picker's range back or forward. In Mesic mode End is Begin plus one month
        /// minus one day, so a Begin on the 1st gives the last day of that month. Any other mode
        /// steps by seven days. Writing the picker then reports the change through
        /// bbdpObdobi_EditValueChanged.
        /// </summary>
        void bbObdobiMesicPrevNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == this.bbObdobiMesicPrev)
            {
                if (this.typDefiniceObdobi == DatePeriodSelectedType.Mesic)
                {
                    DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                    DatePeriod period = (DatePeriod)periods.Periods[0];
                    // Example: a Begin on the 1st moves to the 1st of the previous month, and End
                    // becomes the last day of that previous month.
                    period.Begin = period.Begin.AddMonths(-1);
                    period.End = period.Begin.AddMonths(1);
                    period.End = period.End.AddDays(-1);
                    periods = new DatePeriodsSet();
                    periods.Periods.Add(period);
                    this.bbdpObdobi.EditValue = periods;
                }
                else
                {
                    DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                    DatePeriod period = (DatePeriod)periods.Periods[0];
                    // Begin moves seven days back and End is six days after it, so a Monday–Sunday
                    // week stays Monday–Sunday.
                    period.Begin = period.Begin.AddDays(-7);
                    period.End = period.Begin.AddDays(6);
                    periods = new DatePeriodsSet();
                    periods.Periods.Add(period);
                    this.bbdpObdobi.EditValue = periods;
                }
                return;
            }

            if (e.Item == this.bbObdobiMesicNext)
            {
                if (this.typDefiniceObdobi == DatePeriodSelectedType.Mesic)
                {
                    DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                    DatePeriod period = (DatePeriod)periods.Periods[0];
                    // Same arithmetic as the previous-month step, one month forward.
                    period.Begin = period.Begin.AddMonths(1);
                    period.End = period.Begin.AddMonths(1);
                    period.End = period.End.AddDays(-1);
                    periods = new DatePeriodsSet();
                    periods.Periods.Add(period);
                    this.bbdpObdobi.EditValue = periods;
                }
                else
                {
                    DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                    DatePeriod period = (DatePeriod)periods.Periods[0];
                    period.Begin = period.Begin.AddDays(7);
                    period.End = period.Begin.AddDays(6);
                    periods = new DatePeriodsSet();
                    periods.Periods.Add(period);
                    this.bbdpObdobi.EditValue = periods;
                }
                return;
            }
        }

        /// <summary>
        /// Makes the three mode checks act as one choice. Unchecking the only checked item
        /// re-checks it; that re-check re-enters this handler and matches neither branch. Checking
        /// an item while another is checked records the old mode, stores the new one, unchecks the
        /// others, lays the group out for the new mode and raises the change. The unchecks re-enter
        /// this handler for those items too and match neither branch there.
        /// </summary>
        private void bbchckMesicTydenVlastni_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (sender == this.bbchckMesic)
            {
                if (!this.bbchckMesic.Checked && !this.bbchckTyden.Checked && !this.bbchckVlastni.Checked)
                {
                    this.bbchckMesic.Checked = true;
                }
                else if (this.bbchckMesic.Checked && (this.bbchckVlastni.Checked || this.bbchckTyden.Checked))
                {
                    // The old mode is captured before it is overwritten, because
                    // ShowHideDefiniceButton must know whether Vlastni is being left.
                    DatePeriodSelectedType oldTypObdobi = this.typDefiniceObdobi;
                    this.typDefiniceObdobi = DatePeriodSelectedType.Mesic;

                    this.bbchckVlastni.Checked = false;
                    this.bbchckTyden.Checked = false;

                    // Relayout snaps the picker to the month. That write already raises a
                    // Mesic-tagged change through bbdpObdobi_EditValueChanged before the call
                    // below raises the final one.
                    this.ShowHideDefiniceButton(DatePeriodSelectedType.Mesic, oldTypObdobi);

                    // The range is read after relayout, so the event carries the snapped month
                    // rather than the range held before the switch.
                    DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                    DatePeriod period = (DatePeriod)periods.Periods[0];

                    DateTime begin = period.Begin;
                    DateTime end = period.End;

                    this.OnDefiniceObdobiChangedChanged(sender, new DatePeriodChangedEventArgs(begin, end, DatePeriodSelectedType.Mesic));
                }
            }
            else if (sender == this.bbchckTyden)
            {
                if (!this.bbchckMesic.Checked && !this.bbchckTyden.Checked && !this.bbchckVlastni.Checked)
                {
                    this.bbchckTyden.Checked = true;
                }
                else if (this.bbchckTyden.Checked && (this.bbchckMesic.Checked || this.bbchckVlastni.Checked))
                {
                    DatePeriodSelectedType oldTypObdobi = this.typDefiniceObdobi;
                    this.typDefiniceObdobi = DatePeriodSelectedType.Tyden;

                    this.bbchckVlastni.Checked = false;
                    this.bbchckMesic.Checked = false;

                    this.ShowHideDefiniceButton(DatePeriodSelectedType.Tyden, oldTypObdobi);

                    // Read after relayout, so the event carries the snapped Monday–Sunday week.
                    DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                    DatePeriod period = (DatePeriod)periods.Periods[0];

                    DateTime begin = period.Begin;
                    DateTime end = period.End;

                    this.OnDefiniceObdobiChangedChanged(sender, new DatePeriodChangedEventArgs(begin, end, DatePeriodSelectedType.Tyden));
                }
            }
            else if (sender == this.bbchckVlastni)
            {
                if (!this.bbchckMesic.Checked && !this.bbchckTyden.Checked && !this.bbchckVlastni.Checked)
                {
                    this.bbchckVlastni.Checked = true;
                }
                else if (this.bbchckVlastni.Checked)
                {
                    // Only a switch from another mode does any work; the range reported is the
                    // Od/Do pair that ShowHideDefiniceButton has just filled from the picker.
                    if (this.bbchckMesic.Checked || this.bbchckTyden.Checked)
                    {
                        DatePeriodSelectedType oldTypObdobi = this.typDefiniceObdobi;
                        this.typDefiniceObdobi = DatePeriodSelectedType.Vlastni;

                        this.bbchckMesic.Checked = false;
                        this.bbchckTyden.Checked = false;

                        this.ShowHideDefiniceButton(DatePeriodSelectedType.Vlastni, oldTypObdobi);
                        this.OnDefiniceObdobiChangedChanged(sender, new DatePeriodChangedEventArgs((DateTime)this.bbdObdobiOd.EditValue, (DateTime)this.bbdObdobiDo.EditValue, DatePeriodSelectedType.Vlastni));
                    }
                }
            }
        }

        /// <summary>
        /// Reports every picker change. The tag is Mesic whatever the mode; inside
        /// OnDefiniceObdobiChangedChanged, any tag other than Vlastni makes it copy the range into
        /// Od and Do.
        /// </summary>
        void bbdpObdobi_EditValueChanged(object sender, EventArgs e)
        {
            DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
            DatePeriod period = (DatePeriod)periods.Periods[0];

            DateTime begin = period.Begin;
            DateTime end = period.End;

            DatePeriodChangedEventArgs obdobi = new DatePeriodChangedEventArgs(begin, end, DatePeriodSelectedType.Mesic);
            this.OnDefiniceObdobiChangedChanged(sender, obdobi);
        }

        /// <summary>
        /// Returns the current range for the stored mode: the picker's period for Mesic, Tyden or
        /// Rok, and the Od/Do pair for Vlastni. Before Initialize the items are null, so a one-date
        /// period for today is returned; the same fallback covers any other mode value.
        /// </summary>
        public DatePeriod GetObdobi()
        {
            switch (this.typDefiniceObdobi)
            {
                case DatePeriodSelectedType.Mesic:
                case DatePeriodSelectedType.Tyden:
                case DatePeriodSelectedType.Rok:
                    {
                        if (this.bbdpObdobi == null)
                        {
                            return new DatePeriod(DateTime.Today);
                        }

                        DatePeriodsSet periods = (DatePeriodsSet)this.bbdpObdobi.EditValue;
                        DatePeriod period = (DatePeriod)periods.Periods[0];
                        return period;
                    }
                case DatePeriodSelectedType.Vlastni:
                    {
                        if (this.bbdObdobiOd == null || this.bbdObdobiDo == null)
                        {
                            return new DatePeriod(DateTime.Today);
                        }
                        return new DatePeriod((DateTime)this.bbdObdobiOd.EditValue, (DateTime)this.bbdObdobiDo.EditValue);
                    }
            }
            return new DatePeriod(DateTime.Today);
        }

        /// <summary>
        /// Sets mode and range without raising SelectedPeriodaChanged. For Mesic or Tyden it checks
        /// the matching item, so the mode switch and relayout run through the check handler. It
        /// then replaces the picker value with datePeriod as given, not snapped to month or week
        /// bounds. Rok has no check item, so it only sets the picker and leaves typDefiniceObdobi
        /// unchanged.
        /// </summary>
        public void SetObdobi(DatePeriodSelectedType typDefiniceObdobi, DatePeriod datePeriod)
        {
            // Held for the whole method: copying into Od and Do still happens; only the public
            // event is suppressed.
            this.bLockFireDateChange = true;
            switch (typDefiniceObdobi)
            {
                case DatePeriodSelectedType.Mesic:
                case DatePeriodSelectedType.Tyden:
                case DatePeriodSelectedType.Rok:
                    {
                        if (this.bbdpObdobi == null)
                        {
                            break;
                        }
                        switch (typDefiniceObdobi)
                        {
                            case DatePeriodSelectedType.Mesic:
                                if (this.bbchckMesic.Checked == false)
                                    this.bbchckMesic.Checked = true;
                                break;

                            case DatePeriodSelectedType.Tyden:
                                if (this.bbchckTyden.Checked == false)
                                    this.bbchckTyden.Checked = true;
                                break;
                        }
                        // The new set replaces the one the relayout just wrote, so the caller's
                        // period is the one kept.
                        DatePeriodsSet periods = new DatePeriodsSet();
                        periods.Periods.Add(datePeriod);
                        this.bbdpObdobi.EditValue = periods;
                        break;
                    }
                case DatePeriodSelectedType.Vlastni:
                    {
                        if (this.bbdObdobiOd == null || this.bbdObdobiDo == null)
                        {
                            break;
                        }
                        // Custom mode is checked first, because the switch copies the old month
                        // or week into Od/Do; the given dates then replace them.
                        if (this.bbchckVlastni.Checked == false)
                            this.bbchckVlastni.Checked = true;
                        this.bbdObdobiOd.EditValue = datePeriod.Begin;
                        this.bbdObdobiDo.EditValue = datePeriod.End;
                        break;
                    }
            }
            // Released without raising a final event, so listeners are not told about this change.
            this.bLockFireDateChange = false;
        }

        /// <summary>
        /// Returns the stored mode as the check-item handler last wrote it; SetObdobi reaches that
        /// handler for Mesic, Tyden and Vlastni.
        /// </summary>
        public DatePeriodSelectedType GetObdobiSelectedType()
        {
            return this.typDefiniceObdobi;
        }
    }
}
