/*
 * Checks the web client's Access module without a database. It checks that every agenda and
 * embedded control or data pack type in the module's assembly can be created and that agenda codes
 * don't clash. It checks that periods describe themselves with their localized unit and that a
 * posted combo value comes back as the line-type enum. It checks that the calendar data pack
 * rejects a repeated date. Each test builds its own objects, so the tests share no state and run
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWeb;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using Xunit;

namespace BriroVio.Tests
{
    public class AccessWebTests
    {
        [Fact]
        public void EveryRegisteredTypeOfTheModuleIsCreatedAndAgendaCodesAreDistinct()
        {
            // WebModuleRegister creates each Agenda/embedded type of AccessWeb.dll; one failure ends the whole scan.
            Type[] bases = { typeof(Agenda), typeof(WebEmbeddedControl), typeof(WebEmbeddedDataPack), typeof(WebEmbeddedDataPackClient) };
            // Only types assignable to one of the four bases are created, each by full name
            // through its own assembly, so each needs a public parameterless constructor; a
            // constructor that throws fails the test.
            List<object> created = typeof(AgendaZona).Assembly.GetTypes().Where(t => bases.Any(b => b.IsAssignableFrom(t)))
                .Select(t => t.Assembly.CreateInstance(t.FullName)).ToList();
            List<Agenda> agendy = created.OfType<Agenda>().ToList();
            // Equal counts before and after Distinct mean no two agendas report the same
            // KodAgenda.
            Assert.Equal(agendy.Count, agendy.Select(a => a.KodAgenda).Distinct().Count());
            Assert.Contains(KodAgenda.KomunikacniLinka, agendy.Select(a => a.KodAgenda));
            Assert.Contains("ZonaPristup", created.OfType<WebEmbeddedControl>().Select(c => c.PrvekAlias));
        }

        [Fact]
        public void APeriodIsDescribedByItsAmountAndUnitName()
        {
            // Description joins the amount, a space and the unit's resource string; "5|m" is the
            // amount|unit text form, the same text Perioda(5, m) gives back as DbValue in the
            // address point tests.
            Assert.Equal("5 " + WebResourceManager.GetString("Access_PeriodaEditor_UnitMinute"), PeriodaExtension.Description(new Perioda("5|m")));
            Assert.Equal("2 " + WebResourceManager.GetString("Access_PeriodaEditor_UnitHour"), PeriodaExtension.Description(new Perioda(2, PeriodaJednotka.h)));
            Assert.Equal("30 " + WebResourceManager.GetString("Access_PeriodaEditor_UnitSecond"), PeriodaExtension.Description(new Perioda("30|s")));
        }

        [Fact]
        public void APostedLineTypeComesBackAsTheEnumThatTheTypeSwitchReads()
        {
            // EdtSpecKomunikacniLinka casts the type combo's EditValue to KomunikacniLinkaTyp after each post-back.
            var combo = (BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox)new AgendaKomunikacniLinka().GetControl("Typ", null, true, true);
            // Post data are keyed by the control's UniqueID and carry the enum member's name as
            // text.
            var posted = new System.Collections.Specialized.NameValueCollection { { combo.UniqueID, KomunikacniLinkaTyp.ZarizeniNaETH.ToString() } };
            // LoadPostData returns true when the posted value changed the control, so true shows
            // the post was taken.
            Assert.True(((System.Web.UI.IPostBackDataHandler)combo).LoadPostData(combo.UniqueID, posted));
            // Casting a string EditValue would throw, so this passes only if the combo turned the
            // posted name into the enum.
            Assert.Equal(KomunikacniLinkaTyp.ZarizeniNaETH, (KomunikacniLinkaTyp)combo.EditValue);
        }

        [Fact]
        public void ACalendarWithADateTwiceFailsValidation()
        {
            PristupovyKalendarPolozkaDataPackWeb client = new PristupovyKalendarPolozkaDataPackWeb() { DataPack = new BRILAVIO.BriroVio.Client.AccessWeb.PristupovyKalendarPolozkaDataPack() };
            // The two items have distinct dates, so validation passes; the third constructor
            // argument is the item's name.
            client.DataPack.Data = new List<PristupovyKalendarPolozka> { new PristupovyKalendarPolozka(new DateTime(2024, 3, 29), 0, "Velký pátek", 1), new PristupovyKalendarPolozka(new DateTime(2024, 12, 24), 0, "Štědrý den", null) };
            Assert.True(client.ValidateData());
            // Setting Data marks the pack as changed.
            Assert.True(client.DataPack.DataChanged);

            ((List<PristupovyKalendarPolozka>)client.DataPack.Data).Add(new PristupovyKalendarPolozka(new DateTime(2024, 12, 24), 0, "Znovu", null));
            // A second item on 24 December makes validation fail, although its name differs.
            Assert.False(client.ValidateData());
        }
    }
}
