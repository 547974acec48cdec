// The scan viewer's TIFF splitting, as the site's file helpers (319's clsFileSystemObject) call it: declared in no file. A
// TIFF's pages are written each to a file of its own (as DornenoFso.SplitTiff does) in the folder given; the "Ex" form can
// turn them black and white.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Dorneno.MiraTix
{
    public static partial class ImageTransform
    {
        /// <summary>Writes page iPage (from 1; 0 or less: every page) of the TIFF to sDestination as name_n.tif; the files'
        /// paths in page order, none when the file cannot be read.</summary>
        public static string[] SplittTiff(string sTiffFile, string sDestination, int iPage)
        {
            return SplittTiffEx(sTiffFile, sDestination, iPage, 0);
        }

        /// <summary>As SplittTiff; with lConvBW above 0 each page is written black and white, a pixel black when its
        /// brightness (0-255) is below lConvBW.</summary>
        public static string[] SplittTiffEx(string sTiffFile, string sDestination, int iPage, long lConvBW)
        {
            List<string> lstPages = new List<string>();
            try
            {
                string sDirectory = string.IsNullOrEmpty(sDestination) ? Path.GetDirectoryName(Path.GetFullPath(sTiffFile)) : sDestination;
                Directory.CreateDirectory(sDirectory);
                string sName = Path.GetFileNameWithoutExtension(sTiffFile);
                using (Image img = Image.FromFile(sTiffFile))
                {
                    int iPages = img.GetFrameCount(FrameDimension.Page);
                    for (int i = 0; i < iPages; i++)
                    {
                        if (iPage > 0 && i != iPage - 1)
                            continue;
                        img.SelectActiveFrame(FrameDimension.Page, i);
                        string sPage = Path.Combine(sDirectory, sName + "_" + (i + 1) + ".tif");
                        using (Bitmap bmp = new Bitmap(img))
                        using (Bitmap bmpOut = lConvBW > 0 ? ToBlackAndWhite(bmp, (int)Math.Min(lConvBW, 256)) : (Bitmap)bmp.Clone())
                            bmpOut.Save(sPage, ImageFormat.Tiff);
                        lstPages.Add(sPage);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return lstPages.ToArray();
        }

        /// <summary>The page with each pixel black or white (kept in 24 bits a pixel: libgdiplus writes no 1-bit TIFF).</summary>
        private static Bitmap ToBlackAndWhite(Bitmap bmp, int iThreshold)
        {
            Bitmap bw = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format24bppRgb);
            BitmapData bd = bw.LockBits(new Rectangle(0, 0, bw.Width, bw.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            try
            {
                byte[] abRow = new byte[bd.Stride];
                for (int y = 0; y < bw.Height; y++)
                {
                    Marshal.Copy(bd.Scan0 + y * bd.Stride, abRow, 0, abRow.Length);
                    for (int x = 0; x < bw.Width; x++)
                    {
                        int i = x * 3;
                        byte b = (abRow[i + 2] * 299 + abRow[i + 1] * 587 + abRow[i] * 114) / 1000 >= iThreshold ? (byte)255 : (byte)0;
                        abRow[i] = abRow[i + 1] = abRow[i + 2] = b;
                    }
                    Marshal.Copy(abRow, 0, bd.Scan0 + y * bd.Stride, abRow.Length);
                }
            }
            finally
            {
                bw.UnlockBits(bd);
            }
            return bw;
        }
    }
}
