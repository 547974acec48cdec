using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DFPPDF;
using Xunit;

namespace DocumentLibraries.Tests
{
    public class FilePrinterTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "i11b-dfppdf-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void A_printing_job_converts_the_source_folder_into_the_target_folder()
        {
            string source = Path.Combine(folder, "in"), target = Path.Combine(folder, "out");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "letter.txt"), "Dear reader");
            File.WriteAllText(Path.Combine(source, "sub", "note.txt"), "A note");
            File.WriteAllText(Path.Combine(source, "empty.txt"), "");
            File.WriteAllText(Path.Combine(source, "drawing.xyz"), "not convertible");

            var events = new List<string>();
            var printer = new DornenoFilePrinter { SourcePath = source, TargetPath = target };
            printer.Printer = PrinterType.Aspose;
            Assert.Equal(PrinterType.Aspose, printer.Printer);
            printer.OnPrinterEvent += (type, e) => { lock (events) events.Add(type + " " + e.Filename); };
            printer.CreatPrintingJob();
            printer.StartPrinting();
            for (int i = 0; i < 100 && printer.IsRunning(); i++)
                Thread.Sleep(100);

            Assert.True(File.Exists(Path.Combine(target, "letter.txt.pdf")));
            Assert.True(File.Exists(Path.Combine(target, "sub", "note.txt.pdf")));
            Assert.False(File.Exists(Path.Combine(source, "letter.txt")));
            Assert.True(File.Exists(Path.Combine(source, "drawing.xyz")));
            Assert.Contains("OnFilePrintedSuccessfully " + Path.Combine(source, "letter.txt"), events);
            Assert.Contains("OnEmptyFile empty.txt", events);
            Assert.Equal("OnConversionComplete ", events[events.Count - 1]);
        }

        [Fact]
        public void A_second_printing_job_on_the_same_printer_reports_each_file_once()
        {
            string source = Path.Combine(folder, "in"), target = Path.Combine(folder, "out");
            Directory.CreateDirectory(source);
            var events = new List<string>();
            var printer = new DornenoFilePrinter { SourcePath = source, TargetPath = target };
            printer.Printer = PrinterType.Aspose;
            printer.OnPrinterEvent += (type, e) => { lock (events) events.Add(type + " " + e.Filename); };
            foreach (string name in new[] { "first.txt", "second.txt" })
            {
                File.WriteAllText(Path.Combine(source, name), "Dear reader");
                printer.CreatPrintingJob();
                printer.StartPrinting();
                for (int i = 0; i < 100 && printer.IsRunning(); i++)
                    Thread.Sleep(100);
            }

            Assert.Single(events, "OnFilePrintedSuccessfully " + Path.Combine(source, "second.txt"));
        }
    }
}
