using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Xunit;

namespace Kcs.ContactHistory.Tests.Reports
{
    /// <summary>
    /// The report data that the ContactHistory Cdr and the report builders take from
    /// Dorneno.Kcs.Reports.DataSource.
    /// </summary>
    public class ReportDataTests
    {
        static ContactHistoryDto Contact(DateTime start, ContactSourceOption source = ContactSourceOption.Manual, ContactHandleType handle = ContactHandleType.Direct)
        {
            return new ContactHistoryDto { ContactType = ContactTypeOption.Phone, ContactSource = source, HandleType = handle, StartDate = start, EndDate = start.AddMinutes(5) };
        }

        [Fact]
        public void ContactListTagsAreShownByTheirConfiguredNames()
        {
            var configured = new Dictionary<string, string> { { "t1", "complaint" }, { "t3", "urgent" } };

            Assert.Equal("#complaint, #urgent", Helper.GetTagNamesFromId("t1;t2;t3", configured));
        }

        [Fact]
        public void AContactShorterThanItsSessionTimeKeepsItsOwnDuration()
        {
            var start = new DateTime(2025, 6, 2, 10, 0, 0);

            Assert.Equal(1, Helper.GetDuration(start, start.AddMinutes(1), 10));
        }

        [Fact]
        public void AnEmployeesAveragePhoneSessionOfAnHourOrMoreKeepsItsHours()
        {
            var handler = new EmployeeHandler();
            var fields = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(EmployeeHandler).GetField("_cachedEmployeeDtoList", fields).SetValue(handler, new List<EmployeeDto> { new EmployeeDto { Id = "e1", FirstName = "Anna", FullName = "Anna Visser" } });
            var call = Contact(new DateTime(2025, 6, 2, 9, 0, 0));
            call.CreatedById = "e1";
            call.Duration = 75;
            typeof(EmployeeHandler).GetField("_cachedContactHistoryDtoList", fields).SetValue(handler, new List<ContactHistoryDto> { call });

            Assert.Equal(new[] { "1:15:00", "1:15:00" }, handler.GetEmployeeSummary().Select(s => s.AveragePhoneSession));
        }

        [Fact]
        public void WeeklyReportCountsContactsPerDayAndMonthlyReportPerWeek()
        {
            var handler = new ContactHistoryHandler(null, new DateTime(2025, 6, 2), new DateTime(2025, 6, 13), null, null, false, null, null, null);
            handler.cachedContactHistoryDtoList = new List<ContactHistoryDto>
            {
                Contact(new DateTime(2025, 6, 2, 9, 0, 0)),
                Contact(new DateTime(2025, 6, 2, 10, 0, 0), ContactSourceOption.ManualTransfer),
                Contact(new DateTime(2025, 6, 11, 11, 0, 0)),
                // Callback notes are not contacts of the report.
                Contact(new DateTime(2025, 6, 3, 9, 0, 0), ContactSourceOption.CallbackNote),
            };

            var perDay = handler.GetContactsPerPeriod(ReportType.Weekly);
            Assert.Equal(new[] { ReportResources.Monday, ReportResources.Tuesday, ReportResources.Wedensday, ReportResources.Thursday, ReportResources.Friday }, perDay.Select(p => p.Period));
            Assert.Equal(new[] { 2, 0, 1, 0, 0 }, perDay.Select(p => p.Value));

            var perWeek = handler.GetContactsPerPeriod(ReportType.Monthly);
            Assert.Equal(new[] { 2, 1 }, perWeek.Select(p => p.Value));
        }

        [Fact]
        public void AWeeklyHandlingTimeIsZeroOnADayWithoutCalls()
        {
            var handler = new ContactHistoryHandler(null, new DateTime(2025, 6, 2), new DateTime(2025, 6, 6), null, null, false, null, null, null);
            var call = Contact(new DateTime(2025, 6, 2, 9, 0, 0));
            call.Duration = 4;
            handler.cachedContactHistoryDtoList = new List<ContactHistoryDto> { call };

            Assert.Equal(new double[] { 4, 0, 0, 0, 0 }, handler.GetHandlingTimesPerPeriod(ContactTypeOption.Phone, ReportType.Weekly).Select(p => p.DoubleValue));
        }

        [Fact]
        public void HandlingSplitsDirectIndirectAndTransferredContacts()
        {
            var day = new DateTime(2025, 6, 2, 9, 0, 0);
            var handling = new ContactHistoryHandler().GetContactsHandling(new List<ContactHistoryDto>
            {
                Contact(day),
                Contact(day),
                Contact(day, ContactSourceOption.Manual, ContactHandleType.Indirect),
                Contact(day, ContactSourceOption.ManualTransfer, ContactHandleType.Indirect),
            });

            Assert.Equal(new[] { ReportResources.Direct, ReportResources.Indirect, ReportResources.Transfer }, handling.Select(h => h.ContactType));
            Assert.Equal(new[] { 2, 1, 1 }, handling.Select(h => h.Total));
        }
    }
}
