using System;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Dorneno.OpenXml;
using Xunit;

namespace DocumentLibraries.Tests
{
    public class OpenXmlTemplateTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "i11b-openxml-" + Guid.NewGuid().ToString("N"));
        private readonly string template;

        public OpenXmlTemplateTests()
        {
            Directory.CreateDirectory(folder);
            template = Path.Combine(folder, "letter.dotx");
            using (var doc = WordprocessingDocument.Create(template, WordprocessingDocumentType.Template))
            {
                var main = doc.AddMainDocumentPart();
                var header = main.AddNewPart<HeaderPart>();
                header.Header = new Header(new Paragraph(new SimpleField(new Run(new Text("«Subject»"))) { Instruction = " MERGEFIELD Subject " }));
                header.Header.Save();
                main.Document = new Document(new Body(
                    new Paragraph(new Run(new Text("City: ") { Space = SpaceProcessingModeValues.Preserve }),
                        new SimpleField(new Run(new Text("«City»"))) { Instruction = " MERGEFIELD City " }),
                    new SectionProperties(new HeaderReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(header) })));
                main.Document.Save();
            }
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static DataTable Rows(params string[][] values)
        {
            var table = new DataTable();
            table.Columns.Add("City");
            table.Columns.Add("Subject");
            foreach (var v in values)
                table.Rows.Add(v[0], v[1]);
            return table;
        }

        [Fact]
        public void GetFields_and_MergeRow_fill_body_and_header_from_the_row()
        {
            var merger = new OpenXmlTemplate();
            var fields = merger.GetFields(template);
            Assert.Contains("City", fields);
            Assert.Contains("Subject", fields);

            string output = Path.Combine(folder, "letter.docx");
            Assert.True(merger.MergeRow(template, output, Rows(new[] { "Utrecht", "Permit 42" }).Rows[0]));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                Assert.Equal(WordprocessingDocumentType.Document, doc.DocumentType);
                Assert.Contains("City: Utrecht", doc.MainDocumentPart.Document.Body.InnerText);
                var header = doc.MainDocumentPart.HeaderParts.Single();
                Assert.Contains("Permit 42", header.Header.InnerText);
            }
        }

        [Fact]
        public void A_running_merge_appends_each_row_with_its_own_header()
        {
            var merger = new OpenXmlTemplate();
            string output = Path.Combine(folder, "letters.docx");
            var rows = Rows(new[] { "Utrecht", "Permit 42" }, new[] { "Delft", "Permit 43" });
            Assert.True(merger.MergeRow(template, output, rows.Rows[0]));
            Assert.True(merger.MergeRow(template, output, rows.Rows[1]));
            merger.FinishMerge();

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var main = doc.MainDocumentPart;
                string body = main.Document.Body.InnerText;
                Assert.True(body.IndexOf("City: Utrecht", StringComparison.Ordinal) < body.IndexOf("City: Delft", StringComparison.Ordinal));
                var headerTexts = main.Document.Body.Descendants<HeaderReference>()
                    .Select(r => ((HeaderPart)main.GetPartById(r.Id)).Header.InnerText).ToList();
                Assert.Equal(2, headerTexts.Count);
                Assert.Contains("Permit 42", headerTexts[0]);
                Assert.Contains("Permit 43", headerTexts[1]);
            }
        }
    }
}
