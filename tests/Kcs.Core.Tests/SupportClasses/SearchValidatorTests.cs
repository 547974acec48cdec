namespace Kcs.Core.Tests.SupportClasses
{
    using System.Collections.Generic;
    using System.Linq;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.SupportClasses.AllHandlers;
    using Xunit;

    public class SearchValidatorTests
    {
        private static SearchDto Supported()
        {
            // What a handler declares it can search on.
            var supported = new BuildSearchDto();
            supported.AddStringField("Dorneno.Kcs.Persons.Dtos.PersonDto.Name", new List<StringCompareType> { StringCompareType.StartsWith, StringCompareType.Like });
            supported.AddStringField("Dorneno.Kcs.Persons.Dtos.PersonDto.Street", new List<StringCompareType> { StringCompareType.StartsWith });
            supported.AddDateField("Dorneno.Kcs.Persons.Dtos.PersonDto.BirthDate", new List<DateCompareType> { DateCompareType.EqualsTo });
            return supported.SearchDto;
        }

        private static StringCriteriaDto Text(string name, StringCompareType compareType)
        {
            return new StringCriteriaDto { Name = name, DisplayName = name.Split('.').Last(), Value = "x", CompareType = compareType };
        }

        [Fact]
        public void UnsupportedCriteriaAreDroppedAndTheSearchRunsOnTheRest()
        {
            var requested = new SearchDto();
            requested.StringCriteriaList.Add(Text("Dorneno.Kcs.Persons.Dtos.PersonDto.Name", StringCompareType.StartsWith));
            requested.StringCriteriaList.Add(Text("Dorneno.Kcs.Persons.Dtos.PersonDto.City", StringCompareType.StartsWith));

            SearchValidationResultDto result = SearchValidator.ParseAdvanceSearch(requested, Supported(), null);

            Assert.Equal(SearchValidationResult.Warning, result.Result);
            Assert.Equal(new[] { "Dorneno.Kcs.Persons.Dtos.PersonDto.Name" }, requested.StringCriteriaList.Select(c => c.Name));
            Assert.Contains("City", Assert.Single(result.SearchValidationItemResultDtoList).ValidationMessageText);
        }

        [Fact]
        public void OnlyUnsupportedCriteriaMakeTheSearchInvalid()
        {
            var requested = new SearchDto();
            requested.StringCriteriaList.Add(Text("Dorneno.Kcs.Persons.Dtos.PersonDto.City", StringCompareType.StartsWith));

            Assert.Equal(SearchValidationResult.Error, SearchValidator.ParseAdvanceSearch(requested, Supported(), null).Result);

            var supportedOnly = new SearchDto();
            supportedOnly.StringCriteriaList.Add(Text("Dorneno.Kcs.Persons.Dtos.PersonDto.Name", StringCompareType.StartsWith));
            Assert.Equal(SearchValidationResult.Success, SearchValidator.ParseAdvanceSearch(supportedOnly, Supported(), null).Result);
        }

        [Fact]
        public void ContainsFallsBackToStartsWithWhereOnlyThatIsSupported()
        {
            var requested = new SearchDto();
            requested.StringCriteriaList.Add(Text("Dorneno.Kcs.Persons.Dtos.PersonDto.Street", StringCompareType.Like));

            SearchValidationResultDto result = SearchValidator.ParseAdvanceSearch(requested, Supported(), null);

            Assert.Equal(SearchValidationResult.Warning, result.Result);
            Assert.Equal(SearchValidationResult.Warning, Assert.Single(result.SearchValidationItemResultDtoList).Result);
        }

        [Fact]
        public void ACriterionInTheOnlyModeItsFieldSupportsRunsBesideAnUnsupportedOne()
        {
            var requested = new SearchDto();
            requested.StringCriteriaList.Add(Text("Dorneno.Kcs.Persons.Dtos.PersonDto.Street", StringCompareType.StartsWith));
            requested.StringCriteriaList.Add(Text("Dorneno.Kcs.Persons.Dtos.PersonDto.City", StringCompareType.StartsWith));

            SearchValidationResultDto result = SearchValidator.ParseAdvanceSearch(requested, Supported(), null);

            Assert.Equal(SearchValidationResult.Warning, result.Result);
            Assert.Equal(new[] { "Dorneno.Kcs.Persons.Dtos.PersonDto.Street" }, requested.StringCriteriaList.Select(c => c.Name));
        }

        [Fact]
        public void SearchIsForThisHandlerUnlessAnotherSourceIsNamed()
        {
            Assert.True(SearchValidator.IsValidSearchDto(new SearchDto(), "Dorneno.Kcs.Persons.Native"));
            Assert.True(SearchValidator.IsValidSearchDto(new SearchDto { ObjectSource = "dorneno.kcs.persons.native" }, "Dorneno.Kcs.Persons.Native"));
            Assert.False(SearchValidator.IsValidSearchDto(new SearchDto { ObjectSource = "Dorneno.Kcs.Persons.Brp" }, "Dorneno.Kcs.Persons.Native"));
        }
    }
}
