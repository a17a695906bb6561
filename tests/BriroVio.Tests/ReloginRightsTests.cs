using System;
using System.Runtime.Remoting;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.AppServer;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows client: a user logged in after admin's logout gets his own rights, not admin's;
    /// a login refused by the client itself names the generic sign-in error's resource.
    /// </summary>
    public class ReloginRightsTests : IClassFixture<ReloginRightsTests.Fixture>
    {
        private readonly Fixture fixture;

        public ReloginRightsTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AUserLoggedInAfterAdminGetsOnlyTheRightsOfHisRole()
        {
            // Nový and Editovat of the cost centres: admin's, then the user's whose role grants only Prohlížet
            Assert.Equal("True,True|False,False", fixture.Worker.RightsAfterRelogin());
        }

        [Fact]
        public void ALoginRefusedByTheClientShowsTheGenericSignInError()
        {
            // frmUserLogIn.LogIn shows the resource named by the message, the generic key when it has none
            Exception ex = new UserLogLoginException();
            Assert.Equal("Nelze nalézt uživatele v systému pro dané přihlašovací údaje.", ResourceManager.ObjectRM.GetString(ex.Message ?? "Echo_Error_UserLogLoginError"));
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            public Fixture() : base("_relogin", "ReloginRightsTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService",
                "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        /// <summary>Works in the fixture's domain with the server published there; answers in strings.</summary>
        public class Worker : MarshalByRefObject
        {
            private static readonly Guid admin = new Guid("00000000-0000-0000-0000-000000000001");

            private static void Call(string sql, params object[] values)
            {
                BaseDataAccess data = BaseDataAccess.DataAccess;
                var command = data.CreateCommandText(sql);
                for (int i = 0; i < values.Length; i++)
                    data.CreateParameter(command, "p" + i, values[i]);
                data.ExecuteNonQuery(command);
            }

            private static string Rights(Agenda agenda)
            {
                return (agenda.GetPravoApplyType(OptionTypeAgenda.New) == true) + "," + (agenda.GetPravoApplyType(OptionTypeAgenda.Edit) == true);
            }

            /// <summary>
            /// A role granting the cost centres' Prohlížet and its user (through the schema's procedures); admin logs in and
            /// reads the agenda's rights, then the user logs in as Program does it (a new AppManager, a new main window).
            /// </summary>
            public string RightsAfterRelogin()
            {
                AppServerKernel kernel = new AppServerKernel();
                kernel.Start(0);
                foreach (Type client in new[] { typeof(UzivatelClient), typeof(CommonClient), typeof(NavigatorClient), typeof(ConfigManagerClient), typeof(FormManagerClient) })
                    RemotingConfiguration.RegisterWellKnownClientType(client, "tcp://127.0.0.1:" + kernel.Port + "/" + client.Name.Substring(0, client.Name.Length - "Client".Length));
                Guid role = Guid.NewGuid(), user = Guid.NewGuid();
                Call("CALL proc_RoleInsert(@p0, @p1, 'Prohlížení okruhů', NULL, NULL, '', 0, @rv)", role, admin);
                Call("INSERT INTO AgendaPravo (ID_Objekt, KeyField, OptionDirect, ID_Zmenil, CasZmeny) VALUES (@p0, 'A81#1', 1, @p1, NOW(3))", role, admin);
                Call("CALL proc_UzivatelInsert(@p0, @p1, 'Jan Novák', 'novak', '', 0, NULL, NULL, '', NULL, 0, 0, 0, @rv)", user, admin);
                Call("CALL proc_UzivatelRoleInsert(@p0, @p1, @p2)", user, role, admin);

                string dialog;
                bool cancel;
                AppManager.ObjectAM.IdUser = admin;
                LicenceCheckResultTests.Worker.MainWindow("admin", out dialog, out cancel).Dispose();
                Agenda agenda = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.NakladovyOkruh);
                string before = Rights(agenda);
                AppManager.ObjectAM = null;
                AppManager.ObjectAM.IdUser = user;
                LicenceCheckResultTests.Worker.MainWindow("novak", out dialog, out cancel).Dispose();
                return before + "|" + Rights(agenda);
            }
        }
    }
}
