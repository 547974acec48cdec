// Stand-in for FreeImage.NET, which is not served here: the calls the project's imaging code makes,
// handed on to the native FreeImage library of the system (Debian's libfreeimage3); the conversions
// to and from System.Drawing bitmaps go through the raw pixel rows.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using FreeImageAPI.Metadata;

namespace FreeImageAPI
{
    public static class FreeImage
    {
        private const string Lib = "libfreeimage.so.3";

        [DllImport(Lib)] private static extern IntPtr FreeImage_OpenMultiBitmap(FREE_IMAGE_FORMAT fif, string filename, bool create_new, bool read_only, bool keep_cache_in_memory, FREE_IMAGE_LOAD_FLAGS flags);
        [DllImport(Lib)] private static extern bool FreeImage_CloseMultiBitmap(IntPtr bitmap, FREE_IMAGE_SAVE_FLAGS flags);
        [DllImport(Lib)] private static extern int FreeImage_GetPageCount(IntPtr bitmap);
        [DllImport(Lib)] private static extern void FreeImage_AppendPage(IntPtr bitmap, IntPtr data);
        [DllImport(Lib)] private static extern IntPtr FreeImage_LockPage(IntPtr bitmap, int page);
        [DllImport(Lib)] private static extern void FreeImage_UnlockPage(IntPtr bitmap, IntPtr data, bool changed);
        [DllImport(Lib)] private static extern IntPtr FreeImage_Load(FREE_IMAGE_FORMAT fif, string filename, FREE_IMAGE_LOAD_FLAGS flags);
        [DllImport(Lib)] private static extern bool FreeImage_Save(FREE_IMAGE_FORMAT fif, IntPtr dib, string filename, FREE_IMAGE_SAVE_FLAGS flags);
        [DllImport(Lib)] private static extern void FreeImage_Unload(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_Dither(IntPtr dib, FREE_IMAGE_DITHER algorithm);
        [DllImport(Lib)] private static extern IntPtr FreeImage_ConvertToGreyscale(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_ConvertTo24Bits(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetWidth(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetHeight(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetPitch(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetBPP(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_GetPalette(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_GetScanLine(IntPtr dib, int scanline);
        [DllImport(Lib)] private static extern uint FreeImage_GetDotsPerMeterX(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetDotsPerMeterY(IntPtr dib);
        [DllImport(Lib)] private static extern void FreeImage_SetDotsPerMeterX(IntPtr dib, uint res);
        [DllImport(Lib)] private static extern void FreeImage_SetDotsPerMeterY(IntPtr dib, uint res);
        [DllImport(Lib)] private static extern IntPtr FreeImage_Rotate(IntPtr dib, double angle, IntPtr bkcolor);
        [DllImport(Lib)] private static extern bool FreeImage_FlipHorizontal(IntPtr dib);
        [DllImport(Lib)] private static extern bool FreeImage_AdjustGamma(IntPtr dib, double gamma);
        [DllImport(Lib)] private static extern bool FreeImage_GetMetadata(FREE_IMAGE_MDMODEL model, IntPtr dib, string key, out IntPtr tag);
        [DllImport(Lib)] private static extern bool FreeImage_SetMetadata(FREE_IMAGE_MDMODEL model, IntPtr dib, string key, IntPtr tag);
        [DllImport(Lib)] private static extern IntPtr FreeImage_CreateTag();
        [DllImport(Lib)] private static extern IntPtr FreeImage_GetTagValue(IntPtr tag);
        [DllImport(Lib)] internal static extern uint FreeImage_GetTagCount(IntPtr tag);
        [DllImport(Lib)] internal static extern ushort FreeImage_GetTagType(IntPtr tag);
        [DllImport(Lib)] private static extern IntPtr FreeImage_ConvertFromRawBits(IntPtr bits, int width, int height, int pitch, uint bpp, uint red_mask, uint green_mask, uint blue_mask, bool topdown);
        [DllImport(Lib)] private static extern void FreeImage_ConvertToRawBits(IntPtr bits, IntPtr dib, int pitch, uint bpp, uint red_mask, uint green_mask, uint blue_mask, bool topdown);

        public static FIMULTIBITMAP OpenMultiBitmap(FREE_IMAGE_FORMAT fif, string filename, bool createNew, bool readOnly, bool keepCacheInMemory, FREE_IMAGE_LOAD_FLAGS flags)
        {
            return FreeImage_OpenMultiBitmap(fif, filename, createNew, readOnly, keepCacheInMemory, flags);
        }
        public static bool CloseMultiBitmap(FIMULTIBITMAP bitmap, FREE_IMAGE_SAVE_FLAGS flags) { return FreeImage_CloseMultiBitmap(bitmap, flags); }
        public static bool CloseMultiBitmapEx(ref FIMULTIBITMAP bitmap)
        {
            bool result = false;
            if (!bitmap.IsNull)
            {
                result = FreeImage_CloseMultiBitmap(bitmap, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                bitmap.SetNull();
            }
            return result;
        }
        public static int GetPageCount(FIMULTIBITMAP bitmap) { return FreeImage_GetPageCount(bitmap); }
        public static void AppendPage(FIMULTIBITMAP bitmap, FIBITMAP data) { FreeImage_AppendPage(bitmap, data); }
        public static FIBITMAP LockPage(FIMULTIBITMAP bitmap, int page) { return FreeImage_LockPage(bitmap, page); }
        public static void UnlockPage(FIMULTIBITMAP bitmap, FIBITMAP data, bool changed) { FreeImage_UnlockPage(bitmap, data, changed); }
        public static bool Save(FREE_IMAGE_FORMAT fif, FIBITMAP dib, string filename, FREE_IMAGE_SAVE_FLAGS flags) { return FreeImage_Save(fif, dib, filename, flags); }
        public static void Unload(FIBITMAP dib) { FreeImage_Unload(dib); }
        public static FIBITMAP Dither(FIBITMAP dib, FREE_IMAGE_DITHER algorithm) { return FreeImage_Dither(dib, algorithm); }
        public static FIBITMAP ConvertToGreyscale(FIBITMAP dib) { return FreeImage_ConvertToGreyscale(dib); }
        public static FIBITMAP ConvertTo24Bits(FIBITMAP dib) { return FreeImage_ConvertTo24Bits(dib); }
        public static uint GetWidth(FIBITMAP dib) { return FreeImage_GetWidth(dib); }
        public static uint GetHeight(FIBITMAP dib) { return FreeImage_GetHeight(dib); }
        public static uint GetPitch(FIBITMAP dib) { return FreeImage_GetPitch(dib); }
        public static uint GetBPP(FIBITMAP dib) { return FreeImage_GetBPP(dib); }
        public static IntPtr GetPalette(FIBITMAP dib) { return FreeImage_GetPalette(dib); }
        public static IntPtr GetScanLine(FIBITMAP dib, int scanline) { return FreeImage_GetScanLine(dib, scanline); }
        public static uint GetDotsPerMeterX(FIBITMAP dib) { return FreeImage_GetDotsPerMeterX(dib); }
        public static uint GetDotsPerMeterY(FIBITMAP dib) { return FreeImage_GetDotsPerMeterY(dib); }
        public static void SetDotsPerMeterX(FIBITMAP dib, uint res) { FreeImage_SetDotsPerMeterX(dib, res); }
        public static void SetDotsPerMeterY(FIBITMAP dib, uint res) { FreeImage_SetDotsPerMeterY(dib, res); }
        public static FIBITMAP Rotate(FIBITMAP dib, double angle) { return FreeImage_Rotate(dib, angle, IntPtr.Zero); }
        public static bool FlipHorizontal(FIBITMAP dib) { return FreeImage_FlipHorizontal(dib); }
        public static bool AdjustGamma(FIBITMAP dib, double gamma) { return FreeImage_AdjustGamma(dib, gamma); }
        public static FITAG CreateTag() { return FreeImage_CreateTag(); }
        public static IntPtr GetTagValue(FITAG tag) { return FreeImage_GetTagValue(tag); }
        public static IntPtr GetTagValue(MetadataTag tag) { return tag == null ? IntPtr.Zero : FreeImage_GetTagValue(tag.Tag); }
        public static bool SetMetadata(FREE_IMAGE_MDMODEL model, FIBITMAP dib, string key, FITAG tag) { return FreeImage_SetMetadata(model, dib, key, tag); }

        public static bool GetMetadata(FREE_IMAGE_MDMODEL model, FIBITMAP dib, string key, out MetadataTag tag)
        {
            IntPtr p;
            tag = FreeImage_GetMetadata(model, dib, key, out p) && p != IntPtr.Zero ? new MetadataTag(p) : null;
            return tag != null;
        }

        /// <summary>Loads a file through FreeImage and gives it as a GDI+ bitmap.</summary>
        public static Bitmap LoadBitmap(string filename, FREE_IMAGE_LOAD_FLAGS flags, ref FREE_IMAGE_FORMAT format)
        {
            FIBITMAP dib = FreeImage_Load(format, filename, flags);
            if (dib.IsNull) return null;
            try { return GetBitmap(dib); }
            finally { FreeImage_Unload(dib); }
        }

        /// <summary>Copies a FreeImage bitmap into a new GDI+ bitmap (pixels, palette, resolution).</summary>
        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            if (dib.IsNull) return null;
            uint bpp = FreeImage_GetBPP(dib);
            IntPtr source = dib;
            bool converted = false;
            PixelFormat pf;
            switch (bpp)
            {
                case 1: pf = PixelFormat.Format1bppIndexed; break;
                case 4: pf = PixelFormat.Format4bppIndexed; break;
                case 8: pf = PixelFormat.Format8bppIndexed; break;
                case 24: pf = PixelFormat.Format24bppRgb; break;
                case 32: pf = PixelFormat.Format32bppArgb; break;
                default:
                    source = FreeImage_ConvertTo24Bits(dib);
                    converted = true;
                    bpp = 24;
                    pf = PixelFormat.Format24bppRgb;
                    break;
            }
            try
            {
                int width = (int)FreeImage_GetWidth(source), height = (int)FreeImage_GetHeight(source);
                Bitmap bmp = new Bitmap(width, height, pf);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, pf);
                FreeImage_ConvertToRawBits(data.Scan0, source, data.Stride, bpp, 0x00FF0000, 0x0000FF00, 0x000000FF, true);
                bmp.UnlockBits(data);
                if (bpp <= 8)
                {
                    ColorPalette palette = bmp.Palette;
                    IntPtr p = FreeImage_GetPalette(source);
                    for (int i = 0; i < palette.Entries.Length && p != IntPtr.Zero; i++)
                    {
                        RGBQUAD q = (RGBQUAD)(uint)Marshal.ReadInt32(p, i * 4);
                        palette.Entries[i] = Color.FromArgb(q.rgbRed, q.rgbGreen, q.rgbBlue);
                    }
                    bmp.Palette = palette;
                }
                float dpiX = FreeImage_GetDotsPerMeterX(source) * 0.0254f, dpiY = FreeImage_GetDotsPerMeterY(source) * 0.0254f;
                if (dpiX > 0 && dpiY > 0) bmp.SetResolution(dpiX, dpiY);
                return bmp;
            }
            finally
            {
                if (converted) FreeImage_Unload(source);
            }
        }

        /// <summary>Copies a GDI+ bitmap into a new FreeImage bitmap; the caller unloads it.</summary>
        public static FIBITMAP CreateFromBitmap(Bitmap bitmap)
        {
            if (bitmap == null) return FIBITMAP.Zero;
            PixelFormat pf = bitmap.PixelFormat;
            uint bpp;
            switch (pf)
            {
                case PixelFormat.Format1bppIndexed: bpp = 1; break;
                case PixelFormat.Format4bppIndexed: bpp = 4; break;
                case PixelFormat.Format8bppIndexed: bpp = 8; break;
                case PixelFormat.Format32bppArgb: bpp = 32; break;
                default: pf = PixelFormat.Format24bppRgb; bpp = 24; break;
            }
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, pf);
            FIBITMAP dib;
            try
            {
                dib = FreeImage_ConvertFromRawBits(data.Scan0, bitmap.Width, bitmap.Height, data.Stride, bpp, 0x00FF0000, 0x0000FF00, 0x000000FF, true);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            if (!dib.IsNull && bpp <= 8)
            {
                IntPtr p = FreeImage_GetPalette(dib);
                Color[] entries = bitmap.Palette.Entries;
                for (int i = 0; i < entries.Length && i < (1 << (int)bpp) && p != IntPtr.Zero; i++)
                    Marshal.WriteInt32(p, i * 4, entries[i].B | entries[i].G << 8 | entries[i].R << 16);
            }
            return dib;
        }

        /// <summary>
        /// How much a page holds: every (1 &lt;&lt; shiftSample)-th pixel of every (1 &lt;&lt; shiftSample)-th
        /// row is compared with the sample before it; the squared grey differences are summed and
        /// shifted right by shiftComplexity. A blank page gives 0.
        /// </summary>
        public static uint GetImageComplexity(FIBITMAP dib, uint shiftSample, uint shiftComplexity)
        {
            FIBITMAP grey = FreeImage_ConvertToGreyscale(dib);
            if (grey.IsNull) throw new InvalidOperationException("The page could not be converted to grey.");
            try
            {
                int width = (int)FreeImage_GetWidth(grey), height = (int)FreeImage_GetHeight(grey);
                int step = 1 << (int)shiftSample;
                byte[] row = new byte[width];
                ulong sum = 0;
                for (int y = 0; y < height; y += step)
                {
                    Marshal.Copy(FreeImage_GetScanLine(grey, y), row, 0, width);
                    for (int x = step; x < width; x += step)
                    {
                        int d = row[x] - row[x - step];
                        sum += (ulong)(d * d);
                    }
                }
                ulong result = sum >> (int)shiftComplexity;
                return result > uint.MaxValue ? uint.MaxValue : (uint)result;
            }
            finally
            {
                FreeImage_Unload(grey);
            }
        }
    }
}
