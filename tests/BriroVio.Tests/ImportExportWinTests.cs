/*
 * Checks rules of the import/export Windows screens without a server. It tests that the module
 * register finds the run log agenda, that the day check boxes read and write a bit mask, and that
 * a batch names the days of its mask. It also tests that the text column add-on form and the batch
 * definition dialog give back what they were given. The form and the dialog are subclassed only to
 * reach their protected save method and their OK button.
 */
using System;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Client.ImportExportModulesWin;
using BRILAVIO.BriroVio.Client.ImportExportWin;
using Xunit;
using Register = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Import/Export screens' rules (037): the batch's run days as a bit mask and as text, and
    /// the text module's column add-on form (class name, values kept through the form and XML).
    /// WinForms needs an X display (xvfb-run).
    /// </summary>
    public class ImportExportWinTests
    {
        [Fact]
        public void TheNavigatorFindsTheRunLogAgenda()
        {
            Assert.IsType<AgendaImpExpLog>(Register.ObjectRegister.GetAgenda(KodAgenda.ImpExpLog));
        }

        [Fact]
        public void DayOfWeekCheckEdits_EditValueIsTheDayMask()
        {
            DayOfWeekCheckEditsControl control = new DayOfWeekCheckEditsControl();
            // The Wednesday and Friday bits, 4 and 16 as the next test names them, read back as
            // their sum, 20.
            control.EditValue = 4 | 16;
            Assert.Equal(20, control.EditValue);
            // A null value clears every box and reads back as 0, not null.
            control.EditValue = null;
            Assert.Equal(0, control.EditValue);
        }

        [Fact]
        public void SpoustetVeDny_NamesTheDaysOfTheMaskMondayFirst()
        {
            ImpExpDavka davka = new ImpExpDavka(Guid.NewGuid());
            // Bits 4 and 16 give Středa and Pátek, with the lower bit named first.
            davka.SpousteniDen = 16 | 4;
            Assert.Equal("Středa, Pátek", davka.SpoustetVeDny());
        }

        private class TextDoplnekForm : frmImpExpTextDoplnek
        {
            public void Ok() { Uloz(); }
        }

        [Fact]
        public void TextDoplnekForm_ItsClassResolvesAndTheValuesSurviveTheFormAndXml()
        {
            using (TextDoplnekForm form = new TextDoplnekForm())
            {
                // The form's class name must be one that MapovaniSloupcuItem can create an
                // ImpExpTextDoplnek from.
                MapovaniSloupcuItem item = new MapovaniSloupcuItem(form.DoplnekClassName);
                ImpExpTextDoplnek doplnek = (ImpExpTextDoplnek)item.Doplnek;
                doplnek.Delka = 8;
                doplnek.Vypln = '0';
                doplnek.Zarovnani = Zarovnani.Napravo;
                form.DoplnekDataSource = doplnek;
                // Uloz writes the form's values back before Serialize puts the add-on into
                // DoplnekXml.
                form.Ok();
                item.Serialize();

                // A new item built only from the XML must read the same values, and Desetina and
                // Format, never set, come back as '\0' and null.
                MapovaniSloupcuItem copy = new MapovaniSloupcuItem(form.DoplnekClassName) { DoplnekXml = item.DoplnekXml };
                ImpExpTextDoplnek read = (ImpExpTextDoplnek)copy.Doplnek;
                Assert.Equal(8, read.Delka);
                Assert.Equal('0', read.Vypln);
                Assert.Equal(Zarovnani.Napravo, read.Zarovnani);
                Assert.Equal('\0', read.Desetina);
                Assert.Null(read.Format);
            }
        }

        private class DavkaDefiniceDialog : frmDialogDavkaDefinice
        {
            public DavkaDefiniceDialog(int poradi) : base(poradi) { }
            public bool OkEnabled { get { return sbtOK.Enabled; } }
            public void Ok() { Uloz(); }
        }

        [Fact]
        public void DialogDavkaDefinice_OkWaitsForADefinitionAndGivesANewItemOfTheFields()
        {
            using (DavkaDefiniceDialog dialog = new DavkaDefiniceDialog(3))
            {
                // OK stays disabled until a definition is given.
                Assert.False(dialog.OkEnabled);
                ImpExpDefinice definice = new ImpExpDefinice(Guid.NewGuid()) { Nazev = "Export" };
                DavkaDefiniceItem item = new DavkaDefiniceItem(definice, 'I', true, 2);
                dialog.DavkaDefinice = item;
                Assert.True(dialog.OkEnabled);

                // The saved item holds the given item's values, including order 2 rather than the
                // 3 the dialog was built with, but in a new object.
                dialog.Ok();
                DavkaDefiniceItem result = dialog.DavkaDefinice;
                Assert.NotSame(item, result);
                Assert.Same(definice, result.Definice);
                Assert.Equal('I', result.Smer);
                Assert.True(result.JeMaster);
                Assert.Equal(2, result.Poradi);
            }
        }
    }
}
