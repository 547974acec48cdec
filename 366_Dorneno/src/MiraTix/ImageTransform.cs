using System;
using System.IO;

namespace Dorneno.MiraTix
{
    /// <summary>
    /// Tells the kind of a page file from its first bytes: PDF, JPEG, PNG or TIFF; anything else,
    /// and a file that cannot be read, is Invalid.
    /// </summary>
    public static class ImageTransform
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
    }
}
