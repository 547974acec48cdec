using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Themes.Dtos;
using Dorneno.Kcs.Themes.Messages;
using Xunit;

namespace Kcs.Areas.Tests
{
    public sealed class ThemesPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.themes.cdr";

        public ThemesPrograms()
            : base(new[] { ("Dorneno.Kcs.Themes.Cdr.exe", Queue) },
                  new Dorneno.Kcs.Themes.Cdr.DefaultConfigurationSettings().GetSettingsList())
        {
        }
    }

    /// <summary>
    /// The themes store's jobs as the themes hub sends them: create, search by title, detail,
    /// delete.
    /// </summary>
    [Collection("Areas")]
    public class ThemesTests : IClassFixture<ThemesPrograms>
    {
        readonly ThemesPrograms _programs;

        public ThemesTests(ThemesPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task CreateStoresTheThemeAndRefusesASecondWithTheSameTitle()
        {
            var title = "Parking " + Guid.NewGuid().ToString("N");
            var response = await Create(title);

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal(new[] { "parking permit" }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select Keywords from Theme where Title = @id", title, "parking permit"));
            Assert.Equal(ActionResult.Exists, (await Create(title.ToUpperInvariant())).Result);
        }

        [Fact]
        public async Task SearchFindsTheThemeByAWordOfItsTitle()
        {
            var word = "Waste" + Guid.NewGuid().ToString("N");
            var created = await Create("Collection of " + word);
            await Create("Something else " + Guid.NewGuid().ToString("N"));
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.THEMES.DTOS.THEMEDTO.TITLE", Value = word.ToLowerInvariant(), CompareType = StringCompareType.Equal } } };

            var response = await _programs.Ask<SearchThemeResponse>(HubQueueName.THEME, ThemesPrograms.Queue, new SearchThemeRequest(search, null));

            Assert.Equal(created.ThemeDto.Id, Assert.Single(response.ThemeDtoList).Id);
        }

        [Fact]
        public async Task DetailReturnsTheStoredTheme()
        {
            var title = "Passport " + Guid.NewGuid().ToString("N");
            var created = await Create(title);

            var response = await _programs.Ask<FetchDetailResponse>(HubQueueName.THEME, ThemesPrograms.Queue, new FetchDetailRequest { PartialDto = new ThemeDto { Id = created.ThemeDto.Id } });

            var theme = Assert.IsType<ThemeDto>(response.DetailDto);
            Assert.Equal(title, theme.Title);
        }

        [Fact]
        public async Task DeleteRemovesTheTheme()
        {
            var title = "Old " + Guid.NewGuid().ToString("N");
            var created = await Create(title);

            var response = await _programs.Ask<DeleteThemeResponse>(HubQueueName.THEME, ThemesPrograms.Queue, new DeleteThemeRequest(new ThemeDto { Id = created.ThemeDto.Id }));

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Empty(_programs.ColumnOnceEqual(_programs.CdrDatabase, "select Title from Theme where Title = @id", title));
        }

        Task<CreateOrUpdateThemeResponse> Create(string title)
        {
            var theme = new ThemeDto
            {
                Title = title,
                Description = "<p>About " + title + "</p>",
                Keywords = new List<string> { "parking", "permit" },
                CreatedBy = AreaPrograms.UserId,
                Settings = new List<ThemeSettingDto>(),
            };
            return _programs.Ask<CreateOrUpdateThemeResponse>(HubQueueName.THEME, ThemesPrograms.Queue, new CreateOrUpdateThemeRequest(theme), m => m.ThemeDto != null && m.ThemeDto.Title == title);
        }
    }
}
