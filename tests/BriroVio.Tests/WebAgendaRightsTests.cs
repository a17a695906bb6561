/*
 * Checks the web rights window for a system user. The Worker runs in the fixture's domain and
 * loads the rights the way the window does: a data pack, then the show control, then inheritance
 * from roles. It reads them once without a role, then again after inserting a role that grants one
 * right and assigning the user to it. The summary string holds two rights' option results and the
 * agenda's state for each reading.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWeb;
using BRILAVIO.BriroVio.Client.CoreWeb.Controls;
using AgendaPravoDataPack = BRILAVIO.BriroVio.Client.CoreWeb.AgendaPravoDataPack;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.CoreService;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Práva uživatele k agendám ve webu: okno práv ukazuje práva zděděná z rolí uživatele.
    /// </summary>
    public class WebAgendaRightsTests : IClassFixture<WebAgendaRightsTests.Fixture>
    {
        /// <summary>
        /// The fixture is shared by the tests of this class.
        /// </summary>
        private readonly Fixture fixture;

        public WebAgendaRightsTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void TheUsersRightsShowTheValuesInheritedFromHisRolesAndDeniedWithoutARole()
        {
            // Prohlížet, Nový and the agenda Uživatelé: without a role all denied by roles (2); the role grants Prohlížet (3)
            Assert.Equal("2,2,0|3,2,", fixture.Worker.InheritedRights());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Loads the global and core service assemblies into the fixture's domain under the
            /// "_webagendapravo" suffix.
            /// </summary>
            public Fixture() : base("_webagendapravo", "WebAgendaRightsTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService") { }
        }

        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// All service calls and inserted rows are made in the name of the system user.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// The user's rights as the rights window loads them (its pack, the pack client, the show control).
            /// </summary>
            private static string Show(Uzivatel uzivatel)
            {
                // The pack loads the rights of the user set as its ParentRecord.
                AgendaPravoDataPack pack = new AgendaPravoDataPack() { ParentRecord = uzivatel };
                pack.ReLoadData(admin);
                AgendaPravoShowCtrl ctrl = new AgendaPravoShowCtrl() { DataSource = (List<AgendaPravoItem>)pack.Data };
                // A control built with new has no tree, so one is put into the private treeAgenda
                // field before inheritance is applied.
                typeof(AgendaPravoShowCtrl).GetField("treeAgenda", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ctrl, new DevExpress.Web.ASPxTreeList.ASPxTreeList());
                // AgendaPravoInherit must write the inherited results into the control's
                // DataSource items.
                new AgendaPravoDataPackWeb() { DataPack = pack }.AgendaPravoInherit(ctrl, admin);
                // "A4" is the agenda item, and "A4#1" and "A4#2" are its rights. Single throws if
                // a key is missing or repeated.
                AgendaPravoItem agenda = ctrl.DataSource.Single(item => item.KeyField == "A4");
                return ctrl.DataSource.Single(item => item.KeyField == "A4#1").OptionResult + "," + ctrl.DataSource.Single(item => item.KeyField == "A4#2").OptionResult
                    + "," + (agenda.ResultState.HasValue ? Convert.ToInt32(agenda.ResultState.Value).ToString() : "");
            }

            private static void Execute(string sql, params object[] values)
            {
                // The raw inserts use the server's shared data access object.
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                DbCommand command = dataAccess.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i++)
                    dataAccess.CreateParameter(command, "p" + i, values[i]);
                dataAccess.ExecuteNonQuery(command);
            }

            public string InheritedRights()
            {
                // The import/export system user starts without roles.
                Guid idImpExp = SystemUsers.GetSystemUserId(UzivatelTypSystem.ImpExp);
                Uzivatel impexp = new UzivatelService().Get(idImpExp, admin, false);
                // The first reading is taken before any role exists, so it holds the rights
                // without a role.
                string result = Show(impexp);

                RoleService roleService = new RoleService();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Prohlížení uživatelů" };
                ExecRecordResponse response;
                // The role is saved through its service, so it exists when the rows below refer to
                // its IdRecord.
                roleService.ExecRecord(new ExecRecordRequest(role, ExecRecordType.Insert, admin), out response);
                // Gives the role right "A4#1" with OptionDirect 1. NOW(3) fills the change time.
                Execute("INSERT INTO AgendaPravo (ID_Objekt, KeyField, OptionDirect, ID_Zmenil, CasZmeny) VALUES (@p0, 'A4#1', 1, @p1, NOW(3))", role.IdRecord, admin);
                // Assigns the role to the user. The second reading must show the right as
                // inherited.
                Execute("INSERT INTO UzivatelRole (ID_Uzivatel, ID_Role, ID_Zmenil, CasZmeny) VALUES (@p0, @p1, @p2, NOW(3))", idImpExp, role.IdRecord, admin);

                // Both readings are joined with "|" in the order before and after.
                return result + "|" + Show(impexp);
            }
        }
    }
}
