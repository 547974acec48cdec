using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Messages;
using Kcs.Areas.Tests;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Documents.Tests
{
    public sealed class DocumentsPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.documents.coordinator";

        public DocumentsPrograms()
            : base(new[] { ("Dorneno.Kcs.Documents.Coordinator.exe", Queue) }, Enumerable.Empty<Dorneno.Kcs.Configuration.Dtos.ConfigurationVariableDto>())
        {
        }
    }

    /// <summary>
    /// The documents coordinator's own jobs, as the documents hub sends them: a user locks a
    /// document and unlocks it again.
    /// </summary>
    [Collection("Areas")]
    public class DocumentsTests : IClassFixture<DocumentsPrograms>
    {
        readonly DocumentsPrograms _programs;

        public DocumentsTests(DocumentsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task LockRecordsTheUserAndUnlockReleasesTheDocument()
        {
            var documentId = "DOC-" + Guid.NewGuid().ToString("N");
            const string sql = "select UserId from UserDocumentRelationship where DocumentId = @id";

            await _programs.Ask<LockDocumentResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, new LockDocumentRequest(documentId));
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.Column(_programs.NativeDatabase, sql, documentId));

            await _programs.Ask<UnlockDocumentResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, new UnlockDocumentRequest(documentId));
            Assert.Empty(_programs.Column(_programs.NativeDatabase, sql, documentId));
        }

        [Fact]
        public async Task LockOfADocumentThatAnotherUserHoldsLeavesTheLockWithThatUser()
        {
            var documentId = "DOC-" + Guid.NewGuid().ToString("N");
            const string sql = "select UserId from UserDocumentRelationship where DocumentId = @id";
            using (var connection = new MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + _programs.NativeDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("insert into UserDocumentRelationship (UserDocumentRelationshipId, UserId, DocumentId) values (@key, @user, @id)", connection);
                insert.Parameters.AddWithValue("@key", Guid.NewGuid().ToString("N"));
                insert.Parameters.AddWithValue("@user", AreaPrograms.ViewerId);
                insert.Parameters.AddWithValue("@id", documentId);
                insert.ExecuteNonQuery();
            }

            await _programs.SendAndWait(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, new LockDocumentRequest(documentId), _programs.NativeDatabase, sql, documentId);
            // The coordinator has one worker: once a later lock is answered, this one was handled.
            await _programs.Ask<LockDocumentResponse>(HubQueueName.DOCUMENT, DocumentsPrograms.Queue, new LockDocumentRequest("DOC-" + Guid.NewGuid().ToString("N")));
            Assert.Equal(new[] { AreaPrograms.ViewerId }, _programs.Column(_programs.NativeDatabase, sql, documentId));
        }
    }
}
