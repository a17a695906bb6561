/*
 * Runs the Attendance server services against a real database from inside the domain owned by
 * Fixture. Each test calls one Worker method, which runs a scripted series of inserts, reads,
 * updates, deletes and restores. Every outcome becomes a string, and the test compares the whole
 * array against the expected one. Worker derives from MarshalByRefObject and returns only strings
 * and string arrays across the domain boundary. All tests share one fixture and one database, so
 * every Worker method creates its own records under fresh Guids rather than relying on each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.AttendanceService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The Attendance services (007) on the schema they create in a fresh MariaDB database (BRIROVIO_TEST_DB + "_attendance").
    /// </summary>
    public class AttendanceServiceTests : IClassFixture<AttendanceServiceTests.Fixture>
    {
        /// <summary>
        /// Injected by xUnit through IClassFixture. One instance is shared by every test in this
        /// class.
        /// </summary>
        private readonly Fixture fixture;

        public AttendanceServiceTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void CalendarKeepsItsHolidaysARepeatedDateIsRefusedAndTheCalendarCannotGoWhileItHasThem()
        {
            // In order, the expected steps are: the calendar insert, then the calendar read back
            // as name, LCID and week bytes, then the holiday insert and the holiday listing. Next
            // come a second holiday on the same date and a delete of the calendar, both refused.
            // The last steps are the holiday's own delete, its restore, and its name after the
            // restore.
            Assert.Equal(new[] { "OK", "Praha:1029:1,1,1,1,1,2,4", "OK", "Nový rok", "DBException", "DBException", "OK", "RecordRestored", "Nový rok" }, fixture.Worker.Calendars());
        }

        [ServerBaseTests.DbFact]
        public void ShiftKeepsItsTimesBreaksComponentsAndModelsAndItsTypeCannotGoWhileUsed()
        {
            // The steps run as: type insert and listing, shift insert and its read-back times,
            // breaks and components, then the model as seen from the shift and from the model
            // side. After that come the refused type delete, the second shift's delete and
            // restore, and its type after the restore.
            Assert.Equal(new[] { "OK", "Ranní", "OK", "06:00-14:30:480:30:06:00-14:00", "11:00-11:30", "Průchod", "Standard", "Standard:Ranní:Přestávka", "DBException", "OK", "RecordRestored", "Ranní" },
                fixture.Worker.Shifts());
        }

        [ServerBaseTests.DbFact]
        public void ShiftKeepsItsComputedStart()
        {
            Assert.Equal("OK:07:15", fixture.Worker.ShiftComputedStart());
        }

        [ServerBaseTests.DbFact]
        public void TemplateKeepsItsItemsAndPlannedShiftsWithTheirComponents()
        {
            Assert.Equal(new[] { "OK", "OK", "Cyklus:7", "Den 1:1:06:00-14:00:Průchod", "OK", "2026-03-02 06:00:480:Přestávka", "OK:Den 2", "OK", "RecordRestored" },
                fixture.Worker.Templates());
        }

        [ServerBaseTests.DbFact]
        public void PayrollComponentKeepsItsSettingsAndRefusesAMissingParentAndASecondChildOfTheSameSum()
        {
            // The first entry is the system passage component. Then come the sum component's
            // insert and its read-back settings, the child insert, the two refused inserts with
            // their error details, and finally the parent's children.
            Assert.Equal(new[] { "Průchod:Pruchod:True", "OK", "Soucet:Mesicni:Mesicni:90", "OK", "Troubles:Attendance_frmMzdovaSlozka_ErrSaveNadrazenaNotExist",
                "Troubles:Attendance_frmMzdovaSlozka_ErrSaveDuplicityQ", "Měsíční přesčas" }, fixture.Worker.PayrollComponents());
        }

        [ServerBaseTests.DbFact]
        public void EmployeeIsThePersonAndWithoutLicenceCanBeNeitherAddedNorRestored()
        {
            // "LicenceRestriction" comes from inserting a new employee. "License param
            // exceeded:False" is the message thrown by the restore, followed by the record still
            // being absent.
            Assert.Equal(new[] { "LicenceRestriction", "Novák Jan", "1", "OK", "Novák Karel", "OK:False", "License param exceeded:False", "Praha", "Standard", "Cyklus" },
                fixture.Worker.Employees());
        }

        [ServerBaseTests.DbFact]
        public void PassageSavedForAnEmployeeIsListedInItsPeriodAndItsHistoryStartsWithTheCurrentVersion()
        {
            // The entries are the March listing, the April count, and the history times, newest
            // first.
            Assert.Equal(new[] { "2026-03-02 08:15:Průchod:True", "0", "07:45,08:15" }, fixture.Worker.Passages());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Hands the base fixture the database-name suffix, a name, and the server service
            /// assemblies that the domain works with.
            /// </summary>
            public Fixture() : base("_attendance", "AttendanceServiceTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.AttendanceService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// The system user's id. It acts as the user in every request and restore, and as
            /// ID_Zmenil in the raw SQL.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Matches the services' ExecRecord signature, so any service's ExecRecord can be
            /// passed as a method group.
            /// </summary>
            private delegate void ExecFunc(ExecRecordRequest request, out ExecRecordResponse response);

            /// <summary>
            /// Sends one request as admin and returns the result name, with the error detail
            /// appended after a colon when there is one. For example, Troubles with a detail gives
            /// "Troubles:Attendance_frmMzdovaSlozka_ErrSaveDuplicityQ". A null ExecTroubles or an
            /// empty detail gives the bare name.
            /// </summary>
            private static string Exec(ExecFunc exec, EditRecord record, ExecRecordType type)
            {
                ExecRecordResponse response;
                exec(new ExecRecordRequest(record, type, admin), out response);
                return response.ExecTroubles == null || response.ExecTroubles.GetErrorDetail() == "" ? Name(response.ExecResult)
                    : Name(response.ExecResult) + ":" + response.ExecTroubles.GetErrorDetail();
            }

            private static string Name(ExecRecordResult result)
            {
                // Only three raw values get their own names here. Every other value falls back to
                // its enum name, which is where entries such as "DBException" come from.
                switch ((int)result)
                {
                    case 0: return "OK";
                    case 1: return "Troubles";
                    case 8: return "LicenceRestriction";
                    default: return result.ToString();
                }
            }

            private delegate void RestoreFunc(Guid id, Guid idUzivatel, out ExecRestoreRecordResult result, out List<string> subItems);

            /// <summary>
            /// An exception thrown by the restore is returned as its message, as Employees does
            /// with the licence check. Otherwise OK becomes "RecordRestored" and any other result
            /// keeps its enum name.
            /// </summary>
            private static string Restore(RestoreFunc restore, Guid id)
            {
                ExecRestoreRecordResult result;
                List<string> subItems;
                try
                {
                    restore(id, admin, out result, out subItems);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                return result == ExecRestoreRecordResult.OK ? "RecordRestored" : result.ToString();
            }

            private static void Sql(string sql, params object[] values)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i += 2)
                    dataAccess.CreateParameter(command, (string)values[i], values[i + 1]);
                dataAccess.ExecuteNonQuery(command);
            }

            /// <summary>
            /// Attaches an embedded data pack holding the given linked rows to a record before
            /// ExecRecord, so those links are saved together with the record.
            /// </summary>
            private static void Pack<T>(EditRecord record, object data) where T : EmbeddedDataPack, new()
            {
                T pack = new T();
                record.AddEmbeddedDataPack(pack);
                pack.ParentRecord = record;
                pack.Data = data;
            }

            /// <summary>
            /// Formats only the hours and minutes component, zero-padded, so 6 hours gives "06:00".
            /// Any days component of the TimeSpan is left out.
            /// </summary>
            private static string Cas(TimeSpan t)
            {
                return t.ToString(@"hh\:mm");
            }

            private static MzdovaSlozka Slozka(Guid id)
            {
                return new MzdovaSlozkaService().Get(id, admin, false);
            }

            /// <summary>
            /// Inserts a calendar with the same settings as Calendars and returns it without
            /// checking the insert result.
            /// </summary>
            private static MistniKalendar Kalendar(string nazev)
            {
                MistniKalendar kalendar = new MistniKalendar(Guid.NewGuid()) { Nazev = nazev, LCID = 1029, Tyden = new byte[] { 1, 1, 1, 1, 1, 2, 4 } };
                Exec(new MistniKalendarService().ExecRecord, kalendar, ExecRecordType.Insert);
                return kalendar;
            }

            /// <summary>
            /// Builds an unsaved shift running 06:00–14:30 with 8 hours in total, 30 minutes of
            /// breaks and a core time of 06:00–14:00. Its one fixed break, 11:00–11:30, is stored
            /// in PevnePrestavky as a serialized list. Shifts later reads that break back through
            /// PrestavkyList.
            /// </summary>
            private static Smena Smena(string nazev, TypSmeny typ)
            {
                Smena smena = new Smena(Guid.NewGuid()) { Nazev = nazev, Dny = 31, DPTypSmeny = typ, Zacatek = new TimeSpan(6, 0, 0), Konec = new TimeSpan(14, 30, 0),
                    CelkovaDelka = new TimeSpan(8, 0, 0), PrestavkyCelkem = new TimeSpan(0, 30, 0), JadroZacatek = new TimeSpan(6, 0, 0), JadroKonec = new TimeSpan(14, 0, 0) };
                using (MemoryStream ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, new List<PevnaPrestavka> { new PevnaPrestavka { Zacatek = new TimeSpan(11, 0, 0), Konec = new TimeSpan(11, 30, 0) } });
                    smena.PevnePrestavky = ms.ToArray();
                }
                return smena;
            }

            /// <summary>A passage as frmDialogPruchod makes it, saved and read as the employee's passages dock does.</summary>
            public string[] Passages()
            {
                List<string> result = new List<string>();
                AttendanceCommonService service = new AttendanceCommonService();
                Guid osoba = Guid.NewGuid();
                MzdovaSlozka slozka = Slozka(MzdovaSlozka.MSZakladniPruchod);
                Pruchod novy = new Pruchod(Guid.NewGuid(), osoba, slozka.IdRecord, DateTime.Now, new DateTime(2026, 3, 2, 8, 15, 0), 1, false, false, false, true, true, false, false, (short)slozka.Typ, 0, null, "", null, admin, null, 0);
                novy.MzdovaSlozka = slozka;
                novy.IsNew = true;
                // The passage belongs to a person id that no other record uses, so the listings
                // below see only this passage.
                service.SavePruchody(new List<Pruchod> { novy }, admin);

                // The passage falls inside the March window and comes back. The April window is
                // expected to return none.
                List<Pruchod> brezen = service.GetPruchody(osoba, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), admin);
                result.Add(string.Join(",", brezen.Select(p => p.CasUdalosti.ToString("yyyy-MM-dd HH:mm") + ":" + p.MzdovaSlozka.Nazev + ":" + p.Rucni)));
                result.Add(service.GetPruchody(osoba, new DateTime(2026, 4, 1), new DateTime(2026, 4, 30), admin).Count.ToString());

                // Moves the loaded passage earlier and saves it again. The history is then
                // expected as "07:45,08:15", the current version first and the earlier one after
                // it.
                brezen[0].CasUdalosti = new DateTime(2026, 3, 2, 7, 45, 0);
                service.SavePruchody(brezen, admin);
                result.Add(string.Join(",", service.GetPruchodyHistory(novy.ID, admin).Select(p => p.CasUdalosti.ToString("HH:mm"))));
                return result.ToArray();
            }

            public string[] Calendars()
            {
                List<string> result = new List<string>();
                MistniKalendarService kalendare = new MistniKalendarService();
                MistniKalendar kalendar = new MistniKalendar(Guid.NewGuid()) { Nazev = "Praha", LCID = 1029, Tyden = new byte[] { 1, 1, 1, 1, 1, 2, 4 } };
                result.Add(Exec(kalendare.ExecRecord, kalendar, ExecRecordType.Insert));
                // GetRecords takes no user id. The calendar's week bytes are printed as stored.
                MistniKalendar nacteny = kalendare.GetRecords(new List<Guid> { kalendar.IdRecord }).Single();
                result.Add(nacteny.Nazev + ":" + nacteny.LCID + ":" + string.Join(",", nacteny.Tyden));

                SvatekService svatky = new SvatekService();
                Svatek svatek = new Svatek(Guid.NewGuid()) { Nazev = "Nový rok", Datum = new DateTime(2026, 1, 1), DpMistniKalendar = kalendar };
                result.Add(Exec(svatky.ExecRecord, svatek, ExecRecordType.Insert));
                result.Add(string.Join(",", svatky.GetSvatky(new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), kalendar).Select(s => s.Nazev)));
                // A second holiday on the same date in the same calendar is expected to fail with
                // DBException.
                result.Add(Exec(svatky.ExecRecord, new Svatek(Guid.NewGuid()) { Nazev = "Znovu", Datum = new DateTime(2026, 1, 1), DpMistniKalendar = kalendar }, ExecRecordType.Insert));

                // Deleting the calendar while its holiday still exists is expected to fail with
                // DBException. Deleting the holiday afterwards succeeds.
                result.Add(Exec(kalendare.ExecRecord, kalendare.Get(kalendar.IdRecord, admin, false), ExecRecordType.Delete));
                result.Add(Exec(svatky.ExecRecord, svatky.Get(svatek.IdRecord, admin, false), ExecRecordType.Delete));
                result.Add(Restore(svatky.RestoreRecord, svatek.IdRecord));
                // Reading the holiday after the restore shows it is back under its original name.
                result.Add(svatky.Get(svatek.IdRecord, admin, false).Nazev);
                return result.ToArray();
            }

            public string ShiftComputedStart()
            {
                // The shift has no type. Only the stored computed start, 07:15, is checked after
                // the insert and reload.
                Smena smena = Smena("Odpolední", null);
                smena.DopocitanyZacatek = new TimeSpan(7, 15, 0);
                string result = Exec(new SmenaService().ExecRecord, smena, ExecRecordType.Insert);
                TimeSpan? zacatek = new SmenaService().Get(smena.IdRecord, admin, false).DopocitanyZacatek;
                // An unset computed start leaves the part after the colon empty.
                return result + ":" + (zacatek.HasValue ? Cas(zacatek.Value) : "");
            }

            public string[] Shifts()
            {
                List<string> result = new List<string>();
                TypSmenyService typy = new TypSmenyService();
                TypSmeny typ = new TypSmeny(Guid.NewGuid()) { Nazev = "Ranní" };
                result.Add(Exec(typy.ExecRecord, typ, ExecRecordType.Insert));
                result.Add(string.Join(",", typy.GetAll(admin).Select(t => t.Nazev)));

                SmenaService smeny = new SmenaService();
                Smena smena = Smena("Ranní", typ);
                // The component link is packed onto the shift before its insert, so
                // GetMzdoveSlozky then finds "Průchod".
                Pack<SmenaMzdovaSlozkaDataPack>(smena, new List<DataPropojeniMzdovaSlozka> { new DataPropojeniMzdovaSlozka { MzdovaSlozka = Slozka(MzdovaSlozka.MSZakladniPruchod) } });
                result.Add(Exec(smeny.ExecRecord, smena, ExecRecordType.Insert));
                Smena nactena = smeny.Get(smena.IdRecord, admin, false);
                // TotalMinutes gives 480 for 8 hours and 30 for the break, which produces
                // "06:00-14:30:480:30:06:00-14:00".
                result.Add(Cas(nactena.Zacatek) + "-" + Cas(nactena.Konec) + ":" + nactena.CelkovaDelka.TotalMinutes + ":" + nactena.PrestavkyCelkem.TotalMinutes + ":"
                    + Cas(nactena.JadroZacatek.Value) + "-" + Cas(nactena.JadroKonec.Value));
                result.Add(string.Join(",", nactena.PrestavkyList.Select(p => Cas(p.Zacatek) + "-" + Cas(p.Konec))));
                result.Add(string.Join(",", smeny.GetMzdoveSlozky(nactena, admin).Select(m => m.MzdovaSlozka.Nazev)));

                ModelPracovniDobyService modely = new ModelPracovniDobyService();
                ModelPracovniDoby model = new ModelPracovniDoby(Guid.NewGuid()) { Nazev = "Standard", FondSmeny = new TimeSpan(8, 0, 0), MaxSmena = new TimeSpan(12, 0, 0), MaxPrestavek = 2 };
                // The model links the loaded shift and the break component. GetModely on the shift
                // then finds "Standard" from the shift's side.
                Pack<ModelSmenaDataPack>(model, new List<ModelSmena> { new ModelSmena { Smena = nactena } });
                Pack<ModelMzdovaSlozkaDataPack>(model, new List<DataPropojeniMzdovaSlozka> { new DataPropojeniMzdovaSlozka { MzdovaSlozka = Slozka(MzdovaSlozka.MSPrestavka) } });
                // The model insert's result is not recorded. Only the listings that follow are
                // checked.
                Exec(modely.ExecRecord, model, ExecRecordType.Insert);
                result.Add(string.Join(",", smeny.GetModely(nactena, admin).Select(m => m.Model.Nazev)));
                ModelPracovniDoby nactenyModel = modely.Get(model.IdRecord, admin, false);
                result.Add(nactenyModel.Nazev + ":" + string.Join(",", modely.GetSmeny(nactenyModel, admin).Select(s => s.Smena.Nazev)) + ":"
                    + string.Join(",", modely.GetMzdoveSlozky(nactenyModel, admin).Select(m => m.MzdovaSlozka.Nazev)));

                // The type is still used by the first shift, so its delete is expected to fail
                // with DBException.
                result.Add(Exec(typy.ExecRecord, typy.Get(typ.IdRecord, admin, false), ExecRecordType.Delete));
                // A second shift of the same type is deleted and restored. Because the type delete
                // was refused, the restored shift still reports its type as "Ranní".
                Smena druha = Smena("Noční", typ);
                Exec(smeny.ExecRecord, druha, ExecRecordType.Insert);
                result.Add(Exec(smeny.ExecRecord, smeny.Get(druha.IdRecord, admin, false), ExecRecordType.Delete));
                result.Add(Restore(smeny.RestoreRecord, druha.IdRecord));
                result.Add(smeny.Get(druha.IdRecord, admin, false).DPTypSmeny.Nazev);
                return result.ToArray();
            }

            public string[] Templates()
            {
                List<string> result = new List<string>();
                SablonaKalendareService sablony = new SablonaKalendareService();
                // The template uses its own new calendar, so it does not depend on Calendars
                // having run.
                SablonaKalendare sablona = new SablonaKalendare(Guid.NewGuid()) { Nazev = "Cyklus", DelkaCyklu = 7, DpMistniKalendar = Kalendar("Brno") };
                result.Add(Exec(sablony.ExecRecord, sablona, ExecRecordType.Insert));

                PolozkaSablonyService polozky = new PolozkaSablonyService();
                PolozkaSablony polozka = new PolozkaSablony(Guid.NewGuid()) { Nazev = "Den 1", PoradiDne = 1, DpSablonaKalendare = sablona, DpMzdovaSlozka = Slozka(MzdovaSlozka.MSZakladniPruchod),
                    Zacatek = new TimeSpan(6, 0, 0), Konec = new TimeSpan(14, 0, 0) };
                Pack<PolozkaSablonyMzdovaSlozkaDataPack>(polozka, new List<DataPropojeniMzdovaSlozka> { new DataPropojeniMzdovaSlozka { MzdovaSlozka = Slozka(MzdovaSlozka.MSZakladniPruchod) } });
                // The item's component link is packed before its insert and read back through
                // polozky.GetMzdoveSlozky.
                result.Add(Exec(polozky.ExecRecord, polozka, ExecRecordType.Insert));
                SablonaKalendare nactena = sablony.Get(sablona.IdRecord, admin, false);
                result.Add(nactena.Nazev + ":" + nactena.DelkaCyklu);
                PolozkaSablony p = sablony.GetPolozkySablony(nactena, admin).Single();
                result.Add(p.Nazev + ":" + p.PoradiDne + ":" + Cas(p.Zacatek) + "-" + Cas(p.Konec) + ":" + string.Join(",", polozky.GetMzdoveSlozky(p, admin).Select(m => m.MzdovaSlozka.Nazev)));

                PlanovanaSmenaService planovane = new PlanovanaSmenaService();
                PlanovanaSmena planovana = new PlanovanaSmena(Guid.NewGuid()) { Zacatek = new DateTime(2026, 3, 2, 6, 0, 0), Konec = new DateTime(2026, 3, 2, 14, 0, 0),
                    DpSablonaKalendare = sablona, DpPolozkaSablony = polozka, DpMzdovaSlozka = Slozka(MzdovaSlozka.MSZakladniPruchod) };
                Pack<PlanovanaSmenaMzdovaSlozkaDataPack>(planovana, new List<DataPropojeniMzdovaSlozka> { new DataPropojeniMzdovaSlozka { MzdovaSlozka = Slozka(MzdovaSlozka.MSPrestavka) } });
                result.Add(Exec(planovane.ExecRecord, planovana, ExecRecordType.Insert));
                PlanovanaSmena ps = sablony.GetPlanovaneSmeny(nactena, admin).Single();
                // Interval is expected to be 480 minutes for a 06:00–14:00 shift. The listed
                // component is the packed break, not the shift's own DpMzdovaSlozka.
                result.Add(ps.Zacatek.ToString("yyyy-MM-dd HH:mm") + ":" + ps.Interval.TotalMinutes + ":" + string.Join(",", planovane.GetMzdoveSlozky(ps).Select(m => m.MzdovaSlozka.Nazev)));

                PolozkaSablony zmena = polozky.Get(polozka.IdRecord, admin, false);
                zmena.Nazev = "Den 2";
                // Updates a freshly loaded copy, then reloads it, so "OK:Den 2" shows the new name
                // was stored.
                result.Add(Exec(polozky.ExecRecord, zmena, ExecRecordType.Update) + ":" + polozky.Get(polozka.IdRecord, admin, false).Nazev);
                result.Add(Exec(planovane.ExecRecord, planovane.Get(planovana.IdRecord, admin, false), ExecRecordType.Delete));
                result.Add(Restore(planovane.RestoreRecord, planovana.IdRecord));
                return result.ToArray();
            }

            public string[] PayrollComponents()
            {
                List<string> result = new List<string>();
                MzdovaSlozkaService slozky = new MzdovaSlozkaService();
                MzdovaSlozka pruchod = Slozka(MzdovaSlozka.MSZakladniPruchod);
                // The system passage component is expected as "Průchod:Pruchod:True", which is its
                // name, its type and JePritomnost.
                result.Add(pruchod.Nazev + ":" + pruchod.Typ + ":" + pruchod.JePritomnost);

                MzdovaSlozka soucet = new MzdovaSlozka(Guid.NewGuid()) { Nazev = "Přesčasy", Typ = TypSlozky.Souctova, TypSouctoveSlozky = TypSouctoveSlozky.Mesicni, Zobrazovat = true };
                soucet.SettingObject = new MzdovaSlozkaSouctova { Sledovat = (byte)TypSledovatSoucty.Mesic, CasMin = TimeSpan.FromMinutes(90) };
                result.Add(Exec(slozky.ExecRecord, soucet, ExecRecordType.Insert));
                MzdovaSlozka nacteny = Slozka(soucet.IdRecord);
                MzdovaSlozkaSouctova nastaveni = (MzdovaSlozkaSouctova)nacteny.SettingObject;
                // Sledovat is stored as a byte and cast back to the enum to print "Mesicni".
                // CasMin is read back as 90 minutes.
                result.Add(nacteny.Typ + ":" + nacteny.TypSouctoveSlozky + ":" + (TypSledovatSoucty)nastaveni.Sledovat + ":" + nastaveni.CasMin.Value.TotalMinutes);

                MzdovaSlozka podrizena = new MzdovaSlozka(Guid.NewGuid()) { Nazev = "Měsíční přesčas", Typ = TypSlozky.Souctova, TypSouctoveSlozky = TypSouctoveSlozky.Mesicni, DpNadrazenaSlozka = nacteny };
                podrizena.SettingObject = new MzdovaSlozkaSouctova();
                result.Add(Exec(slozky.ExecRecord, podrizena, ExecRecordType.Insert));
                // The parent is a Guid that was never saved, so the insert is expected to return
                // Troubles with ErrSaveNadrazenaNotExist.
                MzdovaSlozka bezRodice = new MzdovaSlozka(Guid.NewGuid()) { Nazev = "Sirotek", Typ = TypSlozky.Rucni, DpNadrazenaSlozka = new MzdovaSlozka(Guid.NewGuid()) };
                bezRodice.SettingObject = new MzdovaSlozkaRucni();
                result.Add(Exec(slozky.ExecRecord, bezRodice, ExecRecordType.Insert));
                MzdovaSlozka druha = new MzdovaSlozka(Guid.NewGuid()) { Nazev = "Druhý", Typ = TypSlozky.Souctova, TypSouctoveSlozky = TypSouctoveSlozky.Mesicni, DpNadrazenaSlozka = nacteny };
                druha.SettingObject = new MzdovaSlozkaSouctova();
                // This is a second monthly sum child under the same parent, expected to be refused
                // with ErrSaveDuplicityQ.
                result.Add(Exec(slozky.ExecRecord, druha, ExecRecordType.Insert));
                // Only the first child is listed, which shows that both refused inserts left
                // nothing behind.
                result.Add(string.Join(",", slozky.GetMzdoveSlozkySystemove(nacteny, admin, false).Select(m => m.Nazev)));
                return result.ToArray();
            }

            public string[] Employees()
            {
                List<string> result = new List<string>();
                ZamestnanecService zamestnanci = new ZamestnanecService();
                Zamestnanec novy = new Zamestnanec(Guid.NewGuid()) { Osoba = new Osoba(Guid.NewGuid()) { Jmeno = "Petr", Prijmeni = "Malý" } };
                // Inserting through the service is expected to be refused by the licence check.
                // The person is therefore written directly with SQL.
                result.Add(Exec(zamestnanci.ExecRecord, novy, ExecRecordType.Insert));

                Guid osoba = Guid.NewGuid();
                // Every text column is filled with an empty string except the names and
                // OsobniCislo. The employee is then read under the person's own id.
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN, CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol,
Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny) VALUES (@id, 'Jan', '', 'Novák', '', '', '', '', '1', 0, '', '', '', '', '', '', '', '', '', '', @zmenil, NOW(3))", "id", osoba, "zmenil", admin);
                Zamestnanec zamestnanec = zamestnanci.Get(osoba, admin, false);
                // The description is expected as surname then first name: "Novák Jan".
                result.Add(zamestnanec.GetDescription());
                result.Add(zamestnanci.GetRecords(new List<Guid> { osoba }).Count.ToString());
                zamestnanec.Osoba.Jmeno = "Karel";
                result.Add(Exec(zamestnanci.ExecRecord, zamestnanec, ExecRecordType.Update));
                result.Add(zamestnanci.Get(osoba, admin, false).GetDescription());
                // After the delete, Get returns null, giving "OK:False".
                result.Add(Exec(zamestnanci.ExecRecord, zamestnanci.Get(osoba, admin, false), ExecRecordType.Delete) + ":" + (zamestnanci.Get(osoba, admin, false) != null));
                // The restore throws the licence message, and the employee stays absent.
                result.Add(Restore(zamestnanci.RestoreRecord, osoba) + ":" + (zamestnanci.Get(osoba, admin, false) != null));

                MistniKalendar kalendar = Kalendar("Praha");
                ModelPracovniDoby model = new ModelPracovniDoby(Guid.NewGuid()) { Nazev = "Standard" };
                Exec(new ModelPracovniDobyService().ExecRecord, model, ExecRecordType.Insert);
                SablonaKalendare sablona = new SablonaKalendare(Guid.NewGuid()) { Nazev = "Cyklus", DelkaCyklu = 7, DpMistniKalendar = kalendar };
                Exec(new SablonaKalendareService().ExecRecord, sablona, ExecRecordType.Insert);
                // The link rows are written positionally, the person id first and the linked
                // record's id second, so the lookups below find the calendar, model and template.
                Sql("INSERT INTO OsobaMistniKalendar VALUES (@o, @k)", "o", osoba, "k", kalendar.IdRecord);
                Sql("INSERT INTO OsobaModelPracovniDoby VALUES (@o, @m)", "o", osoba, "m", model.IdRecord);
                Sql("INSERT INTO OsobaSablonaKalendare VALUES (@o, @s)", "o", osoba, "s", sablona.IdRecord);
                OsobaDochazkaService dochazka = new OsobaDochazkaService();
                // An Osoba built with only the id is enough for the three lookups.
                Osoba o = new Osoba(osoba);
                result.Add(string.Join(",", dochazka.GetMistniKalendare(o).Select(k => k.MistniKalendar.Nazev)));
                result.Add(string.Join(",", dochazka.GetModelPracovniDoby(o).Select(m => m.Model.Nazev)));
                result.Add(string.Join(",", dochazka.GetSablonyKalendare(o).Select(s => s.SablonaKalendare.Nazev)));
                return result.ToArray();
            }
        }
    }
}
