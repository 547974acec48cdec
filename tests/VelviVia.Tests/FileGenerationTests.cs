using System;
using System.IO;
using System.ServiceModel;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using VelviVia.FileGeneration;
using VelviVia.FileGeneration.Interfaces;
using Xunit;

namespace VelviVia.Tests
{
	/// <summary>File generation (218): a template's generator hands the merge data to the document creation service
	/// at DCRFILEGENERATIONURL and polls it. The service, outside the product here, is answered by the test.</summary>
	public class FileGenerationTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h_v24_filegeneration";
		private const string Url = "http://127.0.0.1:23201/dcr";
		private readonly string m_sIni = Path.Combine(Path.GetTempPath(), "h_v24_filegeneration_QuanoBex.ini");

		[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
		public class DcrService : IFileGenerator
		{
			public string Received;

			public VelviVia.FileGeneration.Interfaces.FileGenerationResult StartFileGeneration(string FileUniqueId, string MainEntityUniqueId, XmlDocument xdGeneratedMetaData)
			{
				Received = FileUniqueId + "|" + MainEntityUniqueId + "|" + xdGeneratedMetaData.DocumentElement.InnerText;
				return new VelviVia.FileGeneration.Interfaces.FileGenerationResult { FileGenerationType = VelviVia.FileGeneration.Interfaces.FileGenerationType.ImmediateASync, Result = FileUniqueId };
			}

			public VelviVia.FileGeneration.Interfaces.Status FileGenerationStatus(string sReference)
			{
				return new VelviVia.FileGeneration.Interfaces.Status { Description = "done " + sReference, FileGenerationStatus = VelviVia.FileGeneration.Interfaces.FileGenerationStatusValue.Completed };
			}
		}

		public FileGenerationTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nDCRFILEGENERATIONURL=" + Url + "\n");
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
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
		public void A_started_generation_is_handed_to_the_service_and_polled_until_completed()
		{
			var service = new DcrService();
			var host = new ServiceHost(service);
			host.AddServiceEndpoint(typeof(IFileGenerator), new BasicHttpBinding(), Url);
			host.Open();
			try
			{
				var app = new App(m_sIni, null);
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
				blob.Application = app;
				blob.ItemKey = "BLOB0001";
				blob.ParentItem = "DOC0001";
				var doc = new XmlDocument();
				doc.LoadXml("<merge><name>Jansen</name></merge>");

				var generator = new DcrFileGenerator { Application = app };
				Dorneno.EvdaBex.FileGenerationResult result = generator.StartFileGeneration(blob, null, doc);
				Assert.Equal("BLOB0001|DOC0001|Jansen", service.Received);
				Assert.Equal(Dorneno.EvdaBex.FileGenerationType.PROGRESS, result.FileGenerationType);
				Assert.Equal("BLOB0001", result.Result);

				Dorneno.EvdaBex.Status status = generator.FileGenerationStatus(result.Result);
				Assert.Equal(Dorneno.EvdaBex.FileGenerationStatusValue.Completed, status.FileGenerationStatus);
				Assert.Equal("done BLOB0001", status.Description);
			}
			finally
			{
				host.Close();
			}
		}
	}
}
