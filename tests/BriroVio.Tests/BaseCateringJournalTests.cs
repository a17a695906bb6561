/*
 * Drives a copied activity through its edit form, tries to delete a meal type that a canteen
 * holds, and reads the journal text of three changes, all from a Worker in the fixture's domain.
 * The Worker first starts an application server in that domain and points the client proxies at
 * it, so the WinForms edit form's client services reach the in-process server. People and vehicles
 * are written by SQL and then changed through the services. Each scenario returns strings that the
 * test compares with its expected values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.BaseWin;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.BaseService;
using BRILAVIO.BriroVio.Server.CateringService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// A copied activity edited before its save, a meal type that a canteen holds, and the
    /// journal's description of a person, a vehicle and an activity. WinForms needs an X display (xvfb-run).
    /// </summary>
    public class BaseCateringJournalTests : IClassFixture<BaseCateringJournalTests.Fixture>
    {
        private readonly Fixture fixture;

        public BaseCateringJournalTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void ACopiedActivityWithAnEditedDescriptionAndAnAddedPersonIsSavedWithTheNextNumber()
        {
            // Expected: both saves succeed, the copy's number follows the original's, the
            // description typed into the copy is stored, and the copy holds the original's person
            // plus the added one.
            Assert.Equal(new[] { "True", "True", "True", "Kontrola skladu B", "Dvořáková Eva|Novák Jan" }, fixture.Worker.CopiedActivity());
        }

        [ServerBaseTests.DbFact]
        public void AMealTypeThatACanteenHoldsIsNotDeleted()
        {
            // False is the delete's result and O1 is the Kod still stored afterwards.
            Assert.Equal("False|O1", fixture.Worker.DeleteHeldMealType());
        }

        [ServerBaseTests.DbFact]
        public void JournalRowsDescribeAPersonAVehicleAndAnActivityAsTheClientDoes()
        {
            // The person's and the vehicle's journal descriptions, then whether the activity's
            // description equals its number.
            Assert.Equal("Novák Jan|1AB 2345|True", fixture.Worker.Journal());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Adds the Catering service assembly to the Global, Core and Base ones, under the
            /// suffix _journal.
            /// </summary>
            public Fixture() : base("_journal", "BaseCateringJournalTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService", "BRILAVIO.BriroVio.Server.CateringService") { }
        }

        /// <summary>Works in the fixture's domain with the server published there; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Flags for reaching the form's and controls' non-public members by reflection.
            /// </summary>
            private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            /// <summary>
            /// The user on every request and the client's current user.
            /// </summary>
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");
            /// <summary>
            /// Start runs once per domain; the flag is set before the kernel starts.
            /// </summary>
            private static bool started;

            private static void Start()
            {
                if (started)
                    return;
                started = true;
                // The kernel is started with 0 and its Port is read afterwards, so the remoting
                // URLs use whatever port it took.
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                string mask = "tcp://127.0.0.1:" + kernel.Port + "/{0}";
                // Registering each type as a well-known client type makes new of that type return
                // a remoting proxy to the local kernel, at the path of the type's name without
                // Client; CinnostClient, for example, goes to path Cinnost.
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(RecordClient), typeof(NavigatorClient), typeof(ConfigManagerClient),
                    typeof(FormManagerClient), typeof(UzivatelskySloupecClient), typeof(CinnostClient), typeof(CinnostTypClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, string.Format(mask, client.Name.Substring(0, client.Name.Length - "Client".Length)));
                AppManager.ObjectAM.IdUser = admin;
            }

            /// <summary>A row of the table behind the licence (inserting a person or a vehicle is refused in demo mode).</summary>
            private static void Sql(string sql, params object[] values)
            {
                BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess dataAccess = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess;
                System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
                // Parameters are named p0, p1 and so on in the order of values, so the SQL refers
                // to them as @p0, @p1. BaseServiceTests.Sql takes name and value pairs instead.
                for (int i = 0; i < values.Length; i++)
                    dataAccess.CreateParameter(command, "p" + i, values[i]);
                dataAccess.ExecuteNonQuery(command);
            }

            private static ListRecord Osoba(string jmeno, string prijmeni)
            {
                Guid id = Guid.NewGuid();
                // The row fills every listed column, mostly with empty strings, and stamps admin
                // and NOW(3) as its change.
                Sql(@"INSERT INTO Osoba (ID_Osoba, Jmeno, Poznamka, Prijmeni, PrijmeniRodne, TitulPred, TitulZa, RodneCislo, OsobniCislo, Pohlavi, PIN,
CisloUctu, KodBanky, VariabilniSymbol, SpecifickySymbol, Ulice, Obec, PSC, CisloPopisne, Stat, ID_Zmenil, CasZmeny) VALUES (@p0, @p1, '', @p2, '', '', '', '', '', 0, '1234', '', '', '', '', '', '', '', '', '', @p3, NOW(3))",
                    id, jmeno, prijmeni, admin);
                // A ListRecord of the Osoba agenda with the person's id and BASE| columns, the
                // form of row that a record transfer hands to the objects control.
                ListRecord row = new ListRecord((int)KodAgenda.Osoba, id, 0);
                row.AddColValue("BASE|CasZmeny", DateTime.Now);
                row.AddColValue("BASE|Zmenil", "admin");
                row.AddColValue("BASE|Jmeno", jmeno);
                row.AddColValue("BASE|Prijmeni", prijmeni);
                row.AddColValue("BASE|Pohlavi", 0);
                return row;
            }

            /// <summary>Whether the service carried the operation out.</summary>
            private static bool Run<T>(EditRecordClient<T> service, EditRecord record, ExecRecordType type) where T : EditRecord
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(record, type, admin), out response);
                // Any other result, Troubles or LicenceRestriction among them, gives false; the
                // response details are dropped.
                return response.ExecResult == ExecRecordResult.OK;
            }

            private static void Ok(bool done)
            {
                // A failed setup step ends the Worker call with this exception.
                if (!done)
                    throw new InvalidOperationException("refused");
            }

            private static CinnostTyp Typ()
            {
                // A Guid in the name keeps each type distinct, since both CopiedActivity and
                // Journal create one.
                CinnostTyp typ = new CinnostTyp(Guid.NewGuid()) { Nazev = "Servis " + Guid.NewGuid(), Popis = "", Zkratka = "" };
                Ok(Run(new CinnostTypService(), typ, ExecRecordType.Insert));
                return typ;
            }

            /// <summary>
            /// An activity with Novák Jan saved in its edit form; Kopie, the description typed into its field and
            /// Dvořáková Eva added on the objects tab, then Uložit: each save's result, whether the copy's stored number
            /// is the next one, and the copy's stored description and persons.
            /// </summary>
            public string[] CopiedActivity()
            {
                // Start must come before the form, whose client services reach the server through
                // the registered proxies.
                Start();
                CinnostTyp typ = Typ();
                AgendaCinnost agenda = new AgendaCinnost();
                List<string> result = new List<string>();
                // The edit form comes from the activity agenda and is disposed after both saves.
                using (frmEdit form = agenda.GetFormEdit(agenda, null))
                {
                    form.EditRecord = new Cinnost(Guid.NewGuid()) { Popis = "Kontrola skladu", Typ = typ, Poznamka = "", IsNew = true };
                    // The form is shown and its last tab selected, with DoEvents processing
                    // pending messages, before its embedded controls are read.
                    form.Show();
                    // the objects tab shown (its Přidat)
                    DevExpress.XtraLayout.TabbedControlGroup tabs = (DevExpress.XtraLayout.TabbedControlGroup)typeof(frmEdit).GetField("tcgTabGroup", Private).GetValue(form);
                    tabs.SelectedTabPageIndex = tabs.TabPages.Count - 1;
                    Application.DoEvents();
                    // EmbeddedControls is a non-public property of frmEdit; exactly one of them
                    // must be a CinnostObjektControl.
                    CinnostObjektControl objekty = ((List<EmbeddedControl>)typeof(frmEdit).GetProperty("EmbeddedControls", Private).GetValue(form, null)).OfType<CinnostObjektControl>().Single();
                    // The transfer handler and the Exec overload that takes ExecRecordType are
                    // private, so they are called by reflection; the handler gets a null sender
                    // and the picked rows.
                    MethodInfo transfer = typeof(CinnostObjektControl).GetMethod("ListForm_OnRecordTransfer", Private);
                    MethodInfo exec = typeof(frmEdit).GetMethod("Exec", Private, null, new[] { typeof(ExecRecordType) }, null);
                    transfer.Invoke(objekty, new object[] { null, new RecordTransferEventArgs(new List<ListRecord> { Osoba("Jan", "Novák") }) });
                    // Exec's return value is recorded as text; the first expected entry is True.
                    result.Add(exec.Invoke(form, new object[] { ExecRecordType.Insert }).ToString());
                    // The original's stored number, read back by id, is the base for the copy's
                    // check.
                    int cislo = int.Parse(new CinnostService().Get(form.EditRecord.IdRecord, admin, false).Cislo);

                    // The later read by form.EditRecord.IdRecord expects to find the copy, so
                    // after CreateRecordCopy the form's record must be the copy.
                    form.CreateRecordCopy();
                    // After this, the Popis editor's EditValue is set in place of typing, so the
                    // save must take the description from the editor.
                    Application.DoEvents();
                    ((DevExpress.XtraEditors.BaseEdit)form.GetLayoutControlEditItemByPropertyName("Popis").Control.UserControl).EditValue = "Kontrola skladu B";
                    transfer.Invoke(objekty, new object[] { null, new RecordTransferEventArgs(new List<ListRecord> { Osoba("Eva", "Dvořáková") }) });
                    result.Add(exec.Invoke(form, new object[] { ExecRecordType.Insert }).ToString());
                    Cinnost copy = new CinnostService().Get(form.EditRecord.IdRecord, admin, false);
                    // E.g. an original numbered 7 needs the copy stored as 8; a missing copy gives
                    // False and nulls for the next two entries.
                    result.Add((copy != null && copy.Cislo == (cislo + 1).ToString()).ToString());
                    result.Add(copy == null ? null : copy.Popis);
                    // The descriptions are sorted so the order of the two persons does not depend
                    // on the read.
                    result.Add(copy == null ? null : string.Join("|", new CinnostService().GetObjekty(copy).Select(o => o.Objekt.GetDescription()).OrderBy(d => d)));
                }
                return result.ToArray();
            }

            /// <summary>
            /// Meal type O1 saved with a canteen that holds it (the canteen's types tab); O1 deleted: whether the delete
            /// went through, and the meal type read again.
            /// </summary>
            public string DeleteHeldMealType()
            {
                Start();
                TypJidla o1 = new TypJidla(Guid.NewGuid()) { Kod = "O1", Popis = "Menu 1", Poznamka = "", Stav = true };
                Ok(Run(new TypJidlaService(), o1, ExecRecordType.Insert));
                Vydejna vydejna = new Vydejna(Guid.NewGuid()) { Kod = "V1", Nazev = "Jídelna A", Poznamka = "", Stav = true };
                // The canteen's types pack comes from the server object register by name. It is
                // filled with O1 and flagged DataChanged before it is attached to the canteen for
                // its insert.
                EmbeddedDataPack pack = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetEmbeddedDataPack("DpVydejnaTypyJidel");
                pack.Data = new List<TypJidla> { o1 };
                pack.DataChanged = true;
                vydejna.AddEmbeddedDataPack(pack);
                Ok(Run(new VydejnaService(), vydejna, ExecRecordType.Insert));

                // The delete goes through Run, so a refusal of any kind reads as False; the Get
                // afterwards shows whether O1 is still stored.
                bool deleted = Run(new TypJidlaService(), o1, ExecRecordType.Delete);
                TypJidla stored = new TypJidlaService().Get(o1.IdRecord, admin, false);
                // string.Join renders the bool as False and a null Kod as an empty field, e.g.
                // False| if O1 were gone.
                return string.Join("|", deleted, stored == null ? null : stored.Kod);
            }

            /// <summary>
            /// Novák Jan and vehicle 1AB 2345 changed through their services and a new activity saved: the journal's
            /// description of each change (the activity's: whether it is the activity's number).
            /// </summary>
            public string Journal()
            {
                Start();
                // The person and the vehicle are inserted by SQL only; the journal rows read below
                // are expected to describe their later updates through the services.
                Guid idOsoba = Osoba("Jan", "Novák").IdRecord;
                Guid idVozidlo = Guid.NewGuid();
                Sql("INSERT INTO Vozidlo (ID_Vozidlo, SPZ, Poznamka, TovarniZnacka, PIN, ID_Zmenil, CasZmeny) VALUES (@p0, '1AB 2345', '', 'Škoda', '1111', @p1, NOW(3))", idVozidlo, admin);
                Osoba osoba = new OsobaService().Get(idOsoba, admin, false);
                osoba.Poznamka = "sklad";
                Ok(Run(new OsobaService(), osoba, ExecRecordType.Update));
                Vozidlo vozidlo = new VozidloService().Get(idVozidlo, admin, false);
                vozidlo.Poznamka = "servis";
                Ok(Run(new VozidloService(), vozidlo, ExecRecordType.Update));
                Cinnost cinnost = new Cinnost(Guid.NewGuid()) { Popis = "Kontrola", Typ = Typ(), Poznamka = "" };
                Ok(Run(new CinnostService(), cinnost, ExecRecordType.Insert));

                List<string> popisy = new List<string>();
                // One query runs per id in this order. popisy is read by position, so each id must
                // yield exactly one journal row for the indexes to line up.
                foreach (Guid id in new[] { idOsoba, idVozidlo, cinnost.IdRecord })
                {
                    BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess dataAccess = BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess.DataAccess;
                    System.Data.Common.DbCommand command = dataAccess.CreateCommandText("SELECT z.PopisZaznam FROM Zurnal z WHERE z.IdZaznam = @id");
                    dataAccess.CreateParameter(command, "id", id);
                    dataAccess.ExecuteReader(command, delegate(BRILAVIO.BriroVio.Server.BaseDbObjects.RowDataReader reader) { popisy.Add(reader.Get<string>("PopisZaznam")); });
                }
                // The activity's journal description is compared with its stored number, giving
                // True when both hold the same text.
                return string.Join("|", popisy[0], popisy[1], popisy[2] == new CinnostService().Get(cinnost.IdRecord, admin, false).Cislo);
            }
        }
    }
}
