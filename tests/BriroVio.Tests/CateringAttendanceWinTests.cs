/*
 * Exercises catering and attendance parts of the Windows client. Checks that need the database run
 * in Worker, a MarshalByRefObject reached through the fixture, which xUnit builds once for the
 * class. Worker answers in string arrays, so each test compares plain values. UI checks build the
 * controls directly and reach their private fields by reflection. A click is simulated by invoking
 * Control.OnClick on the editor's inner check box. A category's arrival from the server is
 * imitated by a binary serialization round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Support;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.CateringService;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Windows client: an ordering point's refusal, a menu's copy, a category's default
    /// type and ordering, a payroll component's close. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class CateringAttendanceWinTests : IClassFixture<CateringAttendanceWinTests.Fixture>
    {
        /// <summary>
        /// Shared by every test of the class; the database-bound tests go through its Worker.
        /// </summary>
        private readonly Fixture fixture;

        public CateringAttendanceWinTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        // A second ordering point on one address point is refused as troubles (which the form hands to the agenda)
        // carrying the service's reason, not as a database-consistency refusal.
        [ServerBaseTests.DbFact]
        public void ASecondOrderingPointOnOneAddressPointIsRefusedWithTheServicesReason()
        {
            // Worker returns three things: the first insert's result, whether the second insert
            // came back as Troubles, and the second response's error detail, which must equal the
            // given identifier.
            Assert.Equal(new[] { ExecRecordResult.OK.ToString(), "True", "Catering_AgendaObjednaciMisto_ExecRecordTroublesSolveEcho" }, fixture.Worker.SecondOrderingPoint());
        }

        // A menu's copy (a record made by CopyNew, as the list's "Kopie" makes it) reads the meals of its source,
        // each under an id of its own, so saving the copy leaves the source its meals.
        [ServerBaseTests.DbFact]
        public void AMenusCopyTakesItsSourcesMealsAndTheSourceKeepsThemWhenTheCopyIsSaved()
        {
            // Expected in order: the copy's meal name, then False because the copy shares neither
            // the meal id nor the price id with the source. Then come the copy's insert result and
            // the source and copy meal names joined by a bar. Last is 2 distinct price ids in
            // JidelnicekJidlo, one per menu.
            Assert.Equal(new[] { "Guláš", "False", ExecRecordResult.OK.ToString(), "Guláš|Guláš", "2" }, fixture.Worker.MenuCopy());
        }

        // A saved category's kinds-and-types tab: with a type row focused, a click on "Výchozí typ" and on
        // "Povoleno objednat" makes that type the kind's default and lets it be ordered; the category handed over
        // again as the server sends it shows them, and the type's price never entered stays empty.
        [Fact]
        public void ATypesDefaultAndOrderingTickedInTheTabAreKeptAndShownWhenTheCategoryComesBack()
        {
            // The category is never stored; it only serves as the control's parent record.
            Kategorie kategorie = new Kategorie(Guid.NewGuid()) { Kod = "ZAM", Nazev = "Zaměstnanci", Poznamka = "", Stav = true };
            TypJidlaKategorie typ = new TypJidlaKategorie(Guid.NewGuid()) { TypJidla = new TypJidla(Guid.NewGuid()) { Kod = "OB1", Popis = "Menu 1" }, Cena = new CenaStrukturovana(Guid.NewGuid()) };
            DruhJidlaKategorie druh = new DruhJidlaKategorie(Guid.NewGuid()) { DruhJidla = new DruhJidla(Guid.NewGuid()) { Nazev = "Oběd" }, ColTypJidlaKategorie = new List<TypJidlaKategorie> { typ } };
            SeznamParmetruKategorie seznam = new SeznamParmetruKategorie(Guid.NewGuid()) { PlatnostOd = DateTime.Today, KoeficientPorce = 1, MaxPorciJidla = 1, ColDruhJidlaKategorie = new List<DruhJidlaKategorie> { druh } };
            // Round-tripped first so the control receives a fresh object graph, as a list
            // deserialized from a server reply would be; the cast is needed because Deserialize
            // returns object.
            List<SeznamParmetruKategorie> seznamy = (List<SeznamParmetruKategorie>)Roundtrip(new List<SeznamParmetruKategorie> { seznam });
            // The control is docked in a shown 800 by 600 form, so it is laid out and visible as
            // in the running application.
            using (Form form = new Form { ClientSize = new System.Drawing.Size(800, 600) })
            using (KategorieTabControl control = new KategorieTabControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(control);
                form.Show();
                // ParentRecord is set before Data, the order every test in this document uses.
                control.ParentRecord = kategorie;
                control.Data = seznamy;
                KategorieDruhyTypyJidel tab = Field<KategorieDruhyTypyJidel>(control, "kategorieDruhyTypyJidel");
                DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(tab, "treeList1");
                // Focus goes first to the kind's node, then to its only type node beneath it, so
                // the two clicks apply to that type row.
                tree.FocusedNode = tree.Nodes[0];
                tree.FocusedNode = tree.Nodes[0].Nodes[0];
                Click(Field<DevExpress.XtraEditors.CheckEdit>(tab, "checkBoxVychoziTyp"));
                Click(Field<DevExpress.XtraEditors.CheckEdit>(tab, "checkBoxPovolenoObj"));
                // The list handed in as Data is read back directly, so the tab must have written
                // the ticks into those same objects.
                DruhJidlaKategorie ulozeny = seznamy.Single().ColDruhJidlaKategorie.Single();
                // A null VychoziTyp is kept as null rather than dereferenced, so a missing default
                // shows up as a failed comparison instead of an exception.
                Assert.Equal(new object[] { "OB1", true }, new object[] { ulozeny.VychoziTyp == null ? null : ulozeny.VychoziTyp.Kod, ulozeny.ColTypJidlaKategorie.Single().ObjNaVydeji });
            }

            // The edited list is serialized again, standing for the category coming back from the
            // server.
            List<SeznamParmetruKategorie> znovu = (List<SeznamParmetruKategorie>)Roundtrip(seznamy);
            // No form is needed here: only the binding source's rows are read, not the drawn tree.
            using (KategorieTabControl control = new KategorieTabControl())
            {
                control.ParentRecord = kategorie;
                control.Data = znovu;
                // The one row with a non-empty IdParent is the type row under the kind. Its price
                // was built without PlnaCena, so the row must show an empty string.
                DruhTypJidlaKategorieSupport radek = Field<BindingSource>(Field<KategorieDruhyTypyJidel>(control, "kategorieDruhyTypyJidel"), "bindingSource")
                    .List.Cast<DruhTypJidlaKategorieSupport>().Single(r => r.IdParent != Guid.Empty);
                Assert.Equal(new object[] { true, true, "" }, new object[] { radek.CheckBoxVychozi, radek.ObjNaVydeji, radek.PlnaCena });
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField returns null for a name it cannot find, so a renamed private field fails
            // here with a NullReferenceException rather than a clear message.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        // a mouse click on the check box the editor shows
        private static void Click(DevExpress.XtraEditors.CheckEdit edit)
        {
            // Single throws unless the editor holds exactly one inner CheckBox.
            Control box = edit.Controls.OfType<CheckBox>().Single();
            // OnClick is protected on Control, so reflection invokes it on the inner box to raise
            // its Click event as a real click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Serializes the graph into memory and reads it back, giving a copy that shares no objects
        /// with the input; every type in the graph must be serializable.
        /// </summary>
        private static object Roundtrip(object graph)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(stream, graph);
                // Rewinds the stream so Deserialize starts at the first byte written.
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

        // A setting handed to a manual or a hard-conditions component is no change of the user: the form reloading
        // the saved record must not see the record changed (its close would ask to save it again).
        [Fact]
        public void ASettingHandedToAManualOrHardConditionsComponentIsNotAnnouncedAsAChange()
        {
            MzdovaSlozkaSettingRucniControl rucni = new MzdovaSlozkaSettingRucniControl();
            MzdovaSlozkaSettingZtizeneProstrediControl ztizene = new MzdovaSlozkaSettingZtizeneProstrediControl();
            // Counts EditValueChanged raised by either control; any count above zero fails the
            // test.
            int told = 0;
            rucni.EditValueChanged += delegate { told++; };
            ztizene.EditValueChanged += delegate { told++; };

            // Assigning EditValue in code is the hand-over that must not raise the event.
            rucni.EditValue = new MzdovaSlozkaRucni { Cas = TimeSpan.FromHours(2), Dny = 1, Penize = 150m };
            ztizene.EditValue = new MzdovaSlozkaZtizeneProstredi { Cas = TimeSpan.FromHours(1), Penize = 40m };

            Assert.Equal(0, told);
            // Each control must still return the value it was given, here Penize 150 and 40.
            Assert.Equal(150m, ((MzdovaSlozkaRucni)rucni.EditValue).Penize);
            Assert.Equal(40m, ((MzdovaSlozkaZtizeneProstredi)ztizene.EditValue).Penize);
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The first argument names this class's database suffix, as "_category" does for the
            /// category tests; the remaining names are the server service assemblies the fixture is
            /// given.
            /// </summary>
            public Fixture() : base("_catatt", "CateringAttendanceWinTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AccessService", "BRILAVIO.BriroVio.Server.CateringService") { }
        }

        /// <summary>Works in the fixture's domain; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Passed with every request built in Exec.
            /// </summary>
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// Returns the response whatever its result, so callers can inspect Troubles as well as
            /// OK; setup inserts in MenuCopy therefore ignore their outcome.
            /// </summary>
            private static ExecRecordResponse Exec<T>(EditRecordClient<T> service, EditRecord record, ExecRecordType type) where T : EditRecord
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(record, type, admin), out response);
                return response;
            }

            public string[] SecondOrderingPoint()
            {
                // Both ordering points carry this one AdresovyBod instance, the duplicate the
                // service must refuse.
                BRILAVIO.BriroVio.Client.Access.AdresovyBod bod = new BRILAVIO.BriroVio.Client.Access.AdresovyBod(Guid.NewGuid());
                ObjednaciMistoService service = new ObjednaciMistoService();
                ExecRecordResponse first = Exec(service, new ObjednaciMisto(Guid.NewGuid()) { Oznaceni = "1", Nazev = "A", AdresovyBod = bod, Poznamka = "" }, ExecRecordType.Insert);
                ExecRecordResponse second = Exec(service, new ObjednaciMisto(Guid.NewGuid()) { Oznaceni = "2", Nazev = "B", AdresovyBod = bod, Poznamka = "" }, ExecRecordType.Insert);
                // The error detail is read only from the second response.
                return new[] { first.ExecResult.ToString(), (second.ExecResult == ExecRecordResult.Troubles).ToString(), second.ExecTroubles.GetErrorDetail() };
            }

            public string[] MenuCopy()
            {
                // Builds the chain a meal needs: a kind, a type under it, a dish, and a meal of
                // that dish and type.
                DruhJidla druh = new DruhJidla(Guid.NewGuid()) { Nazev = "Oběd", ObjednaniDo = new DayTime(), RuseniDo = new DayTime(), Poznamka = "" };
                Exec(new DruhJidlaService(), druh, ExecRecordType.Insert);
                TypJidla typ = new TypJidla(Guid.NewGuid()) { Kod = "OB1", Popis = "Menu 1", DpDruhJidla = druh, Poznamka = "" };
                Exec(new TypJidlaService(), typ, ExecRecordType.Insert);
                Pokrm pokrm = new Pokrm(Guid.NewGuid()) { Nazev = "Guláš", UpresneniNazvu = "", Poznamka = "" };
                Exec(new PokrmService(), pokrm, ExecRecordType.Insert);
                // The meal is not inserted on its own; it is stored with the menu through the
                // embedded pack.
                Jidlo jidlo = new Jidlo(Guid.NewGuid()) { Pokrm = pokrm, TypJidla = typ, MaxPorci = 50, ObjednavaciKod = "1", NazevJidla = "Guláš", Cena = new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = 65m } };
                JidelnicekService service = new JidelnicekService();
                // S attaches the meal list as the DpCateringJidelnicekJidlo pack before the source
                // menu's insert.
                Jidelnicek zdroj = S(new Jidelnicek(Guid.NewGuid()) { Den = DateTime.Today, DpDruhJidla = druh, Poznamka = "" }, "DpCateringJidelnicekJidlo", new JidelnicekDetail { Jidla = new List<Jidlo> { jidlo } });
                Exec(service, zdroj, ExecRecordType.Insert);

                // The stored menu is read back and CopyNew makes the copy; Den is moved one day on
                // so the copy falls on a different day.
                Jidelnicek kopie = (Jidelnicek)service.Get(zdroj.IdRecord, admin, false).CopyNew();
                kopie.Den = DateTime.Today.AddDays(1);
                // Meals are read for the copy before it is stored, so they must come from the
                // source, each under new ids.
                JidelnicekDetail detail = service.GetJidelnicekDetail(kopie);
                Jidlo kopieJidla = detail.Jidla.Single();
                // The second entry is False only when both the meal id and its price id differ
                // from the source meal's.
                List<string> result = new List<string> { kopieJidla.NazevJidla, (kopieJidla.IdRecord == jidlo.IdRecord || kopieJidla.Cena.IdRecord == jidlo.Cena.IdRecord).ToString() };
                // IdSourceRecord is cleared only after the copy's meals were read and just before
                // the copy is inserted.
                kopie.IdSourceRecord = null;
                // S clears any packs the copy carries over, so only the new meal list goes in with
                // the insert.
                result.Add(Exec(service, S(kopie, "DpCateringJidelnicekJidlo", detail), ExecRecordType.Insert).ExecResult.ToString());
                // Both menus are read again after the copy's insert; each must still return Guláš.
                result.Add(service.GetJidelnicekDetail(zdroj).Jidla.Single().NazevJidla + "|" + service.GetJidelnicekDetail(kopie).Jidla.Single().NazevJidla);
                BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess dataAccess = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess;
                // Counts distinct price ids across all rows of JidelnicekJidlo; 2 means the source
                // and the copy each hold their own price.
                result.Add(dataAccess.ExecuteScalar<long>(dataAccess.CreateCommandText("SELECT COUNT(DISTINCT ID_Cena) FROM JidelnicekJidlo")).ToString());
                return result.ToArray();
            }

            private static T S<T>(T record, string alias, object data) where T : EditRecord
            {
                // Takes a pack for the alias from the server register and sets its Data; clearing
                // first leaves the record with exactly this one pack.
                EmbeddedDataPack pack = ServerModuleRegister.ObjectRegister.GetEmbeddedDataPack(alias);
                pack.Data = data;
                record.EmbeddedDataPacks.Clear();
                record.AddEmbeddedDataPack(pack);
                return record;
            }
        }
    }
}
