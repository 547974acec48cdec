using System;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices.ImgProcessingService
{
    using Dorneno.DeepZoom;
    using Dorneno.MiraTix;
    using Dorneno.ImageProcessingService;
    using System.Diagnostics;
    using System.Drawing;

    /// <summary>
    /// Remoting entry point for image processing requests. Exceptions are caught and logged in most
    /// methods, so callers get null or an empty string instead of a fault.
    /// </summary>
    public class ImageProcessingServiceCall : System.MarshalByRefObject, IImageProcessingServiceCall
    {
        /// <summary>
        /// Shared by every instance and every remote call; it must be set through GlobalDornenoApp
        /// before any call that reads Config or Item from it.
        /// </summary>
        private static App m_oApp = null;
        /// <summary>
        /// One deep zoom handler serves all calls, so any state it keeps is shared across users.
        /// </summary>
        private static DynamicDeepZoomHandler m_ddzh = new DynamicDeepZoomHandler();
        /// <inheritdoc />
        public byte[] GenerateThumbnail(string sBlobKey, string sType)
        {
            return GenerateThumbnail(sBlobKey, sType, null);
        }

        /// <inheritdoc />
        public byte[] GenerateThumbnail(string sBlobKey, string sType, string sUserName)
        {
            // Stays null when the lookup or generation throws, so a failure reaches the caller as
            // a null array.
            byte[] ret = null;
            try
            {
                Trace.WriteLine("Call received GenerateThumbnail :" + sBlobKey + " Type:" + sType);
                // With no user name this runs against the global app rather than a per-user one.
                ret = GetDornenoApp(sUserName).Item.GetThumbnail(sBlobKey, sType);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return ret;
        }
        /// <inheritdoc />
        public string ConvertToPNG(string sItemKey, int iTargetWidth, int iTargetHeight)
        {
            return ConvertToPNG(sItemKey, iTargetWidth, iTargetHeight, null);
        }

        /// <inheritdoc />
        public string ConvertToPNG(string sItemKey, int iTargetWidth, int iTargetHeight, string sUserName)
        {
            // A failure returns an empty string here, not null, unlike the other conversion
            // methods.
            string ret = string.Empty;
            try
            {
                Trace.WriteLine("Call received ConvertToPNG :" + sItemKey + " Widhth:" + iTargetWidth.ToString() + " Height: " + iTargetHeight.ToString());
                ret = new ImageProcessingServiceClient(GetDornenoApp(sUserName)).ConvertToPNG(sItemKey, iTargetWidth, iTargetHeight);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return ret;
        }

        /// <summary>
        /// Create a file stream as a PNG file, also if input is no PNG then it transform it in a PNG
        /// </summary>
        /// <param name="sFile">The source file</param>
        /// <param name="size">The requested size</param>
        /// <param name="iPageNumber">The pagenumber that has to be translated in a PNG</param>
        /// <returns>The stream with the PNG</returns>
        /// <remarks>Exceptions are catched here, because they cannot be passed over the by valualrefobject channel</remarks>
        public MemoryStream CreatePngThumbnailStream(string sFile, Size size, int iPageNumber)
        {
            try
            {
                Trace.WriteLine("Call received CreatePngThumbnailStream - File :" + sFile + " Page Number:" + iPageNumber.ToString());
                return new ImageProcessingServiceClient(GlobalDornenoApp).CreatePngThumbnailStream(sFile, size, iPageNumber);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return null;
        }

        /// <summary>
        /// Create a file stream as a PNG file, also if input is no PNG then it transform it in a PNG
        /// </summary>
        /// <param name="strInput">The input file stream to transform</param>
        /// <param name="sExtension">The extension of the input file e.g. png or pdf</param>
        /// <param name="size">The requested size</param>
        /// <param name="iPageNumber">The pagenumber that has to be translated in a PNG</param>
        /// <returns>The stream with the PNG</returns>
        /// <remarks>This function is not using an DornenoApp instance but a static one, it will run perhaps into performance issues</remarks>
        public MemoryStream CreatePngThumbnailStream(Stream strInput, string sExtension, Size size, int iPageNumber)
        {
            // No try/catch here, so exceptions from the global app propagate to the remote caller.
            Trace.WriteLine("Call received CreatePngThumbnailStream to save file stream to a PNG");
            return new ImageProcessingServiceClient(GlobalDornenoApp).CreatePngThumbnailStream(strInput, sExtension, size, iPageNumber);
        }

        /// <summary>
        /// Generate image from page of any type of document e.g. PDF, TIF or THUMB.
        /// </summary>
        /// <param name="sSourceFilePath">The filename of the source file, PDF, TIF or THUMB. <remarks> Windows shall be understandble. </remarks></param>
        /// <param name="msOutput">The stream with the resulting convert PNG file, if all works well.</param>
        /// <param name="sItemName">The name of the Source file e.g. Testdoc1</param>
        /// <param name="sPageNumber">The number of the page of the document, Thumbnail file has always 1 page.</param>
        /// <param name="iWidth">The requested width of the png file.</param>
        /// <param name="iHeight">The requested height of the png file.</param>
        /// <returns>True if the Transformation succeeded.</returns>
        [Obsolete("Use ScanToPNG instead of ScansToPNG.")]
        public bool ScansToPNG(string sSourceFilePath, ref MemoryStream msOutput, string sItemName, string sPageNumber, int iWidth, int iHeight)
        {
            Trace.WriteLine("Call received ScansToPNG - File :" + sSourceFilePath + " Page Number:" + sPageNumber);
            // Always uses the global app and lets exceptions propagate.
            return ImageTransform.ScansToPNG(sSourceFilePath, ref msOutput, sItemName, sPageNumber, iWidth, iHeight, GlobalDornenoApp.Config.FileviewerInterpolationMode);
        }

        /// <inheritdoc />
        public MemoryStream ScanToPNG(string sSourceFilePath, string sItemName, string sPageNumber, int iWidth, int iHeight)
        {
            try
            {
                Trace.WriteLine(string.Format("Call received: ScanToPNG({0},{1})", sSourceFilePath, sPageNumber));

                // Handed to the caller on success; on failure it is disposed here and null is
                // returned.
                MemoryStream oMemoryStream = new MemoryStream();
                // The interpolation mode comes from the global app's config, so a null
                // GlobalDornenoApp throws and ends in the catch.
                if (ImageTransform.ScansToPNG(sSourceFilePath, ref oMemoryStream, sItemName, sPageNumber, iWidth, iHeight, GlobalDornenoApp.Config.FileviewerInterpolationMode))
                {
                    return oMemoryStream;
                }
                oMemoryStream.Dispose();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Process-wide app used whenever no user name is given and for all config lookups.
        /// </summary>
        public static App GlobalDornenoApp { get { return m_oApp; } set { m_oApp = value; } }

        private App GetDornenoApp(string sUserName)
        {
            // Null or empty user names share the global app instead of getting a cached per-user
            // one.
            if (string.IsNullOrEmpty(sUserName))
            {
                return GlobalDornenoApp;
            }
            //create cache key for image processing app per user
            var sCacheKey = "DornenoImgApp" + sUserName;

            // A single Get is used, so an entry that has expired yields null and a new app is built.
            App oCached = MemoryCache.Default.Get(sCacheKey) as App;
            if (oCached != null)
            {
                //return cached object (EvdaBex)
                return oCached;
            }
            // Two concurrent first calls for the same user can each build an app; Add keeps only
            // the first and returns false for the second, while both callers use their own
            // instance.
            App ret = new App(App.GetQuanoBexIniPath(), App.GetSectionFromCommandLine(null));
            ret.User = new DornenoUser(ret, sUserName);
            // Absolute expiry ten minutes after creation, not sliding, so an active user's app is
            // rebuilt every ten minutes.
            MemoryCache.Default.Add(sCacheKey, ret, new DateTimeOffset(DateTime.Now.AddMinutes(10)));
            return ret;
        }

        /// <summary>
        /// Converts a scanpage to an image
        /// </summary>
        /// <param name="sSourceFilePath">The file path</param>
        /// <param name="iWidth">The requested width</param>
        /// <param name="iHeight">The requested height</param>
        /// <returns>The string</returns>
        public string ScanPageToImage(string sSourceFilePath, int iWidth, int iHeight)
        {
            try
            {
                Trace.WriteLine(string.Format("Call received: ScanPageToImage({0})", sSourceFilePath));
                // Returns null when the conversion throws.
                return new ImageProcessingServiceClient(GlobalDornenoApp).ScanPageToImage(sSourceFilePath, iWidth, iHeight);
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            return null;
        }
        /// <inheritdoc />
        public int GetPageCount(string sFileName)
        {
            Trace.WriteLine(string.Format("Call received: GetPageCount({0})", sFileName));
            // The null-conditional only covers a null app; the page count is then computed with a
            // null fonts path.
            var sFontsPath = GlobalDornenoApp?.Config.FontsPath;
            // No try/catch, so errors reach the remote caller.
            return DornenoThumbnail.GetPageCount(sFileName, sFontsPath);
        }

        public string ConvertToSVG(string sItemKey, int iPageNumber)
        {
            return ConvertToSVG(sItemKey, iPageNumber, false);
        }

        public string ConvertToSVG(string sItemKey, int iPageNumber, bool bUnlinkedFile )
        {
            return ConvertToSVG(sItemKey, iPageNumber, bUnlinkedFile, null);
        }

        /// <summary>
        /// The optional parameter is fixed when the caller is compiled; the shorter overloads
        /// always pass false.
        /// </summary>
        public string ConvertToSVG(string sItemKey, int iPageNumber, bool bUnlinkedFile, string sUserName, bool bReturnMaxPageLimitExceedError = false)
        {
            Trace.WriteLine(string.Format("Call received: ConvertToSVG({0},{1},{2})", sItemKey, iPageNumber, bUnlinkedFile));
            // Not wrapped in try/catch, so a failure in the per-user app lookup or the conversion
            // propagates.
            return new ImageProcessingServiceClient(GetDornenoApp(sUserName)).ConvertToSVG(sItemKey, iPageNumber, bUnlinkedFile, bReturnMaxPageLimitExceedError);
        }
        /// <summary>
        /// Returns a tile of the dynamically generated deepzoom file.
        /// </summary>
        /// <param name="sTempPath">The location where the Deepzoomfile is stored (Empty string is allowed when using bUnlinkedFile = true).</param>
        /// <param name="sUserName">The name of the user that executes this.</param>
        /// <param name="sItemKey">The deelzoom item key</param>
        /// <param name="sFile">The name of the source file for the deepzoom transformation.</param>
        /// <param name="iTileLevel">The tile level that has to be return.</param>
        /// <param name="iTilePositionX">The X position of the tile that hase to be returned</param>
        /// <param name="iTilePositionY">The Y position of the tile that has to be returned</param>
        /// <returns></returns>
        public string GetDeepZoomTile(string sTempPath, string sUserName, string sItemKey, string sFile, int iTileLevel, int iTilePositionX, int iTilePositionY)
        {
            Trace.WriteLine(string.Format("Call received: GetDeepZoomTile({0},{1},{2},{3},{4})", sUserName, sItemKey, iTileLevel, iTilePositionX, iTilePositionY));
            // Does not use GetDornenoApp; the user name is passed straight to the shared handler.
            return m_ddzh.GetDeepZoomTile(sTempPath, sUserName, sItemKey, sFile, iTileLevel, iTilePositionX, iTilePositionY);
        }
    }
}
