/*
 * Checks user column types in the Windows form and in both lists. It also checks that a reopened
 * import mapping shows its saved property and that the user's persons tab has its Czech caption.
 * Private controls are reached through the Field helper, and the forms are shown so their editors
 * are live.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModulesWin;
using BRILAVIO.BriroVio.Client.ImportExportWin;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A user column definition's data type, number and check-box user columns in both lists, a
    /// reopened import rule's property, the user's persons tab. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class UserColumnTypesTests
    {
        /// <summary>
        /// Reads a private instance field by name. If no such field exists, GetField returns null
        /// and GetValue throws, so a renamed field fails the test.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void TheDefinitionFormShowsTheDataTypeOfTheChosenEditorKind()
        {
            BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatelskySloupec agenda = new BRILAVIO.BriroVio.Client.CoreWin.AgendaUzivatelskySloupec();
            using (Form form = new Form())
            {
                DevExpress.XtraLayout.LayoutControl layout = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Fill };
                form.Controls.Add(layout);
                BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem item = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = "Definice" });
                layout.Root.AddItem(item);
                // Only the "Definice" control is placed, since the data type text and the editor
                // type editor both live inside it.
                item.Control = agenda.GetControl("Definice", null);
                form.Show();
                // Binding a new record first gives the default type, which is expected to be
                // System.String.
                agenda.BindControlsToEditRecord(layout, agenda.GetNewRecord());
                TextEdit typ = Field<TextEdit>(item.Control, "txeTypSloupec");
                string shown = typ.Text;
                // Each editor kind set in ibeTypEditor must change the read-only data type text in
                // txeTypSloupec.
                foreach (UzivatelskySloupecEditorType kind in new[] { UzivatelskySloupecEditorType.Number, UzivatelskySloupecEditorType.Datetime, UzivatelskySloupecEditorType.Check })
                {
                    Field<BaseEdit>(item.Control, "ibeTypEditor").EditValue = kind;
                    shown += "|" + typ.Text;
                }
                // Number maps to Decimal, Datetime to DateTime and Check to Boolean.
                Assert.Equal("System.String|System.Decimal|System.DateTime|System.Boolean", shown);
            }
        }

        [Fact]
        public void BothListsShowNumberAndCheckBoxUserColumnsAsTheirFormsShowThem()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under cs-CZ the decimal separator is a comma, so "12500.5" must show as "12500,5".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                ListRecord record = new ListRecord((int)KodAgenda.NakladovyOkruh, Guid.NewGuid(), 0);
                // Values are stored as invariant text: a point decimal and "True".
                record.AddColValue("BASE|US_Castka", "12500.5");
                record.AddColValue("BASE|US_Aktivni", "True");
                string shown = "";
                foreach (UzivatelskySloupecEditorType kind in new[] { UzivatelskySloupecEditorType.Number, UzivatelskySloupecEditorType.Check })
                {
                    // One pass per editor kind, each with its own column alias.
                    string alias = kind == UzivatelskySloupecEditorType.Number ? "US_Castka" : "US_Aktivni";
                    AgendaPrvekItem prvek = new AgendaPrvekItem { Alias = "BASE|" + alias, AliasColumn = alias, UserColumnDefinition = new UzivatelskySloupecDefinice { EditorType = kind } };
                    // Each pass appends the Windows and the web result, followed by "|".
                    shown += new BRILAVIO.BriroVio.Client.BaseWin.AgendaNakladovyOkruh().GetListRecordValue(record, prvek) + "|"
                        + new BRILAVIO.BriroVio.Client.BaseWeb.AgendaNakladovyOkruh().GetListRecordValue(record, prvek) + "|";
                }
                // Expects the same text from both lists: the number with a comma and the check as
                // the ballot box character U+2611.
                Assert.Equal("12500,5|12500,5|\u2611|\u2611|", shown);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AReopenedImportRuleNamesItsProperty()
        {
            using (Form form = new Form())
            using (frmImpExpTextDoplnek doplnek = new frmImpExpTextDoplnek())
            {
                // The mapping control needs its FrmDoplnek before it is put on the shown form.
                MapovaniSloupcuControl control = new MapovaniSloupcuControl { FrmDoplnek = doplnek };
                form.Controls.Add(control);
                form.Show();
                ImageComboBoxEdit combo = Field<ImageComboBoxEdit>(control, "cbePropertyName");
                // The combo's item values are AgendaPrvekItem objects with Alias and Agenda. "Kód"
                // is added second, so it is not the first item.
                combo.Properties.Items.Add(new ImageComboBoxItem("Nákladový okruh - Název", new AgendaPrvekItem { Alias = "BASE|Nazev", Agenda = 81 }, -1));
                combo.Properties.Items.Add(new ImageComboBoxItem("Nákladový okruh - Kód", new AgendaPrvekItem { Alias = "BASE|Kod", Agenda = 81 }, -1));
                // the rule as a saved definition gives it back: its own item, read from the definition's XML
                MapovaniSloupcu ulozene = new MapovaniSloupcu();
                // The saved mapping holds a separate AgendaPrvekItem with the same Alias and
                // Agenda as the "Kód" item. The combo has to match it by those values, not by
                // reference.
                ulozene.Data.Add(new MapovaniSloupcuItem(doplnek.DoplnekClassName) { AgPrItem = new AgendaPrvekItem { Alias = "BASE|Kod", Agenda = 81 }, IEName = "A" });
                control.DataSource = ulozene;
                // Setting DataSource must select the matching item, so the combo text names the
                // saved property.
                Assert.Equal("Nákladový okruh - Kód", combo.Text);
            }
        }

        [Fact]
        public void TheUsersPersonsTabIsTitledInCzech()
        {
            // The caption is read from a newly built control, without any form.
            Assert.Equal("Osoba", new BRILAVIO.BriroVio.Client.BaseWin.UzivatelOsobaControl().Caption);
        }
    }
}
