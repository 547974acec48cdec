// The signing request of a destruction list's PDF that the management site (395) queues and no file declared: an INI
// file beside the PDF in the queue folder (<queue name>.ini) naming the item, the PDF and the user, for the signing
// service to pick up. The section and key names, and the last argument as "overwrite an earlier request", are guesses.
using System;
using System.IO;
using System.Text;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>Writes the request; false when the folder is not set or an earlier request stays.</summary>
		public bool CreateSignINI(string sItemKey, string sQueueRoot, string sQueueName, bool bOverwrite)
		{
			try
			{
				if (String.IsNullOrEmpty(sQueueRoot) || String.IsNullOrEmpty(sQueueName))
					return false;
				Directory.CreateDirectory(sQueueRoot);
				string sIni = Path.Combine(sQueueRoot, sQueueName + ".ini");
				if (File.Exists(sIni) && !bOverwrite)
					return false;
				var sb = new StringBuilder();
				sb.AppendLine("[SIGN]");
				sb.AppendLine("ITEMKEY=" + sItemKey);
				sb.AppendLine("FILE=" + Path.Combine(sQueueRoot, sQueueName));
				sb.AppendLine("USER=" + User.UserName);
				sb.AppendLine("DATE=" + DateTime.Now.ToString("yyyyMMddHHmmss"));
				File.WriteAllText(sIni, sb.ToString());
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}
	}
}
