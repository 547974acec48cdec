using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Search;
using Dorneno.Search.Entities;
using Dorneno.Search.Interfaces;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>
	/// The search engine (177) as the background services start it (ExternalSearchEngine.GetSearchEngineEntity): two
	/// documents stored through the engine are indexed, a text search finds the one its words name and another finds
	/// none. The Elasticsearch server is a small replacement on 127.0.0.1 that keeps the documents it is sent and
	/// answers searches from them.
	/// </summary>
	public class SearchEngineTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "g25_search_tests";
		private const int Port = 42610;
		private readonly string m_sIni;
		private readonly string m_sDocRoot;
		// One server for the test process: the engine's finalizer still calls it when the process ends.
		private static readonly ElasticReplacement m_Elastic = new ElasticReplacement(Port);

		public SearchEngineTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			m_Elastic.Clear();
			var csb = new MySqlConnectionStringBuilder(Server);
			string sSqlDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql");
			m_sDocRoot = Path.Combine(Path.GetTempPath(), "g25_search_docroot");
			if (Directory.Exists(m_sDocRoot))
				Directory.Delete(m_sDocRoot, true);
			Directory.CreateDirectory(m_sDocRoot);
			m_sIni = Path.Combine(Path.GetTempPath(), "g25_search_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + sSqlDir + "\nDOCROOT=" + m_sDocRoot +
				"\nUSEEXTERNALSEARCHENGINE=1\nEXTERNALSEARCHENGINEURL=http://127.0.0.1:" + Port + "/\nELASTICINDEXNAME=g25search\n");
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
			Directory.Delete(m_sDocRoot, true);
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		private static string StoreDocument(App app, string sBookKey, string sSubject)
		{
			IGaltaNia doc = app.Item.CreateItem(sBookKey, "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = sSubject;
			doc.Commit();
			return doc.ItemKey;
		}

		[Fact]
		public void StoredDocumentsAreIndexedAndFoundByATextSearch()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			string sFirst = StoreDocument(app, "LETTERSBOOK", "Quarterly harbour report");
			string sSecond = StoreDocument(app, "LETTERSBOOK", "Bicycle parking permit");

			using (IExternalSearchEngine engine = ExternalSearchEngine.GetSearchEngineEntity(app))
			{
				Assert.NotNull(engine);
				engine.AddOrUpdateItem(new IndexItemObject { ItemKey = sFirst, ItemType = "DOCUMENT" });
				engine.AddOrUpdateItem(new IndexItemObject { ItemKey = sSecond, ItemType = "DOCUMENT" });
				Assert.Equal(2, m_Elastic.DocumentCount("g25search"));

				TextSearchResult found = engine.TextSearch(new TextSearchRequest { SearchPhrase = "harbour", Take = 10 });
				Assert.True(String.IsNullOrEmpty(found.ErrorCode), found.ErrorDescription);
				Assert.Equal(new[] { sFirst }, found.SearchResult.Select(r => r.ItemKey).ToArray());

				TextSearchResult none = engine.TextSearch(new TextSearchRequest { SearchPhrase = "submarine", Take = 10 });
				Assert.Empty(none.SearchResult);
				// The engine's finalizer resets the index's refresh interval on the server, which is gone when the
				// test process ends.
				GC.SuppressFinalize(engine);
			}
			app.Dispose();
		}

		[Fact]
		public void BookSearchFilterKeepsTheConditionsAfterAnAndNot()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			var keys = new[] { "Quarterly harbour report", "Bicycle parking permit", "Boat parking permit" }.Select(s => StoreDocument(app, "LETTERSBOOK", s)).ToArray();

			using (IExternalSearchEngine engine = ExternalSearchEngine.GetSearchEngineEntity(app))
			{
				foreach (string sKey in keys)
					engine.AddOrUpdateItem(new IndexItemObject { ItemKey = sKey, ItemType = "DOCUMENT" });
				// subject1: parking and not harbour and boat
				var filter = new Queue<FilterOpEntity>(new[]
				{
					new FilterOpEntity { FilterOperation = FilterOperations.Search, FilterValue = "parking" },
					new FilterOpEntity { FilterOperation = FilterOperations.LogicalOperator, FilterOperator = "and not" },
					new FilterOpEntity { FilterOperation = FilterOperations.Search, FilterValue = "harbour" },
					new FilterOpEntity { FilterOperation = FilterOperations.LogicalOperator, FilterOperator = "and" },
					new FilterOpEntity { FilterOperation = FilterOperations.Search, FilterValue = "boat" },
				});
				BookSearchResult found = engine.BookSearch(new BookSearchRequest
				{
					BookKey = "LETTERSBOOK", Take = 10,
					FilterFields = new Dictionary<string, Queue<FilterOpEntity>> { ["subject1"] = filter },
				});
				Assert.Equal(new[] { keys[2] }, found.SearchResult.Select(r => r.ItemKey).ToArray());
				GC.SuppressFinalize(engine);
			}
			app.Dispose();
		}

		[Fact]
		public void TextSearchLeavesOutADocumentDeniedToTheUser()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			// ADMIN has a user item (U1), so the search has a key of the user to authorize against.
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7, BOL1) VALUES ('U1', 'USRINFO', 'USERMENU', 'ADMIN', 1);" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES ('" + Dorneno.NortaLia.DornenoEncrypt("ADMIN") + "', '" + Dorneno.NortaLia.DornenoGetKCV("ADMIN") +
				"', '" + Dorneno.NortaLia.DornenoEncrypt("U1") + "', '" + Dorneno.NortaLia.DornenoGetKCV("U1") + "')");
			app.User = new DornenoUser(app, "ADMIN");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			string sOpen = StoreDocument(app, "LETTERSBOOK", "Market parking permit");
			string sDenied = StoreDocument(app, "LETTERSBOOK", "Harbour parking permit");

			using (IExternalSearchEngine engine = ExternalSearchEngine.GetSearchEngineEntity(app))
			{
				GC.SuppressFinalize(engine);
				engine.AddOrUpdateItem(new IndexItemObject { ItemKey = sOpen, ItemType = "DOCUMENT" });
				engine.AddOrUpdateItem(new IndexItemObject { ItemKey = sDenied, ItemType = "DOCUMENT" });
				// The second document is denied to the user's key (the default right gives access, and no access has no priority).
				using (var client = new WebClient())
				{
					client.Headers[HttpRequestHeader.ContentType] = "application/json";
					client.UploadString("http://127.0.0.1:" + Port + "/g25search/_update/" + sDenied.ToLower(), "{\"doc\":{\"deny_search_authorization_flags\":[\"u1\"]}}");
				}

				TextSearchResult found = engine.TextSearch(new TextSearchRequest { SearchPhrase = "parking", Take = 10 });
				Assert.True(String.IsNullOrEmpty(found.ErrorCode), found.ErrorDescription);
				Assert.Equal(new[] { sOpen }, found.SearchResult.Select(r => r.ItemKey).ToArray());
			}
			app.Dispose();
		}
	}

	/// <summary>
	/// A small replacement of an Elasticsearch server on 127.0.0.1 (the engine's Elasticsearch is not served here): it
	/// keeps the indexes and documents it is sent and answers a search from them, evaluating the query's bool, match,
	/// multi_match, query_string, term(s), wildcard, prefix and exists clauses on the documents' fields (other clauses
	/// pass every document).
	/// </summary>
	internal sealed class ElasticReplacement
	{
		private readonly HttpListener m_Listener = new HttpListener();
		private readonly Dictionary<string, Dictionary<string, JObject>> m_Indexes = new Dictionary<string, Dictionary<string, JObject>>(StringComparer.OrdinalIgnoreCase);
		private readonly Thread m_Thread;

		public ElasticReplacement(int iPort)
		{
			m_Listener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
			m_Listener.Start();
			m_Thread = new Thread(Serve) { IsBackground = true };
			m_Thread.Start();
		}

		public void Clear()
		{
			lock (m_Indexes)
				m_Indexes.Clear();
		}

		public int DocumentCount(string sIndex)
		{
			lock (m_Indexes)
				return m_Indexes.TryGetValue(sIndex, out var docs) ? docs.Count : 0;
		}

		private void Serve()
		{
			while (m_Listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = m_Listener.GetContext(); }
				catch { return; }
				try { Answer(ctx); }
				catch (Exception e) { Reply(ctx, 500, new JObject { ["error"] = e.Message }); }
			}
		}

		private static void Reply(HttpListenerContext ctx, int iStatus, JToken body)
		{
			ctx.Response.StatusCode = iStatus;
			ctx.Response.ContentType = "application/json";
			ctx.Response.Headers["X-elastic-product"] = "Elasticsearch";
			byte[] ab = Encoding.UTF8.GetBytes(body == null ? "" : body.ToString());
			if (ctx.Request.HttpMethod != "HEAD")
				ctx.Response.OutputStream.Write(ab, 0, ab.Length);
			ctx.Response.Close();
		}

		private void Answer(HttpListenerContext ctx)
		{
			string sBody = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
			string[] asPath = ctx.Request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			string sMethod = ctx.Request.HttpMethod;
			lock (m_Indexes)
			{
				if (asPath.Length == 0)
				{
					Reply(ctx, 200, new JObject { ["version"] = new JObject { ["number"] = "7.17.5" }, ["tagline"] = "You Know, for Search" });
					return;
				}
				string sIndex = asPath[0];
				bool bExists = m_Indexes.TryGetValue(sIndex, out var docs);
				if (asPath.Length == 1)
				{
					if (sMethod == "PUT")
					{
						m_Indexes[sIndex] = new Dictionary<string, JObject>();
						Reply(ctx, 200, new JObject { ["acknowledged"] = true, ["shards_acknowledged"] = true, ["index"] = sIndex });
					}
					else if (sMethod == "DELETE")
					{
						m_Indexes.Remove(sIndex);
						Reply(ctx, 200, new JObject { ["acknowledged"] = true });
					}
					else
						Reply(ctx, bExists ? 200 : 404, bExists ? new JObject { [sIndex] = new JObject() } : new JObject());
					return;
				}
				if (asPath[1] == "_bulk" || sIndex == "_bulk")
				{
					var items = new JArray();
					string[] asLines = sBody.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < asLines.Length; i++)
					{
						var action = JObject.Parse(asLines[i]);
						var prop = action.Properties().First();
						string sId = (string)prop.Value["_id"];
						string sIdx = (string)prop.Value["_index"] ?? sIndex;
						if (!m_Indexes.TryGetValue(sIdx, out var target))
							m_Indexes[sIdx] = target = new Dictionary<string, JObject>();
						if (prop.Name == "delete")
							target.Remove(sId);
						else
						{
							var doc = JObject.Parse(asLines[++i]);
							Store(target, sId, prop.Name == "update" ? (JObject)doc["doc"] : doc);
						}
						items.Add(new JObject { [prop.Name] = new JObject { ["_index"] = sIdx, ["_id"] = sId, ["status"] = 200, ["result"] = "updated" } });
					}
					Reply(ctx, 200, new JObject { ["took"] = 1, ["errors"] = false, ["items"] = items });
					return;
				}
				if (!bExists && (asPath[1] == "_doc" || asPath[1] == "_update" || asPath[1] == "_create"))
					m_Indexes[sIndex] = docs = new Dictionary<string, JObject>();
				else if (!bExists && asPath[1] != "_search")
				{
					Reply(ctx, 404, new JObject { ["error"] = new JObject { ["type"] = "index_not_found_exception" }, ["status"] = 404 });
					return;
				}
				switch (asPath[1])
				{
					case "_settings":
					case "_mapping":
					case "_refresh":
						Reply(ctx, 200, sMethod == "GET" ? new JObject { [sIndex] = new JObject { ["settings"] = new JObject { ["index"] = new JObject() }, ["mappings"] = new JObject() } } : new JObject { ["acknowledged"] = true });
						return;
					case "_update":
					case "_doc":
					case "_create":
						if (sMethod == "DELETE")
							docs.Remove(asPath[2]);
						else if (sMethod == "GET")
						{
							bool bFound = docs.TryGetValue(asPath[2], out var src);
							Reply(ctx, bFound ? 200 : 404, new JObject { ["_index"] = sIndex, ["_id"] = asPath[2], ["found"] = bFound, ["_source"] = src });
							return;
						}
						else
						{
							var body = JObject.Parse(sBody);
							Store(docs, asPath[2], asPath[1] == "_update" ? (JObject)body["doc"] : body);
						}
						Reply(ctx, 200, new JObject { ["_index"] = sIndex, ["_id"] = asPath[2], ["result"] = "updated", ["_shards"] = new JObject { ["total"] = 1, ["successful"] = 1, ["failed"] = 0 } });
						return;
					case "_search":
						var query = String.IsNullOrWhiteSpace(sBody) ? new JObject() : JObject.Parse(sBody);
						var hits = (docs ?? new Dictionary<string, JObject>()).Where(kv => query["query"] == null || Matches(query["query"], kv.Value))
							.Select(kv => new JObject { ["_index"] = sIndex, ["_id"] = kv.Key, ["_score"] = 1.0, ["_source"] = kv.Value }).ToList();
						int iSize = query["size"] == null ? 10 : (int)query["size"];
						Reply(ctx, 200, new JObject
						{
							["took"] = 1, ["timed_out"] = false,
							["_shards"] = new JObject { ["total"] = 1, ["successful"] = 1, ["failed"] = 0 },
							["hits"] = new JObject { ["total"] = new JObject { ["value"] = hits.Count, ["relation"] = "eq" }, ["max_score"] = 1.0, ["hits"] = new JArray(hits.Take(iSize)) }
						});
						return;
					default:
						Reply(ctx, 200, new JObject { ["acknowledged"] = true });
						return;
				}
			}
		}

		private static void Store(Dictionary<string, JObject> docs, string sId, JObject doc)
		{
			if (docs.TryGetValue(sId, out var old))
				old.Merge(doc);
			else
				docs[sId] = (JObject)doc.DeepClone();
		}

		private static IEnumerable<string> Words(string s)
		{
			return Regex.Split((s ?? "").ToLowerInvariant(), @"[^\p{L}\p{N}_*?]+").Where(w => w.Length > 0);
		}

		private static IEnumerable<string> FieldValues(JObject doc, string sField)
		{
			string sName = Regex.Replace(sField ?? "*", @"\^.*$", "");
			if (sName.EndsWith(".keyword") || sName.EndsWith(".phrase_suggestion"))
				sName = sName.Substring(0, sName.LastIndexOf('.'));
			var rx = new Regex("^" + Regex.Escape(sName).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
			foreach (var p in doc.Properties().Where(p => rx.IsMatch(p.Name)))
				foreach (var v in p.Value is JArray a ? a.Children().ToArray() : new[] { p.Value })
					if (v.Type != JTokenType.Null && v.Type != JTokenType.Object)
						yield return v.ToString();
		}

		private static bool WordIn(string sWord, IEnumerable<string> values)
		{
			var rx = new Regex("^" + Regex.Escape(sWord).Replace("\\*", ".*").Replace("\\?", ".") + "$");
			return values.SelectMany(Words).Any(w => rx.IsMatch(w));
		}

		private static bool AnyWord(string sText, IEnumerable<string> fields, JObject doc, bool bAll)
		{
			var words = Words(sText).Where(w => !new[] { "and", "or", "not" }.Contains(w)).ToList();
			if (words.Count == 0)
				return true;
			var values = fields.SelectMany(f => FieldValues(doc, f)).ToList();
			return bAll ? words.All(w => WordIn(w, values)) : words.Any(w => WordIn(w, values));
		}

		private static IEnumerable<JToken> Clauses(JToken t)
		{
			return t == null ? new JToken[0] : t is JArray a ? a.Children().ToArray() : new[] { t };
		}

		private static bool Matches(JToken q, JObject doc)
		{
			if (!(q is JObject o) || !o.Properties().Any())
				return true;
			var p = o.Properties().First();
			JToken v = p.Value;
			switch (p.Name)
			{
				case "bool":
					if (Clauses(v["must"]).Any(c => !Matches(c, doc)) || Clauses(v["filter"]).Any(c => !Matches(c, doc)) || Clauses(v["must_not"]).Any(c => Matches(c, doc)))
						return false;
					var should = Clauses(v["should"]).ToList();
					int iMin = v["minimum_should_match"] != null ? (int)Math.Max(0, double.Parse(v["minimum_should_match"].ToString().TrimEnd('%')))
						: (v["must"] == null && v["filter"] == null && should.Count > 0 ? 1 : 0);
					return should.Count(c => Matches(c, doc)) >= Math.Min(iMin, should.Count);
				case "match_all": return true;
				case "match_none": return false;
				case "function_score": return Matches(v["query"], doc);
				case "constant_score": return Matches(v["filter"], doc);
				case "dis_max": return Clauses(v["queries"]).Any(c => Matches(c, doc));
				case "match":
				case "match_phrase":
				case "match_phrase_prefix":
					{
						var f = ((JObject)v).Properties().First();
						string sText = f.Value is JObject fo ? (string)fo["query"] : f.Value.ToString();
						return AnyWord(sText, new[] { f.Name }, doc, p.Name != "match" || (string)(f.Value as JObject)?["operator"] == "and");
					}
				case "multi_match":
					return AnyWord((string)v["query"], v["fields"]?.Select(x => x.ToString()) ?? new[] { "*" }, doc, (string)v["operator"] == "and" || (string)v["type"] == "phrase");
				case "query_string":
				case "simple_query_string":
					{
						var fields = v["fields"]?.Select(x => x.ToString()).ToList() ?? new List<string> { (string)v["default_field"] ?? "*" };
						return AnyWord((string)v["query"], fields, doc, (string)v["default_operator"] == "and" || (string)v["default_operator"] == "AND");
					}
				case "term":
				case "terms":
				case "wildcard":
				case "prefix":
					{
						var f = ((JObject)v).Properties().First(x => x.Name != "boost");
						IEnumerable<JToken> wanted = f.Value is JArray arr ? arr.Children().ToArray() : f.Value is JObject fo ? new[] { fo["value"] ?? fo["wildcard"] } : new[] { f.Value };
						var values = FieldValues(doc, f.Name).Select(x => x.ToLowerInvariant()).ToList();
						return wanted.Any(w =>
						{
							string sWanted = w.ToString().ToLowerInvariant() + (p.Name == "prefix" ? "*" : "");
							var rx = new Regex("^" + Regex.Escape(sWanted).Replace("\\*", ".*").Replace("\\?", ".") + "$");
							return values.Any(x => p.Name == "term" || p.Name == "terms" ? x == sWanted : rx.IsMatch(x));
						});
					}
				case "exists":
					return FieldValues(doc, (string)v["field"]).Any();
				default:
					return true;
			}
		}
	}
}
