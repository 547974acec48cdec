using System;
using System.Collections;
using Diagnostics = System.Diagnostics;
using DTKBarReader;
using System.Drawing;

namespace Dorneno.MiraTix
{
    /// <summary>
    /// All settings and the reader itself are static, so every instance and thread shares one
    /// configuration and one reader.
    /// </summary>
    public class BarcodeImaging
    {
        /// <summary>
        /// The BarcodeImaging Class constructor
        /// </summary>
        public BarcodeImaging()
        {

        }

        public enum BarcodeType
        {
            None = 0x00,
            Code39 = 0x01,
            EAN = 0x02,
            Code128 = 0x04,
            QRCode = 0x08,
            All = Code39 | EAN | Code128 | QRCode,
            // The scanning part's names (437): any linear barcode, Data Matrix (which this
            // reader does not read) and the document index QR code, a QR code.
            AnyBarcode = Code39 | EAN | Code128,
            DataMatrix = 0x10,
            DecosIndexQrCode = QRCode
        }

        public static BarcodeType FullScanBarcodeTypes
        {
            get { return m_FullScanBarcodeTypes; }
            set { m_FullScanBarcodeTypes = value; }
        }

        public static bool UseBarcodeZones
        {
            get { return m_bUseBarcodeZones; }
            set { m_bUseBarcodeZones = value; }
        }

        public static bool ImageDespeckle
        {
            get { return m_bImageDespeckle; }
            set { m_bImageDespeckle = value; }
        }

        public static bool QuickScan           // a bool indicating the quick scan method is applied
        {
            get { return m_bQuickScan; }
            set { m_bQuickScan = value; }
        }

        // m_PdfRenderType
        public static string PDFReadingType
        {
            get { return m_PdfRenderType; }
            set { m_PdfRenderType = value; }
        }

        /// <summary>
	    /// Reads a Barcode for a bitmap
	    /// </summary>
	    /// <param name="CodesRead">An arraylist to read the codes into.</param>
        /// <param name="bmp">A Bitmap image.</param>
        /// <param name="numscans">NA.  Just hanging around from an example.</param>
	    /// <returns>Number of barcodes read.</returns>
        public static int FullScanPage(ref ArrayList CodesRead, Bitmap bmp, int numscans)
        {
            CodesRead.Clear();
            // Width and height feed the quick-scan line interval; a failed init or missing licence
            // skips reading but still collects whatever the reader holds.
            if (InitializeBarcodeReader(bmp.Width, bmp.Height))
            {
                m_br.ReadFromBitmap(bmp);
            }
            // If reading was skipped, results from the previous read on the shared reader may be
            // returned again.
            return ReturnBarcodes(ref CodesRead);
        }

        /// <summary>
        /// Read a Barcode from a file, with filters (default as above)
        /// </summary>
        /// <param name="CodesRead">An ArrayList to read the codes into.</param>
        /// <param name="sImageFile">The image file to read.</param>
        /// <returns>Number of barcodes read.</returns>
        public static int ScanFirstPage(ref ArrayList CodesRead, String sImageFile)
        {
            CodesRead.Clear();
            // Passing 0,0 makes quick scan fall back to the minimum interval of 6 since the image
            // size is unknown here.
            if (InitializeBarcodeReader(0, 0))
            {
                // Only "RENDER" in any letter case selects rendering PDF pages; any other value,
                // including empty, reads PDF content.
                m_br.PDFReadingType = (String.Compare(PDFReadingType, "RENDER", true) == 0) ? PDFReadingTypeEnum.Render : PDFReadingTypeEnum.Content;
                m_br.ReadFromFile(sImageFile);
            }
            
            return ReturnBarcodes(ref CodesRead);
        }

        static private BarcodeType m_FullScanBarcodeTypes = BarcodeType.All;
        static private bool m_bUseBarcodeZones = true;
        static private bool m_bQuickScan = false; // true:quick scan method false:use default method
        static private string m_PdfRenderType = String.Empty;
        static private bool m_bImageDespeckle = false;

        static private BarcodeReader m_br = null;

