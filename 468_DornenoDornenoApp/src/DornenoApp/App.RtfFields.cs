// The merge fields that a Rich Text template uses: the names of its MERGEFIELD field instructions
// ({\field{\*\fldinst MERGEFIELD NAME ...}}), as a template block asks for the fields used between its markers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private static readonly Regex s_rxMergeField = new Regex(@"\\fldinst[^{}]*?MERGEFIELD\s+(""[^""]+""|[^\s\\{}]+)", RegexOptions.IgnoreCase);

		/// <summary>The merge fields of the RTF file (the path may end with a null character), each once, as a |-list.</summary>
		public static string GetRTFTemplateFields(string sRtfFile)
		{
			string sFile = (sRtfFile ?? String.Empty).TrimEnd('\0');
			if (!File.Exists(sFile))
				return String.Empty;
			var lstFields = new List<string>();
			foreach (Match m in s_rxMergeField.Matches(File.ReadAllText(sFile)))
			{
				string sField = m.Groups[1].Value.Trim('"');
				if (!lstFields.Exists(s => String.Compare(s, sField, true) == 0))
					lstFields.Add(sField);
			}
			return String.Join("|", lstFields.ToArray());
		}
	}
}
