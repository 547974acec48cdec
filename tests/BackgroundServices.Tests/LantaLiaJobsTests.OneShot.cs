using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Xml;
using Dorneno.BackgroundServices;
using Dorneno.EvdaBex;
using Xunit;

namespace BackgroundServices.Tests
{
	public partial class LantaLiaJobsTests
	{
		/// <summary>A bulk action started as 011's WebSvcStartBulkAction starts it is found in the service's status by its call
		/// and parameters, as that web method finds its process id.</summary>
		[Fact]
		public void ABulkActionsProcessIsFoundByItsCallAndParameters()
		{
			StartService("NONE", (p, app) =>
			{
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
					const string sParameters = "RPT1|";
					string sRequest = Dorneno.DornenoApp.BgRequest.Save(app, "BulkAction", sParameters, "RPT1", "DELETERECORDS", PritaNor.GetServerName(app));
					service.SendCall("BulkAction", "DELETERECORDS", DornenoGlobal.AddStandardParameters(sParameters, app, sRequest), "ADMIN");
					var xd = new XmlDocument();
					xd.LoadXml(service.GetStatus(null, false));
					XmlElement process = xd.DocumentElement.ChildNodes.OfType<XmlElement>().Single(x => x.GetAttribute("call") == "BulkAction" && x.GetAttribute("parameters") == sParameters);
					Assert.NotEqual(string.Empty, process.GetAttribute("id"));
				}
				finally
				{
					if (Array.IndexOf(ChannelServices.RegisteredChannels, channel) >= 0)
						ChannelServices.UnregisterChannel(channel);
				}
			});
		}

