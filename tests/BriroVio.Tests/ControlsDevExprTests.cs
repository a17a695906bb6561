/*
 * Checks the time-span text helpers and the ribbon period group: reading hour text and decimal
 * hours, writing spans with days folded into hours, cleaning typed input, and how the period group
 * starts, steps, changes type and raises SelectedPeriodaChanged. The period tests build their
 * group through CreatePerioda and then find its buttons and check items by name in the ribbon's
 * Items. Each period test disposes its RibbonControl with a using block.
 */
using System;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.XtraBars.Ribbon;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using RibbonControl = DevExpress.XtraBars.Ribbon.RibbonControl;
using Xunit;

namespace BriroVio.Tests
{
    public class ControlsDevExprTests
    {
        [Fact]
        public void TimeSpanParse_ReadsWholeAndDecimalHoursAndLongTimes()
        {
            Assert.Equal(new TimeSpan(2, 0, 0), TimeSpanHelper.Parse("2"));
            // A float is read as decimal hours: 0.75 of an hour is 45 minutes, so 1.75 gives 1
            // hour 45 minutes.
            Assert.Equal(new TimeSpan(1, 45, 0), TimeSpanHelper.Parse(1.75f));
            // A negative decimal carries its sign into both parts: -1.5 is -1 hour and -30
            // minutes, not -1 hour plus 30 minutes.
            Assert.Equal(new TimeSpan(-1, -30, 0), TimeSpanHelper.Parse(-1.5f));
            // More than 23 hours overflows TimeSpan.Parse; the hours before the colon are kept.
            Assert.Equal(new TimeSpan(30, 15, 0), TimeSpanHelper.Parse("30:15"));
            // The leading minus applies to the minutes as well, so "-30:15" gives -30 hours and
            // -15 minutes.
            Assert.Equal(new TimeSpan(-30, -15, 0), TimeSpanHelper.Parse("-30:15"));
        }

        [Fact]
        public void TimeSpanParse_EmptyOrInvalidTextGivesNull()
        {
            // Empty text and text without numbers both give null, not a zero span and not an
            // exception.
            Assert.Null(TimeSpanHelper.Parse(""));
            Assert.Null(TimeSpanHelper.Parse("a:b"));
        }

        [Fact]
        public void TimeSpanToString_FoldsDaysIntoHoursAndWritesDecimalHours()
        {
            // One day and two hours are written as 26 hours, because the text has no day part.
            Assert.Equal("26:00", TimeSpanHelper.TimeSpanToString(new TimeSpan(1, 2, 0, 0), TimeSpanFormat.Positive, false));
            // With AllowNegative the minus stays in front and the minutes are written without a
            // sign.
            Assert.Equal("-1:30", TimeSpanHelper.TimeSpanToString(new TimeSpan(-1, -30, 0), TimeSpanFormat.AllowNegative, false));
            // With the decimal flag set, 45 minutes become ,75, and the expected text uses a comma
            // as the decimal separator.
            Assert.Equal("1,75", TimeSpanHelper.TimeSpanToString(new TimeSpan(1, 45, 0), TimeSpanFormat.Positive, true));
            // A null span gives the empty string, not null.
            Assert.Equal(string.Empty, TimeSpanHelper.TimeSpanToString(null, TimeSpanFormat.Positive, false));
        }

        [Fact]
        public void ChechInputText_DropsTheSecondSeparator()
        {
            // In "1:2:3" the second colon is removed and its digits are kept, which gives "1:23".
            Assert.Equal("1:23", TimeSpanHelper.ChechInputText("1:2:3", TimeSpanFormat.DayPositive));
            // A trailing second colon is dropped without adding anything.
            Assert.Equal("1:2", TimeSpanHelper.ChechInputText("1:2:", TimeSpanFormat.DayPositive));
            // Text with a single separator comes back unchanged.
            Assert.Equal("12:30", TimeSpanHelper.ChechInputText("12:30", TimeSpanFormat.DayPositive));
        }

        /// <summary>
        /// Puts the page on the ribbon and the group on the page before Initialize, so the group's
        /// buttons can then be found through ribbon.Items.
        /// </summary>
        internal static RibbonPageGroupPerioda CreatePerioda(RibbonControl ribbon)
        {
            RibbonPage page = new RibbonPage("Obdobi");
            ribbon.Pages.Add(page);
            RibbonPageGroupPerioda group = new RibbonPageGroupPerioda("Obdobi");
            page.Groups.Add(group);
            group.Initialize();
            return group;
        }

