using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>The Employees Coordinator running on fresh databases; the web api knows no employee yet.</summary>
    public sealed class EmployeesPrograms : Programs
    {
        public const string CoordinatorQueue = "dorneno.kcs.employees.coordinator";

        public EmployeesPrograms()
        {
            Start("Dorneno.Kcs.Employees.Coordinator.exe", CoordinatorQueue);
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
    }
}
