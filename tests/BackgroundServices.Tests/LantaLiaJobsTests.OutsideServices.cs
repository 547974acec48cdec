using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security;
using System.Threading;
using Dorneno.BackgroundServices;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>The jobs of 460 that work through an outside service (the anonymizer, the Teams app service), which stand-ins play on this
	/// machine: the one-shot job sends, the continuous one takes the service's answer from its queue.</summary>
	public partial class LantaLiaJobsTests
	{
		[Fact]
		public void TheServiceSendsFilesToTheAnonymizerAndToATeamAndTakesTheirAnswersFromTheirQueues()
		{
			const string sAnonymizer = "http://127.0.0.1:18510/anonymizer/", sTeams = "http://127.0.0.1:18510/teams/";
			string sDocRoot = Path.Combine(m_sReports, "docs"), sTenant = Guid.NewGuid().ToString();
			Directory.CreateDirectory(sDocRoot);
			File.AppendAllText(m_sIni, "DOCROOT=" + sDocRoot + "\nANONYMIZERENABLED=1\nANONYMIZERCUSTOMERID=" + Guid.NewGuid() + "\nANONYMIZERINSTALLATIONNAME=i40\n" +
				"TEAMSSYNCENABLED=1\nTEAMSAPPCUSTOMERID=" + sTenant + "\nTEAMSAPPINSTALLATIONNAME=i40\nMSTEAMSTEAMBOOKKEY=LETTERSBOOK\nMSTEAMSTEAMNAMEFIELD=SUBJECT1\n" +
				"MSTEAMSCHANNELBOOKKEY=LETTERSBOOK\nMSTEAMSDOCUMENTBOOKKEY=LETTERSBOOK\nMSTEAMSDOCUMENTNAMEFIELD=SUBJECT1\n");
			Environment.SetEnvironmentVariable("ANONYMIZER_SERVICE_URL", sAnonymizer);
			Environment.SetEnvironmentVariable("TEAMS_SERVICE_URL", sTeams);
			try
			{
				using (new AnonymizerService.AnonymizerServer(sAnonymizer))
				using (var teams = new TeamsAppService.TeamsAppServer(sTeams))
					StartService("ANONYMIZATIONSYNC|TEAMSSYNC", (p, app) =>
					{
						app.User = new DornenoUser(app, "ADMIN");
						var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
						book.Application = app;
						Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
						IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
						doc.ItemDataRow["SUBJECT1"] = "Permit Main St";
						doc.Commit();
						string sUpload = Path.Combine(sDocRoot, "objection.pdf");
						File.WriteAllText(sUpload, "%PDF-1.4 objection of J. Jansen");
						var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
						blob.Application = app;
						Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sUpload));

						var channel = new TcpChannel();
						IBackgroundServiceCall service = null;
						for (int i = 0; i < 120 && service == null && !p.HasExited; i++)
						{
							Thread.Sleep(500);
							service = DornenoGlobal.GetBackgroundServiceObject(channel, out bool bRegistered, app);
						}
						try
						{
							Assert.NotNull(service);
							string sFiles = "{\"ItemKey\":\"" + ((IGaltaNia)blob).ItemKey + "\",\"FileName\":\"objection.pdf\"}";
							service.SendCall("Anonymization", string.Empty, "<PARAMETERS><PARAMETER KEY=\"MainItemKey\" VALUE=\"" + doc.ItemKey + "\"/>" +
								"<PARAMETER KEY=\"Remarks\" VALUE=\"names\"/><PARAMETER KEY=\"FILES\" VALUE=\"" + SecurityElement.Escape(sFiles) + "\"/></PARAMETERS>", "ADMIN");
							service.SendCall("MSTeamsSync", string.Empty, "<PARAMETERS><PARAMETER KEY=\"MainItemKey\" VALUE=\"" + doc.ItemKey + "\"/></PARAMETERS>", "ADMIN");

							// The anonymization sync keeps the anonymizer's copy beside the file's PDF, where the object model shows it from.
							string sAnonymized = Path.Combine(sDocRoot, "LETTERS", "PDF", "objection-anonymized.pdf");
							for (int i = 0; i < 240 && !File.Exists(sAnonymized) && !p.HasExited; i++)
								Thread.Sleep(500);
							Assert.True(File.Exists(sAnonymized));
							Thread.Sleep(500);
							Assert.Equal("%PDF-1.4 objection of J. Jansen", File.ReadAllText(sAnonymized));

							// The case has its team; a file added there comes back as a document linked to the case.
							for (int i = 0; i < 60 && teams.Teams.IsEmpty; i++)
								Thread.Sleep(500);
							var team = Assert.Single(teams.Teams.Values);
							Assert.Equal("Permit Main St", (string)team["name"]);
							teams.AddFile(sTenant, (Guid)team["id"], "General", "minutes.txt", System.Text.Encoding.UTF8.GetBytes("Minutes of the site visit"));
							Func<object> linked = () => Exec("SELECT I.ITEM_KEY FROM " + Database + ".ITEM I JOIN " + Database + ".ITEMREL R ON R.CHILD_KEY = I.ITEM_KEY " +
								"WHERE I.SUBJECT1 = 'minutes.txt' AND R.PARENT_KEY = '" + doc.ItemKey + "'");
							for (int i = 0; i < 120 && linked() == null && !p.HasExited; i++)
								Thread.Sleep(500);
							Assert.NotNull(linked());
						}
						finally
						{
							if (Array.IndexOf(ChannelServices.RegisteredChannels, channel) >= 0)
								ChannelServices.UnregisterChannel(channel);
						}
					});
			}
			finally
			{
				Environment.SetEnvironmentVariable("ANONYMIZER_SERVICE_URL", null);
				Environment.SetEnvironmentVariable("TEAMS_SERVICE_URL", null);
			}
		}

		[Fact]
		public void TheTeamsClientReachesTheServiceThroughTheDefaultProxy()
		{
			// The service's host is known only to the proxy, which answers the call with an empty list.
			var proxy = new TcpListener(IPAddress.Loopback, 0);
			proxy.Start();
			string sRequest = null;
			proxy.AcceptTcpClientAsync().ContinueWith(t =>
			{
				using (var c = t.Result)
				{
					var s = c.GetStream();
					var b = new byte[8192];
					sRequest = System.Text.Encoding.ASCII.GetString(b, 0, s.Read(b, 0, b.Length));
					byte[] r = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: 2\r\nConnection: close\r\n\r\n[]");
					s.Write(r, 0, r.Length);
				}
			});
			IWebProxy previous = WebRequest.DefaultWebProxy;
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
			Environment.SetEnvironmentVariable("TEAMS_SERVICE_URL", "http://teams.test/teams/");
			try
			{
				using (var client = new Teams.Client.TeamsClient(Guid.NewGuid(), "i116", "hash"))
					Assert.Empty(client.GetAllTransactionsAsync().Result);
				Assert.StartsWith("GET http://teams.test/teams/api/tenants/", sRequest);
			}
			finally
			{
				WebRequest.DefaultWebProxy = previous;
				Environment.SetEnvironmentVariable("TEAMS_SERVICE_URL", null);
				proxy.Stop();
			}
		}
	}
}
