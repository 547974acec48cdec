using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Messages;
using Xunit;

namespace Kcs.Areas.Tests
{
    public sealed class FilesPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.files.cdr";
        public static readonly string SharedFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kcs-files-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        public FilesPrograms()
            : base(new[] { ("Dorneno.Kcs.Files.Cdr.exe", Queue) }, Settings())
        {
        }

        // The shared file folder that linked files are taken from.
        internal static IList<ConfigurationVariableDto> Settings()
        {
            var settings = new Dorneno.Kcs.Files.Cdr.DefaultConfigurationSettings().GetSettingsList();
            settings.First(s => s.Name == "SHAREDFILEPATH").Value = SharedFolder;
            return settings;
        }
    }

    /// <summary>
    /// The files store's jobs as the files hub sends them: store a file from the shared folder,
    /// search it by title, its detail, delete it.
    /// </summary>
    [Collection("Areas")]
    public class FilesTests : IClassFixture<FilesPrograms>
    {
        readonly FilesPrograms _programs;

        public FilesTests(FilesPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task CreateStoresTheSharedFile()
        {
            var response = await Create("Permit form " + Guid.NewGuid().ToString("N"), "permit.pdf");

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal("pdf", response.FileDto.Type);
            Assert.Equal(new[] { Path.Combine(FilesPrograms.SharedFolder, "permit.pdf") }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select Path from FileEntity where FileEntityId = @id", response.FileDto.Id, Path.Combine(FilesPrograms.SharedFolder, "permit.pdf")));
        }

        [Fact]
        public async Task SearchFindsTheFileByItsTitle()
        {
            var word = "Tax" + Guid.NewGuid().ToString("N");
            var created = await Create("Form for " + word, "tax.pdf");
            await Create("Other form " + Guid.NewGuid().ToString("N"), "other.pdf");
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.TITLE", Value = word, CompareType = StringCompareType.Like } } };

            var response = await _programs.Ask<SearchFileResponse>(HubQueueName.FILE, FilesPrograms.Queue, new SearchFileRequest(search, null));

            Assert.Equal(created.FileDto.Id, Assert.Single(response.FileDtoList).Id);
        }

        [Fact]
        public async Task SearchFindsTheFileByItsNameAlone()
        {
            var word = "deed" + Guid.NewGuid().ToString("N");
            var created = await Create("Deed " + Guid.NewGuid().ToString("N"), word + ".pdf");
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.NAME", Value = word, CompareType = StringCompareType.Like } } };

            var response = await _programs.Ask<SearchFileResponse>(HubQueueName.FILE, FilesPrograms.Queue, new SearchFileRequest(search, null));

            Assert.Equal(created.FileDto.Id, Assert.Single(response.FileDtoList).Id);
        }

        [Fact]
        public async Task SearchFindsTheFileByAWordWithAnApostrophe()
        {
            var word = "Jan's" + Guid.NewGuid().ToString("N");
            var created = await Create(word + " report", "report.pdf");
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.TITLE", Value = word, CompareType = StringCompareType.Contains } } };

            var response = await _programs.Ask<SearchFileResponse>(HubQueueName.FILE, FilesPrograms.Queue, new SearchFileRequest(search, null));

            Assert.Equal(created.FileDto.Id, Assert.Single(response.FileDtoList).Id);
        }

        [Fact]
        public async Task SearchFindsTheFileByTheDateItWasStored()
        {
            var created = await Create("Minutes " + Guid.NewGuid().ToString("N"), "minutes.pdf");
            var search = new SearchDto { DateCriteriaList = new List<DateCriteriaDto> { new DateCriteriaDto { Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.CREATEDON", Value = created.FileDto.CreatedOn, CompareType = DateCompareType.EqualsTo } } };

            var response = await _programs.Ask<SearchFileResponse>(HubQueueName.FILE, FilesPrograms.Queue, new SearchFileRequest(search, null));

            Assert.Contains(created.FileDto.Id, response.FileDtoList.Select(f => f.Id));
        }

        [Fact]
        public async Task DownloadOfAnUnknownFileIsAnsweredWithoutTicket()
        {
            var response = await _programs.Ask<FileDownloadResponse>(HubQueueName.FILE, FilesPrograms.Queue, new FileDownloadRequest { FileDocument = new FileDto { Id = Guid.NewGuid().ToString("N") } });

            Assert.Null(response.TicketId);
        }

        [Fact]
        public async Task DetailReturnsTheStoredFile()
        {
            var title = "Waste calendar " + Guid.NewGuid().ToString("N");
            var created = await Create(title, "calendar.pdf");

            var response = await _programs.Ask<FetchFileDetailResponse>(HubQueueName.FILE, FilesPrograms.Queue, new FetchFileDetailRequest { PartialDto = new FileDto { Id = created.FileDto.Id } });

            Assert.Equal(title, response.FileDto.Title);
        }

        [Fact]
        public async Task DeleteRemovesTheFile()
        {
            var created = await Create("Old form " + Guid.NewGuid().ToString("N"), "old.pdf");

            var response = await _programs.Ask<DeleteFileResponse>(HubQueueName.FILE, FilesPrograms.Queue, new DeleteFileRequest(new FileDto { Id = created.FileDto.Id, AttachmentType = AttachmentType.LINK }));

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Empty(_programs.ColumnOnceEqual(_programs.CdrDatabase, "select Title from FileEntity where FileEntityId = @id", created.FileDto.Id));
        }

        Task<CreateOrUpdateFileResponse> Create(string title, string name)
        {
            File.WriteAllText(Path.Combine(FilesPrograms.SharedFolder, name), "%PDF " + title);
            var file = new FileDto { Title = title, Path = name, AttachmentType = AttachmentType.LINK };
            return _programs.Ask<CreateOrUpdateFileResponse>(HubQueueName.FILE, FilesPrograms.Queue, new CreateOrUpdateFileRequest(file), r => r.FileDto != null && r.FileDto.Title == title);
        }
    }
}
