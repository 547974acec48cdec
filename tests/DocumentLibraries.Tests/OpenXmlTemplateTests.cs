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

        [Fact]
        public void MergeRows_puts_every_row_in_the_body()
        {
            var merger = new OpenXmlTemplate();
            string output = Path.Combine(folder, "list.docx");
            var rows = Rows(new[] { "Utrecht", "Permit 42" }, new[] { "Delft", "Permit 43" });
            Assert.True(merger.MergeRows(template, output, rows.Rows));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var document = doc.MainDocumentPart.Document;
                Assert.Single(document.Elements<Body>());
                string body = document.Body.InnerText;
                Assert.True(body.IndexOf("City: Utrecht", StringComparison.Ordinal) >= 0, body);
                Assert.True(body.IndexOf("City: Utrecht", StringComparison.Ordinal) < body.IndexOf("City: Delft", StringComparison.Ordinal), body);
                Assert.Single(document.Body.Elements<SectionProperties>());
                Assert.IsType<SectionProperties>(document.Body.LastChild);
            }
        }

        [Fact]
        public void A_QR_field_becomes_an_image_paragraph_beside_its_paragraph()
        {
            string qrTemplate = Path.Combine(folder, "qr.dotx");
            using (var doc = WordprocessingDocument.Create(qrTemplate, WordprocessingDocumentType.Template))
            {
                var main = doc.AddMainDocumentPart();
                main.Document = new Document(new Body(
                    new Paragraph(new SimpleField(new Run(new Text("«Ref_QRS»"))) { Instruction = " MERGEFIELD Ref_QRS " }),
                    new SectionProperties()));
                main.Document.Save();
            }
            var table = new DataTable();
            table.Columns.Add("Ref_QRS");
            table.Rows.Add("Z-2024-001");

            string output = Path.Combine(folder, "qr.docx");
            Assert.True(new OpenXmlTemplate().MergeRow(qrTemplate, output, table.Rows[0]));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var body = doc.MainDocumentPart.Document.Body;
                Assert.Single(body.Descendants<Drawing>());
                Assert.DoesNotContain(body.Descendants<Paragraph>(), p => p.Descendants<Paragraph>().Any());
                Assert.IsType<SectionProperties>(body.LastChild);
            }
        }

        [Fact]
        public void A_content_control_template_without_glossary_merges_and_reports_success()
        {
            string ccTemplate = Path.Combine(folder, "cc.dotx");
            using (var doc = WordprocessingDocument.Create(ccTemplate, WordprocessingDocumentType.Template))
            {
                var main = doc.AddMainDocumentPart();
                main.Document = new Document(new Body(
                    new Paragraph(new SdtRun(new SdtProperties(new Tag { Val = "City" }), new SdtContentRun(new Run(new Text("city"))))),
                    new SectionProperties()));
                main.Document.Save();
            }

            string output = Path.Combine(folder, "cc.docx");
            Assert.True(new OpenXmlContentControlTemplate().MergeRow(ccTemplate, output, Rows(new[] { "Utrecht", "Permit 42" }).Rows[0], new System.Collections.Hashtable()));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                Assert.Equal("Utrecht", doc.MainDocumentPart.Document.Body.InnerText);
            }
        }
    }
}
