/*
 * Keeps fax watcher settings as strings in a name-value collection, where each public property
 * reads and writes one fixed key. Readers fall back to a caller-supplied default when the key is
 * absent, and the int and bool readers build on the string reader.
 */
using System;
using System.Collections.Specialized;

namespace Dorneno.Scanning
{
	public class FaxConfig
	{
		private NameValueCollection m_nvProperties = new NameValueCollection();

		public virtual string InputPath
		{
			get { return GetWatcherVar("INPUT", String.Empty); }
			set { SetWatcherVar("INPUT", value); }
		}


		public virtual string FaxName
		{
			get { return GetWatcherVar("FAXNAME", String.Empty); }
			set { SetWatcherVar("FAXNAME", value); }
		}


		public virtual string UserName
		{
			get { return GetWatcherVar("USER", String.Empty); }
			set { SetWatcherVar("USER", value); }
		}

		private void SetWatcherVar(string sVariable, string sValue)
		{
			m_nvProperties[sVariable] = sValue;
		}

		private string GetWatcherVar(string sVariable, string sDefault)
		{
			string sValue = m_nvProperties[sVariable];
			// An absent key reads as null, so the default is returned instead.
			if (sValue == null)
			{
				sValue = sDefault;
			}
			return sValue;
		}

		private int GetWatcherVar(string sVariable, int iDefault)
		{
			int iResult;
			// The default goes in as text, so an absent key parses back to iDefault. Unparsable
			// text such as "abc" with default 5 also yields 5.
			if (!Int32.TryParse(GetWatcherVar(sVariable, iDefault.ToString()), out iResult))
			{
				iResult = iDefault;
			}
			return iResult;
		}

		private bool GetWatcherVar(string sVariable, bool bDefault)
		{
			// assert: all int's from the database as string case insensitive "1" is true
			return GetWatcherVar(sVariable, bDefault ? "1" : "0") == "1";
		}

	}
}
