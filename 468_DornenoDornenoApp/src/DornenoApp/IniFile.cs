// The ini reader that the first commit uses and declares nowhere, written from its callers: reads
// "key=value" lines under "[section]" headers (case-insensitive; ';' starts a comment line).
using System;
using System.IO;

namespace Dorneno.EvdaBex
{
	public class IniFile
	{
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
	}
}
