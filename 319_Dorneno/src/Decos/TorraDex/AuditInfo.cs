// What the DDC web service writes to the audit when a file is downloaded or uploaded, written from its caller: one
// file-action record (AUDIT_FILEACTION) of the site's application, when that audit is on.
using Dorneno.DornenoApp;
using Dorneno.TorraDex;

namespace Decos.TorraDex
{
	public class AuditInfo
	{
		private readonly string m_sAction;
		private readonly string m_sFile;

		public AuditInfo(string sAction, string sFile)
		{
			m_sAction = sAction;
			m_sFile = sFile;
		}

		public static bool AuditEnabled
		{
			get { return CommonShared.DornenoApp.Config.AuditEnabled(App.AuditType.FileAction); }
		}

		public void WriteAudit()
		{
			CommonShared.DornenoApp.AuditRecord(string.Empty, string.Empty, App.AuditType.FileAction, string.Empty, Dorneno.DornenoApp.Db.Index.NONE, m_sAction + " " + m_sFile);
		}
	}
}
