using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Support;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.CateringService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Catering (015/016): the rules of the client model, and the services on the schema they create in a
    /// fresh MariaDB database (BRIROVIO_TEST_DB + "_catering").
    /// </summary>
    public class CateringTests : IClassFixture<CateringTests.Fixture>
    {
        private readonly Fixture fixture;

        public CateringTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void DayTimeSplitsMinutesIntoDaysAndClockTime()
        {
            DayTime dayTime = new DayTime();
            Assert.Equal(1, dayTime.PocetDnu);
            Assert.Equal(14 * 60, dayTime.Cas.Hour * 60 + dayTime.Cas.Minute);
            Assert.Equal(2280, dayTime.PocetMinutCelkem);
            Assert.Equal(2 * 1440 + 30, new DayTime(DateTime.Today.AddMinutes(30), 2).PocetMinutCelkem);
        }

        [Fact]
        public void OrderCodesAreOneSetSharedByAllReaders()
        {
            ObjedKodUtils.Instance.KodSet.Add("A1");
            Assert.Same(ObjedKodUtils.Instance, ObjedKodUtils.Instance);
            Assert.Contains("A1", ObjedKodUtils.Instance.KodSet);
            Assert.False(ObjedKodUtils.Instance.KodSet.Add("A1"));
        }

        [Fact]
        public void PriceIsChangedOnlyByADifferentValue()
        {
            CenaStrukturovana cena = new CenaStrukturovana(Guid.NewGuid());
            Assert.False(cena.Changed);
            cena.PlnaCena = 0m;
            Assert.False(cena.Changed);
            cena.PlnaCena = 52.5m;
            Assert.True(cena.Changed);
        }

        [ServerBaseTests.DbFact]
        public void MealGroupDishAndMenuGoThroughInsertGetListUpdateDeleteRestore()
        {
            string ok = ExecRecordResult.ExecRecord_OK.ToString(), restored = ExecRestoreRecordResult.RecordRestored.ToString();
            Assert.Equal(new[] { ok, "Polévky", "1", ok, "Polévky 2", ok, "gone", restored, "Polévky 2" }, fixture.Worker.LifeCycle("SkupinaPokrmu"));
            Assert.Equal(new[] { ok, "Guláš", "1", ok, "Guláš 2", ok, "gone", restored, "Guláš 2" }, fixture.Worker.LifeCycle("Pokrm"));
            Assert.Equal(new[] { ok, "", "1", ok, "upd", ok, "gone", restored, "upd" }, fixture.Worker.LifeCycle("Jidelnicek"));
        }

        [ServerBaseTests.DbFact]
        public void UpdateOfAMissingMealGroupIsRefused()
        {
            Assert.Equal(ExecRecordResult.ZAZNAM_SE_NENACHAZI.ToString(), fixture.Worker.UpdateMissing());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_catering", "CateringTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.CateringService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            private delegate void Exec(ExecRecordRequest request, out ExecRecordResponse response);

            private static string Run(Exec exec, BRILAVIO.BriroVio.Client.BaseObjects.EditRecord record, ExecRecordType type)
            {
                ExecRecordResponse response;
                exec(new ExecRecordRequest(record, type, admin), out response);
                return response.ExecResult.ToString();
            }

            /// <summary>
            /// Insert, get, list, update (name), delete, restore of one record of the agenda.
            /// </summary>
            public string[] LifeCycle(string agenda)
            {
                Guid id = Guid.NewGuid();
                List<string> result = new List<string>();
                ExecRestoreRecordResult restoreResult;
                List<string> subItems;
                if (agenda == "SkupinaPokrmu")
                {
                    SkupinaPokrmuService service = new SkupinaPokrmuService();
                    result.Add(Run(service.ExecRecord, new SkupinaPokrmu(id) { Nazev = "Polévky", Popis = "", Poznamka = "" }, ExecRecordType.Insert));
                    SkupinaPokrmu obj = service.Get(id, admin, false);
                    result.Add(obj.Nazev);
                    result.Add(service.GetRecords(new List<Guid> { id }).Count.ToString());
                    obj.Nazev = "Polévky 2";
                    result.Add(Run(service.ExecRecord, obj, ExecRecordType.Update));
                    result.Add(service.Get(id, admin, false).Nazev);
                    result.Add(Run(service.ExecRecord, obj, ExecRecordType.Delete));
                    result.Add(service.Get(id, admin, false) == null ? "gone" : "still");
                    service.RestoreRecord(id, admin, out restoreResult, out subItems);
                    result.Add(restoreResult.ToString());
                    result.Add(service.Get(id, admin, false).Nazev);
                }
                else if (agenda == "Pokrm")
                {
                    PokrmService service = new PokrmService();
                    result.Add(Run(service.ExecRecord, new Pokrm(id) { Nazev = "Guláš", UpresneniNazvu = "hovězí", Poznamka = "" }, ExecRecordType.Insert));
                    Pokrm obj = service.Get(id, admin, false);
                    result.Add(obj.Nazev);
                    result.Add(service.GetRecords(new List<Guid> { id }).Count.ToString());
                    obj.Nazev = "Guláš 2";
                    result.Add(Run(service.ExecRecord, obj, ExecRecordType.Update));
                    result.Add(service.Get(id, admin, false).Nazev);
                    result.Add(Run(service.ExecRecord, obj, ExecRecordType.Delete));
                    result.Add(service.Get(id, admin, false) == null ? "gone" : "still");
                    service.RestoreRecord(id, admin, out restoreResult, out subItems);
                    result.Add(restoreResult.ToString());
                    result.Add(service.Get(id, admin, false).Nazev);
                }
                else
                {
                    JidelnicekService service = new JidelnicekService();
                    result.Add(Run(service.ExecRecord, new Jidelnicek(id) { Den = DateTime.Today, Poznamka = "" }, ExecRecordType.Insert));
                    Jidelnicek obj = service.Get(id, admin, false);
                    result.Add(obj.Poznamka);
                    result.Add(service.GetRecords(new List<Guid> { id }).Count.ToString());
                    obj.Poznamka = "upd";
                    result.Add(Run(service.ExecRecord, obj, ExecRecordType.Update));
                    result.Add(service.Get(id, admin, false).Poznamka);
                    result.Add(Run(service.ExecRecord, obj, ExecRecordType.Delete));
                    result.Add(service.Get(id, admin, false) == null ? "gone" : "still");
                    service.RestoreRecord(id, admin, out restoreResult, out subItems);
                    result.Add(restoreResult.ToString());
                    result.Add(service.Get(id, admin, false).Poznamka);
                }
                return result.ToArray();
            }

            public string UpdateMissing()
            {
                return Run(new SkupinaPokrmuService().ExecRecord, new SkupinaPokrmu(Guid.NewGuid()) { Nazev = "x", Popis = "", Poznamka = "" }, ExecRecordType.Update);
            }
        }
    }
}
