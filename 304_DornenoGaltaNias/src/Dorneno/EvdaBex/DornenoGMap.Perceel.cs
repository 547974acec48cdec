// A cadastral lot's id as the lot items (328's Perceel) keep it and the first commit declares nowhere: "perceel:" and
// the lot's cadastral designation, e.g. NH03C05115G0000 (municipality code, section letters, lot number and index).
using System;
using System.Text.RegularExpressions;

namespace Dorneno.EvdaBex
{
	public partial class DornenoGMap
	{
		private static readonly Regex s_rxPerceelId = new Regex(@"^(?:perceel:)?\s*([A-Z]+[0-9]+)([A-Z]{1,2})\s*([0-9]+(?:\s*[A-Z][0-9]+)?)\s*$", RegexOptions.IgnoreCase);

		/// <summary>Splits a lot's id into its municipality code, section and object (lot number and index); false when
		/// it is no cadastral designation.</summary>
		public static bool TryParsePerceelExternalId(string sExternalId, out string sGemCode, out string sSectieCode, out string sObjectCode)
		{
			sGemCode = sSectieCode = sObjectCode = null;
			Match m = s_rxPerceelId.Match(sExternalId ?? string.Empty);
			if (!m.Success)
				return false;
			sGemCode = m.Groups[1].Value.ToUpperInvariant();
			sSectieCode = m.Groups[2].Value.ToUpperInvariant();
			sObjectCode = m.Groups[3].Value.Replace(" ", string.Empty).ToUpperInvariant();
			return true;
		}
	}
}
