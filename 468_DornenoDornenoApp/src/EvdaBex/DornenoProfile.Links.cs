// The profiles a profile names for its linked items and its file name macro, as the management site's profile form
// (395) sets them: declared in no file, written from that caller. Both are columns of the profile's ITEMPROFILE row.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		/// <summary>Names the profile for linked items of the kind (an empty key names none).</summary>
		public void SetLinkedProfileKey(LinkedProfileItemType eType, string sLinkedProfileKey)
		{
			string sKey = (sLinkedProfileKey ?? string.Empty).Trim();
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMPROFILE SET " + s_asLinkedColumns[(int)eType] + " = {0} WHERE ITEMPROFILE_KEY = {1}",
				sKey.Length == 0 ? null : sKey, ProfileKey));
		}

		/// <summary>The macro that names the files of the profile's items (FILENAME_MACRO).</summary>
		public string FileNamemacro
		{
			get
			{
				return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT FILENAME_MACRO FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = {0}", ProfileKey)).ConvertNullAndTrim();
			}
			set
			{
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMPROFILE SET FILENAME_MACRO = {0} WHERE ITEMPROFILE_KEY = {1}", value ?? string.Empty, ProfileKey));
			}
		}
	}
}
