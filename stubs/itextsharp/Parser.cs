// Stand-in for the content parser of iTextSharp 5 (iTextSharp.text.pdf.parser), which is not served
// here: the page is copied out of the iText 4 reader into a one-page PDF, and PdfPig reads its words
// and images, which are handed to the listener as the parser would.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using iTextSharp.text;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Tokens;

namespace iTextSharp.text.pdf.parser
{
    public interface IRenderListener
    {
        void BeginTextBlock();
        void RenderText(TextRenderInfo renderInfo);
        void EndTextBlock();
        void RenderImage(ImageRenderInfo renderInfo);
    }

    public class TextRenderInfo
    {
        private readonly string text;
        internal TextRenderInfo(string text) { this.text = text; }
        public string GetText() { return text; }
    }

    public class ImageRenderInfo
    {
        private readonly IPdfImage image;
        internal ImageRenderInfo(IPdfImage image) { this.image = image; }
        public PdfImageObject GetImage() { return new PdfImageObject(image); }
    }

    public class PdfImageObject
    {
        public enum ImageBytesType { PNG, JPG, JP2, CCITT, JBIG2 }

        private readonly IPdfImage image;
        private readonly ImageBytesType type;
        private readonly PdfDictionary dictionary = new PdfDictionary();

        internal PdfImageObject(IPdfImage image)
        {
            this.image = image;
            string filter = null;
            IToken token;
            if (image.ImageDictionary.TryGet(NameToken.Filter, out token))
            {
                var array = token as ArrayToken;
                var name = (array != null && array.Data.Count > 0 ? array.Data[array.Data.Count - 1] : token) as NameToken;
                filter = name == null ? null : name.Data;
            }
            switch (filter)
            {
                case "DCTDecode": type = ImageBytesType.JPG; break;
                case "JPXDecode": type = ImageBytesType.JP2; break;
                case "CCITTFaxDecode": type = ImageBytesType.CCITT; break;
                case "JBIG2Decode": type = ImageBytesType.JBIG2; break;
                default: type = ImageBytesType.PNG; break;
            }
            dictionary.Put(PdfName.Width, new PdfNumber(image.WidthInSamples));
            dictionary.Put(PdfName.Height, new PdfNumber(image.HeightInSamples));
            dictionary.Put(PdfName.Bitspercomponent, new PdfNumber(image.IsImageMask ? 1 : image.BitsPerComponent));
            if (filter != null) dictionary.Put(PdfName.Filter, new PdfName(filter));
        }

        public ImageBytesType GetImageBytesType() { return type; }
        public PdfDictionary GetDictionary() { return dictionary; }

        /// <summary>The image as GDI+ decodes it: JPEG bytes as stored, any other as PdfPig's PNG.</summary>
        public System.Drawing.Image GetDrawingImage()
        {
            byte[] bytes;
            if (type == ImageBytesType.JPG)
                bytes = image.RawBytes.ToArray();
            else if (!image.TryGetPng(out bytes))
                return null;
            return System.Drawing.Image.FromStream(new MemoryStream(bytes));
        }
    }

    public class PdfReaderContentParser
    {
        private readonly PdfReader reader;

        public PdfReaderContentParser(PdfReader reader) { this.reader = reader; }

        public E ProcessContent<E>(int pageNumber, E listener) where E : IRenderListener
        {
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(CopyPage(pageNumber)))
            {
                Page page = pdf.GetPage(1);
                listener.BeginTextBlock();
                foreach (Word word in page.GetWords())
                    listener.RenderText(new TextRenderInfo(word.Text));
                listener.EndTextBlock();
                foreach (IPdfImage image in page.GetImages())
                    listener.RenderImage(new ImageRenderInfo(image));
            }
            return listener;
        }

        private byte[] CopyPage(int pageNumber)
        {
            using (var ms = new MemoryStream())
            {
                var document = new Document(reader.GetPageSizeWithRotation(pageNumber));
                var copy = new PdfCopy(document, ms);
                document.Open();
                copy.AddPage(copy.GetImportedPage(reader, pageNumber));
                document.Close();
                return ms.ToArray();
            }
        }
    }
}