		/// <summary>The scan tree's refresh (the scan page processor's SPROCESSONDEMAND) runs a scan pass in the service, with no
		/// scan monitor scheduled: a scan in the user's folder is a batch with its page once the job is done.</summary>
		[Fact]
		public void TheScanPageProcessorsOnDemandPassMakesAScanInTheUsersFolderABatch()
		{
			string sScans = Path.Combine(m_sReports, "scans"), sUserDir = Path.Combine(sScans, "ADMIN"), sScan = Path.Combine(sUserDir, "scan.tif");
			Directory.CreateDirectory(sUserDir);
			File.AppendAllText(m_sIni, "SCANSOURCE=" + Path.Combine(sScans, "%USER%") + "\nTEMPPATH=" + m_sReports + "\n");
			using (var bmp = new Bitmap(200, 100))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.FillRectangle(Brushes.Black, 20, 20, 120, 40);
				}
				bmp.Save(sScan, ImageFormat.Tiff);
			}
			StartService("NONE", (p, app) =>
			{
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
					service.SendCall("SCANLINKPROCESSOR", "SPROCESSONDEMAND", "<PARAMETERS><PARAMETER KEY=\"ACTION\" VALUE=\"SPROCESSONDEMAND\" /></PARAMETERS>", "ADMIN");
					XmlElement xeProcess = null;
					for (int i = 0; i < 150 && (xeProcess == null || xeProcess.GetAttribute("done") != "TRUE"); i++)
					{
						Thread.Sleep(500);
						var xd = new XmlDocument();
						xd.LoadXml(service.GetStatus("ADMIN"));
						xeProcess = xd.DocumentElement.FirstChild as XmlElement;
					}
					Assert.NotNull(xeProcess);
					Assert.Equal("TRUE", xeProcess.GetAttribute("done"));
					Assert.False(File.Exists(sScan));
					Assert.Contains("Pages=1", File.ReadAllText(Path.Combine(sUserDir, "1.DSI")));
				}
				finally
				{
					if (Array.IndexOf(ChannelServices.RegisteredChannels, channel) >= 0)
						ChannelServices.UnregisterChannel(channel);
				}
			});
		}

		[Fact]
		public void TheServiceRunsTheCatchwordImportPendingItemsReindexAuditTrailAndAdvancedSearch()
		{
			StartService("NONE", (p, app) =>
			{
				// A VNG thesaurus file: Schools below Buildings, School buildings a non-preferred term for Schools.
				Directory.CreateDirectory(m_sReports);
				string sThesaurus = Path.Combine(m_sReports, "thesaurus.txt");
				File.WriteAllText(sThesaurus, "Buildings\nSchools\n  BT Buildings\n  UF School buildings\n  SN Places of learning\n");
				// An activity "Check" on a folder, handled by JDOE, linked to nothing yet; its action has no type yet.
				Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, TEXT7, TEXT8, ITEM_CREATED, ITEM_TIMESTAMP) VALUES " +
					"('U1', 'USRINFO', 'USERMENU', NULL, 'JDOE', NULL, '20260101000000', '20260101000000'), " +
					"('ACT1', 'ACTION', 'FOLDERACTION', 'Check', NULL, NULL, '20260101000000', '20260101000000'), " +
					"('F1', 'FOLDER', 'B1', 'Permit Main St', NULL, NULL, '20260101000000', '20260101000000'), " +
					"('A1', 'ACTIVITY', 'F1', 'Check the permit', 'Check', 'JDOE', '20260101000000', '20260101000000'), " +
					"('F2', 'FOLDER', 'B1', 'Permit Elm St', NULL, NULL, '20260101000000', '20260101000000'), " +
					"('F3', 'FOLDER', 'B2', 'Permit Main St', NULL, NULL, '20260101000000', '20260101000000')");
				// The book of folders B1 to search in; F1's linked activity is handled by JDOE, F2's by another.
				Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, SUBJECT1, TEXT8, ITEM_CREATED, ITEM_TIMESTAMP) VALUES " +
					"('B1', 'CONTAINER', 'FOLDER', 'ROOT', 'Permits', NULL, '20260101000000', '20260101000000'), " +
					"('A2', 'ACTIVITY', 'F1', 'Advise', NULL, 'JDOE', '20260101000000', '20260101000000'), ('A3', 'ACTIVITY', 'F2', 'Advise', NULL, 'MSMITH', '20260101000000', '20260101000000')");
				// F1's workflow has a step handled by JDOE, F2's one handled by MSMITH.
				Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, TEXT3, ITEM_CREATED, ITEM_TIMESTAMP) VALUES ('WF1', 'WORKFLOWINSTANCE', NULL, '20260101000000', '20260101000000'), " +
					"('WF2', 'WORKFLOWINSTANCE', NULL, '20260101000000', '20260101000000'), ('S1', 'WORKFLOWLINKINSTANCE', 'JDOE', '20260101000000', '20260101000000'), " +
					"('S2', 'WORKFLOWLINKINSTANCE', 'MSMITH', '20260101000000', '20260101000000')");
				Exec("INSERT INTO " + Database + ".RELTYPE (RELTYPE_KEY, PARENT_TYPE, CHILD_TYPE) VALUES ('FOLDERACTIVITY', 'FOLDER', 'ACTIVITY'), ('FOLDERWF', 'FOLDER', 'WORKFLOWINSTANCE')");
				Exec("INSERT INTO " + Database + ".ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES " +
					"('RA2', 'F1', 'FOLDER', 'A2', 'ACTIVITY', 'FOLDERACTIVITY'), ('RA3', 'F2', 'FOLDER', 'A3', 'ACTIVITY', 'FOLDERACTIVITY'), " +
					"('RW1', 'F1', 'FOLDER', 'WF1', 'WORKFLOWINSTANCE', 'FOLDERWF'), ('RW2', 'F2', 'FOLDER', 'WF2', 'WORKFLOWINSTANCE', 'FOLDERWF'), " +
					"('RS1', 'WF1', 'WORKFLOWINSTANCE', 'S1', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK'), ('RS2', 'WF2', 'WORKFLOWINSTANCE', 'S2', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK')");
				// Two audit rows, one of JDOE.
				Exec("INSERT INTO " + Database + ".DORNENO_AUDIT (AUDIT_KEY, AUDIT_DATE, USER_KEY, AUDIT_TYPE, TABLE_NAME, KEY_REF, AUDIT_DETAILS_MEMO) VALUES " +
					"('AU1', NOW(), 'JDOE', 'AUDIT_MODIFY', 'ITEM', 'F1', 'changed'), ('AU2', NOW(), 'ADMIN', 'AUDIT_DELETE', 'ITEM', 'F2', 'deleted')");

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
					service.SendCall("IMPORTCATCHWORD", string.Empty, "<PARAMETERS><IMPORT CTWNAME=\"Subjects\" CHOOSE_FILE=\"1\" GROUP_NODES=\"0\" IMPORT_RELATION=\"1\" IMP_VNG_LIST=\"1\"" +
						" IMP_TAB_SEP_LIST=\"0\" ACTION=\"NEW\" ROOT_ITEM_KEY=\"TH1\" FILE_PATH=\"" + sThesaurus + "\"/></PARAMETERS>", "ADMIN");
					service.SendCall("PENDINGITEMS", string.Empty, string.Empty, "ADMIN");
					service.SendCall("AUDITTRAIL", string.Empty, "<DORNENO_AUDIT_TRAIL SOURCE=\"REPORT\" USERS=\"JDOE\" OUTPUT=\"FILE\"/>|" + Path.Combine(m_sReports, "AuditTrail.XML") +
						"|" + Path.Combine(m_sReports, "AuditTrail.XSL"), "ADMIN");
					service.SendCall("WEB_ADVANCEDSEARCH", string.Empty, "<SEARCH BOOK_KEY=\"B1\"><FILTER TYPE=\"MAINBOOKFILTER\"><FIELD NAME=\"SUBJECT1\">Permit*</FIELD></FILTER>" +
						"<FILTER TYPE=\"ACTIVITY\"><FIELD NAME=\"TEXT8\">JDOE</FIELD></FILTER></SEARCH>", "ADMIN");
					XmlElement[] aProcesses = new XmlElement[0];
					for (int i = 0; i < 120 && (aProcesses.Length < 4 || aProcesses.Any(x => x.GetAttribute("done") != "TRUE")); i++)
					{
						Thread.Sleep(500);
						var xd = new XmlDocument();
						xd.LoadXml(service.GetStatus("ADMIN"));
						aProcesses = xd.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
					}
					Assert.Equal(4, aProcesses.Count(x => x.GetAttribute("done") == "TRUE"));

					// The thesaurus TH1 with its two terms, the scope note and the non-preferred term's relation.
					Assert.Equal("Subjects;Subjects|Buildings;Subjects|School buildings;Subjects|Buildings|Schools", Exec("SELECT GROUP_CONCAT(CTW_PATH_DESC ORDER BY CTW_LEVEL, CTW_PATH_DESC SEPARATOR ';') FROM " + Database + ".CATCHWORD"));
					Assert.Equal("Places of learning", Exec("SELECT CTW_SCOPE_NOTE FROM " + Database + ".CATCHWORD WHERE CTW_DESC = 'Schools'"));
					Assert.Equal("School buildings>Schools", Exec("SELECT CONCAT(F.CTW_DESC, '>', T.CTW_DESC) FROM " + Database + ".CATCHWORDREL R JOIN " + Database + ".CATCHWORD F ON F.ITEM_KEY = R.CTW_KEY JOIN " +
						Database + ".CATCHWORD T ON T.ITEM_KEY = R.CTW_REL_KEY WHERE R.CTW_RELTYPE = 'USE'"));

					// The action has its type; the activity its action, handler, the handler's active book and the folder's reference.
					Assert.Equal("FOLDER", Exec("SELECT ITEMTYPE_KEY2 FROM " + Database + ".ITEM WHERE ITEM_KEY = 'ACT1'"));
					Assert.Equal("AB_ACTIVE_JDOE:BACTIVITY,ACT1:ACTIONACT,U1:USERACT", Exec("SELECT GROUP_CONCAT(CONCAT(PARENT_KEY, ':', RELTYPE_KEY) ORDER BY PARENT_KEY) FROM " + Database +
						".ITEMREL WHERE CHILD_KEY = 'A1' AND ITEMREL_DELETED IS NULL"));
					Assert.NotEqual(string.Empty, Convert.ToString(Exec("SELECT TEXT9 FROM " + Database + ".ITEM WHERE ITEM_KEY = 'A1'")));

					// The audit report holds JDOE's row only.
					XmlElement xeAudit = aProcesses.Single(x => x.GetAttribute("name") == "BACKGROUNDSERVICE_AUDITTRAIL");
					Assert.Equal("OPENURLBYSTREAM", xeAudit.GetAttribute("outputaction"));
					string sReport = File.ReadAllText(xeAudit.GetAttribute("output"));
					Assert.Contains("KEY=\"F1\"", sReport);
					Assert.DoesNotContain("KEY=\"F2\"", sReport);

					// The advanced search finds the folder of the book whose linked activity JDOE handles (not F2, nor F3 in another book).
					Assert.Equal("RESULTXML", aProcesses.Single(x => x.GetAttribute("name") == "WEB_ADVANCEDSEARCH").GetAttribute("outputaction"));
					Assert.Equal("F1", app.Config.GetGlobalMemo("ADMIN_ADVANCEDSEARCH"));

					// Started as 011's WebSvcProcessAdvancedFilter starts it, a search by a workflow step's handler (the filter
					// 012 sends) finds F2, whose step MSMITH handles, and nothing for a handler no step has.
					foreach (string sHandler in new[] { "MSMITH", "NOBODY" })
					{
						service.SendRemoveProcessCall(aProcesses.Single(x => x.GetAttribute("name") == "WEB_ADVANCEDSEARCH").GetAttribute("id"));
						service.SendCall("ADVANCEDSEARCH", string.Empty, DornenoGlobal.AddStandardParameters("<ADVANCEDSEARCH BOOK_KEY='B1'><FILTER TYPE='WORKFLOWLINKINSTANCE' >" +
							"<FIELD NAME='TEXT3' >" + sHandler + "</FIELD></FILTER></ADVANCEDSEARCH>", app, null), "ADMIN");
						aProcesses = new XmlElement[0];
						for (int i = 0; i < 60 && !aProcesses.Any(x => x.GetAttribute("name") == "WEB_ADVANCEDSEARCH" && x.GetAttribute("done") == "TRUE"); i++)
						{
							Thread.Sleep(500);
							var xd = new XmlDocument();
							xd.LoadXml(service.GetStatus("ADMIN"));
							aProcesses = xd.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
						}
						Assert.Equal(sHandler == "MSMITH" ? "RESULTXML" : "NORESULTXML", aProcesses.Single(x => x.GetAttribute("name") == "WEB_ADVANCEDSEARCH").GetAttribute("outputaction"));
					}
					Assert.Equal("F2", app.Config.GetGlobalMemo("ADMIN_ADVANCEDSEARCH"));
				}
				finally
				{
					if (Array.IndexOf(ChannelServices.RegisteredChannels, channel) >= 0)
						ChannelServices.UnregisterChannel(channel);
				}
			});
		}
	}
}
