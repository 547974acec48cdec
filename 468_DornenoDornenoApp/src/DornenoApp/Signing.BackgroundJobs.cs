// The signing members that 460's jobs SIGNREQUEST and SIGNED call and no file declared, written from their callers. A
// request becomes a transaction of the signing service (the signing client, a stand-in here: the service is outside):
// its files as PDFs (those that are none must convert through the SaveAsPdf handler the job sets; the client stand-in
// takes no content), its signers with their names and e-mail
// addresses (USRINFO or CONTACT items), the source item as its external id and the request's additional data as JSON.
// The request is kept as a background request (BGREQUEST, type SignRequest) while it is handed on.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.SigningService.Client;

namespace Dorneno.DornenoApp
{
	public partial class Signing
	{
		public delegate bool SaveAsPdfHandler(string sSourceFile, string sTargetFile);

		/// <summary>Converts a file that is no PDF to a PDF for the transaction.</summary>
		public event SaveAsPdfHandler SaveAsPdf;

		/// <summary>Keeps the request as a background request marked working; its key.</summary>
		public static string SetBgRequestWorking(App app, SigningRequest request)
		{
			string sKey = BgRequest.Save(app, "SignRequest", Newtonsoft.Json.JsonConvert.SerializeObject(request, JsonSerializerSettings), request.SourceItemKey ?? string.Empty, string.Empty, Environment.MachineName);
			if (!string.IsNullOrEmpty(sKey))
				BgRequest.SetWorkingTimestamp(app, sKey);
			return sKey;
		}

		/// <summary>Hands the request to the signing service as a transaction; its id, null when the service did not take it.</summary>
		public Guid? RequestSigning(SigningRequest request, CancellationToken token)
		{
			var transaction = new Transaction
			{
				ExternalId = Conversion.ToGuid(request.SourceItemKey) == Guid.Empty ? (Guid?)null : Conversion.ToGuid(request.SourceItemKey),
				AdditionalData = request.AdditionalData == null ? null : Newtonsoft.Json.JsonConvert.SerializeObject(request.AdditionalData, JsonSerializerSettings)
			};
			foreach (SigningRequestFile file in request.Files)
			{
				var blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(file.ItemKey, m_App, "BLOB") as IGaltaNiaBlob;
				if (blob == null || !blob.Exists)
					continue;
				string sFile = blob.GetFileName();
				if (string.Compare(Path.GetExtension(sFile), ".pdf", true) != 0)
				{
					string sPdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
					if (SaveAsPdf == null || !SaveAsPdf(sFile, sPdf))
					{
						Trace.WriteLine("Signing: " + sFile + " could not be converted to PDF.");
						return null;
					}
					File.Delete(sPdf);
				}
				transaction.Documents.Add(new Document { Id = Conversion.ToGuid(file.ItemKey), Name = string.IsNullOrEmpty(file.Name) ? Path.GetFileName(sFile) : file.Name });
			}
			foreach (string sSigner in request.SignerItemKeys)
			{
				DataTable dt = m_App.ParamQuery("ITEM", "SELECT SUBJECT1, EMAIL1 FROM ITEM WHERE ITEM_KEY = {0}", sSigner);
				if (dt.Rows.Count > 0)
					transaction.Signatures.Add(new Signature { Name = dt.Rows[0]["SUBJECT1"].ConvertNullAndTrim(), EmailAddress = dt.Rows[0]["EMAIL1"].ConvertNullAndTrim() });
			}
			try
			{
				using (var client = new Client())
				{
					Transaction t = client.Transactions_PostAsync(Conversion.ToGuid(m_App.Config.SigningServiceCustomerId), transaction, token).GetAwaiter().GetResult();
					return t == null ? (Guid?)null : t.Id;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return null;
			}
		}

		/// <summary>Keeps the service's answer (a document's or transaction's state, or a list of errors) as the item's signing
		/// information: its JSON, the first error as its status.</summary>
		public static void SetSigningInfo(IGaltaNia di, InfoType infoType, object oInfo)
		{
			var lsErrors = oInfo as List<string>;
			SetSigningInfo(di, infoType, lsErrors != null && lsErrors.Count > 0 ? lsErrors[0] : string.Empty, Newtonsoft.Json.JsonConvert.SerializeObject(oInfo, JsonSerializerSettings));
		}

		/// <summary>The audit text of a signing: the action, when, and who signed (name &lt;address&gt;).</summary>
		public static string SignatureAuditMemo(string sAction, IEnumerable<Signature> signatures, DateTime dtSigned)
		{
			return sAction + " " + dtSigned.ToString("yyyy-MM-dd HH:mm:ss") + ": " + string.Join(", ", (signatures ?? Enumerable.Empty<Signature>()).Select(s => (s.Name + " <" + s.EmailAddress + ">").Trim()));
		}
	}
}
