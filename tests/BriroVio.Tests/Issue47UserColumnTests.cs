using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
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
    /// Issue 47 items 1 and 2: user columns. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class Issue47UserColumnTests
    {
        [Fact]
        public void ANumberColumnMadeByNewInASavedDefinitionKeepsItsDigits()
        {
            AgendaUzivatelskySloupec agenda = new AgendaUzivatelskySloupec();
            UzivatelskySloupec ulozeny = (UzivatelskySloupec)agenda.GetNewRecord();
            ulozeny.Agenda = (int)KodAgenda.Role; ulozeny.NazevSystem = "US_Cislo"; ulozeny.NazevUzivatel = "Cislo"; ulozeny.Poznamka = "";
            using (Form form = new Form())
            {
                LayoutControl layout = new LayoutControl { Dock = DockStyle.Fill };
                form.Controls.Add(layout);
                foreach (string alias in new[] { "NazevUzivatel", "Poznamka", "Definice" })
                {
                    LayoutControlEditItem item = new LayoutControlEditItem(new AgendaPrvekItem { AliasColumn = alias });
                    layout.Root.AddItem(item);
                    item.Control = agenda.GetControl(alias, null);
                }
                form.Show();
                agenda.BindControlsToEditRecord(layout, ulozeny);
                ((BaseEdit)form.Controls.Find("ibeTypEditor", true)[0]).EditValue = UzivatelskySloupecEditorType.Number;
                SpinEdit delka = (SpinEdit)form.Controls.Find("speNumber_MaxLength", true)[0];
                delka.Focus();
                delka.MaskBox.Text = "5";

                UzivatelskySloupec novy = (UzivatelskySloupec)agenda.GetNewRecord();
                agenda.BindControlsToEditRecord(layout, novy);
                ((BaseEdit)form.Controls.Find("ibeTypEditor", true)[0]).EditValue = UzivatelskySloupecEditorType.Number;
                delka.Focus();
                delka.MaskBox.Text = "4";

                UzivatelskySloupecDefinice definice = (UzivatelskySloupecDefinice)new XmlSerializer(typeof(UzivatelskySloupecDefinice)).Deserialize(new StringReader(novy.Definice));
                Assert.Equal(UzivatelskySloupecEditorType.Number + ":4", definice.EditorType + ":" + definice.NumberMaxLength);
            }
        }
    }
}
