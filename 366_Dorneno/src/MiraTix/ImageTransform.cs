using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Dorneno.MiraTix
{
    /// <summary>
    /// Tells the kind of a page file from its first bytes: PDF, JPEG, PNG or TIFF; anything else,
    /// and a file that cannot be read, is Invalid. Turns a scan page into a picture for the file
    /// viewer, or into a packed DIB for the callers that hand on a bitmap handle.
    /// </summary>
    public static partial class ImageTransform
    {
        public static ColorType GetColorType(string sFile)
        {
            int iFileSize;
            return GetColorType(sFile, out iFileSize);
        }

        /// <summary>Also gives the file size in bytes (0 when the file cannot be read).</summary>
        public static ColorType GetColorType(string sFile, out int iFileSize)
        {
            iFileSize = 0;
            try
            {
                byte[] abHeader = new byte[4];
                int iRead;
                using (FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    iFileSize = (int)Math.Min(fs.Length, int.MaxValue);
                    iRead = fs.Read(abHeader, 0, abHeader.Length);
                }
                if (iRead < 4)
                    return ColorType.Invalid;
                if (abHeader[0] == '%' && abHeader[1] == 'P' && abHeader[2] == 'D' && abHeader[3] == 'F')
                    return ColorType.Pdf;
                if (abHeader[0] == 0xFF && abHeader[1] == 0xD8)
                    return ColorType.Jpeg;
                if (abHeader[0] == 0x89 && abHeader[1] == 'P' && abHeader[2] == 'N' && abHeader[3] == 'G')
                    return ColorType.Png;
                if ((abHeader[0] == 'I' && abHeader[1] == 'I' && abHeader[2] == 42 && abHeader[3] == 0) ||
                    (abHeader[0] == 'M' && abHeader[1] == 'M' && abHeader[2] == 0 && abHeader[3] == 42))
                    return ColorType.Tiff;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return ColorType.Invalid;
        }
            /// <summary>
        /// Writes the first page of a scan (TIFF, JPEG or PNG) to sOutFile, as JPEG when its extension
        /// is .jpg or .jpeg, else as PNG: fitted into iTargetWidth x iTargetHeight pixels (a size of
        /// 0 or less keeps the page's own), with the header above and the footer below the page in
        /// bands of their own when they are not empty.
        /// </summary>
        /// <summary>As ScansToPNG into a file, the PNG given in the stream (the image processing service's call).</summary>
        public static bool ScansToPNG(string sScanFile, ref MemoryStream msOutput, string sHeader, string sFooter, int iTargetWidth, int iTargetHeight, InterpolationMode interpolationMode)
        {
            string sOut = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            try
            {
                if (!ScansToPNG(sScanFile, sOut, sHeader, sFooter, iTargetWidth, iTargetHeight, interpolationMode))
                    return false;
                msOutput = new MemoryStream(File.ReadAllBytes(sOut));
                return true;
            }
            finally
            {
                if (File.Exists(sOut))
                    File.Delete(sOut);
            }
        }

        public static bool ScansToPNG(string sScanFile, string sOutFile, string sHeader, string sFooter, int iTargetWidth, int iTargetHeight, InterpolationMode interpolationMode)
        {
            try
            {
                using (Bitmap page = LoadFirstPage(sScanFile))
                {
                    int iWidth = page.Width, iHeight = page.Height;
                    if (iTargetWidth > 0 || iTargetHeight > 0)
                    {
                        double dScale = Math.Min(iTargetWidth > 0 ? (double)iTargetWidth / page.Width : double.MaxValue,
                                                 iTargetHeight > 0 ? (double)iTargetHeight / page.Height : double.MaxValue);
                        iWidth = Math.Max(1, (int)Math.Round(page.Width * dScale));
                        iHeight = Math.Max(1, (int)Math.Round(page.Height * dScale));
                    }
                    float fFontSize = Math.Max(8f, iWidth / 60f);
                    int iBand = (int)Math.Ceiling(fFontSize * 1.6f);
                    int iTop = string.IsNullOrEmpty(sHeader) ? 0 : iBand;
                    int iBottom = string.IsNullOrEmpty(sFooter) ? 0 : iBand;
                    using (var result = new Bitmap(iWidth, iHeight + iTop + iBottom, PixelFormat.Format24bppRgb))
                    {
                        using (Graphics g = Graphics.FromImage(result))
                        using (var font = new Font(FontFamily.GenericSansSerif, fFontSize, GraphicsUnit.Pixel))
                        using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        {
                            g.Clear(Color.White);
                            g.InterpolationMode = interpolationMode == InterpolationMode.Invalid ? InterpolationMode.Default : interpolationMode;
                            g.DrawImage(page, new Rectangle(0, iTop, iWidth, iHeight));
                            if (iTop > 0)
                                g.DrawString(sHeader, font, Brushes.Black, new RectangleF(0, 0, iWidth, iTop), format);
                            if (iBottom > 0)
                                g.DrawString(sFooter, font, Brushes.Black, new RectangleF(0, iTop + iHeight, iWidth, iBottom), format);
                        }
                        string sExtension = Path.GetExtension(sOutFile).ToLowerInvariant();
                        result.Save(sOutFile, sExtension == ".jpg" || sExtension == ".jpeg" ? ImageFormat.Jpeg : ImageFormat.Png);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// The first page of a TIFF file as a packed DIB (header, palette, rows bottom-up) in memory
        /// that the caller owns and frees (GlobalFree); 0 when the file cannot be read.
        /// </summary>
        public static long TiffAsDib(string sTiffFile)
        {
            try
            {
                using (Bitmap page = LoadFirstPage(sTiffFile))
                    return BitmapAsDib(page);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return 0;
        }

        /// <summary>
        /// The scan page stored in a scan container from byte lStart on, lLength bytes long (0 or
        /// less: as long as the TIFF there says), as a packed DIB as TiffAsDib gives it.
        /// </summary>
        public static long ScanAsDib(string sScanFile, long lStart, long lLength)
        {
            string sTemp = Path.GetTempFileName();
            try
            {
                bool bExtracted;
                if (lLength > 0)
                {
                    byte[] abPage = new byte[lLength];
                    int iRead = 0;
                    using (var fs = new FileStream(sScanFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        fs.Position = lStart;
                        for (int n; iRead < abPage.Length && (n = fs.Read(abPage, iRead, abPage.Length - iRead)) > 0; )
                            iRead += n;
                    }
                    File.WriteAllBytes(sTemp, abPage);
                    bExtracted = iRead == abPage.Length;
                }
                else
                    bExtracted = System.IO.DornenoFso.ExtractTiff(sScanFile, (int)lStart, sTemp);
                return bExtracted ? TiffAsDib(sTemp) : 0;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            finally
            {
                File.Delete(sTemp);
            }
            return 0;
        }

        private static Bitmap LoadFirstPage(string sFile)
        {
            using (var image = new Bitmap(new MemoryStream(File.ReadAllBytes(sFile))))
            {
                if (image.RawFormat.Guid == ImageFormat.Tiff.Guid)
                    image.SelectActiveFrame(FrameDimension.Page, 0);
                var page = new Bitmap(image);
                if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                    page.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                return page;
            }
        }

        /// <summary>A black-and-white page is kept at 1 bit a pixel, any other at 24.</summary>
        private static long BitmapAsDib(Bitmap page)
        {
            bool bBlackWhite = page.PixelFormat == PixelFormat.Format1bppIndexed;
            PixelFormat pf = bBlackWhite ? PixelFormat.Format1bppIndexed : PixelFormat.Format24bppRgb;
            int iBits = bBlackWhite ? 1 : 24;
            int iStride = ((page.Width * iBits + 31) / 32) * 4;
            int iColors = bBlackWhite ? 2 : 0;
            int iHeaderSize = 40 + iColors * 4;
            IntPtr pDib = Marshal.AllocHGlobal(iHeaderSize + iStride * page.Height);
            int[] aiHeader = { 40, page.Width, page.Height };
            Marshal.Copy(aiHeader, 0, pDib, 3);
            Marshal.WriteInt16(pDib, 12, 1);
            Marshal.WriteInt16(pDib, 14, (short)iBits);
            Marshal.WriteInt32(pDib, 16, 0);
            Marshal.WriteInt32(pDib, 20, iStride * page.Height);
            Marshal.WriteInt32(pDib, 24, (int)Math.Round(page.HorizontalResolution * 39.3700787));
            Marshal.WriteInt32(pDib, 28, (int)Math.Round(page.VerticalResolution * 39.3700787));
            Marshal.WriteInt32(pDib, 32, iColors);
            Marshal.WriteInt32(pDib, 36, 0);
            for (int i = 0; i < iColors; i++)
            {
                Color c = page.Palette.Entries[i];
                Marshal.WriteInt32(pDib, 40 + i * 4, c.B | c.G << 8 | c.R << 16);
            }
            BitmapData data = page.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.ReadOnly, pf);
            try
            {
                byte[] abRow = new byte[iStride];
                for (int y = 0; y < page.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, abRow, 0, Math.Min(iStride, Math.Abs(data.Stride)));
                    Marshal.Copy(abRow, 0, pDib + iHeaderSize + (page.Height - 1 - y) * iStride, iStride);
                }
            }
            finally
            {
                page.UnlockBits(data);
            }
            return pDib.ToInt64();
        }
    }
}
