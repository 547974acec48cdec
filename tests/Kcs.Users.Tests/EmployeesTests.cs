using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using Newtonsoft.Json;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>The Employees Coordinator running on fresh databases; the web api knows no employee yet.</summary>
    public sealed class EmployeesPrograms : Programs
    {
        public const string CoordinatorQueue = "dorneno.kcs.employees.coordinator";

        public const string LdapQueue = "dorneno.kcs.employees.ldap";
        readonly LdapDirectory _directory;

        public EmployeesPrograms()
        {
            Start("Dorneno.Kcs.Employees.Coordinator.exe", CoordinatorQueue);
            Start("Dorneno.Kcs.Employees.Native.exe", NativeQueue);
            // The LDAP connector (102) on a directory of one employee, with its settings for it.
            _directory = new LdapDirectory("dn: uid=pvisser,ou=people," + LdapDirectory.BaseDn + "\nobjectClass: inetOrgPerson\nuid: pvisser\ncn: Piet Visser\n" +
                "givenName: Piet\nsn: Visser\nmail: piet.visser@kcs.test\nemployeeNumber: " + LdapEmployeeId + "\n");
            var settings = new Dorneno.Kcs.Employees.Ldap.DefaultConfigurationSettings().GetSettingsList().GroupBy(v => v.Name).Select(g => g.First()).ToList();
            ImportEncryptedSettings(settings, new Dictionary<string, string>
            {
                ["LDAPSERVERNAME"] = "ldap://127.0.0.1:" + _directory.Port,
                ["LDAPQUERYROOT"] = "ou=people," + LdapDirectory.BaseDn,
                ["LDAPCACHEALLQUERY"] = "(objectClass=inetOrgPerson)",
                ["LDAPOBJECTUNIQUEID"] = "employeeNumber",
                ["LDAPOBJECTUSERNAME"] = "uid",
            });
            Start("Dorneno.Kcs.Employees.Ldap.exe", LdapQueue);
        }

        public const string NativeQueue = "dorneno.kcs.employees.native";
        public const string LdapEmployeeId = "e1d2a3p4e5m6p7l8o9y0e0000000000a";

        public override void Dispose()
        {
            try
            {
                base.Dispose();
            }
            finally
            {
                _directory.Dispose();
            }
        }
    }

    /// <summary>
    /// Employees read from a directory reach the Coordinator as a connector sends them, and are
    /// kept in the cache database that the employee searches read.
    /// </summary>
    public class EmployeesTests : IClassFixture<EmployeesPrograms>
    {
        readonly EmployeesPrograms _programs;

        public EmployeesTests(EmployeesPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task EmployeesFromADirectoryAreCached()
        {
            var department = new DepartmentDto { Id = "d-" + Guid.NewGuid().ToString("N").Substring(0, 8), Name = "Publiekszaken" };
            var employees = new List<EmployeeDto>
            {
                new EmployeeDto { Id = Guid.NewGuid().ToString("N"), FirstName = "Jane", Surname = "Doe", EmailAddress = "jane.doe@kcs.test", Department = department },
                new EmployeeDto { Id = Guid.NewGuid().ToString("N"), FirstName = "John", Surname = "Roe", EmailAddress = "john.roe@kcs.test", Department = department },
                // Without an email address an employee is not cached.
                new EmployeeDto { Id = Guid.NewGuid().ToString("N"), FirstName = "No", Surname = "Mail" },
            };
            using (var connector = _programs.StartHub("dorneno.kcs.employees.testconnector", h => { }, r => r.MapAssemblyOf<CacheEmployeeResponse>(EmployeesPrograms.CoordinatorQueue)))
            {
                await connector.Bus.Send(new CacheEmployeeResponse
                {
                    Employees = employees,
                    CacheEmployeeDataType = CacheEmployeeDataType.None,
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                });
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select EmployeeId from Employee where DepartmentId = @id", department.Id).Count >= 2);
            }

            Assert.Equal(new[] { "Doe", "Roe" }, _programs.Column(_programs.CacheDatabase, "select Surname from Employee where DepartmentId = @id order by Surname", department.Id));
            Assert.Equal(new[] { "Publiekszaken" }, _programs.Column(_programs.CacheDatabase, "select Name from Department where DepartmentId = @id", department.Id));
            Assert.Empty(_programs.Column(_programs.CacheDatabase, "select EmployeeId from Employee where EmployeeId = @id", employees[2].Id));
        }

        [Fact]
        public async Task AnEmployeesSkillsAsEmbraceSendsThemAreKept()
        {
            var employee = new EmployeeDto
            {
                Id = Guid.NewGuid().ToString("N"), FirstName = "Ann", Surname = "Skilled", EmailAddress = "ann.skilled@kcs.test",
                Skills = new List<SkillDto> { new SkillDto { Name = "Parkeervergunningen" } },
            };
            using (var connector = _programs.StartHub("dorneno.kcs.employees.testconnector", h => { }, r => r.MapAssemblyOf<CacheEmployeeResponse>(EmployeesPrograms.CoordinatorQueue)))
            {
                // The Embrace connector sends the whole records, with the skills it read, under this name.
                await connector.Bus.Send(new CacheEmployeeResponse
                {
                    Employees = new List<EmployeeDto> { employee },
                    CacheEmployeeDataType = CacheEmployeeDataType.CompleteCache,
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                });
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select EmployeeId from Employee where EmployeeId = @id", employee.Id).Any());
            }

            var skills = JsonConvert.DeserializeObject<SkillDto[]>(_programs.Column(_programs.CacheDatabase, "select SkillsJson from Employee where EmployeeId = @id", employee.Id).Single());
            Assert.Equal(new[] { "Parkeervergunningen" }, skills.Select(k => k.Name));
        }

        /// <summary>
        /// The LDAP connector reads the directory's employee and sends it to the Coordinator,
        /// which caches it with its name.
        /// </summary>
        [Fact]
        public async Task TheLdapConnectorsEmployeeIsCachedWithItsName()
        {
            using (var hub = _programs.StartHub("dorneno.kcs.employees.testldap", h => { }, r => r.Map<CacheEmployeeRequest>(EmployeesPrograms.LdapQueue)))
            {
                await hub.Bus.Send(new CacheEmployeeRequest { SessionId = SessionTokenManager.StaticSystemSessionId });
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select Surname from Employee where EmployeeId = @id", EmployeesPrograms.LdapEmployeeId).Count > 0);
            }

            Assert.Equal(new[] { "Piet|Visser|piet.visser@kcs.test" }, _programs.Column(_programs.CacheDatabase, "select concat_ws('|', FirstName, Surname, EmailAddress) from Employee where EmployeeId = @id", EmployeesPrograms.LdapEmployeeId));
        }

        /// <summary>
        /// An employee's status as the employees web part sends it is kept in the cache database,
        /// and a later one changes it.
        /// </summary>
        [Fact]
        public async Task AnEmployeesStatusIsKeptAndChanged()
        {
            var employeeId = Guid.NewGuid().ToString("N");
            using (var hub = _programs.StartHub("dorneno.kcs.employees.teststatus", h => { }, r => r.Map<UpdateEmployeeStatusRequest>(EmployeesPrograms.NativeQueue)))
            {
                foreach (var status in new[] { FreeBusyStatus.Free, FreeBusyStatus.Away })
                {
                    await hub.Bus.Send(new UpdateEmployeeStatusRequest
                    {
                        EmployeeStatus = new EmployeeStatusDto { EmployeeId = employeeId, EmployeeEmail = "jane.doe@kcs.test", CurrentStatus = status, Channels = new List<string> { "phone" }, LoggedInTime = DateTime.Now },
                        SessionId = SessionTokenManager.StaticSystemSessionId,
                    });
                    _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select CurrentStatus from EmployeeStatus where EmployeeId = @id", employeeId).SequenceEqual(new[] { ((int)status).ToString() }));
                }
            }

            Assert.Equal(new[] { ((int)FreeBusyStatus.Away).ToString() }, _programs.Column(_programs.CacheDatabase, "select CurrentStatus from EmployeeStatus where EmployeeId = @id", employeeId));
        }

        /// <summary>
        /// The web hub's SearchRelatedRequest: the Coordinator reads the named employees from the
        /// web api (answered here from the cache database) and replies with those it finds; an
        /// empty query or one that finds nobody gets no reply.
        /// </summary>
        [Fact]
        public async Task EmployeesAreFoundByASearch()
        {
            _programs.ODataAnswers["Employees"] = q => CachedRows(q, "select concat_ws('|', EmployeeId, FirstName, Surname, DepartmentId) from Employee where EmployeeId = @id");
            _programs.ODataAnswers["Departments"] = q => CachedRows(q, "select concat_ws('|', DepartmentId, Name) from Department where DepartmentId = @id");
            var department = new DepartmentDto { Id = "d-" + Guid.NewGuid().ToString("N").Substring(0, 8), Name = "Burgerzaken" };
            var ids = new[] { Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N") };
            var answers = new List<SearchRelatedResponse>();
            var found = new TaskCompletionSource<bool>();
            using (var hub = _programs.StartHub("dorneno.kcs.hub.employeesqueue",
                h => h.Handle<SearchRelatedResponse>(m => { lock (answers) answers.Add(m); found.TrySetResult(true); return Task.CompletedTask; }),
                r => r.MapAssemblyOf<SearchRelatedEmployeeToNative>(EmployeesPrograms.CoordinatorQueue)))
            {
                await hub.Bus.Send(new CacheEmployeeResponse
                {
                    Employees = new List<EmployeeDto>
                    {
                        new EmployeeDto { Id = ids[0], FirstName = "Anna", Surname = "Bakker", EmailAddress = "anna.bakker@kcs.test", Department = department },
                        new EmployeeDto { Id = ids[1], FirstName = "Bram", Surname = "Visser", EmailAddress = "bram.visser@kcs.test", Department = department },
                    },
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                });
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select EmployeeId from Employee where DepartmentId = @id", department.Id).Count >= 2);

                // As the hub sends them, one after the other to the Coordinator's single worker.
                Func<string, string[], Task> search = (messageId, employeeIds) =>
                {
                    var command = new SearchRelatedEmployeeToNative
                    {
                        SessionId = SessionTokenManager.StaticSystemSessionId,
                        MainItem = new SearchRelatedObject { ObjectId = Guid.NewGuid().ToString("N"), ObjectType = "Person", ObjectSource = "KCS" },
                        SearchRelatedObjectList = employeeIds.Select(id => new SearchRelatedObject { ObjectId = id, ObjectType = "Employee", ObjectSource = "KCS" }).ToList(),
                    };
                    return hub.Bus.Send(command, new Dictionary<string, string> { ["rbs2-corr-id"] = messageId });
                };
                await search("empty", new string[0]);
                await search("nobody", new[] { Guid.NewGuid().ToString("N") });
                await search("both", ids);
                await Programs.WithTimeout(found.Task);
                await Task.Delay(500);
            }

            var answer = Assert.Single(answers);
            Assert.Equal("both", answer.MessageId);
            var employees = answer.DtoList.Cast<EmployeeDto>().OrderBy(e => e.Surname).ToList();
            Assert.Equal(new[] { "Bakker", "Visser" }, employees.Select(e => e.Surname));
            Assert.All(employees, e => Assert.Equal("Burgerzaken", e.Department.Name));
        }

        /// <summary>The rows of the cache database that an OData $filter of "ID eq '...'" terms names, as the web api answers them.</summary>
        string CachedRows(string query, string sql)
        {
            var rows = Regex.Matches(query, "ID eq '([^']*)'").Cast<Match>()
                .SelectMany(m => _programs.Column(_programs.CacheDatabase, sql, m.Groups[1].Value))
                .Select(row => row.Split('|'))
                .Select(v => v.Length == 2
                    ? (object)new { Id = v[0], Name = v[1] }
                    : new { Id = v[0], FirstName = v[1], Surname = v[2], DepartmentId = v[3] });
            return JsonConvert.SerializeObject(rows);
        }
    }
}
