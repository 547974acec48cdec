namespace Kcs.Core.Tests
{
    using System;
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

        [Fact]
        public void ExternalDataReadsAPersonFieldWhoseNameBeginsWithAListField()
        {
            // Configured paths are upper-cased, as the external data settings are read.
            var person = new Dorneno.Kcs.Persons.Dtos.PersonDto { ChildrenAuthority = Dorneno.Kcs.Persons.Dtos.ChildrenAuthority.Item1 };

            Assert.Equal(Dorneno.Kcs.Persons.Dtos.ChildrenAuthority.Item1, ReflectionHelper.GetObjectFieldValueWithList(person, "", "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.CHILDRENAUTHORITY"));
        }
    }
}