        private static bool InitializeBarcodeReader(int iWidth, int iHeight)
        {
            try
            {

                if (m_br == null)
                {
                    m_br = new DTKBarReader.BarcodeReader();

                    m_br.LicenseManager.AddLicenseKey("DTK-LICENSE-KEY-1");
                    m_br.LicenseManager.AddLicenseKey("DTK-LICENSE-KEY-2");
                }

                // Code39 is always enabled whatever FullScanBarcodeTypes holds, even for None.
                m_br.BarcodeTypes = BarcodeTypeEnum.Code39;
                if ((FullScanBarcodeTypes & BarcodeType.Code128) == BarcodeType.Code128) m_br.BarcodeTypes = m_br.BarcodeTypes | BarcodeTypeEnum.Code128;
                // EAN maps to both EAN8 and EAN13 on the reader.
                if ((FullScanBarcodeTypes & BarcodeType.EAN) == BarcodeType.EAN) m_br.BarcodeTypes = m_br.BarcodeTypes | BarcodeTypeEnum.EAN8 | BarcodeTypeEnum.EAN13;
                if ((FullScanBarcodeTypes & BarcodeType.QRCode) == BarcodeType.QRCode) m_br.BarcodeTypes = m_br.BarcodeTypes | BarcodeTypeEnum.QRCode;
                 
                m_br.BarcodeOrientation = BarcodeOrientationEnum.Multiple;

                // Settings are reapplied on every call, so changes to the static properties take
                // effect on the next scan.
                m_br.ThresholdMode = ThresholdModeEnum.FixedThreshold;

                // Scan all page.  Input values are used because some values are dependent on image width and height.
                if (QuickScan) // use the quick scan method
                {
                    m_br.BarcodesToRead = 1; // the barcode reader will stop scanning the image when this number of barcodes has been read.
                    // One scan line per 1/32 of the shorter side, never below 6 pixels; e.g.
                    // 2480x3508 gives 2480/32 = 77.
                    m_br.ScanInterval = Math.Max(Math.Min(iWidth, iHeight) / 32, 6);
                    m_br.ScanPage = 1; // image is read as a tif or binary format. 1=do not change detection mode
                }
                else  // use default method
                {
                    // Despeckling scans every line; otherwise every third line.
                    m_br.ScanInterval = ImageDespeckle ? 1 : 3;                             // The number of pixels separating each scan line. so must be at least 1

                    m_br.ThresholdMode = ThresholdModeEnum.FixedThreshold;             // The thresholding mode to use for black to white conversions

                    // With fixed thresholding, several passes step the threshold by 16 from 128,
                    // eight times in all.
                    m_br.Threshold = 128;
                    m_br.ThresholdStep = 16;
                    m_br.ThresholdCount = 8;

                    m_br.ScanPage = 0;

                    m_br.I2of5Checksum = false;
                    m_br.Code11Checksum = false;
                    m_br.Code39Checksum = false;
                    m_br.Code93Checksum = false;

                    m_br.ImageInvert = 0;
                    m_br.ImageDespeckle = ImageDespeckle ? 1 : 0;   // Sets the number of despeckle steps to apply. Despeckling can improve barcode decode rates where the image contains noise that could otherwise prohibit barcode decodes.
                    m_br.ImageErode = 0;
                    m_br.ImageDilate = 0;
                    m_br.ImageSharp = 0;
                }

                // A reader without a valid licence reports false, and the caller then skips the
                // read.
                return m_br.LicenseManager.IsLicensed;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }

            return false;
        }

        private static int ReturnBarcodes(ref ArrayList CodesRead)
        {
            // Nothing is added to CodesRead in this case; callers clear it beforehand.
            if (m_br.Barcodes == null || m_br.Barcodes.Length == 0) return 0;

            for (int i = 0; i < m_br.Barcodes.Length; i++)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Barcode {0} found of type {1}", m_br.Barcodes[i].BarcodeString, m_br.Barcodes[i].Type.ToString()));
                String strBarcode = m_br.Barcodes[i].BarcodeString;
                bool bFound = true;

                //for Code128, there may be special characters, to identify if they are valid ignore 
                if (m_br.Barcodes[i].Type == BarcodeTypeEnum.Code128)
                {
                    // Code128 results containing FNC2, FNC3 or FNC4 markers are dropped.
                    for (int j = 2; j <= 4; j++)
                    {
                        if (strBarcode.IndexOf(String.Format("[FNC{0}]", j)) >= 0)
                        {
                            bFound = false;
                            break;
                        }
                    }

                    // detection of barcodes containing non-printable characters (change of FNC chars are required)
                    if (bFound)
                    {
                        for (int j = 0; j < m_br.Barcodes[i].BarcodeDataLen; j++)
                        {
                            // Any raw byte below 32 is a control character, and such Code128
                            // results are dropped too.
                            if (m_br.Barcodes[i].BarcodeData[j] < 32)
                            {
                                bFound = false;
                                break;
                            }
                        }
                    }
                }

                if (bFound)
                {
                    // A) when QRCode found then needs to fire appropriate event
                    // B) QRCode uses major event so to indicate that the barcode is an additional unique code then append |QR to it

                    if (m_br.Barcodes[i].Type == BarcodeTypeEnum.QRCode)
                    {
                        // QR codes get "|QR" appended to tell them apart from other barcodes,
                        // unless the text already ends with "QRS".
                        if (m_br.Barcodes[i].BarcodeString.EndsWith("QRS") == false) // magic number for a QRCode indicates
                            strBarcode += "|QR";
                    }
                    CodesRead.Add(strBarcode);
                }
            }

            // Count of accepted codes, which can be lower than the number the reader found.
            return CodesRead.Count;
        }
    }
}
