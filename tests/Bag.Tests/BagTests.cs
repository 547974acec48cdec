using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;
using LV = Dorneno.BAG.BAGLV2;
using BAG.Client;
using Dorneno.BAG;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using VelviVia.EDI.Interface;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Xunit;

namespace Bag.Tests
{
	/// <summary>
	/// An address looked up through the BAG part as the Connect EDI service (439) asks it: with BAG2 on, the BAG query
	/// (361) asks the BAG2 service through BAG.Client (800); without it, the BAG LV (its SOAP service ObjectBevragenApd,
	/// with the basic authentication settings). The test acts as both services on 127.0.0.1 and answers from the
	/// addresses it was given.
	/// </summary>
	public class BagTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h1_bag_tests";
		private static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("BAG_TEST_PORT") ?? "43110");
		private readonly string m_sIni;
		private readonly string m_sDotRoot;
		private const string NSAPD = "http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd/v20150501";
		private readonly HttpListener m_listener = new HttpListener();
		private readonly List<AdresseerbaarObject> m_lstAddresses = new List<AdresseerbaarObject>();

		public BagTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sDotRoot = Path.Combine(Path.GetTempPath(), "h1_bag_dotroot");
			Directory.CreateDirectory(m_sDotRoot);
			// The place and municipality names that the BAG LV answers leave out (woonplaats;code;gemeente;code).
			File.WriteAllText(Path.Combine(m_sDotRoot, "Woonplaatsen.csv"), "Utrecht;3295;Utrecht;0344\n");
			m_sIni = Path.Combine(Path.GetTempPath(), "h1_bag_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOTROOT=" + m_sDotRoot + "\n");
			Environment.SetEnvironmentVariable("BAG2_URL", "http://127.0.0.1:" + Port + "/bag2/");
			m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/bag2/");
			m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/lv/");
			m_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			m_listener.Close();
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
			Directory.Delete(m_sDotRoot, true);
			// The BAG LV settings that ServiceCertificate also keeps in the machine's registry.
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(Dorneno.EvdaBex.DornenoGlobal.GetMachineWow6432RegistryKey(@"SOFTWARE\Dorneno\Settings"), true))
				if (rk != null)
					foreach (string sName in new[] { "BAG-Url", "BAG-User", "BAG-Pwd", "BAG-UseBasicAuth" })
						rk.DeleteValue(sName, false);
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
				if (ctx.Request.Url.AbsolutePath.StartsWith("/lv/"))
				{
					ServeLV(ctx);
					continue;
				}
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

		/// <summary>The BAG LV: ObjectBevragenApd with a postcode address (SOAP, document/literal), for a user with a password.</summary>
		private void ServeLV(HttpListenerContext ctx)
		{
			var xd = new XmlDocument();
			xd.Load(ctx.Request.InputStream);
			string sAuth = ctx.Request.Headers["Authorization"];
			var xnm = new XmlNamespaceManager(xd.NameTable);
			xnm.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
			XmlNode xnRequest = xd.SelectSingleNode("/s:Envelope/s:Body/*", xnm);
			if (sAuth != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("bagclient:secret")) || xnRequest == null)
			{
				ctx.Response.StatusCode = 401;
				ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"BAG\"");
				ctx.Response.Close();
				return;
			}
			var request = (LV.ObjectBevragenApdRequestVraag)new XmlSerializer(typeof(LV.ObjectBevragenApdRequestVraag), new XmlRootAttribute("ObjectBevragenApdRequest") { Namespace = NSAPD })
				.Deserialize(new XmlNodeReader(xnRequest));
			var q = (LV.NUMpostcodeAdres)((LV.ObjectBevragenApdADO)request.Item).selectie.Item;
			List<AdresseerbaarObject> lst;
			lock (m_lstAddresses)
				lst = m_lstAddresses.Where(a => Same(a.MainNummeraanduiding.PostalCode, q.postcode) && a.MainNummeraanduiding.HouseNumber.ToString() == q.huisnummer).ToList();
			var answer = new LV.ObjectBevragenApdResponseAntwoord { Item = new LV.ObjectBevragenApdResultaatADO { ADOproduct = lst.Select(LVProduct).ToArray() } };
			var sw = new StringWriter();
			using (XmlWriter xw = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				xw.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
				xw.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
				new XmlSerializer(typeof(LV.ObjectBevragenApdResponseAntwoord), new XmlRootAttribute("ObjectBevragenApdResponse") { Namespace = NSAPD }).Serialize(xw, answer);
				xw.WriteEndElement();
				xw.WriteEndElement();
			}
			byte[] ab = Encoding.UTF8.GetBytes(sw.ToString());
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			ctx.Response.OutputStream.Write(ab, 0, ab.Length);
			ctx.Response.Close();
		}

		/// <summary>An address as the BAG LV gives it: the verblijfsobject with its main address and public space.</summary>
		private static LV.ADOproduct LVProduct(AdresseerbaarObject a)
		{
			Func<LV.ObjectTijdvakgeldigheid> tijdvak = () => new LV.ObjectTijdvakgeldigheid { Tijdvakgeldigheid = new LV.Tijdvakgeldigheid { begindatumTijdvakGeldigheid = "20100601000000" } };
			Func<LV.ObjectBron> bron = () => new LV.ObjectBron { Bron = new LV.Bron { documentdatum = "20100601", documentnummer = "BV-" + a.Id } };
			Nummeraanduiding na = a.MainNummeraanduiding;
			string sOpr = na.OpenbareRuimte.Id.ToString("D16");
			return new LV.ADOproduct
			{
				ado = new LV.ADOproductAdo
				{
					Item = new LV.Verblijfsobject
					{
						identificatie = a.Id.ToString("D16"), officieel = LV.Indicatie.J, tijdvakgeldigheid = tijdvak(), bron = bron(),
						verblijfsobjectStatus = new LV.Waardelijst { code = "Verblijfsobject in gebruik" }, oppervlakteVerblijfsobject = a.Surface.ToString(),
						verblijfsobjectGeometrie = new LV.ObjectGeometrie { Item = new Dorneno.BAG.GML.PointPropertyType { Point = new Dorneno.BAG.GML.PointType { Item = new Dorneno.BAG.GML.DirectPositionType { Text = a.Location.X + " " + a.Location.Y + " 0" } } } },
						hoofdadres = new LV.AdresseerbaarObjectHoofdadres
						{
							Nummeraanduiding = new LV.Nummeraanduiding
							{
								identificatie = na.Id.ToString("D16"), tijdvakgeldigheid = tijdvak(), bron = bron(), nummeraanduidingStatus = new LV.Waardelijst { code = "Naamgeving uitgegeven" },
								huisnummer = na.HouseNumber.ToString(), postcode = na.PostalCode,
								gerelateerdeOpenbareRuimte = new LV.NummeraanduidingGerelateerdeOpenbareRuimte { OpenbareRuimteId = new LV.OpenbareRuimteId { identificatie = sOpr } },
							},
						},
					},
				},
				OpenbareRuimte = new[]
				{
					new LV.OpenbareRuimte
					{
						identificatie = sOpr, openbareRuimteNaam = na.OpenbareRuimte.Name, tijdvakgeldigheid = tijdvak(),
						gerelateerdeWoonplaats = new LV.OpenbareRuimteGerelateerdeWoonplaats { WoonplaatsId = new LV.WoonplaatsId { identificatie = na.OpenbareRuimte.Woonplaats.Id.ToString() } },
					},
				},
			};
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
		public void AnAddressIsLookedUpInTheBAG2Service()
		{
			m_lstAddresses.Add(Address(344010000000012, "Voorbeeldstraat", 12, "1234AB", 136000, 455800));
			m_lstAddresses.Add(Address(344010000000014, "Voorbeeldstraat", 14, "1234AB", 136010, 455810));
			File.AppendAllText(m_sIni, "BAG2ENABLED=1\n");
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

		[Fact]
		public void AnAddressIsLookedUpInTheBAGLV()
		{
			m_lstAddresses.Add(Address(344010000000012, "Voorbeeldstraat", 12, "1234AB", 136000, 455800));
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			// The basic authentication settings, as the BAG configuration tool stores them.
			Assert.True(ServiceCertificate.SetBasicAuth(app, "http://127.0.0.1:" + Port + "/lv/ObjectBevragenApd", "bagclient", "secret"));

			using (var edi = new EDIService(app, false))
			{
				Assert.IsNotType<BAG2Svc>(edi.BAGQueryObject);
				VelviVia.Entities.Government.BAGObject bo = edi.QueryByPostcodeHouseNumber("1234AB12", null);
				Assert.NotNull(bo);
				Assert.Equal("0344010000000012", bo.Identification);
				Assert.Equal("Voorbeeldstraat 12", bo.MailAddress);
				Assert.Equal("UTRECHT", bo.City);
				Assert.Equal("Verblijfsobject in gebruik", bo.Status);
				Assert.InRange(bo.LocationLatitude, 52.0, 52.2);

				Assert.Null(edi.QueryByPostcodeHouseNumber("1234AB99", null));
			}
		}

		/// <summary>The BAG EDI service (EDIService.svc) served by xsp4 from 439's own folder as built, on the engine that
		/// the registry's QuanoBex.ini names (a registry of the test's own), answers Connect's question for an address from
		/// the BAG2 service.</summary>
		[Fact]
		public void TheServedEDIServiceAnswersAnAddressFromTheBAG2Service()
		{
			m_lstAddresses.Add(Address(344010000000012, "Voorbeeldstraat", 12, "1234AB", 136000, 455800));
			File.AppendAllText(m_sIni, "BAG2ENABLED=1\n");
			using (var app = new App(m_sIni, null))
				app.DataConn.UpgradeDbVersion();
			string sRegistry = Path.Combine(m_sDotRoot, "registry"), sKey = Path.Combine(sRegistry, "LocalMachine", "software", "wow6432node", "dorneno", "settings");
			Directory.CreateDirectory(sKey);
			File.WriteAllText(Path.Combine(sKey, "values.xml"), "<values><value name=\"AdminIniPath\" type=\"string\">" + System.Security.SecurityElement.Escape(m_sIni) + "</value></values>");
			string sPart = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "439_DornenoBAG"));
			string sExe = Path.GetFullPath(Path.Combine(sPart, "..", "stubs", "xsp4", "bin", "Debug", "Xsp4Host.exe"));
			var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + sExe + "\" --root \"" + sPart + "\" --port " + (Port + 1))
				{ UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = sPart };
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = sRegistry;
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (var host = System.Diagnostics.Process.Start(start))
			{
				host.OutputDataReceived += (s, e) => { };
				host.BeginOutputReadLine();
				ChannelFactory<IEDIClient> factory = null;
				try
				{
					// Asked until the host has started (a channel that failed takes its factory with it under Mono).
					IEDIClient client = null;
					VelviVia.Entities.Entity entity = null;
					for (var until = DateTime.Now.AddSeconds(90); entity == null && DateTime.Now < until && !host.HasExited; )
					{
						factory = new ChannelFactory<IEDIClient>(new BasicHttpBinding(), "http://127.0.0.1:" + (Port + 1) + "/EDIService.svc");
						client = factory.CreateChannel();
						try { entity = client.GetEntity("1234AB12", null); }
						catch (CommunicationException) { factory.Abort(); Thread.Sleep(500); }
					}
					var bo = Assert.IsType<VelviVia.Entities.Government.BAGObject>(entity);
					Assert.Equal("0344010000000012", bo.Identification);
					Assert.Equal("Voorbeeldstraat 12", bo.MailAddress);
					Assert.Null(client.GetEntity("9999ZZ1", null));
				}
				finally
				{
					factory?.Abort();
					host.StandardInput.WriteLine();
					if (!host.WaitForExit(10000))
						host.Kill();
				}
			}
		}
	}
}
