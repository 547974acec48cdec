// The audit questions of the TorraDex site's history tab (012's GaltaNiaHistoryControl) and button bar (458), declared
// in no file: an item's audit rows (the same DORNENO_AUDITTRAIL/AUDIT_RECORD document as the folder tab's), whether an
// item has any, and the field values of a folder tab's change before the one shown.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.DornenoApp
{
	public partial class AppAudit
	{
		/// <summary>The audit rows of the items (a |-list of keys), oldest first; see GetItemAuditDataFolderTab.</summary>
		public XmlDocument GetItemAuditData(string sItemKeys)
		{
			return GetItemAuditDataFolderTab(sItemKeys);
		}

		/// <summary>Whether the item has an audit row.</summary>
		public bool Exists(string sItemKey)
		{
			if (String.IsNullOrEmpty(sItemKey))
				return false;
			return m_App.AuditDataConn.SqlFirstString(m_App.ParamCommand("SELECT AUDIT_KEY FROM DORNENO_AUDIT WHERE KEY_REF = {0}", sItemKey)).Length > 0;
		}

		/// <summary>The fields of the item's last change before the one given (its CHANGES, as the history lists them) that
		/// set TEXT1 (a folder tab's name), as "FIELD = value" entries separated by \x01; empty when there is none.</summary>
		public string GetPreviousAuditDataFolderTab(string sItemKey, string sAuditChanges)
		{
			try
			{
				XmlDocument xd = GetItemAuditDataFolderTab(sItemKey);
				if (xd == null)
					return String.Empty;
				List<string> lstChanges = new List<string>();
				foreach (XmlElement xe in xd.DocumentElement.SelectNodes("AUDIT_RECORD"))
				{
					string sChanges = xe.GetAttribute("CHANGES");
					if (sChanges == sAuditChanges)
						break;
					lstChanges.Add(sChanges);
				}
				for (int i = lstChanges.Count - 1; i >= 0; i--)
				{
					List<string> lstEntries = new List<string>();
					bool bHasName = false;
					foreach (string sEntry in lstChanges[i].Split('\x01'))
					{
						int iEq = sEntry.IndexOf('=');
						if (iEq <= 0)
							continue;
						string sField = sEntry.Substring(0, iEq).Trim();
						bHasName |= String.Equals(sField, "TEXT1", StringComparison.OrdinalIgnoreCase);
						lstEntries.Add(sField + " = " + sEntry.Substring(iEq + 1).Trim());
					}
					if (bHasName)
						return String.Join("\x01", lstEntries);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return String.Empty;
		}
	}
}
