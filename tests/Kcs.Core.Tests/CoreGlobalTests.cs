namespace Kcs.Core.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Dorneno.Kcs.Core.Global;
    using Xunit;

    public class CoreGlobalTests
    {
        [Fact]
        public void ExtractHouseAddressSplitsStreetNumberLetterAndAddition()
        {
            HouseAddress address = HouseNumberExtract.ExtractHouseAddress("Main Street 12 A bis");

            Assert.Equal("Main Street", address.StreetName);
            Assert.Equal(12, address.HouseNumber);
            Assert.Equal("A", address.HouseLetter);
            Assert.Equal("bis", address.HouseNumberAddition);
        }

        [Fact]
        public void CryptographerDecryptsWhatItEncrypted()
        {
            string cipher = Cryptographer.Encrypt("kcs-password");

            Assert.NotEqual("kcs-password", cipher);
            Assert.Equal(cipher, "kcs-password".Encrypt());
            Assert.Equal("kcs-password", Cryptographer.Decrypt(cipher));
        }

        [Fact]
        public void EntityFqdnTravelsAsDottedTypeName()
        {
            string name = StringFunctions.ToString(EntityFqdn.ContactMoment);

            Assert.Equal("Dorneno.Kcs.ContactHistory.Entities.ContactMoment", name);
            Assert.Equal(EntityFqdn.ContactMoment, StringFunctions.ToEntityFqdn(name));
            Assert.Equal(EntityFqdn.ContactMoment, StringFunctions.ToEntityFqdn(name.Replace('.', '_')));
            Assert.Equal(EntityFqdn.NotFoundEntity, StringFunctions.ToEntityFqdn("Unknown.Type"));
        }

        [Fact]
        public void RemoveStringsFromStartStripsPhonePrefixesInTurn()
        {
            Assert.Equal("612345678", StringFunctions.RemoveStringsFromStart(new[] { "+31", "00", "0" }, "+310612345678"));
            Assert.Equal("612345678", StringFunctions.RemoveStringsFromStart(new[] { "+31", "00", "0" }, "0612345678"));
        }

        [Fact]
        public void BusinessDaysSkipWeekendsAndHolidays()
        {
            // Friday 3 May 2024 to Wednesday 8 May 2024, with Monday 6 May a holiday.
            var holidays = new List<DateTime> { new DateTime(2024, 5, 6) };
            DateTime start = new DateTime(2024, 5, 3, 10, 0, 0);
            DateTime end = new DateTime(2024, 5, 8, 9, 0, 0);

            Assert.Equal(2, StringFunctions.GetBusinessDays(start, end, holidays, false));
            Assert.Equal(3, start.GetBusinessDays(end, holidays, true));
            Assert.Equal(3, StringFunctions.GetNonBusinessDays(start, end, holidays, false));
        }

        [Fact]
        public void TransformAppliesStylesheetWithoutDeclaration()
        {
            const string xslt = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
                + "<xsl:template match='/'><Answer><xsl:value-of select='/faq/q'/></Answer></xsl:template></xsl:stylesheet>";

            Assert.Equal("<Answer>Why?</Answer>", StringFunctions.Transform(xslt, "<faq><q>Why?</q></faq>"));
        }

        [Fact]
        public void SpellcheckerChecksAndSuggestsFromDictionaryFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kcs-spell-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "nl-NL.aff"), "SET UTF-8\nTRY esianrtolcdugmphbyfvkwz\n");
            File.WriteAllText(Path.Combine(folder, "nl-NL.dic"), "2\nhuis\nstraat\n");

            Assert.True(Spellchecker.Spell("straat", "nl-NL", folder));
            Assert.False(Spellchecker.Spell("straaat", "nl-NL", folder));
            Assert.Contains("straat", Spellchecker.Suggest("straaat", "nl-NL", folder));
        }

        [Fact]
        public void SessionMinutesAreReadFromMinutesAndSeconds()
        {
            Assert.Equal(2.5, DateTimeFunctions.GetSessionMinutes("2:30"));
        }

        [Fact]
        public void EmployeeQueryDropsStopWords()
        {
            Assert.Equal("Jan Berg", StopWordsHelper.GetFilteredQuery("Jan van den Berg").Trim());
        }
    }
}
