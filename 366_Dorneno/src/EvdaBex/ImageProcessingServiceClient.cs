// The client of the image processing service, as the file viewers (319's CommonShared.GetPageCount) call it: declared in no
// file. The service is the background service's own (460's ImageProcessingServiceCall, served by .NET remoting when
// IMAGEPROCESSINGSERVICEENABLED); the client does the service's work in this process, on the same engine code the service runs.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class ImageProcessingServiceClient : IDisposable
	{
		private readonly App m_App;

		public ImageProcessingServiceClient(App app)
		{
			m_App = app;
		}

		/// <summary>The file's page count, as the service's GetPageCount gives it (with the application's fonts path).</summary>
		public int GetPageCount(string sFileName)
		{
			return DornenoThumbnail.GetPageCount(sFileName, m_App == null ? null : m_App.Config.FontsPath);
		}

		public void Dispose()
		{
		}
	}
}
