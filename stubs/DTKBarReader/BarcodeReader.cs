// Stand-in for DTK Barcode Reader, which is not served here: the barcodes of a bitmap or of the
// pages of an image file are read by the served ZXing.Net; the licence manager takes keys but
// verifies none, so IsLicensed stays false. PDF files are not read (no PDF renderer here).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using ZXing;
using ZXing.Common;

namespace DTKBarReader
{
    [Flags]
    public enum BarcodeTypeEnum
    {
        Unknown = 0, Code39 = 1, Code128 = 2, EAN8 = 4, EAN13 = 8, QRCode = 16
    }

    public enum BarcodeOrientationEnum { LeftToRight = 1, RightToLeft = 2, TopToBottom = 4, BottomToTop = 8, Multiple = 15 }
    public enum ThresholdModeEnum { AutoThreshold, FixedThreshold }
    public enum PDFReadingTypeEnum { Content, Render }

    public class LicenseManager
    {
        private readonly List<string> keys = new List<string>();
        public void AddLicenseKey(string key) { keys.Add(key); }
        /// <summary>No key can be verified here.</summary>
        public bool IsLicensed { get { return false; } }
    }

    public class Barcode
    {
        public string BarcodeString { get; internal set; }
        public BarcodeTypeEnum Type { get; internal set; }
        public byte[] BarcodeData { get; internal set; }
        public int BarcodeDataLen { get { return BarcodeData == null ? 0 : BarcodeData.Length; } }
    }

    public class BarcodeReader
    {
        public BarcodeReader()
        {
            LicenseManager = new LicenseManager();
            Barcodes = new Barcode[0];
        }

        public LicenseManager LicenseManager { get; private set; }
        public BarcodeTypeEnum BarcodeTypes { get; set; }
        public BarcodeOrientationEnum BarcodeOrientation { get; set; }
        public ThresholdModeEnum ThresholdMode { get; set; }
        public PDFReadingTypeEnum PDFReadingType { get; set; }
        public int BarcodesToRead { get; set; }
        public int ScanInterval { get; set; }
        public int ScanPage { get; set; }
        public int Threshold { get; set; }
        public int ThresholdStep { get; set; }
        public int ThresholdCount { get; set; }
        public bool I2of5Checksum { get; set; }
        public bool Code11Checksum { get; set; }
        public bool Code39Checksum { get; set; }
        public bool Code93Checksum { get; set; }
        public int ImageInvert { get; set; }
        public int ImageDespeckle { get; set; }
        public int ImageErode { get; set; }
        public int ImageDilate { get; set; }
        public int ImageSharp { get; set; }
        public Barcode[] Barcodes { get; private set; }

        public void ReadFromBitmap(Bitmap bitmap)
        {
            Barcodes = Read(bitmap).ToArray();
        }

        /// <summary>Reads every page of an image file (TIFF pages one by one).</summary>
        public void ReadFromFile(string fileName)
        {
            if (fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("PDF files cannot be read here.");
            var found = new List<Barcode>();
            using (var image = new Bitmap(fileName))
            {
                int pages = image.GetFrameCount(FrameDimension.Page);
                for (int i = 0; i < pages && (BarcodesToRead <= 0 || found.Count < BarcodesToRead); i++)
                {
                    image.SelectActiveFrame(FrameDimension.Page, i);
                    using (var page = new Bitmap(image))
                        found.AddRange(Read(page));
                }
            }
            Barcodes = (BarcodesToRead > 0 ? found.Take(BarcodesToRead) : found).ToArray();
        }

        private IEnumerable<Barcode> Read(Bitmap bitmap)
        {
            var formats = new List<BarcodeFormat>();
            if ((BarcodeTypes & BarcodeTypeEnum.Code39) != 0) formats.Add(BarcodeFormat.CODE_39);
            if ((BarcodeTypes & BarcodeTypeEnum.Code128) != 0) formats.Add(BarcodeFormat.CODE_128);
            if ((BarcodeTypes & BarcodeTypeEnum.EAN8) != 0) formats.Add(BarcodeFormat.EAN_8);
            if ((BarcodeTypes & BarcodeTypeEnum.EAN13) != 0) formats.Add(BarcodeFormat.EAN_13);
            if ((BarcodeTypes & BarcodeTypeEnum.QRCode) != 0) formats.Add(BarcodeFormat.QR_CODE);
            var reader = new ZXing.BarcodeReader
            {
                AutoRotate = BarcodeOrientation == BarcodeOrientationEnum.Multiple,
                Options = new DecodingOptions { PossibleFormats = formats, TryHarder = ScanInterval <= 1, TryInverted = ImageInvert != 0 }
            };
            Result[] results = reader.DecodeMultiple(bitmap) ?? new Result[0];
            foreach (Result result in results)
            {
                yield return new Barcode
                {
                    BarcodeString = result.Text,
                    Type = ToType(result.BarcodeFormat),
                    BarcodeData = Encoding.GetEncoding("ISO-8859-1").GetBytes(result.Text ?? string.Empty)
                };
            }
        }

        private static BarcodeTypeEnum ToType(BarcodeFormat format)
        {
            switch (format)
            {
                case BarcodeFormat.CODE_39: return BarcodeTypeEnum.Code39;
                case BarcodeFormat.CODE_128: return BarcodeTypeEnum.Code128;
                case BarcodeFormat.EAN_8: return BarcodeTypeEnum.EAN8;
                case BarcodeFormat.EAN_13: return BarcodeTypeEnum.EAN13;
                case BarcodeFormat.QR_CODE: return BarcodeTypeEnum.QRCode;
                default: return BarcodeTypeEnum.Unknown;
            }
        }
    }
}
