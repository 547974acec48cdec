/*
 * Lays the recognized words of an hOCR document onto a PDF page as text drawn beneath the page's
 * other content, positioned over the scanned image they came from. WriteHOcrForPageImage takes the
 * image's rectangle on the PDF page and streams the hOCR markup: an ocr_page box sets the scale
 * from OCR pixels to PDF units, ocr_carea and ocr_line boxes set the current text angle, and each
 * word's text is passed to WriteOcrWord. WriteOcrWord maps the word box with TransformOcrRect,
 * sizes the font to the box and places the text at one of four orthogonal angles. The image
 * rectangle, the page and line boxes and the scales are shared fields set during the parse.
 */
using System;
using System.IO;
using System.Xml;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;

namespace Dorneno.MiraTix
{
  /// <summary>
  /// The document and writer are owned by the caller; Dispose only drops the references and does
  /// not close either.
  /// </summary>
  class HOcrToPdf : IDisposable
  {
    Document m_pdfDocument = null;
    PdfWriter m_pdfWriter = null;

    Rectangle m_rectImage = null;
    Rectangle m_rectOcrPage = null;
    Rectangle m_rectOcrLine = null;

    float m_fVerticalScale = 1.0f;
    float m_fHorizontalScale = 1.0f;

    public HOcrToPdf(Document pdfDocument, PdfWriter pdfWriter)
    {
      m_pdfDocument = pdfDocument;
      m_pdfWriter = pdfWriter;
    }

    public void Dispose()
    {
      m_pdfDocument = null;
      m_pdfWriter = null;
    }

