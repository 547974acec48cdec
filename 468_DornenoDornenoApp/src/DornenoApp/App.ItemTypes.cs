// The item type lists that callers test with IndexOf("|" + type + "|"): pipe-delimited, with a pipe at both
// ends. Each is the setting of its name in capitals (types separated by pipes); an installation that sets
// none has the two main types of the engine: documents (which hold files) and folders.
using System;
using System.Linq;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>The types of the main items (documents, folders and the custom types set up beside them).</summary>
		public string MainItemTypes
		{
			get { return TypeList("MAINITEMTYPES", "DOCUMENT|FOLDER"); }
		}

		/// <summary>The main item types whose items hold files.</summary>
		public string FileMainItemTypes
		{
			get { return TypeList("FILEMAINITEMTYPES", "DOCUMENT"); }
		}

		/// <summary>The main item types that workflows may run on.</summary>
		public string WorkflowMainItemTypes
		{
			get { return TypeList("WORKFLOWMAINITEMTYPES", "DOCUMENT|FOLDER"); }
		}

		private string TypeList(string sSetting, string sDefault)
		{
			string s = Config.S(sSetting);
			if (s.Length == 0)
				s = sDefault;
			var types = s.Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim().ToUpperInvariant()).Where(t => t.Length > 0);
			return "|" + string.Join("|", types) + "|";
		}
	}
}
