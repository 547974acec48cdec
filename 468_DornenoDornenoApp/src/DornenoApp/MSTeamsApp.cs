// The Teams integration that the background service's Teams sync job and Teams app sync (460) run through the Teams app
// service (its client 185): a case of the Teams book gets a team (its external ID the case's key, its name the case's
// TeamNameField); files added in the team's channels come back as the transactions the service posts on the tenant's
// queue (912), and each file becomes a document of the documents' book, linked to the team's case, the document's key
// being the file's ID at the service (Blob.ItemKey), so that a file is taken once; the ZTC case types (the items of
// the ZTC root book, which is the channels' book) are pushed to the service as collections.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Teams.Client;
using Teams.Shared.Messaging;

namespace Dorneno.DornenoApp
{
	public class MSTeamsApp : IDisposable
	{
		public delegate void MSTeamsAppProgressHandler(string sStatus, string sEventData);
		public event MSTeamsAppProgressHandler OnMSTeamsAppProgress;

		private readonly App m_App;
		private TeamsClient m_Client;

		public MSTeamsApp(App app)
		{
			m_App = app;
		}

		private Guid CustomerId
		{
			get
			{
				Guid gCustomer;
				Guid.TryParse(m_App.Config.TeamsAppCustomerId, out gCustomer);
				return gCustomer;
			}
		}

		private TeamsClient Client
		{
			get
			{
				if (m_Client == null)
					m_Client = new TeamsClient(CustomerId, m_App.Config.TeamsAppInstallationName, m_App.Config.TeamsAppTenantHash, m_App.Config.TeamsAppEnvironment);
				return m_Client;
			}
		}

		private void Progress(string sStatus, string sEventData)
		{
			OnMSTeamsAppProgress?.Invoke(sStatus, sEventData);
		}

		/// <summary>Makes the team of a case of the Teams book.</summary>
		public void CreateTeam(string sDossierKey)
		{
			IGaltaNia dossier = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDossierKey, m_App);
			if (dossier == null || string.Compare(dossier.ContainerItemKey, m_App.Config.MsTeamConfig.TeamBookKey, true) != 0)
			{
				Progress("ERROR", "No case of the Teams book: " + sDossierKey);
				return;
			}
			string sName = DornenoGlobal.ConvertNullAndTrim(dossier.ItemDataRow[m_App.Config.MsTeamConfig.TeamNameField]);
			Team team = AsyncHelper.RunSync(() => Client.CreateTeamAsync(new TeamCreateRequest { Name = sName, ExternalId = dossier.ItemKey }));
			Progress("TEAMCREATED", team.Id + " " + sName);
		}

		/// <summary>Takes the files of the message's transaction in as documents. False when the message tells of an error
		/// or the transaction could not be read (to try again).</summary>
		public async Task<bool> ProcessMessageAsync(Message message, CancellationToken token)
		{
			if (!string.IsNullOrEmpty(message.ErrorMessage))
			{
				Trace.WriteLine("The Teams app service reports for transaction " + message.TransactionId + ": " + message.ErrorMessage, "WARNING");
				return false;
			}
			try
			{
				Transaction transaction = await Client.GetTransactionByIdAsync(message.TransactionId, true, token).ConfigureAwait(false);
				foreach (Blob blob in transaction.Blobs ?? new List<Blob>())
				{
					if (blob.DeletedDate != null || GaltaNia.GaltaNia.GetIGaltaNiaFromKey(blob.ItemKey, m_App) != null)
						continue;
					string sFile = Path.Combine(Path.GetTempPath(), blob.ItemKey, Path.GetFileName(blob.FileName));
					Directory.CreateDirectory(Path.GetDirectoryName(sFile));
					try
					{
						using (FileResponse response = await Client.DownloadFileAsync(transaction.Id, blob.BlobId, token).ConfigureAwait(false))
						using (var target = File.Create(sFile))
							await response.Stream.CopyToAsync(target).ConfigureAwait(false);
						AddDocument(blob, sFile);
					}
					finally
					{
						Directory.Delete(Path.GetDirectoryName(sFile), true);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>The file as a document of the documents' book (its name in the document's name field), linked to the case
		/// that the file's team was made for.</summary>
		private void AddDocument(Blob blob, string sFile)
		{
			IGaltaNia doc = m_App.Item.CreateItem(m_App.Config.MsTeamDocumentConfig.DocumentBookKey, "DOCUMENT", blob.ItemKey);
			doc.ItemDataRow[m_App.Config.MsTeamDocumentConfig.DocumentNameField] = Path.GetFileName(blob.FileName);
			doc.Commit();
			var file = (IGaltaNiaBlob)GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB");
			file.Application = m_App;
			file.NewItem(doc.ItemKey, "BLOB", string.Empty, sFile);
			string sCaseKey = (blob.BlobVersionHistory ?? new List<BlobVersionHistory>()).Select(h => h.TeamExternalId).FirstOrDefault(s => !string.IsNullOrEmpty(s));
			if (!string.IsNullOrEmpty(sCaseKey) && GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sCaseKey, m_App) != null)
				doc.LinkItemByKey(sCaseKey, string.Empty, true);
			Progress("DOCUMENTADDED", doc.ItemKey + " " + blob.FileName);
		}

		/// <summary>Pushes the ZTC case types (the items of the ZTC root book) to the Teams app service as collections.</summary>
		public async Task<bool> AddZakenCaseTypeToTeam(CancellationToken token)
		{
			string sRootBookKey = m_App.Config.ZtcRootBookKey;
			IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
			cmd.CommandText = "SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE IT_PARENT_KEY = @p0 AND ITEM_DELETED IS NULL";
			IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = "@p0";
			par.Value = sRootBookKey;
			cmd.Parameters.Add(par);
			var ds = new DataSet();
			m_App.DataConn.SqlQuery(cmd, ds, "ITEM");
			var collections = ds.Tables["ITEM"].Rows.Cast<DataRow>().Select(dr => new ExternalCollection
			{
				CollectionId = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]),
				ParentId = sRootBookKey,
				TenantId = CustomerId,
				Name = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]),
				CreatedDate = DateTimeOffset.Now
			}).ToList();
			return await Client.AddUpdateBulkExternalCollectionAsync(collections, token).ConfigureAwait(false);
		}

		public void Dispose()
		{
			if (m_Client != null)
				m_Client.Dispose();
		}
	}
}
