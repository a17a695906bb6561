/*
 * Replays against the work unit service the saves a duplicity dialog sends. The same
 * ExecRecordRequest goes out first with the checks on, then with CheckDuplicity and CheckTime off,
 * then with IdToReplace naming the existing record. The Worker in the fixture's domain records
 * each step's outcome as a string, so the test compares one array of six entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The save that the duplicity dialog repeats with the check off, as the clients send it.
    /// </summary>
    public class DuplicitySaveTests : IClassFixture<DuplicitySaveTests.Fixture>
    {
        private readonly Fixture fixture;

        public DuplicitySaveTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ARepeatedSaveWithTheCheckOffUpdatesTheChosenRecordOrIsRefusedWithoutDuplicity()
        {
            // In order: a duplicity naming unit A; an error for the unchecked new row; A still
            // named Jednotka A; OK once IdToReplace points at A; A now holding B's name, code and
            // note; one PJ1 record left, with B never stored.
            Assert.Equal(new[] { "Duplicity:Jednotka A", "Error", "Jednotka A", "OK", "Jednotka B:PJ1:Druhá", "1:False" },
                fixture.Worker.RepeatedSave());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Besides GlobalService and CoreService this fixture also loads BaseService, the
            /// namespace the work unit service comes from.
            /// </summary>
            public Fixture() : base("_duplicity", "DuplicitySaveTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Maps the three results the test expects to names and any other to its number, so an
            /// unexpected result still reads clearly in the failure.
            /// </summary>
            private static string Name(ExecRecordResult result)
            {
                return result == ExecRecordResult.OK ? "OK" : result == ExecRecordResult.Duplicity ? "Duplicity" : result == ExecRecordResult.Error ? "Error" : ((int)result).ToString();
            }

            /// <summary>A work unit with the code of another: checked, then repeated as new, then onto the listed one.</summary>
            public string[] RepeatedSave()
            {
                PracovniJednotkaService jednotky = new PracovniJednotkaService();
                ExecRecordResponse response;
                // A is stored first with code PJ1; B uses the same code, which is the clash.
                PracovniJednotka a = new PracovniJednotka(Guid.NewGuid()) { Nazev = "Jednotka A", Kod = "PJ1" };
                jednotky.ExecRecord(new ExecRecordRequest(a, ExecRecordType.Insert, admin), out response);
                PracovniJednotka b = new PracovniJednotka(Guid.NewGuid()) { Nazev = "Jednotka B", Kod = "PJ1", Poznamka = "Druhá" };
                List<string> result = new List<string>();

                // One request object is reused for all three calls, so each later call differs
                // only in the properties changed just before it.
                ExecRecordRequest request = new ExecRecordRequest(b, ExecRecordType.NewRow, admin, null, true, true, null);
                jednotky.ExecRecord(request, out response);
                // Duplicities lists the clashing records by description, here unit A.
                result.Add(Name(response.ExecResult) + ":" + string.Join(",", response.Duplicities.Select(d => d.GetDescription())));
                request.CheckDuplicity = false;
                request.CheckTime = false;
                jednotky.ExecRecord(request, out response);
                result.Add(Name(response.ExecResult));
                // A is read after the refused save to show it kept its own name.
                result.Add(jednotky.Get(a.IdRecord, admin, false).Nazev);
                // With the checks still off, IdToReplace turns B's save into an update of A.
                request.IdToReplace = a.IdRecord;
                jednotky.ExecRecord(request, out response);
                result.Add(Name(response.ExecResult));
                PracovniJednotka ulozena = jednotky.Get(a.IdRecord, admin, false);
                result.Add(ulozena.Nazev + ":" + ulozena.Kod + ":" + ulozena.Poznamka);
                // B's own id must not exist, since its data went into A.
                result.Add(jednotky.GetRecords(null).Count(j => j.Kod == "PJ1") + ":" + (jednotky.Get(b.IdRecord, admin, false) != null));
                return result.ToArray();
            }
        }
    }
}
