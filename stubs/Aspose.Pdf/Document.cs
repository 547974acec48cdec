// Stand-in for Aspose.Pdf, which is not served here: a PDF document read by the served
// iTextSharp.LGPLv2.Core (iText 4); its pages can be counted, measured, stamped with text and
// copied into another document, which Save writes through PdfCopy and PdfStamper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text.pdf;
using ITextDocument = iTextSharp.text.Document;

namespace Aspose.Pdf
{
    public class Document : IDisposable
    {
        private readonly PdfReader reader;

        public Document()
        {
            Pages = new PageCollection(this);
            Info = new DocumentInfo(null);
            Form = new Forms.Form(Forms.FormType.Standard);
        }

        public Document(string filename)
        {
            // Read whole, so that Save may write back to the same file.
            reader = new PdfReader(File.ReadAllBytes(filename));
            Pages = new PageCollection(this);
            for (int i = 1; i <= reader.NumberOfPages; i++)
                Pages.Add(new Page(this, reader, i));
            string producer;
            Info = new DocumentInfo(reader.Info != null && reader.Info.TryGetValue("Producer", out producer) ? producer : null);
            bool xfa = reader.AcroForm != null && reader.AcroForm.Get(PdfName.Xfa) != null;
            Form = new Forms.Form(xfa ? Forms.FormType.Dynamic : Forms.FormType.Standard);
        }

        public PageCollection Pages { get; private set; }
        public DocumentInfo Info { get; private set; }
        public Forms.Form Form { get; private set; }
        public bool IgnoreCorruptedObjects { get; set; }
        internal bool MetadataRemoved { get; private set; }

        public class RepairOptions
        {
            public bool RestoreIndirectObjectGenerations { get; set; }
        }

        /// <summary>The reader already rebuilt a damaged cross-reference table when it opened the file.</summary>
        public void Repair(RepairOptions options)
        {
        }

        /// <summary>Save leaves out the XMP metadata of the pages it copies.</summary>
        public void RemoveMetadata()
        {
            MetadataRemoved = true;
        }

        /// <summary>Writes the pages (copied from the documents they came from) and their text stamps.</summary>
        public void Save(string outputFile)
        {
            if (Pages.Count == 0)
                throw new InvalidOperationException("A document without pages cannot be saved.");
            byte[] copied;
            using (var ms = new MemoryStream())
            {
                var doc = new ITextDocument();
                var copy = new PdfCopy(doc, ms);
                doc.Open();
                foreach (Page page in Pages)
                {
                    PdfImportedPage imported = copy.GetImportedPage(page.Reader, page.SourceNumber);
                    copy.AddPage(imported);
                }
                doc.Close();
                copied = ms.ToArray();
            }
            var result = new PdfReader(copied);
            using (var fs = new FileStream(outputFile, FileMode.Create))
            {
                var stamper = new PdfStamper(result, fs);
                int number = 1;
                foreach (Page page in Pages)
                {
                    foreach (TextStamp stamp in page.Stamps)
                        stamp.Apply(stamper.GetOverContent(number), result.GetPageSizeWithRotation(number));
                    number++;
                }
                stamper.Close();
            }
        }

        public void Dispose()
        {
            if (reader != null) reader.Close();
        }
    }

    public class DocumentInfo
    {
        internal DocumentInfo(string producer) { Producer = producer; }
        public string Producer { get; set; }
    }

    public class PageCollection : IEnumerable<Page>
    {
        private readonly List<Page> pages = new List<Page>();
        private readonly Document owner;

        internal PageCollection(Document owner) { this.owner = owner; }

        public int Count { get { return pages.Count; } }

        /// <summary>Pages are numbered from 1.</summary>
        public Page this[int number] { get { return pages[number - 1]; } }

        /// <summary>Adds a copy of a page of this or another document at the end.</summary>
        public Page Add(Page page)
        {
            var added = new Page(owner, page.Reader, page.SourceNumber);
            added.Number = pages.Count + 1;
            pages.Add(added);
            return added;
        }

        public IEnumerator<Page> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    public class Page
    {
        internal Page(Document document, PdfReader reader, int sourceNumber)
        {
            Reader = reader;
            SourceNumber = sourceNumber;
            Number = sourceNumber;
            var size = reader.GetPageSizeWithRotation(sourceNumber);
            PageInfo = new PageInfo { Width = size.Width, Height = size.Height };
            Stamps = new List<TextStamp>();
        }

        internal PdfReader Reader { get; private set; }
        internal int SourceNumber { get; private set; }
        internal List<TextStamp> Stamps { get; private set; }
        public int Number { get; internal set; }
        public PageInfo PageInfo { get; private set; }

        public void AddStamp(TextStamp stamp)
        {
            Stamps.Add(stamp);
        }
    }

    public class PageInfo
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public enum HorizontalAlignment { None, Left, Center, Right, Justify }
    public enum VerticalAlignment { None, Top, Center, Bottom }

    /// <summary>One line of text written on a page, aligned to its edges within the margins.</summary>
    public class TextStamp
    {
        public TextStamp(string value) { Value = value; }
        public string Value { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        internal void Apply(PdfContentByte cb, iTextSharp.text.Rectangle size)
        {
            const float fontSize = 14;
            BaseFont font = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.WINANSI, BaseFont.NOT_EMBEDDED);
            float x, y;
            int align;
            switch (HorizontalAlignment)
            {
                case HorizontalAlignment.Left: x = (float)LeftMargin; align = PdfContentByte.ALIGN_LEFT; break;
                case HorizontalAlignment.Right: x = size.Width - (float)RightMargin; align = PdfContentByte.ALIGN_RIGHT; break;
                default: x = size.Width / 2; align = PdfContentByte.ALIGN_CENTER; break;
            }
            switch (VerticalAlignment)
            {
                case VerticalAlignment.Top: y = size.Height - (float)TopMargin - fontSize; break;
                case VerticalAlignment.Bottom: y = (float)BottomMargin; break;
                default: y = size.Height / 2; break;
            }
            cb.BeginText();
            cb.SetFontAndSize(font, fontSize);
            cb.ShowTextAligned(align, Value ?? string.Empty, x, y, 0);
            cb.EndText();
        }
    }
}

namespace Aspose.Pdf.Forms
{
    public enum FormType { Standard, Static, Dynamic }

    public class Form
    {
        internal Form(FormType type) { Type = type; }
        /// <summary>Dynamic when the file holds an XFA form; a saved copy never does.</summary>
        public FormType Type { get; set; }
    }
}
