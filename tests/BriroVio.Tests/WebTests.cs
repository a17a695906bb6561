/*
 * Checks two web-client rules: the user agenda's record validation of the validity range and the
 * password confirmation, and the licence page's private product-number check.
 */
using System;
using System.Reflection;
using BRILAVIO.BriroVio.Client.CoreWeb;
using BRILAVIO.BriroVio.Client.Web;
using Xunit;
using Uzivatel = BRILAVIO.BriroVio.Client.Core.Uzivatel;

namespace BriroVio.Tests
{
    /// <summary>
    /// Pravidla webového klienta (041) a jeho agendy uživatelů (022).
    /// </summary>
    public class WebTests
    {
        [Fact]
        public void UserValidation_RefusesInvertedValidityAndPasswordMismatch()
        {
            AgendaUzivatel agenda = new AgendaUzivatel();
            Uzivatel uzivatel = new Uzivatel(Guid.NewGuid()) { Password = "a", PasswordCheck = "a" };

            // A validity that starts a day after it ends is refused. Setting both ends to the same
            // day then passes, so an equal range counts as valid.
            uzivatel.PlatnostOd = new DateTime(2020, 1, 2);
            uzivatel.PlatnostDo = new DateTime(2020, 1, 1);
            Assert.False(agenda.ValidateRecord(uzivatel));

            uzivatel.PlatnostDo = uzivatel.PlatnostOd;
            Assert.True(agenda.ValidateRecord(uzivatel));

            // With the range already valid, only the mismatching confirmation can cause this
            // refusal.
            uzivatel.PasswordCheck = "b";
            Assert.False(agenda.ValidateRecord(uzivatel));
        }

        [Fact]
        public void LicencePage_RefusesMadeUpProductNumber()
        {
            // The check is private, so it is looked up and invoked through reflection on a page
            // instance.
            MethodInfo check = typeof(Licence).GetMethod("IsValidProduktoveCislo", BindingFlags.Instance | BindingFlags.NonPublic);
            Licence page = new Licence();

            Assert.False((bool)check.Invoke(page, new object[] { "ABCDE-12345-FGHIJ-67890" }));
            Assert.False((bool)check.Invoke(page, new object[] { "ABCDE-12345" }));
        }
    }
}
