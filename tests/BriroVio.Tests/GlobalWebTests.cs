/*
 * Checks the web client's helpers with fixed inputs: Easter Monday dates, stripping diacritics,
 * parsing GUID text and choosing a navigator group's caption. Each test calls a static helper or a
 * new object and compares the result.
 */
using System;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Utility;
using Xunit;

namespace BriroVio.Tests
{
    public class GlobalWebTests
    {
        [Fact]
        public void EasterMondayFollowsGaussAndItsAprilException()
        {
            // Easter Sunday 2024 is 31 March, so the Monday after it falls on 1 April.
            Assert.Equal(new DateTime(2024, 4, 1), UtilityDateTime.VelikonocniPondeli(2024));
            // 1981: the computed 26 April is replaced by 19 April (Sunday), so Monday is 20 April.
            Assert.Equal(new DateTime(1981, 4, 20), UtilityDateTime.VelikonocniPondeli(1981));
            // 2049: the computed 25 April is replaced by 18 April (Sunday), so Monday is 19 April.
            Assert.Equal(new DateTime(2049, 4, 19), UtilityDateTime.VelikonocniPondeli(2049));
        }

        [Fact]
        public void RemoveDiacriticsKeepsBaseLetters()
        {
            // Only the accents go; letter case and spaces stay as they were.
            Assert.Equal("Prilis zlutoucky kun", UtilityText.RemoveDiacritics("Příliš žluťoučký kůň"));
        }

        [Fact]
        public void GuidTextMustBeHyphenated()
        {
            Guid id = Guid.NewGuid();
            Guid parsed;
            // Guid's default text is hyphenated, so this braced form must parse back to the same
            // value, while the 32-digit form without hyphens must be refused.
            Assert.True(UtilityGuid.IsGuid("{" + id + "}", out parsed));
            Assert.Equal(id, parsed);
            Assert.False(UtilityGuid.IsGuid(id.ToString("N"), out parsed));
        }

        [Fact]
        public void NavigatorGroupCaptionFromResourcesOrPaddedNumber()
        {
            Assert.Equal("Zaznamy", new NavigatorGroup(103, 0, true).Caption());
            // Group 555 has no resource text, so its caption is the number itself.
            Assert.Equal("555", new NavigatorGroup(555, 0, true).Caption());
        }
    }
}
