/*
 * Tests for the attendance edit forms' shift and model tabs. The first test checks that the module
 * register's embedded-control and data-pack-client lookups resolve four keys to the expected
 * control and client types. The second test hosts the shift's payroll-component tab in a shown
 * form and binds a list to it. It then checks that rows display by component name, that a
 * component transferred again is ignored, and that removing the row empties the bound list.
 * Private members of the base ZaznamyAgendyControl are reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using Xunit;
using Register = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows Attendance: the tabs of a working-time model's shifts and payroll components and of a
    /// shift's payroll components and models.
    /// </summary>
    public class AttendanceModelShiftTabsTests
    {
        [Fact]
        public void TheEditFormsFindTheControlsAndPackClientsOfAModelsShiftsAndComponentsAndAShiftsComponentsAndModels()
        {
            Assert.IsType<ModelSmenaControl>(Register.ObjectRegister.GetEmbeddedControl("DpModelSmena"));
            Assert.IsType<ModelMzdovaSlozkaControl>(Register.ObjectRegister.GetEmbeddedControl("DpModelMzdovaSlozka"));
            Assert.IsType<SmenaMzdovaSlozkaControl>(Register.ObjectRegister.GetEmbeddedControl("DpSmenaMzdovaSlozka"));
            // The key "DpModelPracovniDoby" resolves to SmenaModelControl, the shift's tab of
            // models, not a model-side control.
            Assert.IsType<SmenaModelControl>(Register.ObjectRegister.GetEmbeddedControl("DpModelPracovniDoby"));
            Assert.IsType<ModelSmenaDataPackClient>(Register.ObjectRegister.GetEmbeddedDataPackClient("DpModelSmena"));
            Assert.IsType<ModelMzdovaSlozkaDataPackClient>(Register.ObjectRegister.GetEmbeddedDataPackClient("DpModelMzdovaSlozka"));
            Assert.IsType<SmenaMzdovaSlozkaDataPackClient>(Register.ObjectRegister.GetEmbeddedDataPackClient("DpSmenaMzdovaSlozka"));
            Assert.IsType<SmenaModelDataPackClient>(Register.ObjectRegister.GetEmbeddedDataPackClient("DpModelPracovniDoby"));
        }

        [Fact]
        public void AShiftsComponentsShowByNameAComponentChosenAgainIsNotAddedAndTheRemovedOneLeavesThePack()
        {
            MzdovaSlozka pruchod = new MzdovaSlozka(MzdovaSlozka.MSZakladniPruchod) { Nazev = "Průchod" };
            List<DataPropojeniMzdovaSlozka> slozky = new List<DataPropojeniMzdovaSlozka> { new DataPropojeniMzdovaSlozka { MzdovaSlozka = pruchod } };
            SmenaMzdovaSlozkaControl control = new SmenaMzdovaSlozkaControl();
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            form.Controls.Add(control);
            // The control sits in a form that is shown before Data is set, so the grid exists when
            // its rows are read below.
            form.Show();
            int changes = 0;
            // The handler is attached before Data is assigned. The later count of 0 therefore also
            // shows that binding the list raised no DataChange.
            control.DataChange += delegate { changes++; };
            control.Data = slozky;
            // gridView is a private field declared on ZaznamyAgendyControl, so it is read from
            // that type rather than from SmenaMzdovaSlozkaControl. The column name
            // "MzdovaSlozka.Nazev" reads through the nested component.
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(ZaznamyAgendyControl)
                .GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            Assert.Equal("Průchod", view.GetRowCellValue(0, "MzdovaSlozka.Nazev"));

            // This simulates picking a record in a list form. The record carries the same IdRecord
            // as the row already bound, so the list must stay at one item with no change raised.
            Call(control, "ListForm_OnRecordTransfer", null, new RecordTransferEventArgs(new List<ListRecord> { new ListRecord((int)KodAgenda.MzdovaSlozka, pruchod.IdRecord, null) }));
            Assert.Equal(1, slozky.Count);
            Assert.Equal(0, changes);

            // Remove acts on the grid's current row, which is the only row here. It removes that
            // row from the same list object passed to Data.
            Call(control, "Remove");
            Assert.Empty(slozky);
            Assert.Equal(1, changes);
            form.Close();
        }

        /// <summary>
        /// Finds a non-public instance method declared on ZaznamyAgendyControl and invokes it. An
        /// unknown name makes GetMethod return null and the call fail, and no arguments are passed
        /// as null.
        /// </summary>
        private static void Call(ZaznamyAgendyControl control, string method, params object[] args)
        {
            typeof(ZaznamyAgendyControl).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args.Length == 0 ? null : args);
        }
    }
}
