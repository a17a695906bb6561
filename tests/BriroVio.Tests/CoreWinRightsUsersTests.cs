/*
 * Covers the Core Windows side in two ways. Database checks run in the fixture's Worker against
 * MariaDB: rights inherited from roles, user columns from definition to stored value, the
 * navigator's saved entries, and the licence calls. Each Worker method returns a string or string
 * array that is compared whole. The other tests need no database and build controls directly: the
 * module register's embedded controls, RoleControl and UzivatelOsobaControl editing their bound
 * data and raising DataChange once per edit, and a navigator folder's name. Worker scenarios
 * create their records under new Guids because all of them share the one database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseWin;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;
using Xunit;
using Register = BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister;

namespace BriroVio.Tests
{
    /// <summary>
    /// Windows Core: inherited rights, users in roles, user columns, the navigator's entries, the licence
    /// request error and the demo licence number (services on a fresh database BRIROVIO_TEST_DB + "_rightsusers"), and the
    /// Windows controls and dialogs they rest on.
    /// </summary>
    public class CoreWinRightsUsersTests : IClassFixture<CoreWinRightsUsersTests.Fixture>
    {
        private readonly Fixture fixture;

        public CoreWinRightsUsersTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void RightsInheritedFromNoRoleAreDeniedAndARolesStoredRightIsInheritedWhileDirectRightsStayUnset()
        {
            // no role: every right and element denied; the role's stored right inherited; the user's direct rights unset
            Assert.Equal("False:False:True:True", fixture.Worker.InheritedRights());
        }

        [ServerBaseTests.DbFact]
        public void AUserColumnGetsItsSystemNameAgendaItemAndStorageAndARecordKeepsItsValue()
        {
            // the item of the role agenda with its definition and caption; the value in the list and in the record;
            // a system name that is no SQL name gets one made from the id; a deleted column leaves its agenda
            Assert.Equal(new[] { "US_Telefon:Telefon:2:True", "123 456", "123 456", "True", "False" }, fixture.Worker.UserColumn());
        }

        [ServerBaseTests.DbFact]
        public void TheNavigatorsFavouritesAndRecentlyOpenedAgendasAreSavedAndReadBack()
        {
            // The fields read: the favourite's agenda, view type and name, then the recent entry's
            // id, group and count, and the saved layout text. The recent entry is expected back
            // under the id "L5", not the "X" it was saved with.
            Assert.Equal("5:1:Role:L5:103:3,layout", fixture.Worker.Navigator());
        }

        [ServerBaseTests.DbFact]
        public void AnOnlineLicenceRequestGivesItsErrorAndNoLicenceGivesAnEmptyNumber()
        {
            // Result code 4 with the service's error text, and an empty licence number because no
            // licence is present.
            Assert.Equal("4:licenční služba není dostupná:", fixture.Worker.Licence());
        }

        [Fact]
        public void TheEditFormFindsTheControlsOfTheRolesUsersAndPersonOfAUser()
        {
            // The register maps these names to control instances, and IsType accepts only the
            // exact class.
            Assert.IsType<RoleControl>(Register.ObjectRegister.GetEmbeddedControl("sRole"));
            Assert.IsType<UzivateleControl>(Register.ObjectRegister.GetEmbeddedControl("sUzivatele"));
            Assert.IsType<UzivatelOsobaControl>(Register.ObjectRegister.GetEmbeddedControl("UzivatelOsoba"));
        }

        [Fact]
        public void RoleControl_RemovingTheSelectedRoleTakesItOutOfTheUsersRolesAndReportsTheChange()
        {
            Role spravci = new Role(Guid.NewGuid()) { Nazev = "Správci" };
            Role vratni = new Role(Guid.NewGuid()) { Nazev = "Vrátní" };
            List<Role> role = new List<Role> { spravci, vratni };
            RoleControl control = new RoleControl { EditAble = true };
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            form.Controls.Add(control);
            form.Show();
            int changes = 0;
            control.DataChange += delegate { changes++; };
            // Data is assigned after the handler is attached, yet the count below ends at 1, so
            // assigning data raises no DataChange.
            control.Data = role;
            var list = (System.Windows.Forms.ListBox)control.Controls.Find("lbcSeznam", true)[0];
            var remove = (System.Windows.Forms.Button)control.Controls.Find("sbtOdebrat", true)[0];

            Assert.Equal("Správci", list.GetItemText(list.Items[0]));
            // The selection is cleared first so only the second role is selected and the click
            // removes exactly one.
            list.ClearSelected();
            list.SetSelected(1, true);
            remove.PerformClick();

            // The control edits the caller's list in place: the same list object now holds only
            // the first role.
            Assert.Equal(new[] { spravci }, role);
            Assert.Equal(1, changes);
            form.Close();
        }

        [Fact]
        public void UzivatelOsobaControl_TheDeletedPersonLeavesTheUsersPersonAndReportsTheChange()
        {
            BRILAVIO.BriroVio.Client.Base.UzivatelOsoba data = new BRILAVIO.BriroVio.Client.Base.UzivatelOsoba(new BRILAVIO.BriroVio.Client.Base.Osoba(Guid.NewGuid()));
            UzivatelOsobaControl control = new UzivatelOsobaControl();
            int changes = 0;
            control.DataChange += delegate { changes++; };
            control.Data = data;
            var edit = (BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit)control.Controls.Find("treOsoba", true)[0];

            Assert.Same(data.Osoba, edit.EditValue);
            // Assigning Data raised no change; only the edit below counts.
            Assert.Equal(0, changes);
            // Clearing the editor writes null into the bound object's Osoba and raises one change.
            edit.EditValue = null;

            Assert.Null(data.Osoba);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void ANavigatorFolderShowsTheNameItWasGiven()
        {
            NavigatorItem folder = new NavigatorItem("1", null, null, Guid.Empty, null, null, 102, NavigatorItemViewType.Folder, "Moje", 94, false, 0, null, null, NavigatorItemType.Custom, false);
            // A Folder item gives back from Nazev() the name it was constructed with.
            Assert.Equal("Moje", folder.Nazev());
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// The database suffix "_rightsusers" keeps this class's data apart from the other
            /// service test classes.
            /// </summary>
            public Fixture() : base("_rightsusers", "CoreWinRightsUsersTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService") { }
        }

        /// <summary>
        /// Works in the fixture's domain and answers in strings.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>
            /// Id of the seeded system user, the acting user for every request and the owner of the
            /// direct rights read below.
            /// </summary>
            private static readonly Guid admin = SystemUsers.GetSystemUserId(UzivatelTypSystem.SystemovyUzivatel);

            /// <summary>
            /// Returns the result's enum name. The scenarios ignore it and check the effects by
            /// reading the data back.
            /// </summary>
            private static string Exec(RoleService service, Role role, ExecRecordType type)
            {
                ExecRecordResponse response;
                service.ExecRecord(new ExecRecordRequest(role, type, admin), out response);
                return response.ExecResult.ToString();
            }

            /// <summary>
            /// Returns four flags joined by colons. They say whether the no-role list was empty,
            /// whether any right or element in it was allowed, whether the role's stored right was
            /// inherited on its own, and whether the admin's direct rights are all unset. The
            /// expected text is False:False:True:True.
            /// </summary>
            public string InheritedRights()
            {
                RoleService roleService = new RoleService();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Vrátní" };
                Exec(roleService, role, ExecRecordType.Insert);
                List<AgendaPravoItem> prava = new UzivatelService().GetAgendaPravoForInherit(new List<Guid>());
                // With no role, every right has OptionDirect false and every element has
                // VisibleDirect and EditableDirect false, not null.
                bool zadnaRole = prava.Where(p => p.IsPravo).All(p => p.OptionDirect == false) && prava.Where(p => p.IsPrvek).All(p => p.VisibleDirect == false && p.EditableDirect == false);

                // the role stores "Prohlížet" of the role agenda; the user's own rights store nothing
                role = roleService.Get(role.IdRecord, admin, false);
                List<AgendaPravoItem> rolePrava = new UzivatelService().GetAgendaPravoForInherit(new List<Guid> { role.IdRecord });
                AgendaPravoItem prohlizet = rolePrava.Single(p => p.IsPravo && p.IdAgenda == (int)KodAgenda.Role && p.IdPravoTyp == 1);
                prohlizet.OptionDirect = true;
                // Only the chosen item goes into the pack, so the update stores that one right for
                // the role.
                role.AddEmbeddedDataPack(new AgendaPravoDataPack { ParentRecord = role, Data = rolePrava.Where(p => p == prohlizet).ToList() });
                Exec(roleService, role, ExecRecordType.Update);
                rolePrava = new UzivatelService().GetAgendaPravoForInherit(new List<Guid> { role.IdRecord });
                // Checked by KeyField on a fresh read: right type 1 of Role is now true, while
                // type 2 of the same agenda stays false, so setting one right does not spread to
                // the others.
                bool zdedeno = rolePrava.Single(p => p.KeyField == prohlizet.KeyField).OptionDirect == true
                    && rolePrava.Single(p => p.IsPravo && p.IdAgenda == (int)KodAgenda.Role && p.IdPravoTyp == 2).OptionDirect == false;

                // The server pack, loaded directly for the admin, gives the user's own stored
                // rights. Here null means unset, unlike the false seen for a role that grants
                // nothing.
                AgendaPravoServerDataPack prima = new AgendaPravoServerDataPack { ParentRecord = new UzivatelService().Get(admin, admin, false) };
                prima.LoadData();
                bool primaNeurcena = ((List<AgendaPravoItem>)prima.Data).All(p => p.OptionDirect == null && p.VisibleDirect == null);
                return string.Join(":", prava.Count == 0, !zadnaRole, zdedeno, primaNeurcena);
            }

            private static string Definice()
            {
                StringWriter writer = new StringWriter();
                // A text editor definition with a 50-character limit, serialized with the same
                // XmlSerializer type that reads definitions back.
                new XmlSerializer(typeof(UzivatelskySloupecDefinice)).Serialize(writer, new UzivatelskySloupecDefinice { EditorType = UzivatelskySloupecEditorType.Text, TextMaxLength = 50 });
                return writer.ToString();
            }

            public string[] UserColumn()
            {
                List<string> result = new List<string>();
                UzivatelskySloupecService sloupecService = new UzivatelskySloupecService();
                // The system name Telefon becomes the column alias US_Telefon, which the role
                // value and the list column below use.
                UzivatelskySloupec sloupec = new UzivatelskySloupec(Guid.NewGuid()) { Agenda = (int)KodAgenda.Role, NazevSystem = "Telefon", NazevUzivatel = "Telefon", Definice = Definice(), Poznamka = "" };
                ExecRecordResponse response;
                sloupecService.ExecRecord(new ExecRecordRequest(sloupec, ExecRecordType.Insert, admin), out response);

                // Single requires the new column to be the Role agenda's only item with a user
                // column definition at this point.
                AgendaPrvekItem item = new CommonService().GetAgendaSloupecAll((int)KodAgenda.Role, admin).Single(i => i.UserColumnDefinition != null);
                result.Add(item.AliasColumn + ":" + item.UserColumnCaption + ":" + item.Type + ":" + item.ShowInPresentList);

                RoleService roleService = new RoleService();
                Role role = new Role(Guid.NewGuid()) { Nazev = "Recepce" };
                Exec(roleService, role, ExecRecordType.Insert);
                role = roleService.Get(role.IdRecord, admin, false);
                // The value is set by its alias and then saved by an ordinary update.
                role.SetUserColValue("US_Telefon", "123 456");
                Exec(roleService, role, ExecRecordType.Update);

                // Loaded through the generic list service with the user column described by its
                // definition. The row keys the value as parent alias, a bar, then column alias.
                List<BRILAVIO.BriroVio.Client.Global.ListRecord> list = new RecordService().LoadData((int)KodAgenda.Role,
                    new List<Column> { new Column((int)KodAgenda.Role, "BASE", "Nazev"), new Column((int)KodAgenda.Role, "BASE", "US_Telefon", -1, 0, item.UserColumnDefinition) }, null, null, admin);
                result.Add((string)list.Single(r => r.IdRecord == role.IdRecord).GetColValue("BASE|US_Telefon"));
                // Read again from the role record itself, so the value is checked in both the list
                // and the record.
                result.Add((string)roleService.Get(role.IdRecord, admin, false).GetUserColValue("US_Telefon"));

                // a harmless mistake: a system name with a space and a semicolon
                UzivatelskySloupec druhy = new UzivatelskySloupec(Guid.NewGuid()) { Agenda = (int)KodAgenda.Role, NazevSystem = "Tel; x", NazevUzivatel = "Fax", Definice = Definice(), Poznamka = "" };
                sloupecService.ExecRecord(new ExecRecordRequest(druhy, ExecRecordType.Insert, admin), out response);
                // A system name with a space and a semicolon is not used as the alias. The alias
                // is instead US_ plus the column's Guid in "N" format, 32 hex digits without
                // hyphens.
                result.Add(new CommonService().GetAgendaSloupecAll((int)KodAgenda.Role, admin).Any(i => i.AliasColumn == "US_" + druhy.IdRecord.ToString("N") && i.UserColumnCaption == "Fax").ToString());

                sloupecService.ExecRecord(new ExecRecordRequest(sloupecService.Get(druhy.IdRecord, admin, false), ExecRecordType.Delete, admin), out response);
                // After the delete no item captioned Fax is left, which gives "False".
                result.Add(new CommonService().GetAgendaSloupecAll((int)KodAgenda.Role, admin).Any(i => i.UserColumnCaption == "Fax").ToString());
                return result.ToArray();
            }

            public string Navigator()
            {
                NavigatorService service = new NavigatorService();
                Navigator navigator = service.Get(admin);
                // A favourite (Custom) entry for the Role agenda in List view, in group 102.
                navigator.Items.Add(new NavigatorItem("F1", null, null, admin, (int)KodAgenda.Role, null, 102, NavigatorItemViewType.List, "Role", 5, false, 0, null, null, NavigatorItemType.Custom, false));
                // A recently opened (Last) entry with a time and a count of 3, in group 103.
                navigator.Items.Add(new NavigatorItem("X", null, null, admin, (int)KodAgenda.Role, null, 103, NavigatorItemViewType.List, "Role", 5, false, 0, DateTime.Now, 3, NavigatorItemType.Last, false));
                // The layout text travels with the navigator and is saved by the same Save call.
                navigator.SetConfig("layout");
                service.Save(admin, navigator);

                // Read back from the service. Single on each type fails if the save left two
                // entries of one kind.
                navigator = service.Get(admin);
                NavigatorItem oblibena = navigator.Items.Single(i => i.Type == NavigatorItemType.Custom);
                NavigatorItem naposledy = navigator.Items.Single(i => i.Type == NavigatorItemType.Last);
                return oblibena.IdAgenda + ":" + (int)oblibena.ViewType + ":" + oblibena.Nazev + ":" + naposledy.Id + ":" + naposledy.IdGroup + ":" + naposledy.Pocet + "," + navigator.Config;
            }

            public string Licence()
            {
                List<string> error;
                // An online update with a licence number; the error list comes back as an out
                // value and is joined with commas.
                LicenceExecResult result = new CommonService().LicenceUpdate(admin, "123-456", LicenceDownlodType.OnLine, out error);
                // LicenceInfo still answers after the failed request, and its number is expected
                // to be empty.
                return (int)result + ":" + string.Join(",", error) + ":" + new CommonService().LicenceInfo().LicenseNumber;
            }
        }
    }
}
