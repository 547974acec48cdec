// An item's macro text, as the DDC service (319's clsDirectApp) asks it for a document's identifying field that is no item
// field: declared in no file. As the arithmetic macros' syntax is in no file, the text is read as a file name macro is
// (each %COLUMN% the item's value).
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoMacro
	{
		/// <summary>The macro's text on the item; the number is left as it is.</summary>
		public string EvalItemMathMacro(string sMacro, IGaltaNia diItem, ref double dblParameter)
		{
			string sResult = string.Empty;
			EvalFileNameMacro(sMacro, diItem, ref sResult, ref dblParameter);
			return sResult;
		}
	}
}
