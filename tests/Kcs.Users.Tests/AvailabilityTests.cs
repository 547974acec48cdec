using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Global;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>The Availability Cdr running on fresh databases.</summary>
    public sealed class AvailabilityPrograms : Programs
    {
        public const string CdrQueue = "dorneno.kcs.availability.cdr";

        public AvailabilityPrograms()
        {
            Start("Dorneno.Kcs.Availability.Cdr.exe", CdrQueue);
        }
    }

    /// <summary>
    /// An employee's own availability status, as the web part sends it, is kept in the cache
    /// database that the availability searches read.
    /// </summary>
    public class AvailabilityTests : IClassFixture<AvailabilityPrograms>
    {
        readonly AvailabilityPrograms _programs;

        public AvailabilityTests(AvailabilityPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task UpdatedStatusIsKeptForTheEmployee()
        {
            var email = "jane.doe." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@kcs.test";
            var id = email + "#dorneno.kcs.availability.cdr";
            using (var web = _programs.StartHub("dorneno.kcs.hub.availabilitytest", h => { }, r => r.Map<UpdateAvailabilityStatusRequest>(AvailabilityPrograms.CdrQueue)))
            {
                await web.Bus.Send(new UpdateAvailabilityStatusRequest
                {
                    EmailAddress = email.ToUpperInvariant(),
                    AvailabilityStatus = FreeBusyStatus.Busy,
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                });
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select AvailabilityType from AvailabilityCollection where AvailabilityCollectionId = @id", id).Count > 0);
            }

            Assert.Equal(new[] { "Users" }, _programs.Column(_programs.CacheDatabase, "select AvailabilityType from AvailabilityCollection where AvailabilityCollectionId = @id", id));
            Assert.Equal(new[] { email }, _programs.Column(_programs.CacheDatabase, "select EmployeeAvailabilityId from AvailabilityCollection where AvailabilityCollectionId = @id", id));
            Assert.Contains("\"FreeBusyStatus\":" + (int)FreeBusyStatus.Busy, _programs.Column(_programs.CacheDatabase, "select AvailabilityJson from AvailabilityCollection where AvailabilityCollectionId = @id", id)[0]);
        }
    }
}
