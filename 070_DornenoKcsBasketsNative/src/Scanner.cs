/*
 * Scans one image through WIA, or in simulator mode picks an existing file, and returns the file
 * name of the result inside the configured scan folder. In simulator mode, Scan chooses a random
 * file from ScanPath after a three-second wait. Otherwise it looks up the device named in the
 * settings, applies resolution, size and colour mode to the device's first item, runs the transfer
 * dialog and saves the image under a new GUID name. COM errors are logged with a short reason and
 * yield an empty name, while other exceptions reach the caller. Dispose only drops the references
 * held in fields.
 */
using log4net;
using System;
using WIA;
using Dorneno.Kcs.Baskets.Dtos;
using System.IO;
using System.Threading;

namespace Dorneno.Kcs.Baskets.Native
{
    internal partial class Scanner : IDisposable
    {
        #region variable declaration
        /// <summary>
        /// Set by Scan from the device lookup and cleared by Dispose.
        /// </summary>
        private DeviceInfo _deviceInfo;
        private ScanBasketSettingDto _settingInfo;
        ILog _logger;
        #endregion

        #region constructor
        internal Scanner()
        {
            _logger = LogManager.GetLogger(typeof(Scanner));
        }
        #endregion

        internal string Scan(ScanBasketSettingDto setting)
        {
            string fileName = string.Empty;
            try
            {
                if(HandlerSettings.IsSimulatorEnabled)
                {
                    // Simulator mode returns only the name of a random existing file, such as
                    // b.png, not its full path. An empty folder returns an empty string without
                    // waiting.
                    string[] files = Directory.GetFiles(HandlerSettings.ScanPath);
                    if(files!= null && files.Length>0)
                    {
                        Random random = new Random();
                        fileName = Path.GetFileName(files[random.Next(files.Length)]);
                        // Sleeps three seconds on the calling thread before returning the chosen
                        // name.
                        Thread.Sleep(3000);
                    }
                }
                else
                {
                    _settingInfo = setting;
                    // If GetScanner returns null for the device name, Scan returns an empty name
                    // without scanning.
                    _deviceInfo = GetScanner(_settingInfo.Name);
                    if (_deviceInfo != null)
                    {
                        ImageFile imageFile = (ImageFile)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("A2E6DDA0-06EF-4DF3-B7BD-5AA224BB06E8")));

                        Device device = _deviceInfo.Connect();

                        CommonDialog dialog = (CommonDialog)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("850D1D11-70F3-4BE5-9A11-77AA6B2BB201")));

                        // WIA item collections are indexed from 1, so this is the device's first
                        // item.
                        Item image = device.Items[1];

                        // Only resolution, width, height and mode come from the request. Start
                        // offsets, brightness and contrast are all passed as 0.
                        AdjustScannerSettings(image, _settingInfo.Resolution, 0, 0, _settingInfo.Width, _settingInfo.Height, 0, 0, _settingInfo.Mode);

                        // Runs the transfer in the requested format. A null result leaves the
                        // returned name empty.
                        object scanResult = (object)dialog.ShowTransfer(image, _settingInfo.FormatType, true);

                        if (scanResult != null)
                        {
                            imageFile = (ImageFile)scanResult;
                            // The name is a new GUID plus the requested extension; for example,
                            // Format png gives <guid>.png. The file is saved directly in ScanPath.
                            fileName = Guid.NewGuid().ToString() + "." + _settingInfo.Format;
                            string path = Path.Combine(HandlerSettings.ScanPath, fileName);

                            imageFile.SaveFile(path);
                        }
                    }      
                }
                

            }
            catch (System.Runtime.InteropServices.COMException COMexc)
            {
                var message = COMexc.ToString();
                uint failureCode = (uint)COMexc.ErrorCode;

                // Two known COM error codes get a readable reason appended, and every other code
                // gets a generic note. The whole text is logged, not rethrown, so Scan returns
                // normally.
                if (failureCode == 0x80210006)
                {
                    message += " - The scanner is busy or isn't ready";
                }
                else if (failureCode == 0x80210064)
                {
                    message += " - The scanning process has been cancelled.";
                }
                else
                {
                    message += " - A non catched error occurred, check the console";
                }

                _logger.Error(message);
            }

            return fileName;

        }

        private static void AdjustScannerSettings(WIA.IItem scannnerItem, int scanResolutionDPI, int scanStartLeftPixel, int scanStartTopPixel, int scanWidthPixels, int scanHeightPixels, int brightnessPercents, int contrastPercents, int colorMode)
        {
            // Each value is written to the item's property by its WIA property id. The resolution
            // goes to both 6147 and 6148.
            SetWIAProperty(scannnerItem.Properties, "6147", scanResolutionDPI);
            SetWIAProperty(scannnerItem.Properties, "6148", scanResolutionDPI);
            SetWIAProperty(scannnerItem.Properties, "6149", scanStartLeftPixel);
            SetWIAProperty(scannnerItem.Properties, "6150", scanStartTopPixel);
            SetWIAProperty(scannnerItem.Properties, "6151", scanWidthPixels);
            SetWIAProperty(scannnerItem.Properties, "6152", scanHeightPixels);
            SetWIAProperty(scannnerItem.Properties, "6154", brightnessPercents);
            SetWIAProperty(scannnerItem.Properties, "6155", contrastPercents);
            SetWIAProperty(scannnerItem.Properties, "6146", colorMode);
        }

        #region Dispose 

        public void Dispose()
        {
            // Clears the three field references, and nothing else is released.
            _deviceInfo = null;
            _settingInfo  = null;
            _logger = null;
        }
        #endregion

    }
}
