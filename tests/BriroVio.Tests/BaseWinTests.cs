/*
 * Tests the Windows client module. One database test runs the server's agenda column listing
 * inside the fixture's domain through Worker and checks that each base column alias is a property
 * of its record class. The other tests drive controls directly: ObjektPravoControl passing a
 * root's change on to children that inherit, and editing a right through its tree. A further test
 * has FotografieControl clearing its photo. Private control fields are read by reflection under
 * their names, so renaming one breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseWin;
using BRILAVIO.BriroVio.Client.Global;
using Xunit;

namespace BriroVio.Tests
{
    public class BaseWinTests : IClassFixture<BaseWinTests.Fixture>
    {
        private readonly Fixture fixture;

        public BaseWinTests(Fixture fixture)
        {
            this.fixture = fixture;
        }

        [ServerBaseTests.DbFact]
        public void AgendaItemsOfBaseRecordsAreTheirProperties()
        {
            // The edit form binds each item's editor to the record property of the item's name, and the
            // agenda reads its value under that name; a reference column (ID_X) stands under its property.
            foreach (Type record in new[] { typeof(Osoba), typeof(Vozidlo), typeof(OrganizacniStruktura), typeof(Cinnost) })
            {
                // The KodAgenda member is found by the record class's name; Enum.Parse throws if a
                // record has no member of the same name.
                string[] aliases = fixture.Worker.BaseColumns((int)Enum.Parse(typeof(KodAgenda), record.Name));
                // Each record must list its reference column: Typ for Cinnost, NadStruktura for
                // OrganizacniStruktura, and OrganizacniStruktura for Osoba and Vozidlo.
                Assert.Contains(record.Name == "Cinnost" ? "Typ" : record.Name == "OrganizacniStruktura" ? "NadStruktura" : "OrganizacniStruktura", aliases);
                // An empty result means every alias is a public property of the record, which the
                // edit form's binding by name depends on.
                Assert.Empty(aliases.Where(a => record.GetProperty(a) == null));
            }
        }

        public class Fixture : ServiceDomainFixture<Worker>
        {
            /// <summary>
            /// Passes a database name suffix, a test name and the server service assemblies that
            /// Worker's calls reach.
            /// </summary>
            public Fixture() : base("_basewin", "BaseWinTests", "BRILAVIO.BriroVio.Server.GlobalService", "BRILAVIO.BriroVio.Server.CoreService", "BRILAVIO.BriroVio.Server.BaseService") { }
        }

        /// <summary>
        /// Deriving from MarshalByRefObject lets the test call Worker across into the fixture's
        /// domain through a proxy; only the string array results come back.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            /// <summary>Column items of the agenda (data packs left out), as the server gives them to the client.</summary>
            public string[] BaseColumns(int agenda)
            {
                List<AgendaPrvekItem> items = new BRILAVIO.BriroVio.Server.GlobalService.CommonService().GetAgendaSloupecAll(agenda, Guid.Empty);
                // Only base items that are columns are kept, which leaves out the data packs.
                return items.Where(i => i.IsBaseItem && i.IsColumn).Select(i => i.AliasColumn).ToArray();
            }
        }

        [Fact]
        public void ObjektPravoControl_ParentChangeReachesInheritingChildren()
        {
            ObjektPravoItem root = new ObjektPravoItem(Guid.NewGuid(), "Struktura");
            root.OptionShow = 1;
            ObjektPravoItem child = new ObjektPravoItem(Guid.NewGuid(), "Osoba");
            child.IdParent = root.IdRecord;
            child.OptionShow = 3;
            child.OptionEdit = 1;
            // Both items go into DirectOptions as a flat list, linked only by the child's
            // IdParent.
            ObjektPravo pravo = new ObjektPravo();
            pravo.DirectOptions.Add(root);
            pravo.DirectOptions.Add(child);

            ObjektPravoControl control = new ObjektPravoControl();
            int changes = 0;
            // The handler is attached before DataSource is set, so the final count of one also
            // shows that binding the data raises no DataChanged.
            control.DataChanged += (s, e) => changes++;
            control.DataSource = pravo;

            // The focused node is the root; forbidding it turns the child's inherited "allowed" (3)
            // into inherited "forbidden" (2), and its own value stays.
            root.OptionShow = 0;

            // The child's show goes from 3 to 2 while its own edit value 1 stays, and the whole
            // change raises a single DataChanged.
            Assert.Equal(2, child.OptionShow);
            Assert.Equal(1, child.OptionEdit);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void ObjektPravoControl_TheTreeShowsTheRightsAndAnEditedCellSetsTheRight()
        {
            ObjektPravoItem root = new ObjektPravoItem(Guid.NewGuid(), "Struktura");
            root.OptionEdit = 1;
            ObjektPravo pravo = new ObjektPravo();
            pravo.DirectOptions.Add(root);
            ObjektPravoControl control = new ObjektPravoControl();
            // The control's handle is created before binding because this test opens an in-place
            // editor on the tree; the previous test touches no UI and skips this.
            control.CreateControl();
            int changes = 0;
            control.DataChanged += (s, e) => changes++;
            control.DataSource = pravo;
            // The tree is a private field reached by reflection under the name
            // trlPravoObjektDirect.
            var tree = (DevExpress.XtraTreeList.TreeList)typeof(ObjektPravoControl).GetField("trlPravoObjektDirect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

            // The root node is focused after binding, and its cell shows the item's OptionEdit
            // value of 1.
            Assert.Equal(1, tree.FocusedNode.GetValue(tree.Columns["OptionEdit"]));

            // The root's editor offers only forbidden (0) and allowed (1); the chosen value is posted at once.
            tree.FocusedColumn = tree.Columns["OptionShow"];
            // The editor opens for the focused node, the root, in the OptionShow column just
            // focused.
            tree.ShowEditor();
            var editor = (DevExpress.XtraEditors.ImageComboBoxEdit)tree.ActiveEditor;
            Assert.Equal(2, editor.Properties.Items.Count);
            editor.EditValue = 1;

            // The item now holds the chosen 1, with one DataChanged for the edit.
            Assert.Equal(1, root.OptionShow);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void FotografieControl_ClearButtonRemovesThePhoto()
        {
            MemoryStream png = new MemoryStream();
            // A real 2×2 PNG gives the control image bytes it can load.
            new Bitmap(2, 2).Save(png, ImageFormat.Png);
            Fotografie foto = new Fotografie();
            foto.Foto = png.ToArray();
            // A set update time lets the test show that clearing resets it too.
            foto.CasAktualizace = DateTime.Now;

            FotografieControl control = new FotografieControl();
            // Data is assigned before the handler is attached, so only the click is counted.
            control.Data = foto;
            int changes = 0;
            control.DataChange += (s, e) => changes++;
            // The button edit is the private field bteAktualizace, read by reflection.
            BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit button = (BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit)typeof(FotografieControl)
                .GetField("bteAktualizace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

            // The second button, at index 1, is the one that clears the photo; changing the button
            // order breaks this.
            button.PerformClick(button.Properties.Buttons[1]);

            // Both the photo bytes and the update time become null, and exactly one DataChange is
            // raised.
            Assert.Null(foto.Foto);
            Assert.Null(foto.CasAktualizace);
            Assert.Equal(1, changes);
        }
    }
}
