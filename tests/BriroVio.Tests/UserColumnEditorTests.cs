/*
 * Checks the user column editors in both clients. The first test binds the user column form to a
 * saved record and then to a new one, and expects the new record's XML definition to keep the
 * digit count typed last. The Windows test builds each editor kind from a definition and expects
 * the limits to hold. The web test also fills a spin editor from a record's stored value and
 * writes it back. The culture-dependent test switches the thread to cs-CZ and restores it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// User columns. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class UserColumnEditorTests
    {
        [Fact]
        public void ANumberColumnMadeByNewInASavedDefinitionKeepsItsDigits()
        {
            // One agenda serves both records, so its controls and bindings are reused when the
            // second record is bound.
            AgendaUzivatelskySloupec agenda = new AgendaUzivatelskySloupec();
            // The saved record gets every field the form edits, so binding has values to show.
            UzivatelskySloupec ulozeny = (UzivatelskySloupec)agenda.GetNewRecord();
            ulozeny.Agenda = (int)KodAgenda.Role; ulozeny.NazevSystem = "US_Cislo"; ulozeny.NazevUzivatel = "Cislo"; ulozeny.Poznamka = "";
            using (Form form = new Form())
            {
                LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
                form.Controls.Add(layout);
                // Each alias gets a layout item whose control comes from the agenda. The
                // "Definice" control holds the editor type and digit count editors that are looked
                // up by name below.
                foreach (string alias in new[] { "NazevUzivatel", "Poznamka", "Definice" })
                {
                    LayoutControlEditItem item = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = alias });
                    layout.Root.AddItem(item);
                    item.Control = agenda.GetControl(alias, null);
                }
                // The form is shown before binding and focusing, so the editors have handles and
                // accept focus and text input.
                form.Show();
                agenda.BindControlsToEditRecord(layout, ulozeny);
                ((BaseEdit)form.Controls.Find("ibeTypEditor", true)[0]).EditValue = UzivatelskySloupecEditorType.Number;
                SpinEdit delka = (SpinEdit)form.Controls.Find("speNumber_MaxLength", true)[0];
                // The spin editor is focused before its mask box text is set, so the text is
                // entered as if typed.
                delka.Focus();
                delka.MaskBox.Text = "5";

                // The second bind is the case under test: a new record bound to the same controls
                // after a saved one.
                UzivatelskySloupec novy = (UzivatelskySloupec)agenda.GetNewRecord();
                agenda.BindControlsToEditRecord(layout, novy);
                ((BaseEdit)form.Controls.Find("ibeTypEditor", true)[0]).EditValue = UzivatelskySloupecEditorType.Number;
                delka.Focus();
                delka.MaskBox.Text = "4";
                // Clearing the field in between passes through zero digits before the final "4".
                // The definition must end at 4, not keep 0 or the saved record's 5.
                delka.MaskBox.Text = ""; // Počet číslic cleared: 0 digits
                delka.MaskBox.Text = "4";

                // The record stores its definition as XML in Definice, so it is read back with the
                // same serializer type.
                UzivatelskySloupecDefinice definice = (UzivatelskySloupecDefinice)new XmlSerializer(typeof(UzivatelskySloupecDefinice)).Deserialize(new StringReader(novy.Definice));
                // Type and digit count are compared as one string, so a failure shows both values.
                Assert.Equal(UzivatelskySloupecEditorType.Number + ":4", definice.EditorType + ":" + definice.NumberMaxLength);
            }
        }

        [Fact]
        public void TheWindowsFormGivesEachUserColumnTheEditorOfItsDefinitionHoldingItsLimitsAndItsStoredValue()
        {
            // The current culture is saved, so the finally block can restore it for later tests on
            // this thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // cs-CZ makes the date editor parse "d.M.yyyy" text such as "31.12.2027".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                BRILAVIO.BriroVio.Client.GlobalWin.Agenda agenda = new AgendaUzivatelskySloupec();
                // A five-digit limit means the largest value allowed is 99999.
                UzivatelskySloupecDefinice cislo5 = new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Number, NumberMaxLength = 5 };
                UzivatelskySloupecDefinice datum = new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Datetime, DatetimeMaxValue = new DateTime(2027, 12, 31) };
                TextEdit text = (TextEdit)agenda.GetControl("US_T", new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Text, TextMaxLength = 12 });
                SpinEdit spin = (SpinEdit)agenda.GetControl("US_N", cislo5);
                DateEdit date = (DateEdit)agenda.GetControl("US_D", datum);
                CheckEdit check = (CheckEdit)agenda.GetControl("US_C", new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Check });
                using (Form form = new Form())
                {
                    // The editors are put on a shown form, so text typed into their mask boxes is
                    // parsed into EditValue.
                    form.Controls.AddRange(new Control[] { text, spin, date, check });
                    form.Show();
                    // Letters must not become a value: EditValue is captured here and expected to
                    // be null.
                    spin.MaskBox.Text = "abc";
                    object abc = spin.EditValue;
                    // "123456" has six digits. The assertion expects the editor to end at 99999,
                    // the five-digit maximum.
                    spin.MaskBox.Text = "123456";
                    // 1.1.2028 is later than DatetimeMaxValue 31.12.2027. Its EditValue is
                    // captured and expected to be null.
                    date.MaskBox.Text = "1.1.2028";
                    object pozde = date.EditValue;
                    date.MaskBox.Text = "31.12.2027";
                    // All results are compared in one string: text MaxLength 12, null for letters,
                    // 99999 for the long number, null for the late date, and the maximum date
                    // accepted.
                    Assert.Equal("12|null|99999|null|31.12.2027", text.Properties.MaxLength + "|" + (abc ?? "null") + "|" + spin.EditValue + "|" + (pozde ?? "null") + "|" + date.DateTime.ToString("d.M.yyyy"));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheWebFormGivesEachUserColumnTheEditorOfItsDefinitionAndFillsAndTakesItsValue()
        {
            // The web agenda for cost centres is used with user column aliases prefixed "US_".
            BRILAVIO.BriroVio.Client.BaseWeb.AgendaNakladovyOkruh agenda = new BRILAVIO.BriroVio.Client.BaseWeb.AgendaNakladovyOkruh();
            UzivatelskySloupecDefinice cislo5 = new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Number, NumberMaxLength = 5 };
            // the agenda's items as the server gives them (a stored user column of the cost centres)
            typeof(BRILAVIO.BriroVio.Client.GlobalWeb.Agenda).GetField("items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(agenda, new List<AgendaPrvekItem> { new AgendaPrvekItem { AliasColumn = "US_N", UserColumnDefinition = cislo5 } });
            // The two false arguments are passed the same way to every GetControl call here.
            BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox text = (BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox)agenda.GetControl("US_T", new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Text, TextMaxLength = 12 }, false, false);
            BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxSpinEdit spin = (BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxSpinEdit)agenda.GetControl("US_N", cislo5, false, false);
            // For date and check definitions only the editor type is checked.
            Assert.IsType<BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit>(agenda.GetControl("US_D", new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Datetime }, false, false));
            Assert.IsType<BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox>(agenda.GetControl("US_C", new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Check }, false, false));

            // The record holds "US_N" as the string "12345", which the spin editor must show.
            NakladovyOkruh zaznam = new NakladovyOkruh(Guid.NewGuid());
            zaznam.AddUserColValue("US_N", "12345");
            // A plain parent control provides the collection that the agenda walks when it fills
            // and reads controls.
            System.Web.UI.Control stranka = new System.Web.UI.Control();
            stranka.Controls.Add(spin);
            // FillControlsFromEditRecord must find the spin editor by its alias and set its value
            // from the record.
            agenda.FillControlsFromEditRecord(stranka.Controls, zaznam);
            object shown = spin.EditValue;
            // 987654 exceeds the five-digit limit. The assertion expects 99999 to be stored in the
            // record.
            spin.Value = 987654m;
            agenda.FillEditRecordFromControls(stranka.Controls, zaznam);
            // Expects max length 12, the shown value 12345, and the stored value capped at 99999.
            Assert.Equal("12|12345|99999", text.MaxLength + "|" + shown + "|" + zaznam.GetUserColValue("US_N"));
        }
    }
}
