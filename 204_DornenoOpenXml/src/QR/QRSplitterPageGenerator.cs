/*
 * Produces a splitter page: a Word document copied from an embedded template and then filled with
 * a QR code and text fields. CreateSplitterPage first writes the template resource for the
 * requested language to the output file and then opens that file for editing. It renders the
 * ItemKey as a QR bitmap and swaps it into the picture content control aliased "QRCode". It then
 * writes the metadata strings into content controls with a known alias. The metadata struct passed
 * to the constructor is the only shared state, and these steps only read it. The extraction,
 * picture and field steps catch exceptions, write them to Trace and return false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Dorneno.QR;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace Dorneno.OpenXml.QR
{
    public class QRSplitterPageGenerator
    {
        private QRSplitterPageMetaData m_qrMetaData;

        public QRSplitterPageGenerator(QRSplitterPageMetaData qpmd)
        {
            m_qrMetaData = qpmd;
        }

        public struct QRSplitterPageMetaData
        {
            public string SplitterPageName;
            public string BookName;
            public string Description;
            public string WorkflowName;
            public string ItemKey;
        }

        /// <summary>
        /// Returns true only when the template was found and written, a bitmap was produced and
        /// both filling steps succeeded; a null bitmap gives false and leaves the copied template
        /// file in place.
        /// </summary>
        public bool CreateSplitterPage(string sOutputFile, string sLanguage)
        {
            if (ExtractSplitterPageFromResource(sOutputFile, sLanguage))
            {
                using (var wordprocessingDocument = WordprocessingDocument.Open(sOutputFile, true))
                {
                    using (var oBitmap = QRCode.GenerateQRCode(m_qrMetaData.ItemKey))
                    if (oBitmap != null)
                    {
                        // Both steps always run; false is returned when the picture or the fields
                        // could not be filled.
                        bool bQrCode = InsertQRCode(wordprocessingDocument, "QRCode", oBitmap);
                        bool bMetaData = InsertMetaData(wordprocessingDocument);
                        return bQrCode && bMetaData;
                    }
                }
            }

            return false;
        }

        private bool ExtractSplitterPageFromResource(string sOutputFile, string sLanguage)
        {
            try
            {
                // The resource name joins the fixed prefix, the upper-cased language and ".docx",
                // so "nl" looks for a name ending in "TemplateNL.docx"; a missing resource yields
                // null, no file is created and false is returned.
                using (Stream oStream = Assembly.GetAssembly(GetType())
                    .GetManifestResourceStream("Dorneno.OpenXml.DornenoSplitterPageTemplate" + sLanguage.ToUpper() + ".docx"))
                {
                    if (oStream != null)
                    {
                        using (FileStream fileStream = File.Create(sOutputFile))
                        {
                            OpenXmlGlobal.CopyStream(oStream, fileStream);
                            return true;
                        }
                    }
                }
            }
            catch (Exception oE)
            {
                Trace.Write(oE);
            }

            return false;
        }

        /// <summary>
        /// Finds the first block content control that has picture properties and an alias equal to
        /// sImageElementID, then replaces the bytes of the image part its first Blip points to, so
        /// the template's picture size and layout stay unchanged. If no such control, drawing, Blip
        /// or part exists, nothing changes and true is still returned; only an exception gives
        /// false.
        /// </summary>
        public bool InsertQRCode(WordprocessingDocument wordprocessingDocument, string sImageElementID, System.Drawing.Bitmap bmpQrCode)
        {
            try
            {
                //search in Body for Descendants with element name  'SdtBlock'
                //SdtBlock: Specifies the presence of a block level structured document tag
                SdtBlock oStructuredTag = wordprocessingDocument.MainDocumentPart.Document.Body.Descendants<SdtBlock>()
                    .FirstOrDefault(c =>
                    {
                        SdtProperties properties = c.Elements<SdtProperties>().FirstOrDefault();
                        if (properties != null)
                        {
                            SdtContentPicture picture = properties.Elements<SdtContentPicture>().FirstOrDefault();
                            SdtAlias alias = properties.Elements<SdtAlias>().FirstOrDefault();
                            if (picture != null && alias != null && alias.Val == sImageElementID)
                            {
                                return true;
                            }
                        }

                        return false;
                    });

                string sEmbed = null;

                if (oStructuredTag != null)
                {
                    var oDrawing = oStructuredTag.Descendants<Drawing>().FirstOrDefault();
                    if (oDrawing != null)
                    {
                        var oBlip = oDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault();
                        if (oBlip != null)
                        {
                            sEmbed = oBlip.Embed;
                        }
                    }
                    
                    if (sEmbed != null)
                    {
                        var idPart = wordprocessingDocument.MainDocumentPart.Parts
                            .Where(parts => parts.RelationshipId == sEmbed).FirstOrDefault();

                        if (idPart != null)
                        {
                            var imagePart = (ImagePart) idPart.OpenXmlPart;

                            using (var memoryStream = new MemoryStream())
                            {
                                bmpQrCode.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                                // Save leaves the position at the end of the stream, so it is
                                // rewound before FeedData reads the PNG bytes.
                                memoryStream.Seek(0, SeekOrigin.Begin);
                                imagePart.FeedData(memoryStream);
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception oE)
            {
                Trace.Write(oE);
            }

            return false;
        }

        /// <summary>
        /// Walks every content control properties element in the body and writes the mapped string
        /// into the first Text under that control, leaving any further Text elements as they are.
        /// An exception, for example a known alias whose control holds no Text, stops the loop,
        /// leaves later controls unchanged and returns false.
        /// </summary>
        public bool InsertMetaData(WordprocessingDocument wpd)
        {
            try
            {
                var ctc = wpd.MainDocumentPart.Document.Body.Descendants<SdtProperties>().ToList();

                foreach (var sp in ctc)
                {
                    // A control without an alias gives null here; MetaData then returns an empty
                    // string, so the control is skipped.
                    string sAlias = sp.Elements<SdtAlias>().FirstOrDefault()?.Val;
                    string sMetaData = MetaData(sAlias);

                    if ( string.IsNullOrEmpty(sMetaData) == false )
                    {
                        sp.Parent.Descendants<Text>().First().Text = sMetaData;
                    }
                }

                return true;
            }
            catch (Exception oE)
            {
                Trace.Write(oE);
            }

            return false;
        }

        /// <summary>
        /// Maps the four known aliases, matched case-sensitively, to fields of the struct. A known
        /// alias whose value is null or empty gets a single space, which replaces the old text. An
        /// unknown or null alias returns an empty string, which the caller skips.
        /// </summary>
        private string MetaData(string sAlias)
        {
            string s = string.Empty;
            bool bCanResetData = true;

            try
            {
                switch (sAlias)
                {
                    case "TemplateName": s = m_qrMetaData.SplitterPageName; break;
                    case "Description": s = m_qrMetaData.Description; break;
                    case "Book": s = m_qrMetaData.BookName; break;
                    case "Workflow": s = m_qrMetaData.WorkflowName; break;
                    default:
                        bCanResetData = false; // de Alias herkennen we niet, dus hoeven we de data ook niet te resetten (leegmaken),
                                               // anders wordt de cover page vernield
                        break;
                }

                if (string.IsNullOrEmpty(s) && bCanResetData )
                {
                    s = " "; // not allow empty because of Word
                }
            }
            catch (Exception oE)
            {
                Trace.Write(oE);
            }

            return s;
        }
    }
}
