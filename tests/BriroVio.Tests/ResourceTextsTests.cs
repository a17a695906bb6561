/*
 * Checks resource texts against the code that uses them. StatedTexts scrapes each generated
 * Designer class for the text its doc comment states (in English or Czech) and the key it passes
 * to GetString, while ResxTexts reads a resx's data entries. The first test compares the two key
 * by key and collects every mismatch. The other tests look texts up through the Windows and web
 * resource managers, and localize a ribbon's period group to check its two date captions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using RibbonControl = DevExpress.XtraBars.Ribbon.RibbonControl;
using Xunit;
using WinResources = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BriroVio.Tests
{
    /// <summary>Resource texts: the texts that the generated resource classes state, and the texts of values, messages and commands.</summary>
    public class ResourceTextsTests
    {
        /// <summary>
        /// Four levels up from the test's base directory; every folder and resx path below is
        /// relative to this root.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        const string Win = "BRILAVIO.BriroVio.Client.GlobalWin/src/Resource.resx";
        const string Web = "BRILAVIO.BriroVio.Client.GlobalWeb/src/WebResourceManager.resx";

        // The resx that the code reads a Designer's keys from: the web's pages read theirs through WebResourceManager.
        static readonly string[][] Designers = {
            new[] { "BRILAVIO.BriroVio.Client.GlobalWin/src", "Resource.*.Designer.cs", Win },
            new[] { "BRILAVIO.BriroVio.Client.Web/src/Resources", "*.Designer.cs", Web },
            new[] { "BRILAVIO.BriroVio.Server.ImportExportModulesService/src/Properties", "Resources.Designer.cs", "BRILAVIO.BriroVio.Server.ImportExportModulesService/src/Properties/Resources.resx" },
            new[] { "BRILAVIO.BriroVio.Server.MsSql/src", "Resources.Designer.cs", "BRILAVIO.BriroVio.Server.MsSql/src/Resources.resx" },
            new[] { "BaseClientObjects/src/Properties", "*.Designer.cs", "BRILAVIO.BriroVio.Server.BaseDbObjects/src/Properties/Resources.resx" } };

        /// <summary>
        /// Group 1 is the stated text up to the period that closes the summary, group 2 the key.
        /// Singleline lets the lazy .*? run across lines to the first GetString after that summary.
        /// </summary>
        static readonly Regex Stated = new Regex(@"///\s+(?:Looks up a localized string similar to |Hledá místní řetězec, který je podobný )(.*?)\.\r?\n\s*/// </summary>.*?GetString\(""([^""]+)""", RegexOptions.Singleline);

        static Dictionary<string, string> StatedTexts(string folder, string pattern)
        {
            var texts = new Dictionary<string, string>();
            // When one key is stated in several files, the last file read wins. Continued comment
            // lines are joined with "\n", and HTML entities are decoded so the text compares with
            // the resx's plain value.
            foreach (string file in Directory.GetFiles(Path.Combine(Root, folder), pattern))
                foreach (Match m in Stated.Matches(File.ReadAllText(file)))
                    texts[m.Groups[2].Value] = WebUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, @"\r?\n\s*///", "\n"));
            return texts;
        }

        static Dictionary<string, string> ResxTexts(string resx)
        {
            var texts = new Dictionary<string, string>();
            // CRLF inside a value becomes "\n", matching how stated texts are joined.
            foreach (XElement d in XDocument.Load(Path.Combine(Root, resx)).Root.Elements("data"))
                texts[(string)d.Attribute("name")] = ((string)d.Element("value")).Replace("\r\n", "\n");
            return texts;
        }

        [Fact]
        public void EveryKeyThatAGeneratedClassStatesHoldsThatText()
        {
            // Keyed by folder, so Designers[0][0] and Designers[1][0] select the Windows and web
            // scrapes.
            var stated = Designers.ToDictionary(d => d[0], d => StatedTexts(d[0], d[1]));
            var wrong = new List<string>();
            foreach (string[] d in Designers)
            {
                Dictionary<string, string> resx = ResxTexts(d[2]);
                // the Windows and the web texts share their keys: a key that only the other client's class states takes its text
                var texts = new Dictionary<string, string>(d[2] == Win ? stated[Designers[1][0]] : d[2] == Web ? stated[Designers[0][0]] : new Dictionary<string, string>());
                // Own keys are written after the other client's, so a key stated by both classes
                // is checked against this class's text. A key stated only by the web class is
                // still checked against the Windows resx.
                foreach (var own in stated[d[0]]) texts[own.Key] = own.Value;
                // Only keys present in the resx are compared; a stated key the resx lacks is not
                // reported.
                foreach (var text in texts)
                    if (resx.ContainsKey(text.Key) && resx[text.Key] != text.Value)
                        wrong.Add(d[2] + ": " + text.Key + " = " + resx[text.Key] + " (stated: " + text.Value + ")");
            }
            // Proves the regex really matched, since a scrape that found nothing would otherwise
            // pass with no mismatches.
            Assert.True(stated[Designers[0][0]].Count > 600 && stated[Designers[1][0]].Count > 400);
            // The message counts all mismatches but lists only the first 20.
            Assert.True(wrong.Count == 0, wrong.Count + " keys hold another text:\n" + string.Join("\n", wrong.Take(20)));
        }
        [Fact]
        public void ValuesMessagesAndCommandsSayWhatTheyName()
        {
            // a line's type as the Windows list (by the member's number) and the web list (by its name) look it up
            Assert.Equal("Zařízení na Ethernetu", WinResources.ObjectRM.GetString("Access_KomunikacniLinkaTyp_Item" + (int)KomunikacniLinkaTyp.ZarizeniNaETH));
            Assert.Equal("Sériová linka", WebResourceManager.GetString("Access_KomunikacniLinkaTyp_" + KomunikacniLinkaTyp.PortCOM));
            // a save refused for a taken internal number, formatted as the identifiers' agenda does
            IdentifikatorExecRecordTroubles troubles = new IdentifikatorExecRecordTroubles("42");
            // GetErrorDetail returns a resource key whose text is a format string; the refused
            // number "42" is placed into it.
            Assert.Equal("Identifikátor s interním číslem 42 již existuje.", string.Format(WinResources.ObjectRM.GetString(troubles.GetErrorDetail()), troubles.InvalidInterniCislo));
            Assert.Equal("Opravdu chcete provést plnou aktualizaci vybraných adresových bodů?", WinResources.ObjectRM.GetString("Access_Monitor_PlnaAktDialogQuestion"));
            Assert.Equal("Středa", WinResources.ObjectRM.GetString("Attendance_DayOfWeekControl_Wenesday"));
        }
        [Fact]
        public void ThePeriodsFirstDayIsLabelledFromAndItsLastDayTo()
        {
            using (RibbonControl ribbon = new RibbonControl())
            {
                RibbonPageGroupPerioda group = ControlsDevExprTests.CreatePerioda(ribbon);
                // A custom period from 3 to 20 May 2024. The two dates differ, so each date field
                // can be found by its value alone.
                group.SetObdobi(DatePeriodSelectedType.Vlastni, new DatePeriod(new DateTime(2024, 5, 3), new DateTime(2024, 5, 20)));
                // Localize sets the captions from the resources; the assertions read them only
                // after this call.
                WinResources.ObjectRM.Localize(ribbon);
                Assert.Equal("Datum od", ribbon.Items.OfType<BarEditItem>().Single(i => Equals(i.EditValue, new DateTime(2024, 5, 3))).Caption);
                Assert.Equal("Datum do", ribbon.Items.OfType<BarEditItem>().Single(i => Equals(i.EditValue, new DateTime(2024, 5, 20))).Caption);
            }
        }
    }
}
