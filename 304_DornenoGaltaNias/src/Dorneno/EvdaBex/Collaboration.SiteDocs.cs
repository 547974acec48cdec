using System;
using System.Xml;

namespace Dorneno.EvdaBex
{
	public partial class Collaboration
	{
		/// <summary>True when the item is shared in a collaboration session: it is the shared item, or (a file) one of the
		/// files of the session of the item it belongs to.</summary>
		public bool SharedInCollaboration(string sItemKey, string sItemType)
		{
			if (string.IsNullOrEmpty(sItemKey))
				return false;
			if (m_App.Config.GetGlobalMemo(SESSIONMEMO + sItemKey, true).Length > 0)
				return true;
			if (!string.Equals(sItemType, "BLOB", StringComparison.OrdinalIgnoreCase))
				return false;
			string sXml = m_App.Config.GetGlobalMemo(SESSIONMEMO + m_App.Item.GetItemParent(sItemKey), true);
			if (string.IsNullOrEmpty(sXml))
				return false;
			var xd = new XmlDocument();
			xd.LoadXml(sXml);
			foreach (XmlElement xe in xd.DocumentElement.SelectNodes("file"))
				if (string.Equals(xe.GetAttribute("key"), sItemKey, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}
	}
}
