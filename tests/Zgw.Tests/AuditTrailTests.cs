using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Filters;
using System.Web.Http.Hosting;
using System.Web.Http.Routing;
using Dorneno.Zgw.Audit.Filters;
using Dorneno.Zgw.Base.Controllers;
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
	/// <summary>The ZGW audit trail (535) as the ZRC web part joins it: its audit filter builds a request's entry before the action and
	/// writes it after, and the entry is read back for the object, on an engine opened on MariaDB.</summary>
	public class AuditTrailTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "g24_zgw_audit";
		private const string BaseUrl = "http://127.0.0.1:42500/";
		private readonly string m_sIni;

		public AuditTrailTests()
		{
			CatalogueTestBase.SetWebAppPaths();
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

		/// <summary>Hands the audit service to the filter, as the web part's container does.</summary>
		private sealed class Resolver : IDependencyResolver
		{
			private readonly object m_Service;
			public Resolver(object service) { m_Service = service; }
			public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(m_Service) ? m_Service : null; }
			public IEnumerable<object> GetServices(Type serviceType) { return new object[0]; }
			public IDependencyScope BeginScope() { return this; }
			public void Dispose() { }
		}

		[Fact]
		public async Task ACaseCreatedIsAuditedForTheApplicationAndReadBack()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new Dorneno.EvdaBex.DornenoUser(app, "jdoe");
			var tokenSvc = new TokenService();
			var audit = NewAuditService(tokenSvc);
			Guid caseId = Guid.NewGuid();
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('CASES', 'CONTAINER', 'FOLDER', 'ROOT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('" + caseId.ToString("N").ToUpperInvariant() + "', 'FOLDER', 'CASES')");

			// A POST on the ZRC's cases, through the audit filter that the ZRC controllers carry.
			var config = new HttpConfiguration { DependencyResolver = new Resolver(audit) };
			var request = new HttpRequestMessage(HttpMethod.Post, BaseUrl + "zrcapi/v1/zaken");
			request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tokenSvc.GetToken("zaaksysteem", "a-secret-of-thirty-two-characters!"));
			request.Properties[HttpPropertyKeys.HttpConfigurationKey] = config;
			var controller = new BaseControllerBase { App = app, ClientId = "zaaksysteem", Request = request };
			var descriptor = new HttpControllerDescriptor(config, "Zaken", typeof(BaseControllerBase));
			var controllerContext = new HttpControllerContext(config, new HttpRouteData(new HttpRoute()), request) { Controller = controller, ControllerDescriptor = descriptor };
			var action = new HttpActionContext(controllerContext,
				new ReflectedHttpActionDescriptor(descriptor, typeof(Dorneno.Zgw.Zrc.Services.Interface.IZaakService).GetMethod("CreateAsync")));
			var filter = new ZgwAuditFilter();

			await filter.OnActionExecutingAsync(action, CancellationToken.None);
			action.Response = new HttpResponseMessage(HttpStatusCode.Created) { Content = new StringContent("{\"url\":\"" + audit.zgwUriDict["zrcRootUri"] + "zaken/" + caseId + "\"}") };
			await filter.OnActionExecutedAsync(new HttpActionExecutedContext(action, null), CancellationToken.None);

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
