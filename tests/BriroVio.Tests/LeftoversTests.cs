/*
 * Two checks on the Windows client. The column configuration control must build its tree from
 * three linked config rows and set each node's caption, and a licence result pack with a request
 * error must put its message into its description. The control is placed on a shown form so its
 * tree is live while it is read, and the form is closed even when an assertion fails.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.CoreWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraTreeList;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// Leftovers of the Windows client: the captions of the global configuration's column tree and the text of a
    /// failed licence request.
    /// </summary>
    public class LeftoversTests
    {
        [Fact]
        public void TheColumnConfigurationTreeShowsTheCaptionsOfGroupAgendaAndField()
        {
            // A group S1, the agenda A2 under it and the field A2|Jmeno under that, each naming
            // its parent in the second argument.
            List<AgendaPrvekConfig> data = new List<AgendaPrvekConfig>
            {
                new AgendaPrvekConfig("S1", null, null, 0, 1, false, false, true, 1, null, null, null, null, null),
                new AgendaPrvekConfig("A2", "S1", null, 0, 2, false, true, false, 1, (int)KodAgenda.Osoba, null, null, null, null),
                new AgendaPrvekConfig("A2|Jmeno", "A2", "Jmeno", 0, 1, true, false, false, 1, (int)KodAgenda.Osoba, 1, false, null, null),
            };
            AgendaPrvekConfigControl control = new AgendaPrvekConfigControl();
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            try
            {
                control.Data = data;
                // The tree is found by name among the control's children at any depth.
                TreeList tree = (TreeList)control.Controls.Find("trlAgendaPrvek", true)[0];

                // the caption column has no field in the record: the control sets each node's caption itself
                Assert.Equal("Obecné", tree.FindNodeByKeyID("S1").GetDisplayText("Caption"));
                Assert.Equal("Osoby", tree.FindNodeByKeyID("A2").GetDisplayText("Caption"));
                Assert.Equal("Jméno", tree.FindNodeByKeyID("A2|Jmeno").GetDisplayText("Caption"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AFailedLicenceRequestDescribesItsError()
        {
            LicenceExecResultPack pack = new LicenceExecResultPack(LicenceExecResult.RequestError, null, new List<string> { "licenční služba není dostupná" });

            // The description begins with the fixed text, then the error, then a line break.
            Assert.StartsWith("Při provádění požadavku na zakoupení/aktualizaci licence došlo k následující chybě: licenční služba není dostupná\n", pack.Description);
        }
    }
}
