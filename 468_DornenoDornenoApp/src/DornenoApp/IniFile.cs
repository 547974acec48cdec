// The ini reader that the first commit uses and declares nowhere, written from its callers: reads
// "key=value" lines under "[section]" headers (case-insensitive; ';' starts a comment line).
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.EvdaBex
{
	public class IniFile : IDisposable
	{
		/// <summary>Nothing is held open: each read and write goes to the file at once (callers use the file in a using block).</summary>
		public void Dispose()
		{
		}

		public IniFile(string sPath, string sSection)
		{
			Path = sPath;
			Section = sSection;
		}

		/// <summary>A file of its own (a batch or signing settings file), read section by section.</summary>
		public IniFile(string sPath, Dorneno.DornenoApp.Config cfg)
		{
			Path = sPath;
		}

		public string Path { get; private set; }

		/// <summary>The file's path (as Path).</summary>
		public string path
		{
			get { return Path; }
		}

		public string Section { get; private set; }

		/// <summary>The section this file is read from (as Section): the installation's name.</summary>
		public string defaultsection
		{
			get { return Section; }
		}

		/// <summary>A key of this file's own section; null when it is missing.</summary>
		public string IniReadValue(string sKey)
		{
			return IniReadValue(Section, sKey, null);
		}

		public string IniReadValue(string sSection, string sKey)
		{
			return IniReadValue(sSection, sKey, String.Empty);
		}

		public string IniReadValue(string sSection, string sKey, string sDefault)
		{
			if (String.IsNullOrEmpty(Path) || !File.Exists(Path))
				return sDefault;
			bool bInSection = false;
			foreach (string sRaw in File.ReadAllLines(Path))
			{
				string sLine = sRaw.Trim();
				if (sLine.Length == 0 || sLine.StartsWith(";"))
					continue;
				if (sLine.StartsWith("[") && sLine.EndsWith("]"))
				{
					bInSection = String.Compare(sLine.Substring(1, sLine.Length - 2).Trim(), sSection, true) == 0;
					continue;
				}
				int iEq = sLine.IndexOf('=');
				if (bInSection && iEq > 0 && String.Compare(sLine.Substring(0, iEq).Trim(), sKey, true) == 0)
					return sLine.Substring(iEq + 1).Trim();
			}
			return sDefault;
		}

		private List<string> m_lstLines;

		/// <summary>Sets a key of this file's own section (as IniReadValue reads it); kept until SaveSettings.</summary>
		public void IniWriteValue(string sKey, string sValue)
		{
			IniWriteValue(Section, sKey, sValue);
		}

		/// <summary>Sets the key of the section (adding either when missing); kept until SaveSettings.</summary>
		public void IniWriteValue(string sSection, string sKey, string sValue)
		{
			if (m_lstLines == null)
				m_lstLines = !String.IsNullOrEmpty(Path) && File.Exists(Path) ? new List<string>(File.ReadAllLines(Path)) : new List<string>();
			int iSection = m_lstLines.FindIndex(l => String.Compare(l.Trim(), "[" + sSection + "]", true) == 0);
			if (iSection < 0)
			{
				m_lstLines.Add("[" + sSection + "]");
				m_lstLines.Add(sKey + "=" + sValue);
				return;
			}
			int i = iSection + 1;
			for (; i < m_lstLines.Count && !m_lstLines[i].Trim().StartsWith("["); i++)
			{
				int iEq = m_lstLines[i].IndexOf('=');
				if (iEq > 0 && String.Compare(m_lstLines[i].Substring(0, iEq).Trim(), sKey, true) == 0)
				{
					m_lstLines[i] = sKey + "=" + sValue;
					return;
				}
			}
			m_lstLines.Insert(i, sKey + "=" + sValue);
		}

		/// <summary>Writes the values set into the file.</summary>
		public void SaveSettings()
		{
			if (m_lstLines == null || String.IsNullOrEmpty(Path))
				return;
			string sDir = System.IO.Path.GetDirectoryName(Path);
			if (!String.IsNullOrEmpty(sDir))
				Directory.CreateDirectory(sDir);
			File.WriteAllLines(Path, m_lstLines);
		}
	}
}
