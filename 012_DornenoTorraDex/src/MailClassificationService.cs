// The mail classifier as the JoinNow start page (011's JoinNowStartup) asks it: the add-in's metadata of a mail goes to
// the classifier service, whose answer is kept in the user's global memo (DornenoUser.MailClassificationDataMemoKey),
// where the auto-complete lists read it (MailClassificationResponse). Written from its callers; the service's address is
// the setting MAILCLASSIFIERURL (unset: no classification), which is asked with the request as a JSON POST and answers
// the predictions as JSON.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.Office.AddIn;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorneno.TorraDex
{
	public class MailClassificationService
	{
		private readonly App m_App;
		private readonly MailClassificationPythonDataSource m_DataSource;

		public MailClassificationService(App app, MailClassificationPythonDataSource dataSource)
		{
			m_App = app;
			m_DataSource = dataSource;
		}

		/// <summary>The metadata of one mail as a JSON object: the first of a list, empty when it is no JSON object.</summary>
		public static string NormalizeRequestJson(string sJson)
		{
			if (string.IsNullOrWhiteSpace(sJson))
				return string.Empty;
			try
			{
				JToken jt = JToken.Parse(sJson);
				if (jt is JArray)
					jt = ((JArray)jt).Count > 0 ? ((JArray)jt)[0] : null;
				return jt is JObject ? jt.ToString(Formatting.None) : string.Empty;
			}
			catch (JsonException e)
			{
				Trace.WriteLine(e);
				return string.Empty;
			}
		}

		public MailClassificationPredictionRequest CreatePredictionRequestFromJson(string sItemMetadataJson, string sCaseType)
		{
			return new MailClassificationPredictionRequest { ItemMetadataJson = NormalizeRequestJson(sItemMetadataJson), CaseType = sCaseType ?? string.Empty };
		}

		/// <summary>The classifier's answer to the request, kept as the user's classification; null when there is none.</summary>
		public MailClassificationResponse RequestMailClassification(MailClassificationPredictionRequest request)
		{
			string sResponseJson = m_DataSource.Predict(request);
			if (string.IsNullOrWhiteSpace(sResponseJson))
				return null;
			MailClassificationResponse response = new MailClassificationResponse(sResponseJson);
			string sMemoKey = m_App.User.MailClassificationDataMemoKey;
			m_App.Config.SetGlobalMemo(string.IsNullOrEmpty(request.CaseType) ? sMemoKey : sMemoKey + "WITHCASETYPE", sResponseJson, false);
			return response;
		}
	}

	/// <summary>The classifier service (a Python service) at the setting MAILCLASSIFIERURL.</summary>
	public class MailClassificationPythonDataSource
	{
		private readonly App m_App;

		public MailClassificationPythonDataSource(App app)
		{
			m_App = app;
		}

		/// <summary>Posts the request; the service's JSON answer, or empty when no service is set or it fails.</summary>
		public string Predict(MailClassificationPredictionRequest request)
		{
			string sUrl = m_App.Config.S("MAILCLASSIFIERURL");
			if (sUrl.Length == 0)
				return string.Empty;
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					client.Headers[HttpRequestHeader.ContentType] = "application/json";
					return client.UploadString(sUrl, "POST", request.ToJson());
				}
			}
			catch (WebException e)
			{
				Trace.WriteLine(e);
				return string.Empty;
			}
		}
	}
}
