/*
 * Checks rules of the Windows client's agendas: how rights-tree items pick their captions, which
 * required items a user record still lacks, and how an editor placed in the edit form's layout
 * binds to a record. UsersAgenda writes the items into Agenda's private list before any agenda
 * method runs, so each test controls exactly which items exist.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.CoreWin;
using DevExpress.XtraLayout;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Rules of the Windows client's GlobalWin (032) that the client's jobs rest on.
    /// </summary>
    public class GlobalWinTests
    {
        [Fact]
        public void RightsTreeCaptionsComeFromResourcesOrFallBackToTheKey()
        {
            AgendaPravoItem agenda = new AgendaPravoItem("A4", "S1", "Uzivatel", 0, 1, false, false, true, false, 1, (int)KodAgenda.Uzivatel, null, null, null, null, null);
            AgendaPravoItem pravo = new AgendaPravoItem("A4_R3", "A4", "Editovat", 0, 3, false, true, false, false, 1, (int)KodAgenda.Uzivatel, (int)OptionTypeAgenda.Editovat, null, null, null, null);
            AgendaPravoItem prvek = new AgendaPravoItem("A4_X", "A4", "BezTextu", 0, 4, true, false, false, false, 1, (int)KodAgenda.Uzivatel, null, 9, null, null, null);

            // Both captions come from the resources: the first for the user agenda, the second,
            // EDI, for the right built with the Editovat option.
            Assert.Equal("Uživatelé", agenda.GetCaption());
            Assert.Equal("EDI", pravo.GetCaption());
            // A column with no text in the resources shows its alias.
            Assert.Equal("BezTextu", prvek.GetCaption());
        }

        /// <summary>
        /// Sets the private field items on Agenda by reflection; if that field is renamed, GetField
        /// yields null and the helper throws.
        /// </summary>
        private static AgendaUzivatel UsersAgenda(params AgendaPrvekItem[] items)
        {
            AgendaUzivatel agenda = new AgendaUzivatel();
            // The agenda's items come from the server; here they are given.
            typeof(Agenda).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(agenda, new List<AgendaPrvekItem>(items));
            return agenda;
        }

        [Fact]
        public void SavingAUserChecksOnlyRequiredItemsAndNoPasswordForWindowsSignIn()
        {
            // Only Login and Password are marked required, so Poznamka never appears in the
            // result.
            AgendaUzivatel agenda = UsersAgenda(new AgendaPrvekItem { AliasColumn = "Login", Required = true }, new AgendaPrvekItem { AliasColumn = "Poznamka" },
                new AgendaPrvekItem { AliasColumn = "Password", Required = true });
            Uzivatel uzivatel = new Uzivatel(Guid.NewGuid());

            // A new user lacks both, and the missing aliases come back in the order of the items.
            Assert.Equal(new[] { "Login", "Password" }, agenda.CheckRequiredProperties(uzivatel));
            // With Windows sign-in, Password is no longer checked, so only Login stays missing.
            uzivatel.Overovani_NT = true;
            Assert.Equal(new[] { "Login" }, agenda.CheckRequiredProperties(uzivatel));
            uzivatel.Login = "novak";
            Assert.Empty(agenda.CheckRequiredProperties(uzivatel));
        }

        [Fact]
        public void AnEditorOnATabPageOfTheEditFormWritesItsValueIntoTheRecord()
        {
            // The edit item's alias Login ties the editor to the record property of the same name.
            AgendaPrvekItem prvek = new AgendaPrvekItem { AliasColumn = "Login" };
            AgendaUzivatel agenda = UsersAgenda(prvek);
            BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit editor = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            LayoutControl layout = new LayoutControl();
            Form form = new Form();
            form.Controls.Add(layout);
            LayoutControlGroup page = new LayoutControlGroup();
            TabbedControlGroup tabs = new TabbedControlGroup();
            tabs.TabPages.Add(page);
            // The tab group and its page are added between BeginInit and EndInit, so the editor
            // already sits inside a tab page when initialisation ends.
            layout.BeginInit();
            layout.Root.AddItem(tabs);
            page.AddItem(new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LayoutControlEditItem(prvek) { Control = editor });
            layout.EndInit();
            Uzivatel uzivatel = new Uzivatel(Guid.NewGuid()) { Login = "stary" };

            // The form is shown first, so the editor exists on screen when its binding is made.
            form.Show();
            agenda.BindControlsToEditRecord(layout, uzivatel);
            Assert.Equal("stary", editor.EditValue);
            // The edit is committed to the record; an emptied editor leaves null there (not DBNull).
            editor.Text = "novak";
            // EndCurrentEdit on the record's binding manager pushes the editor's pending value
            // into the record.
            layout.BindingContext[uzivatel].EndCurrentEdit();
            Assert.Equal("novak", uzivatel.Login);
            editor.EditValue = null;
            layout.BindingContext[uzivatel].EndCurrentEdit();
            Assert.Null(uzivatel.Login);
            form.Close();
        }
    }
}
