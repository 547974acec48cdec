// The MideTec site's (011) signing request members, declared in no file: written from its callers (SubmitSigningRequest,
// ViewXmlData). An item's signing information is its signing memo (Item.MemoNode.mnSigning) holding one node
// <SIGNINFO type="<InfoType>" status="<string key>">JSON</SIGNINFO>, as 495 reads it. The signing service itself is
// outside (the background process SIGNREQUEST hands the request on); withdrawing a transaction is kept as its status.
using System;
using System.Collections.Generic;
using System.Data;
using System.Security;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class SigningRequestFile
	{
		public AuditLogBehavior AuditLog { get; set; }
	}

	public partial class Signing : IDisposable
	{
		private readonly App m_App;

		public Signing(App app)
		{
			m_App = app;
		}

		public void Dispose()
		{
		}

		/// <summary>How a request is written for the background process and the trace (enums by name, no nulls).</summary>
		public static Newtonsoft.Json.JsonSerializerSettings JsonSerializerSettings { get; } = new Newtonsoft.Json.JsonSerializerSettings
		{
			NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
			Converters = { new Newtonsoft.Json.Converters.StringEnumConverter() }
		};

		/// <summary>The files of the item that can be signed (the item itself when it is a file, else its files), those the
		/// PDF conversion takes (DefaultSavePdfExtensions), at most iMax, each selected.</summary>
		public static IList<SigningRequestFile> GetSignableFiles(IGaltaNia di, int iMax)
		{
			var lst = new List<SigningRequestFile>();
			if (di == null || !di.Exists || iMax <= 0)
				return lst;
			var asKeys = new List<string>();
			if (di is IGaltaNiaBlob)
				asKeys.Add(di.ItemKey);
			else
				foreach (DataRow dr in di.Application.ParamQuery("ITEMREL", "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_TYPE = 'BLOB' AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE", di.ItemKey).Rows)
					asKeys.Add(DornenoGlobal.ConvertNullAndTrim(dr[0]));
			foreach (string sKey in asKeys)
			{
				var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, di.Application, "BLOB") as IGaltaNiaBlob;
				if (diBlob == null || !diBlob.Exists)
					continue;
				string sName = diBlob.GetFileName() ?? string.Empty;
				if (Array.IndexOf(DefaultSavePdfExtensions, System.IO.Path.GetExtension(sName).ToUpperInvariant()) < 0)
					continue;
				lst.Add(new SigningRequestFile { ItemKey = sKey, Name = sName, Size = diBlob.GetFileSize(), Selected = true });
				if (lst.Count >= iMax)
					break;
			}
			return lst;
		}

		/// <summary>The user or contact (its item key) with that e-mail address who can sign; null when none.</summary>
		public static string GetSignerItemKey(App app, string sEmailAddress)
		{
			sEmailAddress = (sEmailAddress ?? string.Empty).Trim();
			if (sEmailAddress.Length == 0)
				return null;
			foreach (DataRow dr in app.ParamQuery("ITEM", "SELECT ITEM_KEY, ITEMTYPE_KEY FROM ITEM WHERE ITEMTYPE_KEY IN ('USRINFO', 'CONTACT') AND ITEM_DELETED IS NULL AND UPPER(EMAIL1) = {0}",
				sEmailAddress.ToUpperInvariant()).Rows)
			{
				IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), app, DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]));
				if (di != null && di.CanSign)
					return di.ItemKey;
			}
			return null;
		}

		/// <summary>A test run: the request is treated as sent without the background process when the environment
		/// variable SIGNINGEMULATEFAILURE is 1 (a guess at the switch; no file names it).</summary>
		public static bool EmulateFailure(SigningRequest request)
		{
			return request != null && Environment.GetEnvironmentVariable("SIGNINGEMULATEFAILURE") == "1";
		}

		/// <summary>A request needs a selected file and a signer who can sign; the error (SR_NOFILES, SR_NOSIGNERS,
		/// SR_INVALIDSIGNER) otherwise.</summary>
		public static bool ValidateRequest(App app, SigningRequest request, out string sError)
		{
			sError = string.Empty;
			if (request == null || request.Files == null || request.Files.Count == 0)
				sError = app.LoadString("SR_NOFILES");
			else if (request.SignerItemKeys == null || request.SignerItemKeys.Count == 0)
				sError = app.LoadString("SR_NOSIGNERS");
			else
				foreach (string sKey in request.SignerItemKeys)
				{
					IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, app);
					if (di == null || !di.Exists || !di.CanSign)
					{
						sError = app.LoadString("SR_INVALIDSIGNER");
						break;
					}
				}
			return sError.Length == 0;
		}

		/// <summary>Keeps the signing information in the item's signing memo.</summary>
		public static void SetSigningInfo(IGaltaNia di, InfoType infoType, string sStatus, string sJson)
		{
			if (di == null || string.IsNullOrEmpty(di.ItemKey))
				return;
			string sXml = "<SIGNINFO type=\"" + infoType + "\" status=\"" + SecurityElement.Escape(sStatus ?? string.Empty) + "\">" + SecurityElement.Escape(sJson ?? string.Empty) + "</SIGNINFO>";
			di.Application.Item.SetMemoDataInXml(di.ItemKey, Item.MemoNode.mnSigning, sXml);
		}

		/// <summary>The request's files get the request's status too.</summary>
		public static void SetRelatedSigningInfo(IGaltaNia di, SigningRequest request)
		{
			if (di == null || request == null || request.Files == null)
				return;
			foreach (SigningRequestFile file in request.Files)
				if (!string.IsNullOrEmpty(file.ItemKey) && string.Compare(file.ItemKey, di.ItemKey, true) != 0)
					SetSigningInfo(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(file.ItemKey, di.Application, "BLOB"), InfoType.Status, "SR_SUBMITTED", string.Empty);
		}

		/// <summary>Drops the item's signing information.</summary>
		public static void ClearSigningInfo(IGaltaNia di)
		{
			if (di == null || string.IsNullOrEmpty(di.ItemKey))
				return;
			di.Application.Item.SetMemoDataInXml(di.ItemKey, Item.MemoNode.mnSigning, string.Empty);
		}

		/// <summary>The transaction of the document is withdrawn: kept as its status (SR_WITHDRAWN, with the
		/// transaction's id) in the document's signing memo.</summary>
		public Task WithdrawSiginingTransaction(string sDocumentKey, Guid transactionId)
		{
			IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, m_App);
			if (di != null && di.Exists)
				SetSigningInfo(di, InfoType.TransactionStatus, "SR_WITHDRAWN", "{\"TransactionId\":\"" + transactionId + "\"}");
			return Task.FromResult(0);
		}
	}
}