    /// <summary>
    /// iPageIndex is 0-based and counts ocr_page elements, so only words inside the matching page
    /// are written; an image takes precedence over rect, and with neither there is nothing to map
    /// onto.
    /// </summary>
    internal void WriteHOcrForPageImage(Image img, Rectangle rect, string sPageOcrText, int iPageIndex, BaseFont basefont)
    {
      try
      {
        if (img != null)
          m_rectImage = new Rectangle(img.AbsoluteX, img.AbsoluteY, img.AbsoluteX + img.ScaledWidth, img.AbsoluteY + img.ScaledHeight);
        else if (rect != null)
          m_rectImage = rect;
        else
          return;

        // Clearing these stops boxes from a previous call from letting words through before this
        // document's own page and line are seen.
        m_rectOcrPage = null;
        m_rectOcrLine = null;

        using (StringReader sr = new StringReader(sPageOcrText))
        {
          using (XmlTextReader xtReader = new XmlTextReader(sr))
          {
            xtReader.WhitespaceHandling = WhitespaceHandling.None;
            xtReader.EntityHandling = EntityHandling.ExpandEntities;
            // With no resolver, external DTDs and entities referenced by the markup are not
            // fetched.
            xtReader.XmlResolver = null;

            Rectangle rectElementBoundingBox = null;

            int iCurrentPageIndex = -1;            
            int iTextRotation = 0;  // Text line rotation in degrees
            
            string sClassOrTitle = null;
            while (xtReader.Read())
            {
              switch (xtReader.NodeType)
              {
                case XmlNodeType.Element:
                  // The class and box apply only to the element most recently opened, so a text
                  // node is matched to the innermost element before it.
                  sClassOrTitle = null;
                  rectElementBoundingBox = null;
                  if (xtReader.Name == "div" || xtReader.Name == "span")
                  {
                    while (xtReader.MoveToNextAttribute())
                    {
                      string sAttributeValue = xtReader.Value;
                      switch (xtReader.Name)
                      {
                        case "class":
                          {
                            // The class must come before title within an element: the title case
                            // switches on the class already read, so a page or line whose title
                            // comes first is not recognized.
                            sClassOrTitle = sAttributeValue;
                            break;
                          }

                        case "title":
                          {
                            int iIndex = sAttributeValue.IndexOf("bbox ");
                            if (iIndex >= 0)
                            {
                              rectElementBoundingBox = ParseBoundingBoxRect(sAttributeValue.Substring(iIndex + "bbox ".Length));
                              if (rectElementBoundingBox != null)
                              {
                                switch (sClassOrTitle)
                                {
                                  case "ocr_page":
                                    {
                                      iCurrentPageIndex++;
                                      m_rectOcrPage = rectElementBoundingBox;
                                      // For example, an image 612 x 792 points and an OCR page box
                                      // 0 0 2550 3300 give scales of 612/2550 = 0.24 and 792/3300
                                      // = 0.24.
                                      m_fVerticalScale = m_rectImage.Height / m_rectOcrPage.Height;
                                      m_fHorizontalScale = m_rectImage.Width / m_rectOcrPage.Width;
                                      break;
                                    }

                                  case "ocr_carea":
                                    {
                                      iTextRotation = rectElementBoundingBox.Rotation;
                                      break;
                                    }

                                  case "ocr_line":
                                    {
                                      m_rectOcrLine = rectElementBoundingBox;
                                      iTextRotation = rectElementBoundingBox.Rotation;
                                      break;
                                    }

                                  default:
                                    break;
                                }
                              }
                            }
                            break;
                          }
                      }
                    }
                  }
                  break;

                case XmlNodeType.Text:
                  if (sClassOrTitle == "ocr_word" || sClassOrTitle == "ocrx_word")
                  {
                    if (iCurrentPageIndex == iPageIndex)
                      WriteOcrWord(rectElementBoundingBox, xtReader.Value, basefont, iTextRotation);
                  }
                  break;

                default:
                  break;
              }
            }
          }
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
    }

    private void WriteOcrWord(Rectangle rectOcrElement, string sText, BaseFont basefont, int iTextRotation)
    {
      // Words are written only after an ocr_page and an ocr_line have been seen; the line box
      // itself is used only as this check.
      if (m_rectImage != null && m_rectOcrPage != null && m_rectOcrLine != null)
      {
        Rectangle rectText = TransformOcrRect(rectOcrElement);

        float fDescPoint = basefont.GetDescentPoint(sText, 10);
        float fAscPoint = basefont.GetAscentPoint(sText, 10);
        // Ascent and descent are measured at size 10; when the font reports no vertical extent for
        // the text, nothing is drawn.
        if (fAscPoint - fDescPoint != 0)
        {
          // Limit the text rotation in the PDF to the four possible orthogonal directions
          iTextRotation = Math.Sign(iTextRotation) * 90 * ((Math.Abs(iTextRotation) + 44) / 90) % 360;
          if (iTextRotation > 180)
            iTextRotation -= 360;
          else if (iTextRotation <= -180)
            iTextRotation += 360;

          // Scales the font so the text height is 90 percent of the box side across the line; for
          // example a box 12 high with ascent 7 and descent -2 at size 10 gives 12 * 9 / 9 = 12.
          float fFontSize = ((iTextRotation % 180 == 0) ? rectText.Height : rectText.Width) * 9 / (fAscPoint - fDescPoint);

          PdfContentByte writerAtom = m_pdfWriter.DirectContentUnder;
          writerAtom.BeginText();
          writerAtom.SetFontAndSize(basefont, fFontSize);
          int iOrthogonalRotation = iTextRotation;

          float fLeft = rectText.Left;
          float fBottom = rectText.Bottom;
          // The descent is negative, so this is the descender depth at the chosen size; shifting
          // by it keeps descenders inside the box.
          float fVShift = (fFontSize * fDescPoint) / 10;
          switch (iOrthogonalRotation)
          {
            case 0:
              fBottom -= fVShift;
              break;

            case 90:
              fLeft -= fVShift;
              fBottom = rectText.Top;
              break;

            case 180:
              fLeft = rectText.Right;
              fBottom = rectText.Top + fVShift;
              break;

            case -90:
              fLeft = rectText.Right + fVShift;
              break;

            default:
              Debug.Assert(false);
              break;
          }
          writerAtom.ShowTextAligned(Element.ALIGN_LEFT, sText, fLeft, fBottom, -iOrthogonalRotation);
          writerAtom.EndText();
        }
      }
    }

    /// <summary>
    /// hOCR y grows downward from the page top, and ParseBoundingBoxRect stores y1 as bottom and y2
    /// as top, so the word's lower edge y2 is measured down from the image top. For example, box
    /// 100 200 300 250 at scale 0.24 on an image from 0,0 to 612,792 maps to 24,732 to 72,744.
    /// </summary>
    private Rectangle TransformOcrRect(Rectangle rectOcrElement)
    {
      float height = rectOcrElement.Height * m_fVerticalScale;
      float width = rectOcrElement.Width * m_fHorizontalScale;
      float ybottom = m_rectImage.Top - (rectOcrElement.Top * m_fVerticalScale);
      float xleft = m_rectImage.Left + (rectOcrElement.Left * m_fHorizontalScale);

      return new Rectangle(xleft, ybottom, xleft + width, ybottom + height);
    }

    private Rectangle ParseBoundingBoxRect(string sOcrElementBoundingBox)
    {
      try
      {
        // For example "100 200 300 250; textangle 90" splits into 100, 200, 300, 250, textangle,
        // 90 and yields rotation -90, stored as 270; a fifth token that is neither textangle nor a
        // number, such as x_wconf, leaves rotation 0.
        string[] arrX1Y1X2Y2Rot = sOcrElementBoundingBox.Split(" ;".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
        if (arrX1Y1X2Y2Rot.Length >= 4)
        {
          int iRotation = 0;
          if (arrX1Y1X2Y2Rot.Length >= 5)
          {
            if (arrX1Y1X2Y2Rot[4] == "textangle")
            {
              if (arrX1Y1X2Y2Rot.Length >= 6)
                iRotation = -int.Parse(arrX1Y1X2Y2Rot[5]);
            }
            else if (!int.TryParse(arrX1Y1X2Y2Rot[4], out iRotation))
              iRotation = 0;
          }
          if (iRotation < 0)
            iRotation += 360;

          return new RotatedRectangle(float.Parse(arrX1Y1X2Y2Rot[0]), float.Parse(arrX1Y1X2Y2Rot[1]), float.Parse(arrX1Y1X2Y2Rot[2]), float.Parse(arrX1Y1X2Y2Rot[3]), iRotation);
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      // A value with fewer than four numbers, or with one that does not parse, returns null, so
      // that element sets no box.
      return null;
    }

    /// <summary>A bounding box that keeps the text angle of its hOCR "textangle" as its rotation.</summary>
    private class RotatedRectangle : Rectangle
    {
      public RotatedRectangle(float llx, float lly, float urx, float ury, int iRotation) : base(llx, lly, urx, ury)
      {
        rotation = iRotation;
      }
    }
  }
}
