using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Geo;
using MySql.Data.MySqlClient;
using Xunit;

// The BAG tests and these set process-wide settings (environment, registry): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bag.Tests
{
	/// <summary>
	/// A map layer of a WFS service imported into the engine, as the map page's layer dialog does it through 328's
	/// ImportLayers: the address is checked (its feature types listed), then one of them is added as a GEOMAPLAYER item.
	/// The test acts as the WFS service on 127.0.0.1. And a WFS 2 answer in RD read through GeoStreamReader, as the geo
	/// proxy hands it to the map in WGS84.
	/// </summary>
	public class MapLayerTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "p4_geo_layer_tests";
		private static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("GEO_TEST_PORT") ?? "44680");
		private readonly string m_sIni;
		private readonly HttpListener m_listener = new HttpListener();

		public MapLayerTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "p4_geo_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nGEOWFSALLOWEDDOMAINS=127.0.0.1\n");
			m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/wfs/");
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

		/// <summary>The WFS service: its capabilities (one feature type, parks, in RD), the type's schema and its number of features.</summary>
		private void Serve()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = m_listener.GetContext(); }
				catch (Exception) { return; }
				string sRequest = (ctx.Request.QueryString["request"] ?? string.Empty).ToLowerInvariant();
				string sAnswer;
				if (sRequest == "getcapabilities")
					sAnswer = "<wfs:WFS_Capabilities version=\"1.0.0\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:groen=\"http://example.org/groen\">" +
						"<wfs:FeatureTypeList><wfs:FeatureType><wfs:Name>groen:parken</wfs:Name><wfs:Title>Parken</wfs:Title>" +
						"<wfs:SRS>EPSG:28992</wfs:SRS><wfs:LatLongBoundingBox minx=\"5.05\" miny=\"52.05\" maxx=\"5.15\" maxy=\"52.12\"/></wfs:FeatureType>" +
						"</wfs:FeatureTypeList></wfs:WFS_Capabilities>";
				else if (sRequest == "describefeaturetype")
					sAnswer = "<xsd:schema xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:gml=\"http://www.opengis.net/gml\" targetNamespace=\"http://example.org/groen\">" +
						"<xsd:complexType name=\"parkenType\"><xsd:sequence><xsd:element name=\"naam\" type=\"xsd:string\"/>" +
						"<xsd:element name=\"geometrie\" type=\"gml:MultiSurfacePropertyType\"/></xsd:sequence></xsd:complexType></xsd:schema>";
				else if (sRequest == "getfeature")
					sAnswer = "<wfs:FeatureCollection xmlns:wfs=\"http://www.opengis.net/wfs/2.0\" numberMatched=\"250\" numberReturned=\"0\"/>";
				else
					sAnswer = null;
				ctx.Response.StatusCode = sAnswer == null ? 404 : 200;
				byte[] ab = Encoding.UTF8.GetBytes(sAnswer ?? string.Empty);
				ctx.Response.ContentType = "text/xml";
				ctx.Response.OutputStream.Write(ab, 0, ab.Length);
				ctx.Response.Close();
			}
		}

		[Fact]
		public void AWfsLayerIsImportedAsAMapLayerItem()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			string sUrl = "http://127.0.0.1:" + Port + "/wfs/";
			string sForm = "txturl=" + sUrl + "|chkbypassproxy=0|txtwfsuser=|txtwfspassword=";

			string sChecked;
			using (var import = new ImportLayers(app))
				sChecked = import.CheckWfsUrl(sForm);
			Assert.StartsWith("RESULT=Valid|", sChecked);
			// One line per usable feature type: name|title|SRS|WGS84 box|already imported|namespace.
			string sLayer = sChecked.Substring(sChecked.IndexOf("|LAYERS:") + "|LAYERS:".Length);
			Assert.Equal("groen:parken|Parken|EPSG:28992|5.05 52.05 5.15 52.12|0|http://example.org/groen", sLayer);

			string sImported;
			using (var import = new ImportLayers(app))
				sImported = import.ImportWfsLayer(sForm + "|LAYER:" + sLayer);
			Assert.StartsWith("OK|ITEM_KEY=", sImported);

			MapLayer ml = MapLayer.FindWfsLayer(app, sUrl, "parken");
			Assert.NotNull(ml);
			Assert.Equal(sImported.Split('|')[1].Substring("ITEM_KEY=".Length), ml.Id);
			Assert.Equal("Parken", ml.Name);
			Assert.Equal(LayerType.WFS, ml.Layer_Type);
			Assert.Equal("geometrie", ml.Wfs_GeometryName);
			Assert.Equal("http://example.org/groen", ml.Wfs_FeatureNS);
			Assert.Equal((uint)MapLayer.MinZoomFromFeatureCount(250, EPSG.RD, new[] { 5.05, 52.05, 5.15, 52.12 }), ml.MinZoom);

			// The layer is now listed as already imported.
			using (var import = new ImportLayers(app))
				Assert.EndsWith("|1|http://example.org/groen", import.CheckWfsUrl(sForm));
		}

		[Fact]
		public void AWfs2AnswerInRDIsReadInWGS84()
		{
			string sGml = "<?xml version=\"1.0\"?><wfs:FeatureCollection xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns:wfs=\"http://www.opengis.net/wfs/2.0\" " +
				"xmlns:groen=\"http://example.org/groen\" xmlns:gml=\"http://www.opengis.net/gml/3.2\" numberMatched=\"1\" numberReturned=\"1\">" +
				"<wfs:member><groen:parken gml:id=\"parken.1\"><groen:geometrie><gml:Point srsName=\"urn:ogc:def:crs:EPSG::28992\" srsDimension=\"2\">" +
				"<gml:pos>155000 463000</gml:pos></gml:Point></groen:geometrie></groen:parken></wfs:member></wfs:FeatureCollection>";
			var sb = new StringBuilder();
			using (var reader = new GeoStreamReader(new MemoryStream(Encoding.GetEncoding(1252).GetBytes(sGml))) { Wfs2to1 = true, TargetCoordinateSystem = 4326 })
			{
				string s;
				while ((s = reader.ReadString()) != null)
					sb.Append(s);
				Assert.Equal(28992, reader.SourceCoordinateSystem);
			}
			string sOut = sb.ToString();
			Assert.Contains("<gml:featureMember><groen:parken fid=\"parken.1\">", sOut);
			Assert.Contains("srsName=\"http://www.opengis.net/gml/srs/epsg.xml#4326\"", sOut);
			// The RD origin of Amersfoort (155000, 463000) lies at 5.3872 E, 52.1552 N.
			string sPos = sOut.Substring(sOut.IndexOf("ts=\" \">") + 7);
			string[] asXY = sPos.Substring(0, sPos.IndexOf('<')).Split(',');
			Assert.Equal(5.3872, double.Parse(asXY[0], System.Globalization.CultureInfo.InvariantCulture), 3);
			Assert.Equal(52.1552, double.Parse(asXY[1], System.Globalization.CultureInfo.InvariantCulture), 3);
		}

		[Fact]
		public void ALongWfs2PositionListKeepsItsPairs()
		{
			// A position list longer than the reader's chunks (16 k characters), so that a chunk ends inside it.
			var sbList = new StringBuilder("155000 463000");
			int iPairs = 1;
			for (; sbList.Length < 40000; iPairs++)
				sbList.Append(' ').Append(155000 + iPairs % 90).Append(' ').Append(463000 + iPairs % 70);
			string sGml = "<?xml version=\"1.0\"?><wfs:FeatureCollection xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns:wfs=\"http://www.opengis.net/wfs/2.0\" " +
				"xmlns:groen=\"http://example.org/groen\" xmlns:gml=\"http://www.opengis.net/gml/3.2\" numberMatched=\"1\" numberReturned=\"1\">" +
				"<wfs:member><groen:parken gml:id=\"parken.2000002\"><groen:geometrie><gml:LineString srsName=\"urn:ogc:def:crs:EPSG::28992\" srsDimension=\"2\">" +
				"<gml:posList>" + sbList + "</gml:posList></gml:LineString></groen:geometrie></groen:parken></wfs:member></wfs:FeatureCollection>";
			var sb = new StringBuilder();
			using (var reader = new GeoStreamReader(new MemoryStream(Encoding.GetEncoding(1252).GetBytes(sGml))) { Wfs2to1 = true, TargetCoordinateSystem = 4326 })
			{
				string s;
				while ((s = reader.ReadString()) != null)
					sb.Append(s);
			}
			string sOut = sb.ToString();
			string sList = sOut.Substring(sOut.IndexOf("ts=\" \">") + 7);
			string[] asTuples = sList.Substring(0, sList.IndexOf('<')).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			// Every pair is read whole: all points lie by Amersfoort.
			Assert.Equal(iPairs, asTuples.Length);
			foreach (string sTuple in asTuples)
			{
				string[] asXY = sTuple.Split(',');
				Assert.Equal(5.39, double.Parse(asXY[0], System.Globalization.CultureInfo.InvariantCulture), 1);
				Assert.Equal(52.16, double.Parse(asXY[1], System.Globalization.CultureInfo.InvariantCulture), 1);
			}
		}
	}
}
