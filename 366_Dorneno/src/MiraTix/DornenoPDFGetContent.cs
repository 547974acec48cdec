/*
 * Extracts the text and the embedded images of one page of a PDF file, or the text of every page,
 * using the iTextSharp content parser. Each entry point opens a PdfReader, calls
 * GetPdfPageContentInternal to run the page's content stream through a PdfRenderListener, and
 * reads back what the listener gathered. The listener's parallel image type list is then checked
 * by UnsupportedPdfImageFormat to decide whether the images can be handed on and whether the page
 * counts as color. The public entry points run a garbage collection in their finally block after
 * each page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace Dorneno.MiraTix
{
  public class DornenoPDFGetContent
  {
    /// <summary>
    /// Collects only the content kinds requested by the PdfContentType flags; a kind that was not
    /// requested keeps its fields, and so its property, null, which callers use to tell "not
    /// requested" from "requested but empty".
    /// </summary>
    private class PdfRenderListener : IRenderListener
    {
      private StringBuilder m_sbText = null;
      private List<Image> m_liImages = null;
      private List<PdfImageObject.ImageBytesType> m_libtImageTypes = null;
      private PdfContentType m_ContentType;

      public PdfRenderListener(PdfContentType ContentType)
      {
        m_ContentType = ContentType;
        // Text and Images are tested as independent bits, so one listener can gather both in a
        // single parse.
        if ((m_ContentType & PdfContentType.Text) == PdfContentType.Text)
          m_sbText = new StringBuilder();
        if ((m_ContentType & PdfContentType.Images) == PdfContentType.Images)
        {
          m_liImages = new List<Image>();
          m_libtImageTypes = new List<PdfImageObject.ImageBytesType>();
        }
      }
      #region IRenderListener Members

      public void RenderText(TextRenderInfo tri)
      {
        if (m_sbText != null)
          m_sbText.Append((tri.GetText() + " ").TrimStart());
      }
      public void BeginTextBlock() { }
      public void EndTextBlock() { }

      /// <summary>
      /// Adds at most one entry per image to each list; for an image that is skipped, a null entry
      /// in Images keeps its position, and its type is still recorded in ImageTypes.
      /// </summary>
      public void RenderImage(ImageRenderInfo renderInfo)
      {
        if (m_liImages != null)
        {
          try
          {
            PdfImageObject poImage = renderInfo.GetImage();

            if (poImage == null)
              return;

            PdfImageObject.ImageBytesType ibImageType = poImage.GetImageBytesType();
            // The type is recorded before the size and format checks, so JBIG2 and JP2 images
            // still reach UnsupportedPdfImageFormat even though their image entry is null.
            m_libtImageTypes.Add(ibImageType);

            PdfDictionary pdImageDict = poImage.GetDictionary();

            int iWidth = pdImageDict.GetAsNumber(PdfName.Width).IntValue;
            int iHeight = pdImageDict.GetAsNumber(PdfName.Height).IntValue;
            // An image mask or a JPEG 2000 image may leave out its bits per component; a mask has 1.
            int iBpc = pdImageDict.GetAsNumber(PdfName.Bitspercomponent)?.IntValue ?? 1;

            // The bits per component only selects which pixel limit applies; the image data itself
            // is not inspected here.
            if (ImageSizeTooLarge(iWidth, iHeight, iBpc))
              m_liImages.Add(null);
            else if (ibImageType == PdfImageObject.ImageBytesType.JBIG2 || ibImageType == PdfImageObject.ImageBytesType.JP2)
              m_liImages.Add(null);
            else
              m_liImages.Add(poImage.GetDrawingImage());
          }
          catch (Exception exc)
          {
            Trace.Write(exc);
          }
        }
      }

      /// <summary>
      /// Returns true when the pixel count exceeds the limit for its depth; for example 12000 x
      /// 12000 = 144,000,000 fails at 1 bit, while 6000 x 6000 = 36,000,000 fails at 8 bits. The
      /// products are taken as long because a width times a height above 2,147,483,647, such as
      /// 50000 x 50000, would overflow int.
      /// </summary>
      private bool ImageSizeTooLarge(int iWidth, int iHeight, int iBpc)
      {
        try
        {
          // Create an image object which DTK.BarReader can handle
          if (iBpc == 1)
          {
            // A black and white image with a pixel count above 140,137,200 pixels cannot be processed
            // by DTK.BarReader (http://forums.dotnet-tools.com/viewtopic.php?f=9&t=926&start=1250#p6350)
            if ((long)iWidth * (long)iHeight > 140137200)
            {
              Trace.WriteLine(String.Format("Oversized black & white image ({0} x {1} pixels) cannot be processed in RenderImage", iWidth, iHeight));
              return true;
            }
          }
          else
          {
            // A grayscale or color image with a pixel count above 35,109,000 pixels cannot be processed
            // by DTK.BarReader (http://forums.dotnet-tools.com/viewtopic.php?f=9&t=926&start=1250#p6350)
            if ((long)iWidth * (long)iHeight > 35109000)
            {
              Trace.WriteLine(String.Format("Oversized grayscale or color image ({0} x {1} pixels @ {2} bits per pixel) cannot be processed in RenderImage", iWidth, iHeight, iBpc));
              return true;
            }
          }
          return false;
        }
        catch (Exception exc)
        {
          Trace.Write(exc);
        }
        // Reached only through the catch, so an error while checking is treated as oversized and
        // the image is skipped.
        return true;
      }
      #endregion

      public List<Image> Images
      {
        get { return m_liImages; }
      }

      public List<PdfImageObject.ImageBytesType> ImageTypes
      {
        get { return m_libtImageTypes; }
      }

      public StringBuilder Text
      {
        get { return m_sbText; }
      }
    }

    /// <summary>
    /// Returns true once the page was parsed, even if it held no text or images; returns false for
    /// a null, empty or missing path, a password-protected file or any other error, with all out
    /// values left null or false. Page numbers are 1-based as in PdfReader.
    /// </summary>
    public static bool GetPdfPageContent(string sPdfFile, int iPageNumber, PdfContentType ContentType, out Image[] aImages, out StringBuilder sbText, out bool bIsColorPdf)
    {
      aImages = null;
      sbText = null;
      bIsColorPdf = false;

      try
      {
        if (sPdfFile != null && sPdfFile.Length > 0 && File.Exists(sPdfFile))
        {
          PdfReader pr = new PdfReader(new RandomAccessFileOrArray(sPdfFile), null);
          PdfRenderListener prl = GetPdfPageContentInternal(pr, iPageNumber, ContentType);
          pr.Close();
          if (prl != null)
          {
            if (prl.Images != null && prl.Images.Count > 0)
            {
              // When any JBIG2 or JP2 image is present, the caller receives a one-element array
              // holding null instead of the partial image list, while bIsColorPdf still reports
              // the color finding.
              if (UnsupportedPdfImageFormat(prl, out bIsColorPdf))
              {
                aImages = new Image[1];
                aImages[0] = null;
              }
              else
                aImages = prl.Images.ToArray();
            }

            if (prl.Text != null)
              sbText = prl.Text;
            return true;
          }
        }
      }
      catch (BadPasswordException)
      {
        // Do not report bad password exceptions since they can result from following correctly determined password protection
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      finally
      {
        ImagingGCCollect.GCCollect();
      }
      return false;
    }

    /// <summary>
    /// Returns true only when the page has at least one JBIG2 image and every other image is JBIG2
    /// or CCITT, since any JP2 or other image type sets bIsColorPdf and makes the result false.
    /// </summary>
    public static bool PdfPageHasJBIG2Image(string sPdfFile, int iPageNumber)
    {
      try
      {
        if (sPdfFile != null && sPdfFile.Length > 0 && File.Exists(sPdfFile))
        {
          PdfReader pr = new PdfReader(new RandomAccessFileOrArray(sPdfFile), null);
          PdfRenderListener prl = GetPdfPageContentInternal(pr, iPageNumber, PdfContentType.Images);
          pr.Close();
          bool bIsColorPdf;
          if (prl != null && prl.Images != null && prl.Images.Count > 0 && UnsupportedPdfImageFormat(prl, out bIsColorPdf))
            return !bIsColorPdf;
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      finally
      {
        ImagingGCCollect.GCCollect();
      }
      return false;
    }

    /// <summary>
    /// Scans every recorded type without stopping early so both outputs reflect the whole page:
    /// JBIG2 marks unsupported, JP2 marks unsupported and color, CCITT marks neither, and any other
    /// type marks color only.
    /// </summary>
    private static bool UnsupportedPdfImageFormat(PdfRenderListener prl, out bool bIsColorPdf)
    {
      bIsColorPdf = false;
      bool bUnsupportedImageExists = false;
      foreach (PdfImageObject.ImageBytesType imageBytesType in prl.ImageTypes)
      {
        if (imageBytesType == PdfImageObject.ImageBytesType.JBIG2)
        {
          // We cannot currently process JBIG2 images with SampView
          bUnsupportedImageExists = true;
        }
        else if (imageBytesType == PdfImageObject.ImageBytesType.JP2)
        {
          // We cannot currently process JP2 (JPEG 2000) images with SampView
          bUnsupportedImageExists = true;
          bIsColorPdf = true;
        }
        else if (imageBytesType != PdfImageObject.ImageBytesType.CCITT)
        {
          // We cannot process color images with SampView, but we may be able to scale them sufficiently that we can process them
          bIsColorPdf = true;
        }
      }
      return bUnsupportedImageExists;
    }

    public static bool GetPdfPageText(string sPdfFile, out StringBuilder sbText)
    {
      Image[] aImages;
      bool bIsColorPdf;

      // Only the first page is read.
      const int iIndex = 1;

      return GetPdfPageContent(sPdfFile, iIndex, PdfContentType.Text, out aImages, out sbText, out bIsColorPdf);
    }

    /// <summary>
    /// Concatenates the text of all pages in order with no separator beyond each chunk's trailing
    /// space; any error returns whatever was already built as an empty string, since the result is
    /// assigned only after the loop.
    /// </summary>
    public static string GetPdfPageText(string sPdfFile)
    {
      string sPdfPageText = string.Empty;
      try
      {
        PdfReader pr = new PdfReader(new RandomAccessFileOrArray(sPdfFile), null);

        int iNumberOfPages = pr.NumberOfPages;
        StringBuilder sStringBuilder = new StringBuilder();

        for (int i = 1; i <= iNumberOfPages; i++)
        {
          StringBuilder sbText;
          GetPdfPageText(pr, i, out sbText);
          sStringBuilder.Append(sbText);
        }
        pr.Close();
        sPdfPageText = sStringBuilder.ToString();
      }
      catch (Exception exc)
      {
        Trace.WriteLine(exc);
      }

      return sPdfPageText;
    }

    /// <summary>
    /// Works on a reader that the caller opened and must close, so GetPdfPageText(string) can parse
    /// many pages with one reader.
    /// </summary>
    private static bool GetPdfPageContent(PdfReader pr, int iPageNumber, PdfContentType ContentType, out Image[] aImages, out StringBuilder sbText)
    {
      aImages = null;
      sbText = null;

      try
      {
        PdfRenderListener prl = GetPdfPageContentInternal(pr, iPageNumber, ContentType);
        if (prl != null)
        {
          if (prl.Images != null && prl.Images.Count > 0)
            aImages = prl.Images.ToArray();

          if (prl.Text != null)
            sbText = prl.Text;
          return true;
        }
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }
      finally
      {
        ImagingGCCollect.GCCollect();
      }
      return false;
    }

    internal static bool GetPdfPageText(PdfReader pr, int iPageNumber, out StringBuilder sbText)
    {
      Image[] aImages;
      return GetPdfPageContent(pr, iPageNumber, PdfContentType.Text, out aImages, out sbText);
    }

    /// <summary>
    /// Returns null only if creating the parser or listener throws; if parsing fails partway, the
    /// listener is still returned with whatever was gathered before the error.
    /// </summary>
    private static PdfRenderListener GetPdfPageContentInternal(PdfReader pr, int iPageNumber, PdfContentType ContentType)
    {
      PdfRenderListener prl = null;
      try
      {
        PdfReaderContentParser prcp = new PdfReaderContentParser(pr);
        prl = new PdfRenderListener(ContentType);
        prcp.ProcessContent(iPageNumber, prl);
      }
      catch (Exception exc)
      {
        Trace.Write(exc);
      }

      return prl;
    }
  }
}
