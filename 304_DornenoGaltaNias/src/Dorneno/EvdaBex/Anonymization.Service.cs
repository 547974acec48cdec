// The anonymization that the background service's job and its sync (460) run through the anonymizer service (its client
// 338): the job sends the PDFs of an item's chosen files in one transaction, which the service anonymizes; for each
// document done the service posts a message on the tenant's queue (913), and the sync keeps the anonymized copy beside
// the file's PDF, where the object model looks for it (FindAnonymizedFile). A document's ID at the service is the key of
// its file item (as the signing service's IDs are).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Anonymizer.Client;
using Anonymizer.Shared;
using Anonymizer.Shared.Messaging;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Conversion = Dorneno.SigningService.Client.Conversion;

namespace Dorneno.EvdaBex
{
	public partial class Anonymization : IDisposable
	{
		/// <summary>Converts a file to PDF (the job hands it to its PDF printer); whether it did.</summary>
		public delegate bool SaveAsPdfHandler(string sSourceFile, string sTargetFile);
		public delegate void AnonymizationProgressHandler(string sStatus, string sEventData);

		/// <summary>Converts a chosen file that is no PDF before it is sent.</summary>
		public event SaveAsPdfHandler SaveAsPdf;
		public event AnonymizationProgressHandler OnAnonymizationProgress;

		private readonly App m_App;
		private AnonymizerClient m_Client;

		public Anonymization(App app)
		{
			m_App = app;
		}

		private AnonymizerClient Client
		{
			get
			{
				if (m_Client == null)
				{
					Guid gCustomer;
					Guid.TryParse(m_App.Config.AnonymizerCustomerId, out gCustomer);
					m_Client = new AnonymizerClient(gCustomer, m_App.Config.AnonymizerInstallationName, m_App.Config.AnonymizerTenantHash, m_App.Config.AnonymizerEnvironment);
				}
				return m_Client;
			}
		}

		private void Progress(string sStatus, string sEventData)
		{
			OnAnonymizationProgress?.Invoke(sStatus, sEventData);
		}

		/// <summary>Sends the request's files (as PDFs) to the anonymizer in one transaction and commits it; the transaction's
		/// ID, or null when no file could be sent.</summary>
		public Guid? RequestAnonymization(AnonymizationRequest request, CancellationToken token)
		{
			var documents = new List<Document>();
			var pdfs = new Dictionary<Guid, string>();
			var temporaryFiles = new List<string>();
			try
			{
				foreach (AnonymizationFile file in request.Files ?? new List<AnonymizationFile>())
				{
					IGaltaNiaBlob blob = file == null ? null : GaltaNia.GaltaNia.GetIGaltaNiaFromKey(file.ItemKey, m_App, "BLOB") as IGaltaNiaBlob;
					Guid gDocument = blob == null ? Guid.Empty : Conversion.ToGuid(blob.ItemKey);
					if (gDocument == Guid.Empty || !File.Exists(blob.FileName) || pdfs.ContainsKey(gDocument))
					{
						Progress("ERROR", "No file to anonymize: " + (file == null ? string.Empty : file.ItemKey));
						continue;
					}
					string sPdf = blob.FileName;
					if (string.Compare(Path.GetExtension(sPdf), ".pdf", StringComparison.OrdinalIgnoreCase) != 0)
					{
						string sConverted = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
						temporaryFiles.Add(sConverted);
						if (SaveAsPdf == null || !SaveAsPdf(sPdf, sConverted) || !File.Exists(sConverted))
						{
							Progress("ERROR", "The file could not be converted to PDF: " + Path.GetFileName(sPdf));
							continue;
						}
						sPdf = sConverted;
					}
					pdfs[gDocument] = sPdf;
					documents.Add(new Document { Id = gDocument, OriginalFileName = Path.GetFileNameWithoutExtension(blob.FileName) + ".pdf", OriginalContentType = "application/pdf" });
				}
				if (documents.Count == 0)
					return null;

				Transaction transaction = AsyncHelper.RunSync(() => Client.StartTransactionAsync(token));
				Progress("TRANSACTION", transaction.Id.ToString());
				AsyncHelper.RunSync(() => Client.AddDocumentsAsync(transaction.Id, documents, token));
				foreach (Document document in documents)
				{
					using (var stream = File.OpenRead(pdfs[document.Id]))
					{
						if (AsyncHelper.RunSync(() => Client.UploadOriginalFileAsync(transaction.Id, document.Id, new FileParameter(stream, document.OriginalFileName, document.OriginalContentType), token)) == null)
							throw new IOException("The upload of " + document.OriginalFileName + " failed.");
					}
					Progress("UPLOADED", document.OriginalFileName);
				}
				AsyncHelper.RunSync(() => Client.CommitTransactionAsync(transaction, token));
				return transaction.Id;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				Progress("ERROR", ex.Message);
				return null;
			}
			finally
			{
				foreach (string sFile in temporaryFiles)
					if (File.Exists(sFile))
						File.Delete(sFile);
			}
		}

		/// <summary>Keeps the anonymized copy of the message's document beside its file's PDF. False when it could not be
		/// fetched (to try again); a message that tells of the service's failure, or of a file no longer there, is done.</summary>
		public async Task<bool> ProcessMessageAsync(Message message, CancellationToken token)
		{
			if (!string.IsNullOrEmpty(message.ErrorMessage))
			{
				Trace.WriteLine("The anonymizer could not anonymize document " + message.DocumentId + ": " + message.ErrorMessage, "WARNING");
				return true;
			}
			IGaltaNiaBlob blob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Conversion.ToItemKey(message.DocumentId), m_App, "BLOB") as IGaltaNiaBlob;
			if (blob == null || string.IsNullOrEmpty(blob.FileName))
			{
				Trace.WriteLine("No file item for anonymized document " + message.DocumentId, "WARNING");
				return true;
			}
			try
			{
				string sPdfDirectory = Path.Combine(Path.GetDirectoryName(blob.FileName), "PDF");
				Directory.CreateDirectory(sPdfDirectory);
				string sTarget = Path.Combine(sPdfDirectory, Path.GetFileNameWithoutExtension(blob.FileName) + ANONYMIZEDSUFFIX);
				using (FileResponse response = await Client.DownloadFileAsync(message.TransactionId, message.DocumentId, BlobType.Anonymized, token).ConfigureAwait(false))
				using (var target = File.Create(sTarget))
					await response.Stream.CopyToAsync(target).ConfigureAwait(false);
				Progress("ANONYMIZED", sTarget);
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		public void Dispose()
		{
			if (m_Client != null)
				m_Client.Dispose();
		}
	}
}
