// The mail classifier's answer as the site keeps it (the global memo MAILCLASSIFICATION_<user>, or its default): a JSON
// object naming, per field, the values the classifier predicts, best first, each a string or an object with a "value"
// (and a "probability", best first as given). Written from its callers: the auto-complete lists put the predicted
// table values first.
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.DornenoApp;
using Newtonsoft.Json.Linq;

namespace Dorneno.TorraDex
{
	public class MailClassificationResponse
	{
		private readonly Dictionary<string, List<string>> m_dicPredictions = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

		public MailClassificationResponse(string sResponseJson)
		{
			JObject jo = string.IsNullOrWhiteSpace(sResponseJson) ? new JObject() : JObject.Parse(sResponseJson);
			JToken jtFields = jo["predictions"] ?? jo["Predictions"] ?? jo;
			foreach (JProperty jp in jtFields.Children<JProperty>())
			{
				List<string> lst = new List<string>();
				IEnumerable<JToken> values = jp.Value is JArray ? (IEnumerable<JToken>)jp.Value : new[] { jp.Value };
				foreach (JToken jt in values)
				{
					JToken jtValue = jt is JObject ? (jt["value"] ?? jt["Value"]) : jt;
					if (jtValue != null && jtValue.Type != JTokenType.Null && jtValue.ToString().Length > 0)
						lst.Add(jtValue.ToString());
				}
				m_dicPredictions[jp.Name] = lst;
			}
		}

		/// <summary>The values predicted for a field, best first (none when the classifier gave none).</summary>
		public IList<string> GetPredictedValues(string sFieldName)
		{
			List<string> lst;
			return m_dicPredictions.TryGetValue(sFieldName ?? string.Empty, out lst) ? lst : new List<string>();
		}
	}

	public partial class MailClassificationResponseProcessor
	{
		private readonly App m_App;
		private readonly MailClassificationResponse m_Response;

		public MailClassificationResponseProcessor(App app, MailClassificationResponse response)
		{
			m_App = app;
			m_Response = response;
		}

		/// <summary>The table values with those the classifier predicts for the field (as "FIELD" or "ITEMTYPE.FIELD")
		/// first, best first; only values of the table that start with the typed prefix are moved, the rest keep their order.</summary>
		public string[] GetMergedPredictedTableValues(string[] saValues, string sItemType, string sFieldName, string sPrefix)
		{
			if (saValues == null)
				return null;
			IEnumerable<string> predicted = m_Response.GetPredictedValues(sItemType + "." + sFieldName).Concat(m_Response.GetPredictedValues(sFieldName));
			string sStart = (sPrefix ?? string.Empty).Trim();
			List<string> lstFirst = new List<string>();
			foreach (string sPredicted in predicted)
			{
				string sValue = saValues.FirstOrDefault(s => string.Equals(s, sPredicted, StringComparison.OrdinalIgnoreCase));
				if (sValue != null && sValue.StartsWith(sStart, StringComparison.OrdinalIgnoreCase) && !lstFirst.Contains(sValue))
					lstFirst.Add(sValue);
			}
			return lstFirst.Concat(saValues.Where(s => !lstFirst.Contains(s))).ToArray();
		}
	}
}
