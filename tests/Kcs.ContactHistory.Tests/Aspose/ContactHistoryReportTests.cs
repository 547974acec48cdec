using System;
using System.Data;
using System.IO;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.Aspose;
using Xunit;

namespace Kcs.ContactHistory.Tests.Aspose
{
    /// <summary>
    /// The Cdr's contact history report (CreateReportHandler) hands its table to these converters.
    /// No Aspose licence file is installed here, so each export stops at the licence, as the
    /// real renderer does without one, and no download ticket is made.
    /// </summary>
    public class ContactHistoryReportTests : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "kcs-ch-report-" + Guid.NewGuid().ToString("N"));
        readonly string _previousFolder = Environment.GetEnvironmentVariable("ALDEVIK_Folder");

        public ContactHistoryReportTests()
        {
            Environment.SetEnvironmentVariable("ALDEVIK_Folder", _folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ALDEVIK_Folder", _previousFolder);
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        static ConvertDocumentInfo ReportInfo(DocumentFormat outputFormat)
        {
            var table = new DataTable("ContactHistories");
            table.Columns.Add("SessionId", typeof(string));
            table.Columns.Add("Channel", typeof(string));
            table.Rows.Add("ch-1", "Phone");
            return new ConvertDocumentInfo
            {
                SessionId = "session-1",
                TableData = table,
                InputString = "",
                InputFormat = DocumentFormat.Other,
                OutputFormat = outputFormat,
                NewPageSize = "A4"
            };
        }

        void AssertRefusedWithoutTicket(Func<DownloadTicket> export)
        {
            var ex = Assert.Throws<FileNotFoundException>(() => export());
            Assert.Contains("Aspose.Total.lic", ex.Message);
            Assert.False(Directory.Exists(Path.Combine(_folder, "Temp")) && Directory.GetFiles(Path.Combine(_folder, "Temp")).Length > 0);
        }

        [Fact]
        public void PdfExportOfContactHistoryListStopsAtMissingLicence()
        {
            var header = Tuple.Create("Contact history", "user", "14 Dec 2025 10:00", "");
            AssertRefusedWithoutTicket(() => new ConvertDocument().ConvertToDownloadTicket(ReportInfo(DocumentFormat.Pdf), header));
        }

        [Fact]
        public void ExcelExportOfContactHistoryListStopsAtMissingLicence()
        {
            var header = Tuple.Create("Contact history", "user", "14 Dec 2025 10:00", "", "A2", "N4");
            AssertRefusedWithoutTicket(() => new ConvertDocumentToExcel().ConvertToDownloadTicket(ReportInfo(DocumentFormat.Xlsx), header));
        }
    }
}
