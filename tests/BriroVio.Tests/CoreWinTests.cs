/*
 * Checks Windows Core agendas through their UI controls. The module register hands out the role
 * and journal agendas by code. The journal's operation combo carries six coded items. The rights
 * control fills its grid from the agenda focused in its tree and writes grid edits back into its
 * items. The rights tests read the private tree and grid fields by reflection and set Data before
 * focusing a node. They then drive the grid as a user would and assert on the AgendaPravoItem
 * objects they passed in, which the control changes in place.
 */
using System.Collections.Generic;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.CoreWin;
using DevExpress.XtraEditors.Controls;
using Xunit;
using Register = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister;

namespace BriroVio.Tests
{
    /// <summary>
    /// Agendas of the Windows Core module (023): roles and the journal.
    /// </summary>
    public class CoreWinTests
    {
        [Fact]
        public void TheNavigatorFindsTheRoleAndJournalAgendas()
        {
            // Register is the alias declared above for the module register; IsType also fails when
            // GetAgenda returns null, so a code with no agenda fails here.
            Assert.IsType<AgendaRole>(Register.ObjectRegister.GetAgenda(KodAgenda.Role));
            Assert.IsType<AgendaZurnal>(Register.ObjectRegister.GetAgenda(KodAgenda.Zurnal));
        }

        [Fact]
        public void TheJournalNamesEachOperationByItsCodeAndDeletionIsCodeThree()
        {
            // GetControl with the column alias "Operace" and no record builds that column's
            // editor, cast to the project's ImageComboBoxEdit to reach its items.
            var combo = (BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)new AgendaZurnal().GetControl("Operace", null).UserControl;
            // GetItem looks an item up by its value, not by position: with six items, GetItem(6)
            // below could not be a zero-based position, so 3 and 6 are operation codes.
            ImageComboBoxItem deletion = combo.Properties.Items.GetItem(3);

            Assert.Equal(6, combo.Properties.Items.Count);
            Assert.Equal(ResourceManager.ObjectRM.GetString("AgendaZurnal_Operace_D"), deletion.Description);
            Assert.Equal(ResourceManager.ObjectRM.GetString("AgendaZurnal_Operace_LO"), combo.Properties.Items.GetItem(6).Description);
        }
    
        [Fact]
        public void AgendaPravoControl_TheFocusedAgendaListsItsRightsByCaption()
        {
            // Three items linked by the second argument as parent key: S1 has none, A1 names S1
            // and P1 names A1; only A1 and P1 carry the role agenda code.
            AgendaPravoItem skupina = new AgendaPravoItem("S1", null, null, 0, 1, false, false, false, true, 1, null, null, null, null, null, null);
            AgendaPravoItem agenda = new AgendaPravoItem("A1", "S1", null, 0, 1, false, false, true, false, 1, (int)KodAgenda.Role, null, null, null, null, null);
            AgendaPravoItem pravo = new AgendaPravoItem("P1", "A1", null, 0, 1, false, true, false, false, 1, (int)KodAgenda.Role, 1, null, null, null, null);
            AgendaPravoControl control = new AgendaPravoControl();
            // The tree is filled from this list, so FindNodeByKeyID can find A1 only after this
            // assignment.
            control.Data = new List<AgendaPravoItem> { skupina, agenda, pravo };
            // trlAgenda and gdvPA are private fields; if either is renamed, GetField returns null
            // and the test fails with a NullReferenceException.
            var tree = (DevExpress.XtraTreeList.TreeList)typeof(AgendaPravoControl).GetField("trlAgenda", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            var grid = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(AgendaPravoControl).GetField("gdvPA", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

            // Focusing the agenda node fills the grid with its rights; only P1 has A1 as parent,
            // so exactly one row is expected.
            tree.FocusedNode = tree.FindNodeByKeyID("A1");

            Assert.Equal(1, grid.RowCount);
            Assert.Equal(pravo.GetCaption(), grid.GetRowCellDisplayText(0, grid.Columns[0]));
        }

        [Fact]
        public void AgendaPravoControl_ARightSetInTheGridIsStoredDirectAndTheAgendaAndGroupFollow()
        {
            AgendaPravoItem skupina = new AgendaPravoItem("S1", null, null, 0, 1, false, false, false, true, 1, null, null, null, null, null, null);
            AgendaPravoItem agenda = new AgendaPravoItem("A1", "S1", null, 0, 1, false, false, true, false, 1, (int)KodAgenda.Role, null, null, null, null, null);
            AgendaPravoItem cist = new AgendaPravoItem("P1", "A1", null, 0, 1, false, true, false, false, 1, (int)KodAgenda.Role, 1, null, null, null, null);
            AgendaPravoItem zapis = new AgendaPravoItem("P2", "A1", null, 0, 2, false, true, false, false, 1, (int)KodAgenda.Role, 2, null, null, null, null);
            // Agenda is set to the role code, the same code the agenda and both rights carry.
            AgendaPravoControl control = new AgendaPravoControl { Agenda = KodAgenda.Role };
            control.Data = new List<AgendaPravoItem> { skupina, agenda, cist, zapis };
            var tree = (DevExpress.XtraTreeList.TreeList)typeof(AgendaPravoControl).GetField("trlAgenda", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            var grid = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(AgendaPravoControl).GetField("gdvPA", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            tree.FocusedNode = tree.FindNodeByKeyID("A1");
            // OptionResult is the column written below: values 1, 0 and 2 lead to OptionDirect
            // true, false and null on the item.
            var value = grid.Columns.ColumnByFieldName("OptionResult");

            // Setting both rights to 1 makes ResultState true on the agenda and also on the group
            // above it.
            grid.SetRowCellValue(grid.GetRowHandle(0), value, 1);
            grid.SetRowCellValue(grid.GetRowHandle(1), value, 1);
            Assert.True(zapis.OptionDirect);
            Assert.True(agenda.ResultState);
            Assert.True(skupina.ResultState);

            // With P1 still at 1 and P2 at 0, the agenda's ResultState becomes null rather than
            // false, while the row itself shows 0.
            grid.SetRowCellValue(grid.GetRowHandle(1), value, 0);
            Assert.False(zapis.OptionDirect);
            Assert.Equal(0, grid.GetRowCellValue(grid.GetRowHandle(1), value));
            Assert.Null(agenda.ResultState);

            // Value 2 clears the direct setting, leaving OptionDirect null.
            grid.SetRowCellValue(grid.GetRowHandle(1), value, 2);
            Assert.Null(zapis.OptionDirect);
        }
    }
}
