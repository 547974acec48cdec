using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using BAG.Client;
using Dorneno.BAG;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Xunit;

namespace Bag.Tests
{
	/// <summary>
	/// An address looked up through the BAG part as the Connect EDI service (439) asks it, with BAG2 on: the BAG query
	/// (361) asks the BAG2 service through BAG.Client (800); the test acts as that service on 127.0.0.1 and answers
	/// from the addresses it was given.
	/// </summary>
	public class BagTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h1_bag_tests";
		private static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("BAG_TEST_PORT") ?? "43110");
		private readonly string m_sIni;
		private readonly HttpListener m_listener = new HttpListener();
		private readonly List<AdresseerbaarObject> m_lstAddresses = new List<AdresseerbaarObject>();

		public BagTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "h1_bag_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nBAG2ENABLED=1\n");
			Environment.SetEnvironmentVariable("BAG2_URL", "http://127.0.0.1:" + Port + "/bag2/");
			m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/bag2/");
			m_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			m_listener.Close();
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

		/// <summary>The BAG2 service: an address search (postal code and house number, letter, addition) and a look-up by id.</summary>
		private void Serve()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = m_listener.GetContext(); }
				catch (Exception) { return; }
				string sPath = ctx.Request.Url.AbsolutePath.Substring("/bag2/".Length);
				object oAnswer = null;
				if (ctx.Request.HttpMethod == "POST" && sPath == "adresseerbareobjecten/zoeken")
				{
					BAGObjectQuery q;
					using (var sr = new StreamReader(ctx.Request.InputStream))
						q = JsonConvert.DeserializeObject<BAGObjectQuery>(sr.ReadToEnd());
					List<AdresseerbaarObject> lst;
					lock (m_lstAddresses)
						lst = m_lstAddresses.Where(a => Same(a.MainNummeraanduiding.PostalCode, q.PostalCode)
							&& (q.HouseNumber == null || a.MainNummeraanduiding.HouseNumber == q.HouseNumber)
							&& (string.IsNullOrEmpty(q.HouseLetter) || Same(a.MainNummeraanduiding.HouseLetter, q.HouseLetter))
							&& (string.IsNullOrEmpty(q.HouseNumberAddition) || Same(a.MainNummeraanduiding.HouseNumberAddition, q.HouseNumberAddition))).ToList();
					oAnswer = new AdresseerbaarObjectResponse { QueryResult = lst.Count > 0 ? BAGObjectQueryResult.Succes : BAGObjectQueryResult.NotFound, Data = lst };
				}
				else if (ctx.Request.HttpMethod == "GET" && sPath.StartsWith("adresseerbareobjecten/"))
				{
					lock (m_lstAddresses)
						oAnswer = m_lstAddresses.FirstOrDefault(a => a.Id.ToString() == sPath.Substring("adresseerbareobjecten/".Length));
				}
				ctx.Response.StatusCode = oAnswer == null ? 404 : 200;
				byte[] ab = Encoding.UTF8.GetBytes(oAnswer == null ? "{}" : JsonConvert.SerializeObject(oAnswer));
				ctx.Response.ContentType = "application/json";
				ctx.Response.OutputStream.Write(ab, 0, ab.Length);
				ctx.Response.Close();
			}
		}

		private static bool Same(string s1, string s2)
		{
			return string.Equals((s1 ?? "").Replace(" ", ""), (s2 ?? "").Replace(" ", ""), StringComparison.OrdinalIgnoreCase);
		}

		private static AdresseerbaarObject Address(long lId, string sStreet, int iNumber, string sPostalCode, double dX, double dY)
		{
			var utrecht = new Woonplaats { Id = 3295, Name = "Utrecht", Gemeente = new Gemeente { Code = 344, Name = "Utrecht" } };
			var date = new DateTimeOffset(2010, 6, 1, 0, 0, 0, TimeSpan.Zero);
			return new AdresseerbaarObject
			{
				Id = lId, ObjectType = AddresseerbaarObjectType.Verblijfsobject, Status = ObjectStatus.VerblijfsobjectInGebruik,
				ValidityStartDate = date, DocumentDate = date, DocumentNumber = "BV-" + lId, LastUpdated = date, Surface = 85, Purposes = "woonfunctie",
				Location = new BAGPoint { X = dX, Y = dY },
				Pand = new Pand { Id = lId + 100000000, Status = ObjectStatus.PandInGebruik, OriginalConstructionYear = 1932, ValidityStartDate = date, DocumentDate = date, LastUpdated = date },
				MainNummeraanduiding = new Nummeraanduiding
				{
					Id = lId + 200000000, Status = ObjectStatus.NaamgevingUitgegeven, HouseNumber = iNumber, PostalCode = sPostalCode, ValidityStartDate = date, DocumentDate = date,
					OpenbareRuimte = new OpenbareRuimte { Id = 344300000000001, Name = sStreet, ValidityStartDate = date, Woonplaats = utrecht },
				},
			};
		}

		[Fact]
		public void AnAddressIsLookedUpByPostalCodeAndHouseNumber()
		{
			m_lstAddresses.Add(Address(344010000000012, "Voorbeeldstraat", 12, "1234AB", 136000, 455800));
			m_lstAddresses.Add(Address(344010000000014, "Voorbeeldstraat", 14, "1234AB", 136010, 455810));
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");

			using (var edi = new EDIService(app, false))
			{
				Assert.IsType<BAG2Svc>(edi.BAGQueryObject);
				VelviVia.Entities.Government.BAGObject bo = edi.QueryByPostcodeHouseNumber("1234AB12", null);
				Assert.NotNull(bo);
				Assert.Equal("0344010000000012", bo.Identification);
				Assert.Equal("Voorbeeldstraat 12", bo.MailAddress);
				Assert.Equal("1234 AB", bo.Zipcode);
				Assert.Equal("UTRECHT", bo.City);
				Assert.Equal("1234AB12", bo.Identifier);
				Assert.Equal("Verblijfsobject in gebruik", bo.Status);
				Assert.InRange(bo.LocationLatitude, 52.0, 52.2);

				Assert.Null(edi.QueryByPostcodeHouseNumber("9999ZZ1", null));
			}

			// The BAG object plug-in (516), as the object manager hands it out, finds an address by its BAG id.
			var plugin = DornenoObjectManager.InstantiatePluggableObject(typeof(ICustomObject), "BAG") as global::BAGObject;
			Assert.NotNull(plugin);
			XmlDocument xd;
			Assert.True(plugin.FindById(app, 344010000000014, out xd));
			XmlNamespaceManager xnm = new XmlNamespaceManager(xd.NameTable);
			xnm.AddNamespace("bag", xd.DocumentElement.NamespaceURI);
			Assert.Equal("Verblijfsobject", xd.DocumentElement.LocalName);
			Assert.Equal("14", xd.SelectSingleNode("//bag:hoofdadres/bag:huisnummer", xnm).InnerText);
			Assert.Equal("Voorbeeldstraat", xd.SelectSingleNode("//bag:openbareRuimteNaam", xnm).InnerText);
			Assert.False(plugin.FindById(app, 344010000000099, out xd));
		}
	}
}
