using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWeb;
using BRILAVIO.BriroVio.Client.AccessWeb.Controls;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The site's access screens: a right's edit in a person's rights popup, a bad or empty date in a
    /// calendar's days grid, the line picker's caption.
    /// </summary>
    public class WebAccessRightsCalendarTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>The control's HTML after the post-back argument given, and the form a browser posts back from it.</summary>
        private static NameValueCollection Post(Control control, string argument, Func<string, string> value)
        {
            ((IPostBackEventHandler)control).RaisePostBackEvent(argument);
            StringWriter html = new StringWriter();
            control.RenderControl(new HtmlTextWriter(html));
            NameValueCollection form = new NameValueCollection();
            foreach (Match field in Regex.Matches(html.ToString(), "<(input|select) [^>]*name=\"([^\"]+)\"[^>]*?(value=\"([^\"]*)\")?"))
                form[field.Groups[2].Value] = value(field.Groups[2].Value) ?? HttpUtility.HtmlDecode(field.Groups[4].Value);
            return form;
        }

        // The pencil of a node in the tree of own rights gives editors of its validity and fingerprint rule (the
        // markup holds the mode picker, bound to the mode); Update stores them on the node and on its child.
        [Fact]
        public void ANodesEditSetsItsValidityAndRuleAndItsChildFollows()
        {
            Page page = new Page();
            PristupPravoItem budova = new PristupPravoItem(Guid.NewGuid(), null, 0, "Budova A", true, true, true);
            PristupPravoItem dvere = new PristupPravoItem(Guid.NewGuid(), budova.IdRecord, 0, "Dveře", true, true, true);
            PristupPravoObjektStromCtrl ctrl = new PristupPravoObjektStromCtrl { EditAble = true, DataSource = new List<PristupPravoItem> { budova, dvere } };
            ASPxTreeList tree = new ASPxTreeList { ID = "tree" };
            tree.Columns.Add(new TreeListCommandColumn { Name = "CONTROLS" });
            tree.Columns.Add(new TreeListDataColumn { Name = "PlatiOd", FieldName = "PlatnostOd" });
            tree.Columns.Add(new TreeListDataColumn { Name = "PlatiDo", FieldName = "PlatnostDo" });
            tree.Columns.Add(new TreeListComboBoxColumn { Name = "RezimOtisku", FieldName = "Rezim" });
            tree.NodeUpdated += (s, e) => typeof(PristupPravoObjektStromCtrl).GetMethod("treePravoPristup_NodeUpdated", Private).Invoke(ctrl, new object[] { s, e });
            typeof(PristupPravoObjektStromCtrl).GetField("treePravoPristup", Private).SetValue(ctrl, tree);
            page.Controls.Add(ctrl);
            ctrl.Controls.Add(tree);
            typeof(PristupPravoObjektStromCtrl).GetMethod("Page_Load", Private).Invoke(ctrl, new object[] { null, EventArgs.Empty });

            NameValueCollection form = Post(tree, "EDIT|" + budova.IdRecord, name => name.EndsWith("$PlatnostOd") ? new DateTime(2027, 3, 1).ToString("d")
                : name.EndsWith("$PlatnostDo") ? new DateTime(2027, 12, 31).ToString("d") : name.EndsWith("$Rezim") ? "PouzeOtisk" : null);
            ((IPostBackDataHandler)tree).LoadPostData(tree.UniqueID, form);
            tree.RaisePostBackEvent("UPDATE");

            foreach (PristupPravoItem item in new[] { budova, dvere })
                Assert.Equal(new DateTime(2027, 3, 1) + "|" + new DateTime(2027, 12, 31) + "|PouzeOtisk", item.PlatnostOd + "|" + item.PlatnostDo + "|" + item.Rezim);
            foreach (string markup in new[] { "PristupPravoObjektStromCtrl.ascx", "PristupPravoObjektSkupinaSnimacuCtrl.ascx" })
                Assert.Matches("<EditCellTemplate><gwc:TransferEdit ID=\"transferModPristup\"[^>]*OnInit=\"transferModPristup_Init\" EditValue='<%# Bind\\(\"ModPristup\"\\) %>'",
                    new StreamReader(typeof(PristupPravoObjektStromCtrl).Assembly.GetManifestResourceStream(typeof(PristupPravoObjektStromCtrl).Namespace + "." + markup)).ReadToEnd());
        }

        // A new day with a date that is none, then with no date, is answered in the grid's edit row (kept with what was
        // typed); the calendar's days stay as they were.
        [Fact]
        public void ABadOrEmptyDateOfADayIsAnsweredInItsRowAndNothingIsAdded()
        {
            Page page = new Page();
            PristupovyKalendarPolozkaCtrl ctrl = new PristupovyKalendarPolozkaCtrl();
            ASPxGridView grid = new ASPxGridView { ID = "grid" };
            grid.Columns.Add(new GridViewCommandColumn { Name = "CONTROLS" });
            grid.Columns.Add(new GridViewDataDateColumn { Name = "Datum", FieldName = "Datum" });
            grid.Columns.Add(new GridViewDataTextColumn { Name = "Popis", FieldName = "Popis" });
            typeof(PristupovyKalendarPolozkaCtrl).GetField("gridSvatek", Private).SetValue(ctrl, grid);
            page.Controls.Add(grid);
            typeof(PristupovyKalendarPolozkaCtrl).GetMethod("CreateGrid", Private).Invoke(ctrl, null);
            List<PristupovyKalendarPolozka> dny = new List<PristupovyKalendarPolozka> { new PristupovyKalendarPolozka(new DateTime(2027, 1, 1), 0, "Nový rok", null) };
            ctrl.DataSource = dny;
            grid.DataSource = dny.ToList();

            foreach (string datum in new[] { "31.02.2027", "" })
            {
                NameValueCollection form = Post(grid, "NEW", name => name.EndsWith("$Datum") ? datum : name.EndsWith("$Popis") ? "Svátek" : null);
                ((IPostBackDataHandler)grid).LoadPostData(grid.UniqueID, form);
                grid.RaisePostBackEvent("UPDATE");
                StringWriter html = new StringWriter();
                grid.RenderControl(new HtmlTextWriter(html));
                Assert.Contains("color:red", html.ToString());
                Assert.Matches("name=\"grid\\$E\\$Datum\" value=\"" + datum + "\"", html.ToString());
                Assert.Single(dny);
            }
        }

        // A line taken from a row of the lines' list (as the address point's picker takes it) is named with its
        // stored COM or port.
        [Fact]
        public void APickedLineIsNamedWithItsStoredComOrPort()
        {
            Func<KomunikacniLinkaTyp, int?, string, int?, string> name = (typ, com, ip, port) =>
            {
                ListRecord row = new ListRecord((int)KodAgenda.KomunikacniLinka, Guid.NewGuid(), 0);
                row.AddColValue("BASE|CasZmeny", DateTime.Now);
                row.AddColValue("BASE|Zmenil", "admin");
                row.AddColValue("BASE|Typ", (int)typ);
                row.AddColValue("BASE|Com", com);
                row.AddColValue("BASE|IpAddress", ip);
                row.AddColValue("BASE|Port", port);
                return new AgendaKomunikacniLinka().GetEditRecordFromListRecord(row).GetDescription();
            };
            Assert.Equal("COM 3", name(KomunikacniLinkaTyp.PortCOM, 3, null, null));
            Assert.Equal("ETH 127.0.0.1:7141", name(KomunikacniLinkaTyp.ZarizeniNaETH, null, "127.0.0.1", 7141));
        }
    }
}
