using System;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>
	/// The object model's mail merge (304): a document's file made from a Word template kept in the template book, on an
	/// engine opened on MariaDB as its callers open it.
	/// </summary>
	public class MailMergeTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h_e4_mailmerge_tests";
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "h_e4_mailmerge");
		private readonly string m_sIni;

		public MailMergeTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			if (Directory.Exists(m_sRoot))
				Directory.Delete(m_sRoot, true);
			Directory.CreateDirectory(Path.Combine(m_sRoot, "docs"));
			Directory.CreateDirectory(Path.Combine(m_sRoot, "temp"));
			Directory.CreateDirectory(Path.Combine(m_sRoot, "dot"));
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + Path.Combine(m_sRoot, "docs") + "\nTEMPPATH=" + Path.Combine(m_sRoot, "temp") + "\nDOTROOT=" + Path.Combine(m_sRoot, "dot") + "\n");
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			Directory.Delete(m_sRoot, true);
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		[Fact]
		public void ADocumentsFileIsMadeFromAWordTemplateWithTheDocumentsFields()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "admin");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			((IGaltaNia)book).Application = app;
			Assert.True(book.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), "Letters"));
			IGaltaNia doc = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
			doc.Application = app;
			Assert.True(doc.NewItem(((IGaltaNia)book).ItemKey, "DOCUMENT"));
			doc.ItemDataRow["SUBJECT1"] = "Permit 14";
			doc.Commit();

			// A Word template with one merge field, kept as a template (a file in the book DOCUMENTTEMPLATE).
			string sDotx = Path.Combine(m_sRoot, "temp", "Letter.dotx");
			using (var wpd = WordprocessingDocument.Create(sDotx, WordprocessingDocumentType.Template))
			{
				wpd.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(
					new W.Run(new W.Text("Subject: ") { Space = SpaceProcessingModeValues.Preserve }),
					new W.SimpleField(new W.Run(new W.Text("«SUBJECT1»"))) { Instruction = " MERGEFIELD SUBJECT1 " })));
			}
			var template = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
			((IGaltaNia)template).Application = app;
			Assert.True(template.NewItem("DOCUMENTTEMPLATE", "BLOB", string.Empty, sDotx, "Letter.dotx"));
			((IGaltaNia)template).Commit();

			var file = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
			((IGaltaNia)file).Application = app;
			Assert.True(((IGaltaNia)file).NewItem(doc.ItemKey, "BLOB"));
			string sTemplatePath, sDataSource, sExternalUrl;
			Assert.True(file.CreateFileFromTemplate(((IGaltaNia)template).ItemKey, out sTemplatePath, out sDataSource, out sExternalUrl));

			var made = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(((IGaltaNia)file).ItemKey, app, "BLOB");
			Assert.EndsWith(".DOCX", made.FileName, StringComparison.OrdinalIgnoreCase);
			using (var wpd = WordprocessingDocument.Open(made.FileName, false))
				Assert.Equal("Subject: Permit 14", wpd.MainDocumentPart.Document.Body.InnerText);
		}
	}
}
