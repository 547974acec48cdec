// The functions of a macro that the macro tester (395's EvalMacro) hands to the expression evaluator, declared nowhere
// in the first commit: the date functions (a date is its OLE number, as the tester gives date fields) and IF.
extern alias DornenoMath;
using System;
using DornenoMath::Dorneno.Math;

namespace Dorneno.EvdaBex
{
	public partial class DornenoMacro
	{
		/// <summary>Lets the parser evaluate the macro functions: TODAY, NOW, YEAR, MONTH, DAY, ADDDAYS, ABS, ROUND, MIN,
		/// MAX and IF(condition, then, else).</summary>
		public void SetCustomMacroFnHandler(MathParser parser)
		{
			if (parser != null)
				parser.CustomFunction = EvalMacroFunction;
		}

		private bool EvalMacroFunction(string sName, double[] adArgs, string[] asArgs, ref double dResult, ref string sText)
		{
			int n = adArgs.Length;
			switch (sName)
			{
				case "TODAY": dResult = DateTime.Today.ToOADate(); return n == 0;
				case "NOW": dResult = DateTime.Now.ToOADate(); return n == 0;
				case "YEAR": if (n != 1) return false; dResult = DateTime.FromOADate(adArgs[0]).Year; return true;
				case "MONTH": if (n != 1) return false; dResult = DateTime.FromOADate(adArgs[0]).Month; return true;
				case "DAY": if (n != 1) return false; dResult = DateTime.FromOADate(adArgs[0]).Day; return true;
				case "ADDDAYS": if (n != 2) return false; dResult = adArgs[0] + adArgs[1]; return true;
				case "ABS": if (n != 1) return false; dResult = Math.Abs(adArgs[0]); return true;
				case "ROUND": if (n < 1 || n > 2) return false; dResult = Math.Round(adArgs[0], n == 2 ? (int)adArgs[1] : 0, MidpointRounding.AwayFromZero); return true;
				case "MIN": if (n == 0) return false; dResult = adArgs[0]; foreach (double d in adArgs) dResult = Math.Min(dResult, d); return true;
				case "MAX": if (n == 0) return false; dResult = adArgs[0]; foreach (double d in adArgs) dResult = Math.Max(dResult, d); return true;
				case "IF":
					if (n != 3) return false;
					int i = adArgs[0] != 0 ? 1 : 2;
					dResult = adArgs[i];
					double dNum;
					if (!double.TryParse(asArgs[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dNum))
						sText = asArgs[i];
					return true;
			}
			return false;
		}
	}
}
