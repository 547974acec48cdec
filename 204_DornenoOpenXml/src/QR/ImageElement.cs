/*
 * Turns a piece of text into a QR-code picture and places it in a Word document in place of a
 * given Text element. CreateImageElement can first append a "|QRS" marker to the text. It renders
 * a bitmap through QRCode.GenerateQRCode and stores it as a PNG image part under a fresh
 * relationship id. It then builds an inline DrawingML picture whose Blip points at that id. The
 * placeholder Text is removed, and a new paragraph holding the picture is inserted right after its
 * paragraph. Any exception is written to Trace and swallowed, so a failure leaves no picture and
 * raises nothing to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using Dorneno.QR;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Wdl = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace Dorneno.OpenXml.QR
{
    internal static class ImageElement
    {
        public static void CreateImageElement(MainDocumentPart mainpart, string sQrCodeText, string sQrCodeType, Text TextBlock)
        {
            try
            {
                // The same id is the relationship id of the image part and the Blip Embed value
                // further down, so the two must stay equal; the "N" format gives 32 hex digits
                // without dashes, a new one per call.
                string sRelationShipID = "QR" + Guid.NewGuid().ToString("N");

                #region check whether the QRCode must be one big qr symbol

                // The marker is added only for type "QRS" in any case and only when the text does
                // not already end in "QRS", so text that already carries it is left as it is.
                if (!sQrCodeText.EndsWith("QRS") && string.Compare(sQrCodeType, "QRS", true) == 0)
                {
                    sQrCodeText += "|QRS";
                }

                #endregion

                #region Create Bitmap
                Bitmap oBMP = QRCode.GenerateQRCode(sQrCodeText);
                #endregion

                #region Write Bitmap to image part

                ImagePart img = mainpart.AddNewPart<ImagePart>("image/png", sRelationShipID);
                using (oBMP)
                using (BinaryWriter writer = new BinaryWriter(img.GetStream()))
                {
                    // Saving writes the PNG bytes straight into the part stream, which the writer
                    // closes on dispose; the outer using then disposes the bitmap.
                    oBMP.Save(writer.BaseStream, ImageFormat.Png);
                }


                #endregion

                #region Insert Image

                #region Set Image Size

                // Sizes are in EMU at 914400 per inch, so 900 * 1000 = 900000 EMU is just under
                // one inch square and the vCard size of 1200000 EMU is about 1.3 inches; Extent
                // and Extents below both take these values.
                long imageWidthEMU = (900 * 1000);
                long imageHeightEMU = (900 * 1000);
                if (String.Compare(sQrCodeType, "QRVCARD", true) == 0)
                {
                    imageWidthEMU = (1200 * 1000);
                    imageHeightEMU = (1200 * 1000);
                }

                #endregion

                var e1 = new Wdl.Extent() { Cx = imageWidthEMU, Cy = imageHeightEMU };
                var e2 = new Wdl.EffectExtent()
                {
                    LeftEdge = 0L,
                    TopEdge = 0L,
                    RightEdge = 0L,
                    BottomEdge = 0L
                };
                // The new drawing id is one above the largest already in the document, which keeps
                // ids distinct: with no drawings DefaultIfEmpty gives 0 and the id is 1, and with
                // ids 1 and 4 present it becomes 5.
                uint nDocPrId = mainpart.Document.Descendants<Wdl.DocProperties>()
                    .Select(d => d.Id != null ? d.Id.Value : 0U).DefaultIfEmpty(0U).Max() + 1U;
                var docPr = new Wdl.DocProperties()
                {
                    Id = (UInt32Value)nDocPrId,
                    Name = sRelationShipID + " image",
                    Description = GraphicDataUri
                };

                var cNvPr = new Pic.NonVisualDrawingProperties()
                {
                    Id = (UInt32Value)0U,
                    Name = sRelationShipID + ".png"
                };

                var cNvPicPr = new Pic.NonVisualPictureDrawingProperties();

                var nvPicPr = new Pic.NonVisualPictureProperties(cNvPr, cNvPicPr);

                var stretch = new Stretch(new FillRectangle());
                var blipFill = new Pic.BlipFill(new Blip()
                    { Embed = sRelationShipID }, stretch);

                var offset = new Offset() { X = 0L, Y = 0L };
                var extents = new Extents() { Cx = imageWidthEMU, Cy = imageHeightEMU };
                var transform2D = new Transform2D(offset, extents);
                var adjValueList = new AdjustValueList();
                var presetGeometry = new PresetGeometry(adjValueList)
                    { Preset = ShapeTypeValues.Rectangle };
                var shapeProperties = new Pic.ShapeProperties(transform2D, presetGeometry);
                var pic = new Pic.Picture(nvPicPr, blipFill, shapeProperties);

                var graphicData = new GraphicData(pic) { Uri = GraphicDataUri };
                var graphic = new Graphic(graphicData);

                var inline = new Wdl.Inline(e1, e2, docPr, graphic)
                {
                    DistanceFromTop = (UInt32Value)0U,
                    DistanceFromBottom = (UInt32Value)0U,
                    DistanceFromLeft = (UInt32Value)0U,
                    DistanceFromRight = (UInt32Value)0U
                };

                Drawing element = new Drawing(inline);
                Run oR = new Run(element);

                Paragraph objPr = new Paragraph(oR);
                // The Text sits in a Run inside a Paragraph; that paragraph is read before the Text
                // is removed.
                Paragraph paragraph = TextBlock.Ancestors<Paragraph>().First();
                TextBlock.Remove();
                // The new image paragraph follows the paragraph where the placeholder text stood.
                paragraph.InsertAfterSelf(objPr);


                #endregion
            }
            catch (Exception oE)
            {
                Trace.Write(oE);
            }

        }



        public static string GraphicDataUri = "http://schemas.openxmlformats.org/drawingml/2006/picture";
    }
}
