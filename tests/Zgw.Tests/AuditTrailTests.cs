using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http.Controllers;
using Dorneno.DornenoApp;
using Dorneno.Zgw.Audit;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Clients;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Brc.Services;
using Dorneno.Zgw.Drc.Services;
using Dorneno.Zgw.Zrc.Services;
using MySql.Data.MySqlClient;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>The ZGW audit trail (535) as the ZRC web part binds it: a request's entry built before the action, written after it, and read
	/// back for the object, on an engine opened on MariaDB.</summary>
	public class AuditTrailTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "g24_zgw_audit";
		private const string BaseUrl = "http://127.0.0.1:42500/";
		private readonly string m_sIni;

		public AuditTrailTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "g24_zgw_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nBASEURL=" + BaseUrl + "\nZGWZTCAPIROOTURL=http://127.0.0.1:42501/ztcapi/\n");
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

		/// <summary>The audit service with the case, decision and document services, as the ZRC web part's bindings make them.</summary>
		private static ZgwAuditService NewAuditService(ITokenService tokenSvc)
		{
			var itemSvc = new ZgwItemService(new ZtcClient(new HttpService(), tokenSvc));
			var zio = new ZaakinformatieobjectenService(itemSvc);
			var zaakSvc = new ZaakService(itemSvc, new StatusService(itemSvc, zio), new ResultatenService(itemSvc), new ZaakobjectenService(itemSvc), new RollenService(itemSvc));
			return new ZgwAuditService(zaakSvc, new BesluitService(itemSvc), new EnkelvoudiginformatieobjectService(itemSvc), tokenSvc);
		}

		[Fact]
		public async System.Threading.Tasks.Task ACaseCreatedIsAuditedForTheApplicationAndReadBack()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new Dorneno.EvdaBex.DornenoUser(app, "jdoe");
			var tokenSvc = new TokenService();
			var audit = NewAuditService(tokenSvc);
			var ctx = new ServiceContext { App = app, ClientId = "zaaksysteem" };
			audit.ServiceContext = ctx;
			audit.InitServiceFromController(ctx);

			Guid caseId = Guid.NewGuid();
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('CASES', 'CONTAINER', 'FOLDER', 'ROOT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('" + caseId.ToString("N").ToUpperInvariant() + "', 'FOLDER', 'CASES')");
			var request = new HttpRequestMessage(HttpMethod.Post, BaseUrl + "zrcapi/v1/zaken");
			request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tokenSvc.GetToken("zaaksysteem", "a-secret-of-thirty-two-characters!"));
			var controller = new HttpControllerDescriptor { ControllerName = "Zaken" };
			var action = new HttpActionContext(new HttpControllerContext { Request = request, ControllerDescriptor = controller },
				new ReflectedHttpActionDescriptor(controller, typeof(Dorneno.Zgw.Zrc.Services.Interface.IZaakService).GetMethod("CreateAsync")));

			var trail = await audit.InitAuditTrail(action);
			action.Response = new HttpResponseMessage(HttpStatusCode.Created) { Content = new StringContent("{\"url\":\"" + audit.zgwUriDict["zrcRootUri"] + "zaken/" + caseId + "\"}") };
			Assert.True(await audit.CommitAuditTrail(action, trail));

			var read = (await audit.AuditReadListAsync(caseId)).Single();
			Assert.Equal("zaaksysteem", read.ApplicatieId);
			Assert.Equal("jdoe", read.GebruikersId, true);
			Assert.Equal(201, read.Resultaat);
			Assert.Equal("Create", read.Actie);
			Assert.Equal(Dorneno.Zgw.Base.Models.AuditTrailBron.Zrc, read.Bron);
			Assert.Equal("Zaken", read.Resource);
		}
	}
}
