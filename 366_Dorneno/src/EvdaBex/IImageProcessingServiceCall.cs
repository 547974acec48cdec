// The remoting contract of the image processing service (460's ImageProcessingServiceCall, served by the continuous
// process DecosContinuousProcessImageProcessingService at ImageProcessingServiceCall on its TCP port), which no file
// declared: written from the service's members. ImageProcessingServiceClient does the same work in the calling process.
using System.Drawing;
using System.IO;

namespace Dorneno.ImageProcessingService
{
	public interface IImageProcessingServiceCall
	{
		byte[] GenerateThumbnail(string sBlobKey, string sType);
		byte[] GenerateThumbnail(string sBlobKey, string sType, string sUserName);
		string ConvertToPNG(string sItemKey, int iTargetWidth, int iTargetHeight);
		string ConvertToPNG(string sItemKey, int iTargetWidth, int iTargetHeight, string sUserName);
		MemoryStream CreatePngThumbnailStream(string sFile, Size size, int iPageNumber);
		MemoryStream CreatePngThumbnailStream(Stream strInput, string sExtension, Size size, int iPageNumber);
		bool ScansToPNG(string sSourceFilePath, ref MemoryStream msOutput, string sItemName, string sPageNumber, int iWidth, int iHeight);
		MemoryStream ScanToPNG(string sSourceFilePath, string sItemName, string sPageNumber, int iWidth, int iHeight);
		string ScanPageToImage(string sSourceFilePath, int iWidth, int iHeight);
		int GetPageCount(string sFileName);
		string ConvertToSVG(string sItemKey, int iPageNumber);
		string ConvertToSVG(string sItemKey, int iPageNumber, bool bUnlinkedFile);
		string ConvertToSVG(string sItemKey, int iPageNumber, bool bUnlinkedFile, string sUserName, bool bReturnMaxPageLimitExceedError = false);
		string GetDeepZoomTile(string sTempPath, string sUserName, string sItemKey, string sFile, int iTileLevel, int iTilePositionX, int iTilePositionY);
	}
}
