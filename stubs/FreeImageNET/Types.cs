// Stand-in for FreeImage.NET, which is not served here: the handles, flags and structures of the
// FreeImage library that the project's imaging code names, with the values of the native library
// (libfreeimage3) that FreeImage.cs hands its calls on to.
using System;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    public struct FIBITMAP
    {
        private IntPtr data;
        public static readonly FIBITMAP Zero;
        public bool IsNull { get { return data == IntPtr.Zero; } }
        public void SetNull() { data = IntPtr.Zero; }
        public static implicit operator IntPtr(FIBITMAP dib) { return dib.data; }
        public static implicit operator FIBITMAP(IntPtr ptr) { FIBITMAP dib; dib.data = ptr; return dib; }
    }

    public struct FIMULTIBITMAP
    {
        private IntPtr data;
        public static readonly FIMULTIBITMAP Zero;
        public bool IsNull { get { return data == IntPtr.Zero; } }
        public void SetNull() { data = IntPtr.Zero; }
        public static implicit operator IntPtr(FIMULTIBITMAP dib) { return dib.data; }
        public static implicit operator FIMULTIBITMAP(IntPtr ptr) { FIMULTIBITMAP dib; dib.data = ptr; return dib; }
    }

    public struct FITAG
    {
        private IntPtr data;
        public bool IsNull { get { return data == IntPtr.Zero; } }
        public void SetNull() { data = IntPtr.Zero; }
        public static implicit operator IntPtr(FITAG tag) { return tag.data; }
        public static implicit operator FITAG(IntPtr ptr) { FITAG tag; tag.data = ptr; return tag; }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RGBQUAD
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;

        public uint uintValue { get { return (uint)(rgbBlue | rgbGreen << 8 | rgbRed << 16 | rgbReserved << 24); } }
        public static explicit operator RGBQUAD(uint value)
        {
            return new RGBQUAD { rgbBlue = (byte)value, rgbGreen = (byte)(value >> 8), rgbRed = (byte)(value >> 16), rgbReserved = (byte)(value >> 24) };
        }
        public static bool operator ==(RGBQUAD a, RGBQUAD b) { return a.uintValue == b.uintValue; }
        public static bool operator !=(RGBQUAD a, RGBQUAD b) { return a.uintValue != b.uintValue; }
        public override bool Equals(object obj) { return obj is RGBQUAD && ((RGBQUAD)obj).uintValue == uintValue; }
        public override int GetHashCode() { return (int)uintValue; }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }

    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1, FIF_BMP = 0, FIF_JPEG = 2, FIF_PNG = 13, FIF_TIFF = 18
    }

    [Flags]
    public enum FREE_IMAGE_LOAD_FLAGS
    {
        DEFAULT = 0, JPEG_FAST = 0x0001, JPEG_ACCURATE = 0x0002
    }

    [Flags]
    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0,
        JPEG_QUALITYSUPERB = 0x80, JPEG_QUALITYGOOD = 0x0100, JPEG_QUALITYNORMAL = 0x0200,
        JPEG_QUALITYAVERAGE = 0x0400, JPEG_QUALITYBAD = 0x0800,
        JPEG_SUBSAMPLING_411 = 0x1000, JPEG_SUBSAMPLING_420 = 0x4000, JPEG_SUBSAMPLING_422 = 0x8000, JPEG_SUBSAMPLING_444 = 0x10000,
        TIFF_CCITTFAX4 = 0x2000, TIFF_LZW = 0x4000
    }

    public enum FREE_IMAGE_DITHER
    {
        FID_FS = 0, FID_BAYER4x4 = 1, FID_BAYER8x8 = 2
    }

    public enum FREE_IMAGE_MDMODEL
    {
        FIMD_NODATA = -1, FIMD_COMMENTS = 0, FIMD_EXIF_MAIN = 1, FIMD_EXIF_EXIF = 2, FIMD_EXIF_GPS = 3,
        FIMD_EXIF_MAKERNOTE = 4, FIMD_EXIF_INTEROP = 5, FIMD_IPTC = 6, FIMD_XMP = 7, FIMD_GEOTIFF = 8,
        FIMD_ANIMATION = 9, FIMD_CUSTOM = 10, FIMD_EXIF_RAW = 11
    }
}

namespace FreeImageAPI.Metadata
{
    /// <summary>A tag read from an image: the native tag and its value (SHORT values as ushort[]).</summary>
    public class MetadataTag
    {
        internal MetadataTag(FITAG tag) { Tag = tag; }
        public FITAG Tag { get; private set; }
        public object Value
        {
            get
            {
                if (Tag.IsNull) return null;
                IntPtr p = FreeImage.GetTagValue(Tag);
                if (p == IntPtr.Zero) return null;
                uint count = FreeImage.FreeImage_GetTagCount(Tag);
                switch (FreeImage.FreeImage_GetTagType(Tag))
                {
                    case 3: // FIDT_SHORT
                        short[] s = new short[count];
                        Marshal.Copy(p, s, 0, (int)count);
                        ushort[] u = new ushort[count];
                        Buffer.BlockCopy(s, 0, u, 0, s.Length * 2);
                        return u;
                    case 4: // FIDT_LONG
                        int[] l = new int[count];
                        Marshal.Copy(p, l, 0, (int)count);
                        uint[] ul = new uint[count];
                        Buffer.BlockCopy(l, 0, ul, 0, l.Length * 4);
                        return ul;
                    default:
                        return null;
                }
            }
        }
    }

    public class MetadataModel
    {
        public enum ExifImageOrientation : ushort
        {
            TopLeft = 1, TopRight = 2, BottomRight = 3, BottomLeft = 4,
            LeftTop = 5, RightTop = 6, RightBottom = 7, LeftBottom = 8
        }
    }
}
