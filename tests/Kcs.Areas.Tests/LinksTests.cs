using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Links.Dtos;
using Dorneno.Kcs.Links.Messages;
using Xunit;

namespace Kcs.Areas.Tests
{
    public sealed class LinksPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.links.cdr";

        public LinksPrograms()
            : base(new[] { ("Dorneno.Kcs.Links.Cdr.exe", Queue) }, new List<Dorneno.Kcs.Configuration.Dtos.ConfigurationVariableDto>())
        {
        }
    }

    /// <summary>
    /// The links store's jobs as the links hub sends them: store a link, change it, list the
    /// links related to an item.
    /// </summary>
    [Collection("Areas")]
    public class LinksTests : IClassFixture<LinksPrograms>
    {
        readonly LinksPrograms _programs;

        public LinksTests(LinksPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task CreateStoresTheLinkForTheUser()
        {
            var response = await Save(new LinkDto { Title = "Permits", Url = "http://127.0.0.1/permits" });

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select CreatedById from Link where LinkId = @id", response.LinkDto.Id, AreaPrograms.UserId));
        }

        [Fact]
        public async Task UpdateChangesTheStoredLink()
        {
            var created = (await Save(new LinkDto { Title = "Taxes", Url = "http://127.0.0.1/taxes" })).LinkDto;
            created.Url = "http://127.0.0.1/taxes-2";

            await Save(created);

            Assert.Equal(new[] { "http://127.0.0.1/taxes-2" }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select Url from Link where LinkId = @id", created.Id, "http://127.0.0.1/taxes-2"));
        }

        [Fact]
        public async Task RelatedSearchListsTheLinkedLinks()
        {
            var created = (await Save(new LinkDto { Title = "Waste", Url = "http://127.0.0.1/waste" })).LinkDto;
            await Save(new LinkDto { Title = "Other", Url = "http://127.0.0.1/other" });
            var request = new SearchRelatedLinkToNative
            {
                SearchRelatedObjectList = new List<SearchRelatedObject> { new SearchRelatedObject { ObjectId = created.Id, ObjectType = "Dorneno.Kcs.Links.Entities.Link" } },
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.LINK, LinksPrograms.Queue, request);

            var link = Assert.IsType<LinkDto>(Assert.Single(response.DtoList));
            Assert.Equal("http://127.0.0.1/waste", link.Url);
        }

        Task<CreateOrUpdateLinkResponse> Save(LinkDto link)
        {
            return _programs.Ask<CreateOrUpdateLinkResponse>(HubQueueName.LINK, LinksPrograms.Queue, new CreateOrUpdateLinkRequest(link));
        }
    }
}
