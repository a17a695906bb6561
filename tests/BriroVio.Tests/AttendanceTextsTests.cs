/*
 * Checks that the person's passages dock shows each passage's direction as text. It fills the
 * dock's non-public data source with an arrival and a departure, then reads the display text of
 * the direction column in both grid rows.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>Texts of the Windows Attendance screens: a passage's direction in the person's passages.</summary>
    public class AttendanceTextsTests
    {
        [Fact]
        public void ThePersonsPassagesShowEachDirectionByItsText()
        {
            using (DockZamestnanecPruchody dock = new DockZamestnanecPruchody())
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                Type type = typeof(DockZamestnanecPruchody);
                DateTime cas = new DateTime(2026, 12, 1, 8, 0, 0);
                // DataSource and the grid fields are non-public, so they are reached by reflection
                // with the instance and non-public flags. The list holds the arrival first and the
                // departure eight hours later, and the assertion expects the rows in that order.
                type.GetProperty("DataSource", flags).SetValue(dock, new List<Pruchod> {
                    new Pruchod(Guid.NewGuid(), (Guid?)null, cas, TypPruchodu.Prichod, false),
                    new Pruchod(Guid.NewGuid(), (Guid?)null, cas.AddHours(8), TypPruchodu.Odchod, false) });
                GridView view = (GridView)type.GetField("gvPruchody", flags).GetValue(dock);
                GridColumn smer = (GridColumn)type.GetField("colSmer", flags).GetValue(dock);

                Assert.Equal(new[] { "Příchod", "Odchod" }, new[] { view.GetRowCellDisplayText(0, smer), view.GetRowCellDisplayText(1, smer) });
            }
        }
    }
}
