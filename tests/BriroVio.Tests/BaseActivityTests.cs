/*
 * Tests activities of the Base module. The DB tests ask a Worker, run by the fixture with the
 * Global, Core and Base server services, for one scenario each and compare the strings it returns.
 * The two plain tests build client objects directly. The Worker writes through the services as the
 * system user and reads the records back, so each expected array traces one scenario step by step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.BaseService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Activity types keep their date flags, an activity gets its number from the server, the activity's
    /// objects have a pack client and the delete results name the record.
    /// </summary>
    public class BaseActivityTests : IClassFixture<BaseActivityTests.Fixture>
    {
        private readonly Fixture fixture;

        public BaseActivityTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AnActivityTypeKeepsItsDateFlagsAndTheListHasThemAsItems()
        {
            // The first two entries are DatumOd:DatumDo of a type saved with only DatumOd set,
            // read once through Get and once through GetRecords; the third lists the type agenda's
            // column aliases that start with Datum.
            Assert.Equal(new[] { "True:False", "True:False", "DatumOd,DatumDo" }, fixture.Worker.ActivityTypeFlags());
        }

        [ServerBaseTests.DbFact]
        public void ActivitiesGetTheNextNumberEvenAfterADeleteAndARestoredOneKeepsItsOwn()
        {
            // Numbers come back rebased so that the first new activity reads 1. The second gets 2
            // and its delete leaves Get null. A third insert then gets 3 rather than reusing 2,
            // and the restored second keeps 2.
            Assert.Equal(new[] { "1", "2", "True", "3", "2" }, fixture.Worker.ActivityNumbers());
        }

        [ServerBaseTests.DbFact]
        public void AnObjectCancelledInTheActivitysFormWithOnlyAReasonIsCancelledByTheSavingUser()
        {
            // Storno of the activity, then the object's reason, the canceller's name and whether a
            // cancel time was set.
            Assert.Equal(new[] { "True", "konec:Systémový uživatel:True" }, fixture.Worker.ObjectCancelledInForm());
        }

        [Fact]
        public void TheActivitysObjectsHaveAPackClient()
        {
            // The object register must return CinnostObjektDataPackClient for the CinnostObjekt
            // pack name.
            Assert.IsType<BRILAVIO.BriroVio.Client.BaseWin.CinnostObjektDataPackClient>(BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetEmbeddedDataPackClient("CinnostObjekt"));
        }

        [Fact]
        public void ADeleteResultNamesTheRecord()
        {
            Agenda agenda = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.OrganizacniStruktura);
            OrganizacniStruktura vyroba = new OrganizacniStruktura(Guid.NewGuid()) { Nazev = "Výroba" };
            // The dialog is built for an OrganizacniStruktura record with a DbConsistence result;
            // the second column of the first row in its private list view lvResult must open with
            // the message that names Výroba.
            using (frmDialogRecordDeletingList dialog = new frmDialogRecordDeletingList(vyroba, agenda, null, ExecRecordResult.DbConsistence, null))
            {
                ListView list = (ListView)typeof(frmDialogRecordDeletingList).GetField("lvResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                Assert.StartsWith("Nelze smazat záznam Výroba!", list.Items[0].SubItems[1].Text);
            }
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Gives the base fixture the suffix _activity, this class's name and the Global, Core
            /// and Base server assemblies.
            /// </summary>
            public Fixture() : base("_activity", "BaseActivityTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        /// <summary>
        /// Runs the scenarios against the server services. As a MarshalByRefObject it is called
        /// from the tests across the domain boundary, and it answers only in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Every request is made as the system user, whose name appears as the canceller in
            /// ObjectCancelledInForm.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            public string[] ActivityTypeFlags()
            {
                CinnostTypService typy = new CinnostTypService();
                CinnostTyp typ = new CinnostTyp(Guid.NewGuid()) { Nazev = "Servis", DatumOd = true };
                ExecRecordResponse response;
                typy.ExecRecord(new ExecRecordRequest(typ, ExecRecordType.Insert, admin), out response);
                // Get and GetRecords are separate reads, so a flag that either path loses shows up
                // in its own entry.
                CinnostTyp nacteny = typy.Get(typ.IdRecord, admin, false);
                CinnostTyp vSeznamu = typy.GetRecords(null).Single(t => t.IdRecord == typ.IdRecord);
                return new[] { nacteny.DatumOd + ":" + nacteny.DatumDo, vSeznamu.DatumOd + ":" + vSeznamu.DatumDo,
                    string.Join(",", new BRILAVIO.BriroVio.Server.GlobalService.CommonService().GetAgendaSloupecAll((int)KodAgenda.CinnostTyp, Guid.Empty)
                        .Select(i => i.AliasColumn).Where(a => a.StartsWith("Datum"))) };
            }

            /// <summary>frmEditCinnost.StornoObjektCinnost puts each object back with its reason only and saves the activity.</summary>
            public string[] ObjectCancelledInForm()
            {
                CinnostService cinnosti = new CinnostService();
                ExecRecordResponse response;
                Cinnost cinnost = new Cinnost(Guid.NewGuid());
                cinnosti.ExecRecord(new ExecRecordRequest(cinnost, ExecRecordType.Insert, admin), out response);
                Cinnost zmena = cinnosti.Get(cinnost.IdRecord, admin, false);
                CinnostObjektDataPack pack = new CinnostObjektDataPack();
                zmena.AddEmbeddedDataPack(pack);
                pack.ParentRecord = zmena;
                // The only object is the structure root, given just the reason konec and nulls.
                // The reload must show a canceller and a cancel time that the update filled in.
                pack.Data = new List<CinnostObjekt> { new CinnostObjekt(new OrganizacniStrukturaService().GetRoot(), null, "konec", null, null) };
                cinnosti.ExecRecord(new ExecRecordRequest(zmena, ExecRecordType.Update, admin), out response);
                CinnostObjekt objekt = cinnosti.GetObjekty(zmena)[0];
                return new[] { cinnosti.Get(cinnost.IdRecord, admin, false).Storno.ToString(), objekt.StornoDuvod + ":" + objekt.Stornoval + ":" + objekt.StornoCas.HasValue };
            }

            public string[] ActivityNumbers()
            {
                CinnostService cinnosti = new CinnostService();
                List<string> result = new List<string>();
                ExecRecordResponse response;
                Cinnost[] nove = { new Cinnost(Guid.NewGuid()), new Cinnost(Guid.NewGuid()), new Cinnost(Guid.NewGuid()) };
                foreach (Cinnost cinnost in nove.Take(2))
                {
                    cinnosti.ExecRecord(new ExecRecordRequest(cinnost, ExecRecordType.Insert, admin), out response);
                    result.Add(cinnosti.Get(cinnost.IdRecord, admin, false).Cislo);
                }
                // The delete is sent with a freshly loaded copy of the second activity, not with
                // the object inserted earlier.
                cinnosti.ExecRecord(new ExecRecordRequest(cinnosti.Get(nove[1].IdRecord, admin, false), ExecRecordType.Delete, admin), out response);
                result.Add((cinnosti.Get(nove[1].IdRecord, admin, false) == null).ToString());
                cinnosti.ExecRecord(new ExecRecordRequest(nove[2], ExecRecordType.Insert, admin), out response);
                result.Add(cinnosti.Get(nove[2].IdRecord, admin, false).Cislo);
                ExecRestoreRecordResult restore;
                List<string> subItems;
                // The restore's result and sub-items are not checked; only the number read
                // afterwards is.
                cinnosti.RestoreRecord(nove[1].IdRecord, admin, out restore, out subItems);
                result.Add(cinnosti.Get(nove[1].IdRecord, admin, false).Cislo);
                // numbers counted from the first new one, as other tests of the class may add activities before
                int pred = int.Parse(result[0]) - 1;
                // E.g. numbers 5, 6, 7 and 6 with pred 4 give 1, 2, 3 and 2; the True entry from
                // the null check passes through unchanged.
                return result.Select(cislo => cislo == "True" ? cislo : (int.Parse(cislo) - pred).ToString()).ToArray();
            }
        }
    }
}
