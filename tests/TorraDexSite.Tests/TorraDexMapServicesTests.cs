using System;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Geo;
using Xunit;

namespace TorraDexSite.Tests
{
	/// <summary>
	/// The TorraDex site with a BAG object (a COBJECT in the BAG book, located in Utrecht) linked as parent to the
	/// site's document, as the BAG service links an address to an item. The BAG book is the EDI book of Connect's BAG
	/// objects, and the site asks the BAG2 service, which the test serves on 127.0.0.1:Bag2Port.
	/// </summary>
	public class TorraDexMapSite : TorraDexSite
	{
		public string ObjectKey { get; private set; }
		public const int X = 136000, Y = 455800;
		public const int Bag2Port = 44922;

		public TorraDexMapSite() : base("012_DornenoTorraDex", 44920, "bb3_torradex_map")
		{
		}

		protected override void Prepare(App app)
		{
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "COBJECT", "BAGBOOK", "BAG objects", "BAG"));
			IGaltaNia bag = app.Item.CreateItem("BAGBOOK", "COBJECT");
			bag.ItemDataRow["SUBJECT1"] = "Voorbeeldstraat 12";
			bag.ItemDataRow["MARK"] = "1234AB12";
			bag.ItemDataRow["ITEMPROFILE_KEY2"] = "bag:0344010000000012V";
			bag.Commit();
			ObjectKey = bag.ItemKey;
			double[] adblPoint = { X, Y };
			Assert.True(GeoCommon.ToLongLat(adblPoint, EPSG.RD));
			Assert.Equal(ObjectKey, DornenoGMap.SetLocationFromPoint(app, ObjectKey, "COBJECT", adblPoint[0], adblPoint[1]));
			app.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE) VALUES ('R1', '" + ObjectKey + "', 'COBJECT', '" + DocumentKey + "', 'DOCUMENT')");
			app.DataConn.SqlExec("INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, DESCRIPTION, FIXED) VALUES ('BAGDEF', 'BAGOBJECT', 'COBJECT', 'BAGBOOK', 'BAG', 'BAG objects', '0')");
			app.DataConn.SqlExec("INSERT INTO EDISUBSCRIPTION (EDISUBSCRIPTION_KEY, ENTITYDEFINITION_KEY, DESCRIPTION, ASSEMBLY, CLASSNAME) VALUES ('BAGEDI', 'BAGDEF', 'BAG', 'Dorneno.BAG.EDI', 'Dorneno.BAG.EDIService')");
		}

		protected override void Configure(System.Xml.Linq.XElement appSettings)
		{
			foreach (var setting in new[] { ("BAG2ENABLED", "1"), ("BAG2LASTUPDATEDDATEFIELD", "DATE5"), ("BAG2Url", "http://127.0.0.1:" + Bag2Port + "/bag2/") })
				appSettings.Add(new System.Xml.Linq.XElement("add", new System.Xml.Linq.XAttribute("key", setting.Item1), new System.Xml.Linq.XAttribute("value", setting.Item2)));
		}
	}

	public class TorraDexMapServicesTests : IClassFixture<TorraDexMapSite>
	{
		private readonly TorraDexMapSite m_Site;

		public TorraDexMapServicesTests(TorraDexMapSite site)
		{
			m_Site = site;
		}

		/// <summary>
		/// The map shows the BAG object in the box asked for (RD coordinates); the document's location, set on the map,
		/// moves the location of the object it is linked to: its marker is there, and the book's documents at that point
		/// are listed with the object's key; no book, no list.
		/// </summary>
		[Fact]
		public void BagServicesShowAndMoveAnItemsLocation()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			string[] asMarker = ((string)m_Site.CallScript("BAGServices", "GetMarkers", sCookie,
				new { iLeft = TorraDexMapSite.X - 100, iTop = TorraDexMapSite.Y + 100, iRight = TorraDexMapSite.X + 100, iBottom = TorraDexMapSite.Y - 100, iCS = 28992, bGetOutlines = false })).Split(';');
			Assert.Equal(m_Site.ObjectKey, asMarker[0]);
			Assert.InRange(double.Parse(asMarker[1], System.Globalization.CultureInfo.InvariantCulture), TorraDexMapSite.X - 1, TorraDexMapSite.X + 1);

			Assert.Equal(m_Site.ObjectKey, (string)m_Site.CallScript("BAGServices", "SetLocationFromPoint", sCookie,
				new { sItemKey = m_Site.DocumentKey, sItemType = "DOCUMENT", iX = TorraDexMapSite.X + 50, iY = TorraDexMapSite.Y + 50, iCS = 28992 }));
			string[] asItem = ((string)m_Site.CallScript("BAGServices", "GetItemMarker", sCookie, new { sItemKey = m_Site.DocumentKey, sItemType = "DOCUMENT", iCS = 28992 })).Split('|');
			Assert.Equal(new[] { m_Site.ObjectKey, "BAGBOOK" }, new[] { asItem[0], asItem[3] });
			Assert.InRange(int.Parse(asItem[1]), TorraDexMapSite.X + 49, TorraDexMapSite.X + 51);
			Assert.InRange(int.Parse(asItem[2]), TorraDexMapSite.Y + 49, TorraDexMapSite.Y + 51);

			Func<string, string> related = sBook => (string)m_Site.CallScript("BAGServices", "GetMLocRelatedItems", sCookie,
				new { sMLocKey = "", sItemType = "DOCUMENT", sBookKey = sBook, x = TorraDexMapSite.X + 50, y = TorraDexMapSite.Y + 50, iCS = 28992, sLangCode = "EN" });
			string sRelated = related("LETTERSBOOK");
			Assert.Contains("DornenoShowItemPopup('" + m_Site.DocumentKey + "',null)\"><td>Offer</td>", sRelated);
			Assert.EndsWith("|" + m_Site.ObjectKey, sRelated);
			Assert.Equal(string.Empty, related(""));
		}

		/// <summary>
		/// The map options form: choosing an item type lists its profiles, choosing a value field joins it to the
		/// unfinished expression (the expression evaluator checks it); no profile chosen changes nothing.
		/// </summary>
		[Fact]
		public void GMapServicesFillTheMapOptionsForm()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, string, string, string> change = (sElement, sValue, sExpr) => (string)m_Site.CallScript("DornenoGMapServices", "WebSvcGMapOnChange", sCookie,
				new { sRptID = "", sElementID = sElement, sElementValue = sValue, sUserLanguage = "EN", sFields = "ValueExpr", sValues = sExpr, sListSeparator = "~" });
			string sProfiles = change("e_ItemType", "DOCUMENT", "");
			Assert.StartsWith("SetNewSelectList('e_ItemProfile','PLETTER','Letters',0);", sProfiles);
			Assert.Contains("SetNewSelectList('e_ValueField','|SUBJECT1'", sProfiles);
			Assert.Contains(".value = '=2* NUM1';", change("e_ValueField", "NUM1", "=2*"));
			Assert.Equal(string.Empty, change("e_ItemProfile", "", ""));
		}

		/// <summary>
		/// A BAG object kept in the EDI book is found through the object manager's BAG object plug-in (516, in the site's bin):
		/// its data, refreshed from the BAG2 service into the item, answer a link by its BAG id when the service no longer
		/// knows it. A BAG object not yet kept is kept in the EDI book as a new item and linked.
		/// </summary>
		[Fact]
		public void BagServicesLinkAStoredBagObjectFoundThroughTheObjectManager()
		{
			bool bKnown = true;
			using (var bag2 = new System.Net.HttpListener())
			{
				bag2.Prefixes.Add("http://127.0.0.1:" + TorraDexMapSite.Bag2Port + "/bag2/");
				bag2.Start();
				new System.Threading.Thread(() =>
				{
					var utrecht = new BAG.Client.Woonplaats { Id = 3295, Name = "Utrecht", Gemeente = new BAG.Client.Gemeente { Code = 344, Name = "Utrecht" } };
					Func<int, string> answer = iNumber => Newtonsoft.Json.JsonConvert.SerializeObject(new BAG.Client.AdresseerbaarObject
					{
						Id = 344010000000000 + iNumber, ObjectType = BAG.Client.AddresseerbaarObjectType.Verblijfsobject, Status = BAG.Client.ObjectStatus.VerblijfsobjectInGebruik,
						Location = new BAG.Client.BAGPoint { X = TorraDexMapSite.X + (iNumber - 12) * 5000, Y = TorraDexMapSite.Y },
						MainNummeraanduiding = new BAG.Client.Nummeraanduiding { Id = 344200000000000 + iNumber, HouseNumber = iNumber, PostalCode = "1234AB",
							OpenbareRuimte = new BAG.Client.OpenbareRuimte { Id = 344300000000001, Name = "Voorbeeldstraat", Woonplaats = utrecht } },
					});
					while (bag2.IsListening)
					{
						System.Net.HttpListenerContext ctx;
						try { ctx = bag2.GetContext(); }
						catch (Exception) { return; }
						string sPath = ctx.Request.Url.AbsolutePath;
						string sAnswer = bKnown && sPath == "/bag2/adresseerbareobjecten/344010000000012" ? answer(12)
							: sPath == "/bag2/adresseerbareobjecten/344010000000014" ? answer(14) : null;
						ctx.Response.StatusCode = sAnswer != null ? 200 : 404;
						byte[] ab = System.Text.Encoding.UTF8.GetBytes(sAnswer ?? "{}");
						ctx.Response.ContentType = "application/json";
						ctx.Response.OutputStream.Write(ab, 0, ab.Length);
						ctx.Response.Close();
					}
				}) { IsBackground = true }.Start();

				string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
				Assert.NotEqual(string.Empty, (string)m_Site.CallScript("BAGServices", "RefreshObjectData", sCookie, new { sItemKey = m_Site.ObjectKey }));
				bKnown = false;
				string[] asLinked = ((string)m_Site.CallScript("BAGServices", "LinkBAGObjectById", sCookie,
					new { sItemKey = m_Site.DocumentKey, sItemType = "DOCUMENT", sBAGId = "0344010000000012V" })).Split('|');
				Assert.Equal(new[] { "OK", m_Site.ObjectKey }, asLinked.Take(2));

				string sPermit;
				using (App app = m_Site.OpenApp("JDOE"))
				{
					IGaltaNia permit = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
					permit.ItemDataRow["SUBJECT1"] = "Permit";
					permit.Commit();
					sPermit = permit.ItemKey;
				}
				asLinked = ((string)m_Site.CallScript("BAGServices", "LinkBAGObjectById", sCookie,
					new { sItemKey = sPermit, sItemType = "DOCUMENT", sBAGId = "0344010000000014V" })).Split('|');
				Assert.Equal("OK", asLinked[0]);
				Assert.Equal("BAGBOOK", m_Site.Query("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = '" + asLinked[1] + "'"));
				Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM ITEMREL WHERE PARENT_KEY = '" + asLinked[1] + "' AND CHILD_KEY = '" + sPermit + "'"));
			}
		}
	}
}
