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
            Assert.IsType<AgendaRole>(Register.ObjectRegister.GetAgenda(KodAgenda.Role));
            Assert.IsType<AgendaZurnal>(Register.ObjectRegister.GetAgenda(KodAgenda.Zurnal));
        }

        [Fact]
        public void TheJournalNamesEachOperationByItsCodeAndDeletionIsCodeThree()
        {
            var combo = (BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)new AgendaZurnal().GetControl("Operace", null).UserControl;
            ImageComboBoxItem deletion = combo.Properties.Items.GetItem(3);

            Assert.Equal(6, combo.Properties.Items.Count);
            Assert.Equal(ResourceManager.ObjectRM.GetString("AgendaZurnal_Operace_D"), deletion.Description);
            Assert.Equal(ResourceManager.ObjectRM.GetString("AgendaZurnal_Operace_LO"), combo.Properties.Items.GetItem(6).Description);
        }
    }
}
