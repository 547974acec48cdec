// Stand-in for the client of the PDF signing server, which is not served here: the server would sign a new PDF with the
// organisation's certificate; here PDFSign leaves the file as it is and answers false.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public class PDFSigningServiceClient : IDisposable
	{
		public PDFSigningServiceClient(App app)
		{
		}

		/// <summary>True when the file was signed; no signing server is reachable here.</summary>
		public bool PDFSign(string sPdfFile)
		{
			return false;
		}

		public void Dispose()
		{
		}
	}
}
