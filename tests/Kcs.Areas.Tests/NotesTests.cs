using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Messages;
using Xunit;

namespace Kcs.Areas.Tests
{
    public sealed class NotesPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.notes.cdr";

        public NotesPrograms()
            : base(new[] { ("Dorneno.Kcs.Notes.Cdr.exe", Queue) },
                  new Dorneno.Kcs.Notes.Cdr.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Notes.Entities.NoteEntity")
        {
        }
    }

    /// <summary>
    /// The notes store's jobs as the notes hub sends them: add a note to an employee, find the
    /// employee's notes, delete a note.
    /// </summary>
    [Collection("Areas")]
    public class NotesTests : IClassFixture<NotesPrograms>
    {
        readonly NotesPrograms _programs;

        public NotesTests(NotesPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AddStoresTheNoteWithItsRelatedEntity()
        {
            var title = "Call back " + Guid.NewGuid().ToString("N");
            var response = await Add(title, "E-1", NoteType.InterneMededeling);

            Assert.Equal(NoteActionResult.Success, response.Result);
            Assert.Equal(new[] { title }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select Title from NoteEntity where NoteEntityId = @id", response.NoteEntityDto.Id, title));
            Assert.Equal(new[] { "E-1" }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select EntityId from NoteRelatedEntity where NoteEntityId = @id", response.NoteEntityDto.Id, "E-1"));
        }

        [Fact]
        public async Task AddAnswersAPersonalNote()
        {
            var response = await Add("Personal " + Guid.NewGuid().ToString("N"), "E-3", NoteType.Personal);

            Assert.Equal(NoteActionResult.Success, response.Result);
        }

        [Fact]
        public async Task SearchRelatedFindsThePersonalNotesOfTheEntity()
        {
            var entity = "E-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The personal note is waited for by its stored row.
            var title = "Birthday " + entity;
            var id = Assert.Single(await _programs.SendAndWait(HubQueueName.NOTE, NotesPrograms.Queue, AddRequest(title, entity, NoteType.Personal), _programs.CdrDatabase, "select NoteEntityId from NoteEntity where Title = @id", title));
            await Add("Other note", entity, NoteType.InterneMededeling);

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.NOTE, NotesPrograms.Queue,
                new SearchRelatedNoteToEntity { SearchRelatedObject = new SearchRelatedObject { ObjectId = entity } });

            var note = Assert.IsType<NoteEntityDto>(Assert.Single(response.DtoList));
            Assert.Equal(id, note.Id);
        }

        [Fact]
        public async Task DeleteRemovesTheNote()
        {
            var added = await Add("To be removed", "E-2", NoteType.InterneMededeling);

            var response = await _programs.Ask<DeleteNoteResponse>(HubQueueName.NOTE, NotesPrograms.Queue, new DeleteNoteRequest(new NoteEntityDto { Id = added.NoteEntityDto.Id }));

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Empty(_programs.ColumnOnceEqual(_programs.CdrDatabase, "select Title from NoteEntity where NoteEntityId = @id", added.NoteEntityDto.Id));
        }

        Task<AddNoteResponse> Add(string title, string relatedEntityId, NoteType type)
        {
            return _programs.Ask<AddNoteResponse>(HubQueueName.NOTE, NotesPrograms.Queue, AddRequest(title, relatedEntityId, type), r => r.MessageId == "m-" + title);
        }

        static AddNoteRequest AddRequest(string title, string relatedEntityId, NoteType type)
        {
            var note = new NoteEntityDto
            {
                Title = title,
                Description = "<p>" + title + "</p>",
                NoteType = type,
                StartDateTime = DateTime.Now,
                EndDateTime = DateTime.Now.AddDays(30),
            };
            note.RelatedEntities.Add(new NoteRelatedEntityDto { RelatedEntityId = relatedEntityId, ContentType = "Dorneno.Kcs.Employees.Entities.Employee", ObjectSource = "Dorneno.Kcs.Employees.Cdr" });
            return new AddNoteRequest(note, note.RelatedEntities, null) { MessageId = "m-" + title, UniqueId = Guid.NewGuid().ToString("N") };
        }
    }
}