        [Fact]
        public void Perioda_StartsWithCurrentMonthAndStepsByMonth()
        {
            using (RibbonControl ribbon = new RibbonControl())
            {
                RibbonPageGroupPerioda group = CreatePerioda(ribbon);
                // The default period is the current month, from its first day to the day before
                // the next month's first day; for a 30-day month that is the 1st to the 30th.
                DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.Equal(DatePeriodSelectedType.Mesic, group.GetObdobiSelectedType());
                Assert.Equal(first, group.GetObdobi().Begin);
                Assert.Equal(first.AddMonths(1).AddDays(-1), group.GetObdobi().End);

                DatePeriodChangedEventArgs changed = null;
                // The handler keeps the last event arguments so that the new Begin can be checked
                // below.
                group.SelectedPeriodaChanged += (s, e) => changed = e;
                // The Next button moves the whole period forward one month and must raise the
                // change event.
                ribbon.Items["bbObdobiMesicNext"].PerformClick();

                Assert.Equal(first.AddMonths(1), group.GetObdobi().Begin);
                Assert.Equal(first.AddMonths(2).AddDays(-1), group.GetObdobi().End);
                Assert.NotNull(changed);
                Assert.Equal(first.AddMonths(1), changed.Begin);
            }
        }

        [Fact]
        public void Perioda_WeekModeSnapsToMondayAndStepsBySevenDays()
        {
            using (RibbonControl ribbon = new RibbonControl())
            {
                RibbonPageGroupPerioda group = CreatePerioda(ribbon);
                // A Sunday stays in the week that ends on it.
                group.SetObdobi(DatePeriodSelectedType.Mesic, new DatePeriod(new DateTime(2024, 3, 10)));
                ((BarCheckItem)ribbon.Items["bbchckTyden"]).Checked = true;

                // Checking the week item switches the type to Tyden and snaps to the Monday–Sunday
                // week around the old start. 10 March 2024 is a Sunday, so the week is 4 to 10
                // March.
                Assert.Equal(DatePeriodSelectedType.Tyden, group.GetObdobiSelectedType());
                Assert.Equal(new DateTime(2024, 3, 4), group.GetObdobi().Begin);
                Assert.Equal(new DateTime(2024, 3, 10), group.GetObdobi().End);

                // In week mode the same Prev button steps back seven days: 4 March minus 7 days is
                // 26 February, and the week ends on 3 March.
                ribbon.Items["bbObdobiMesicPrev"].PerformClick();
                Assert.Equal(new DateTime(2024, 2, 26), group.GetObdobi().Begin);
                Assert.Equal(new DateTime(2024, 3, 3), group.GetObdobi().End);
            }
        }

        [Fact]
        public void Perioda_SetObdobiCustomIsSilentAndKeepsDatesAsGiven()
        {
            using (RibbonControl ribbon = new RibbonControl())
            {
                RibbonPageGroupPerioda group = CreatePerioda(ribbon);
                bool raised = false;
                group.SelectedPeriodaChanged += (s, e) => raised = true;

                // With Vlastni the given 3–20 May range is kept without snapping, and no change
                // event is raised.
                group.SetObdobi(DatePeriodSelectedType.Vlastni, new DatePeriod(new DateTime(2024, 5, 3), new DateTime(2024, 5, 20)));

                Assert.False(raised);
                Assert.Equal(DatePeriodSelectedType.Vlastni, group.GetObdobiSelectedType());
                Assert.Equal(new DateTime(2024, 5, 3), group.GetObdobi().Begin);
                Assert.Equal(new DateTime(2024, 5, 20), group.GetObdobi().End);
            }
        }

        [Fact]
        public void Perioda_SetObdobiBeforeInitializeLeavesLaterChangesReported()
        {
            using (RibbonControl ribbon = new RibbonControl())
            {
                RibbonPage page = new RibbonPage("Obdobi");
                ribbon.Pages.Add(page);
                RibbonPageGroupPerioda group = new RibbonPageGroupPerioda("Obdobi");
                page.Groups.Add(group);
                // SetObdobi is called before Initialize here; a later Next click must still raise
                // the event.
                group.SetObdobi(DatePeriodSelectedType.Mesic, new DatePeriod(new DateTime(2024, 3, 1)));
                group.Initialize();
                bool raised = false;
                group.SelectedPeriodaChanged += (s, e) => raised = true;

                ribbon.Items["bbObdobiMesicNext"].PerformClick();

                Assert.True(raised);
            }
        }
    }
}
