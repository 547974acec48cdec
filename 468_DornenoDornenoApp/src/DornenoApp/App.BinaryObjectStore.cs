// The store of generated files (reports) that the background service (460) writes and the sites (319's clsFile, 012's report
// content handler) read back, by container and name: declared in no file. Kept as files in a folder per container under the
// engine's temp folder (TEMPPATH), which the background service and the sites on this machine share.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private BinaryObjectStore m_BinaryObjectStore;

		public BinaryObjectStore BinaryObjectStore
		{
			get { return m_BinaryObjectStore ?? (m_BinaryObjectStore = new BinaryObjectStore(this)); }
		}
	}

	public class BinaryObjectStore
	{
		private readonly App m_App;

		public BinaryObjectStore(App app)
		{
			m_App = app;
		}

		private string GetPath(string sContainer, string sName)
		{
			string sRoot = m_App.Config.TempPath;
			if (string.IsNullOrEmpty(sRoot))
				sRoot = Path.GetTempPath();
			return Path.Combine(sRoot, "BinaryObjectStore", Path.GetFileName(sContainer), Path.GetFileName(sName));
		}

		/// <summary>Stores the stream's content under the name in the container; true when stored.</summary>
		public async Task<bool> Upload(string sContainer, string sName, Stream stream)
		{
			string sPath = GetPath(sContainer, sName);
			Directory.CreateDirectory(Path.GetDirectoryName(sPath));
			using (var fs = new FileStream(sPath, FileMode.Create, FileAccess.Write, FileShare.None))
				await stream.CopyToAsync(fs);
			return true;
		}

		/// <summary>Copies the object to the output stream, which stays open when bLeaveOpen is set (the callers read or
		/// send it on); false when there is no such object.</summary>
		public async Task<bool> Download(string sContainer, string sName, Stream output, bool bLeaveOpen)
		{
			string sPath = GetPath(sContainer, sName);
			if (!File.Exists(sPath))
				return false;
			using (var fs = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.Read))
				await fs.CopyToAsync(output);
			if (!bLeaveOpen)
				output.Dispose();
			return true;
		}
	}
}
