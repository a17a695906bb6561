/*
 * Saves attendance records with embedded data packs through the server services and reads back
 * what was stored. It covers a calendar template's items and planned shifts, and a person's local
 * calendars, templates and working-time models. Each is checked after a save that adds links and
 * again after one that takes some away. Two more checks read the agenda tree for the link items
 * the Windows screens bind and for the ones the services require. A separate class checks without
 * a database that the payroll settings control returns the settings it was given and that a time
 * editor yields a TimeSpan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AttendanceService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// What a calendar template and a person store with their data packs, and the agenda items the Windows
    /// screens bind, on the schema the services create (BRIROVIO_TEST_DB + "_attpack").
    /// </summary>
    public class AttendanceDataPackTests : IClassFixture<AttendanceDataPackTests.Fixture>
    {
        private readonly Fixture fixture;

        public AttendanceDataPackTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void TemplateStoresItsItemsInTheirOrderAndAnItemTakenOffLosesTheTemplate()
        {
            // Insert result, items by order after the insert, update result, items after the
            // update that kept only Den 1, then Den 2 read alone: its name, an empty order and no
            // template.
            Assert.Equal(new[] { "OK", "Den 2:1,Den 1:2", "OK", "Den 1:1", "Den 2::" }, fixture.Worker.TemplateItems());
        }

        [ServerBaseTests.DbFact]
        public void TemplateStoresItsPlannedShiftsAndAShiftTakenOffLosesTheTemplate()
        {
            // The shifts read back morning first, although the pack listed the afternoon shift
            // first; after the second update only the afternoon shift remains.
            Assert.Equal(new[] { "OK", "06:00,14:00", "OK", "14:00" }, fixture.Worker.TemplateShifts());
        }

        [ServerBaseTests.DbFact]
        public void PersonStoresItsCalendarsTemplatesAndModels()
        {
            // After the first update all three links read back; after the second the calendar and
            // model lists are empty and the template, given again, stays.
            Assert.Equal(new[] { "OK", "Praha", "Cyklus", "Standard", "OK", "", "Cyklus", "" }, fixture.Worker.PersonPacks());
        }

        [ServerBaseTests.DbFact]
        public void LinksAreAgendaItemsUnderTheNamesTheClientBinds()
        {
            // KeyField values in the database's sort order, with each alias spelled exactly as
            // stored, DPTypSmeny or DpTypSmeny.
            Assert.Equal(new[] { "A2|DpOsobaKalendar", "A2|DpOsobaModelPracovniDoby", "A2|DpOsobaSablonaKalendare", "A51|DpMistniKalendar", "A52|DpMistniKalendar",
                "A56|DPTypSmeny", "A58|DpMzdovaSlozka", "A58|DpSablonaKalendare", "A58|DpTypSmeny", "A59|DpMzdovaSlozka", "A59|DpPolozkaSablony", "A59|DpSablonaKalendare", "A59|DPTypSmeny" },
                fixture.Worker.LinkItems());
        }

        [ServerBaseTests.DbFact]
        public void AHolidayAndACalendarTemplateRequireTheirLocalCalendar()
        {
            // both services read the local calendar's id, so a record without one fails there
            Assert.Equal(new[] { "A51|DpMistniKalendar", "A52|DpMistniKalendar" }, fixture.Worker.RequiredLinks());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Gives the base class the database suffix "_attpack", the test's name and the server
            /// services the domain works with.
            /// </summary>
            public Fixture() : base("_attpack", "AttendanceDataPackTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AttendanceService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user's id, passed as the acting user on every request and every read.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Matches the services' ExecRecord(request, out response) signature, so a method group
            /// such as service.ExecRecord can be passed directly.
            /// </summary>
            private delegate void ExecFunc(ExecRecordRequest request, out ExecRecordResponse response);

            /// <summary>
            /// ExecResult 0 is reported as "OK" and anything else by its enum name, so a failure
            /// shows in the compared arrays.
            /// </summary>
            private static string Exec(ExecFunc exec, EditRecord record, ExecRecordType type)
            {
                ExecRecordResponse response;
                exec(new ExecRecordRequest(record, type, admin), out response);
                return (int)response.ExecResult == 0 ? "OK" : response.ExecResult.ToString();
            }

            /// <summary>
            /// Creates a pack of type T, attaches it to the record and gives it the data, so the
            /// record's next ExecRecord saves the pack with it.
            /// </summary>
            private static void Pack<T>(EditRecord record, object data) where T : EmbeddedDataPack, new()
            {
                T pack = new T();
                record.AddEmbeddedDataPack(pack);
                pack.ParentRecord = record;
                pack.Data = data;
            }

            /// <summary>
            /// Returns the first column of each row as a string.
            /// </summary>
            private static List<string> Read(string sql)
            {
                List<string> result = new List<string>();
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                dataAccess.ExecuteReader(dataAccess.CreateCommandText(sql), delegate(RowDataReader r) { result.Add(r.Get<string>(0)); });
                return result;
            }

            /// <summary>
            /// Inserts a template with a two-day cycle; the insert's result isn't checked.
            /// </summary>
            private static SablonaKalendare Sablona(string nazev)
            {
                SablonaKalendare sablona = new SablonaKalendare(Guid.NewGuid()) { Nazev = nazev, DelkaCyklu = 2 };
                Exec(new SablonaKalendareService().ExecRecord, sablona, ExecRecordType.Insert);
                return sablona;
            }

            public string[] TemplateItems()
            {
                List<string> result = new List<string>();
                PolozkaSablonyService polozky = new PolozkaSablonyService();
                PolozkaSablony den1 = new PolozkaSablony(Guid.NewGuid()) { Nazev = "Den 1", PoradiDne = 1 };
                PolozkaSablony den2 = new PolozkaSablony(Guid.NewGuid()) { Nazev = "Den 2", PoradiDne = 2 };
                // The items exist on their own before any template links them.
                Exec(polozky.ExecRecord, den1, ExecRecordType.Insert);
                Exec(polozky.ExecRecord, den2, ExecRecordType.Insert);

                // položky vybrané na záložce šablony: pořadí podle výběru
                SablonaKalendareService sablony = new SablonaKalendareService();
                SablonaKalendare sablona = new SablonaKalendare(Guid.NewGuid()) { Nazev = "Dvousměnný", DelkaCyklu = 2 };
                // Poradi follows the order of selection, with Den 2 first.
                den2.Poradi = 1;
                den1.Poradi = 2;
                Pack<SablonaPolozkaSablonyDataPack>(sablona, new List<PolozkaSablony> { den2, den1 });
                result.Add(Exec(sablony.ExecRecord, sablona, ExecRecordType.Insert));
                // Reloads the template and sorts its items by Poradi, giving "Den 2:1,Den 1:2".
                result.Add(string.Join(",", sablony.GetPolozkySablony(sablony.Get(sablona.IdRecord, admin, false), admin).OrderBy(p => p.Poradi).Select(p => p.Nazev + ":" + p.Poradi)));

                // The update works on a freshly loaded copy of the template.
                SablonaKalendare zmena = sablony.Get(sablona.IdRecord, admin, false);
                // Den 1 becomes the first and only item.
                den1.Poradi = 1;
                Pack<SablonaPolozkaSablonyDataPack>(zmena, new List<PolozkaSablony> { den1 });
                result.Add(Exec(sablony.ExecRecord, zmena, ExecRecordType.Update));
                result.Add(string.Join(",", sablony.GetPolozkySablony(zmena, admin).Select(p => p.Nazev + ":" + p.Poradi)));
                // Den 2 is read again from the service to see what the update left on it.
                PolozkaSablony odebrana = polozky.Get(den2.IdRecord, admin, false);
                // A missing template prints as nothing.
                result.Add(odebrana.Nazev + ":" + odebrana.Poradi + ":" + (odebrana.DpSablonaKalendare == null ? "" : odebrana.DpSablonaKalendare.Nazev));
                return result.ToArray();
            }

            public string[] TemplateShifts()
            {
                List<string> result = new List<string>();
                PlanovanaSmenaService planovane = new PlanovanaSmenaService();
                // The two shifts start at 6:00 and 14:00 on the same day.
                PlanovanaSmena ranni = new PlanovanaSmena(Guid.NewGuid()) { Zacatek = new DateTime(2027, 1, 4, 6, 0, 0), Konec = new DateTime(2027, 1, 4, 14, 0, 0) };
                PlanovanaSmena odpoledni = new PlanovanaSmena(Guid.NewGuid()) { Zacatek = new DateTime(2027, 1, 4, 14, 0, 0), Konec = new DateTime(2027, 1, 4, 22, 0, 0) };
                Exec(planovane.ExecRecord, ranni, ExecRecordType.Insert);
                Exec(planovane.ExecRecord, odpoledni, ExecRecordType.Insert);

                SablonaKalendareService sablony = new SablonaKalendareService();
                SablonaKalendare sablona = Sablona("Plán");
                // Shifts are added by update, on the template as stored.
                SablonaKalendare zmena = sablony.Get(sablona.IdRecord, admin, false);
                // The pack lists the afternoon shift first.
                Pack<SablonaPlanovanaSmenaDataPack>(zmena, new List<PlanovanaSmena> { odpoledni, ranni });
                result.Add(Exec(sablony.ExecRecord, zmena, ExecRecordType.Update));
                result.Add(string.Join(",", sablony.GetPlanovaneSmeny(zmena, admin).Select(s => s.Zacatek.ToString("HH:mm"))));

                // Reloaded before the second update, whose pack keeps only the afternoon shift.
                zmena = sablony.Get(sablona.IdRecord, admin, false);
                Pack<SablonaPlanovanaSmenaDataPack>(zmena, new List<PlanovanaSmena> { odpoledni });
                result.Add(Exec(sablony.ExecRecord, zmena, ExecRecordType.Update));
                result.Add(string.Join(",", sablony.GetPlanovaneSmeny(zmena, admin).Select(s => s.Zacatek.ToString("HH:mm"))));
                return result.ToArray();
            }

            public string[] PersonPacks()
            {
                List<string> result = new List<string>();
                Guid id = Guid.NewGuid();
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                // The person goes in by SQL, with most text columns empty.
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN,
CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny) VALUES (@id, 'Petr', '', 'Svoboda', '', '', '', '', '2', 0, '1111', '', '', '', '', '', '', '', '', '', @zmenil, NOW(3))");
                dataAccess.CreateParameter(command, "id", id);
                dataAccess.CreateParameter(command, "zmenil", admin);
                dataAccess.ExecuteNonQuery(command);

                // A local calendar, a model and a template for the person to link to.
                MistniKalendar kalendar = new MistniKalendar(Guid.NewGuid()) { Nazev = "Praha" };
                Exec(new MistniKalendarService().ExecRecord, kalendar, ExecRecordType.Insert);
                ModelPracovniDoby model = new ModelPracovniDoby(Guid.NewGuid()) { Nazev = "Standard" };
                Exec(new ModelPracovniDobyService().ExecRecord, model, ExecRecordType.Insert);
                SablonaKalendare sablona = Sablona("Cyklus");

                OsobaService osoby = new OsobaService();
                OsobaDochazkaService dochazka = new OsobaDochazkaService();
                Osoba osoba = osoby.Get(id, admin, false);
                Pack<OsobaMistniKalendarDataPack>(osoba, new List<OsobaMistniKalendar> { new OsobaMistniKalendar { MistniKalendar = kalendar } });
                Pack<OsobaSablonaKalendareDataPack>(osoba, new List<OsobaSablonaKalendare> { new OsobaSablonaKalendare { SablonaKalendare = sablona } });
                Pack<OsobaModelDataPack>(osoba, new List<OsobaModelPracovniDoby> { new OsobaModelPracovniDoby { Model = model } });
                // One update saves all three packs.
                result.Add(Exec(osoby.ExecRecord, osoba, ExecRecordType.Update));
                Osoba nactena = osoby.Get(id, admin, false);
                // Read back through the attendance service, by each linked record's name.
                result.Add(string.Join(",", dochazka.GetMistniKalendare(nactena).Select(k => k.MistniKalendar.Nazev)));
                result.Add(string.Join(",", dochazka.GetSablonyKalendare(nactena).Select(s => s.SablonaKalendare.Nazev)));
                result.Add(string.Join(",", dochazka.GetModelPracovniDoby(nactena).Select(m => m.Model.Nazev)));

                // kalendář a model odebrané na záložkách osoby
                Pack<OsobaMistniKalendarDataPack>(nactena, new List<OsobaMistniKalendar>());
                // The template is given again, so it must stay, while the empty packs must remove
                // the calendar and the model.
                Pack<OsobaSablonaKalendareDataPack>(nactena, new List<OsobaSablonaKalendare> { new OsobaSablonaKalendare { SablonaKalendare = sablona } });
                Pack<OsobaModelDataPack>(nactena, new List<OsobaModelPracovniDoby>());
                result.Add(Exec(osoby.ExecRecord, nactena, ExecRecordType.Update));
                result.Add(string.Join(",", dochazka.GetMistniKalendare(nactena).Select(k => k.MistniKalendar.Nazev)));
                result.Add(string.Join(",", dochazka.GetSablonyKalendare(nactena).Select(s => s.SablonaKalendare.Nazev)));
                result.Add(string.Join(",", dochazka.GetModelPracovniDoby(nactena).Select(m => m.Model.Nazev)));
                return result.ToArray();
            }

            public string[] RequiredLinks()
            {
                // Items of agendas 51 and 52 marked RequireSystem, leaving out Nazev, in KeyField
                // order.
                return Read("SELECT KeyField FROM AgendaStrom WHERE IsPrvek = 1 AND RequireSystem = 1 AND IdAgenda IN (51, 52) AND ColumnAlias <> 'Nazev' ORDER BY KeyField").ToArray();
            }

            public string[] LinkItems()
            {
                // Item KeyFields whose alias is a person link, or, for agendas 51, 52, 56, 58 and
                // 59, starts with ID_ or is one of the listed link aliases, with both spellings of
                // the shift type included.
                return Read(@"SELECT KeyField FROM AgendaStrom WHERE IsPrvek = 1 AND (ColumnAlias LIKE 'DpOsoba%Kalendar%' OR ColumnAlias = 'DpOsobaModelPracovniDoby'
OR (IdAgenda IN (51, 52, 56, 58, 59) AND (LEFT(ColumnAlias, 3) = 'ID_' OR ColumnAlias IN ('DpMistniKalendar', 'DPTypSmeny', 'DpTypSmeny', 'DpSablonaKalendare', 'DpPolozkaSablony', 'DpMzdovaSlozka'))))
ORDER BY KeyField").ToArray();
            }
        }
    }

    /// <summary>
    /// Windows Attendance (008): the payroll component's type and settings control gives back what it was given.
    /// </summary>
    public class AttendancePayrollSettingWinTests
    {
        [Fact]
        public void SummingComponentSettingsComeBackWithTheirPeriodAndCarryOver()
        {
            var control = new BRILAVIO.BriroVio.Client.AttendanceWin.MzdovaSlozkaSettingControl();
            control.EditValue = new MzdovaSlozkaSettingHolder
            {
                TypSlozky = TypSlozky.Souctova,
                SettingObject = new MzdovaSlozkaSouctova { Sledovat = (byte)TypSledovatSoucty.Mesic, PovolitPrenos = true, PrenosTrvanlivost = 3, PrenosTyp = (byte)PrenosTyp.Tyden, Kumulativni = true, CasMin = TimeSpan.FromMinutes(90) }
            };
            // Reading EditValue back builds the holder from the control's current state.
            var holder = (MzdovaSlozkaSettingHolder)control.EditValue;
            var souctova = (MzdovaSlozkaSouctova)holder.SettingObject;
            Assert.Equal(TypSlozky.Souctova, holder.TypSlozky);
            // The monthly summing type is derived from Sledovat = Mesic.
            Assert.Equal(TypSouctoveSlozky.Mesicni, holder.TypSouctoveSlozky);
            // Boxing a byte? gives a plain byte, so the expected 2 and 1 must be bytes, not ints,
            // to compare equal; they are the byte values of Mesic and Tyden.
            Assert.Equal(new object[] { (byte?)2, true, 3, (byte?)1, true, TimeSpan.FromMinutes(90) },
                new object[] { souctova.Sledovat, souctova.PovolitPrenos, souctova.PrenosTrvanlivost, souctova.PrenosTyp, souctova.Kumulativni, souctova.CasMin });
            // záznam čte období součtu z nastavení
            Assert.Equal(TypSouctoveSlozky.Mesicni, new MzdovaSlozka(Guid.NewGuid()) { SettingHolder = holder }.TypSouctoveSlozky);
        }

        [Fact]
        public void SettingsOfANewComponentAreReadBeforeAnyAreGiven()
        {
            // A new control's EditValue can be read before any is set, and its holder has no
            // settings object.
            var holder = (MzdovaSlozkaSettingHolder)new BRILAVIO.BriroVio.Client.AttendanceWin.MzdovaSlozkaSettingControl().EditValue;
            Assert.Null(holder.SettingObject);
        }

        [Fact]
        public void TypedTimeIsATimeSpanValue()
        {
            // nastavení složek čtou časové editory jako TimeSpan?
            var edit = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            // "1:30" reads as one hour thirty minutes.
            edit.Text = "1:30";
            Assert.Equal((object)new TimeSpan(1, 30, 0), edit.EditValue);
            // Clearing the text gives null, not TimeSpan.Zero.
            edit.Text = "";
            Assert.Null(edit.EditValue);
        }
    }
}
