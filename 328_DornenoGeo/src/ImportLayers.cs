/*
 * Collects map layer definitions into one in-memory list from two remote sources: a viewer
 * configuration XML and WFS GetCapabilities documents. The list is then filtered and turned into
 * SQL scripts that insert new layers, or update changed ones, against the layer items already
 * stored in ITEM. A second path validates a user-entered WFS URL. It normalises the URL, checks
 * the domain whitelist and scheme, and fetches capabilities with optional Basic authentication. It
 * answers with a pipe-separated string listing the usable feature types and a combined WGS84
 * bounding box, which is instance state reset at the start of each check and widened per feature
 * type. The import calls must run before FilterImportedLayers and CreateSqlScripts, both of which
 * sort the shared list in place.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Xml;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using static Dorneno.DornenoApp.Item;
using Dorneno.EvdaBex;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Tar;

namespace Dorneno.Geo
{
	public class ImportLayers : IDisposable
	{
		private App m_App;
		/// <summary>
		/// Every Import call appends here, and nothing clears it except Dispose, so repeated
		/// imports accumulate layers.
		/// </summary>
		private List<MapLayer> m_lmlImportedLayers = new List<MapLayer>();
		/// <summary>
		/// Stays null until ExistingLayers is first read; after that it is cached and never
		/// re-queried.
		/// </summary>
		private List<MapLayer> m_lmlExistingLayers;
		/// <summary>
		/// Compressed size of the embedded script entry, set by CreateGeoClientTables; zero before
		/// that call.
		/// </summary>
		private int m_iZipEntrySize;
		/// <summary>
		/// Union of the bounding boxes of the usable feature types, in longitude/latitude; null
		/// after ResetWGS84BoundingBox.
		/// </summary>
		private double[] m_WGS84BoundingBox;
		/// <summary>
		/// Optional callback taking a percentage and a step name; every call site checks it for
		/// null first.
		/// </summary>
		public ProgressChanged OnProgress;

		public ImportLayers(App app)
		{
			m_App = app;
		}

		/// <summary>
		/// Only the first entry of the embedded zip is read as SQL text and passed to the data
		/// connection. A missing resource returns quietly, and any other exception is traced rather
		/// than thrown.
		/// </summary>
		public void CreateGeoClientTables()
		{
			try // execute script CreateGeoClientTables.sql
			{
				using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Geo.CreateGeoClientTables.zip"))
				{
					if (stream == null)
					{
						Trace.WriteLine("Dorneno.Geo.CreateGeoClientTables.zip resource could not be loaded.");
						return;
					}

					using (ZipInputStream zipStream = new ZipInputStream(stream))
					{
						ZipEntry entry = zipStream.GetNextEntry();
						// Stores the compressed size, not the uncompressed one; SqlStreamSize
						// exposes this value.
						m_iZipEntrySize = (int)entry.CompressedSize;

						using (StreamReader stmSqlScript = new StreamReader(zipStream))
							m_App.DataConn.ProcessSqlStream(stmSqlScript);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		public int SqlStreamSize
		{
			get { return m_iZipEntrySize; }
		}

		public List<MapLayer> ImportedLayers
		{
			get { return m_lmlImportedLayers; }
		}

		public List<MapLayer> ExistingLayers
		{
			get
			{
				if (m_lmlExistingLayers == null)
					m_lmlExistingLayers = QueryExistingLayers();
				return m_lmlExistingLayers;
			}
		}

		/// <summary>
		/// Selects the non-deleted GEOMAPLAYER items under the GEO_MAP_LAYERS parent. Rows that
		/// MapLayer.FromDataRow turns into null are skipped, and on an exception the layers
		/// gathered so far are returned, possibly none.
		/// </summary>
		private List<MapLayer> QueryExistingLayers()
		{
			List<MapLayer> lmlExisting = new List<MapLayer>();

			try
			{
				DataSet dataSet = new DataSet();

				string sSql = string.Format("SELECT {0} FROM ITEM WHERE IT_PARENT_KEY={1} AND ITEMTYPE_KEY={2} AND ITEM_DELETED IS NULL",
					MapLayer.LayerItemFields, m_App.DataConn.SqlEncode("GEO_MAP_LAYERS"), m_App.DataConn.SqlEncode("GEOMAPLAYER"));

				m_App.DataConn.SqlQuery(sSql, dataSet, "LAYERS", Index.GEOMAPLAYERS_BY_AREA_AND_FEAT);
				if (dataSet.Tables != null && dataSet.Tables.Count > 0)
				{
					foreach (DataRow row in dataSet.Tables[0].Rows)
					{
						MapLayer ml = MapLayer.FromDataRow(row);
						if (ml != null)
							lmlExisting.Add(ml);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return lmlExisting;
		}

		/// <summary>
		/// Sorts case-insensitively by layer/feature id, then by ascending Layer_Type, so entries
		/// sharing an id sit next to each other; a null layer compares as a null id.
		/// </summary>
		private class CompareMapLayersByPreference : IComparer<MapLayer>
		{
			public int Compare(MapLayer x, MapLayer y)
			{
				int iResult = string.Compare(x == null ? null : x.LayerOrFeatureId, y == null ? null : y.LayerOrFeatureId, true);
				if (iResult == 0 && x != null && y != null)
					iResult = x.Layer_Type - y.Layer_Type;
				return iResult;
			}
		}

		/// <summary>
		/// XmlDocument.Load accepts a URL here. Base layers come only from the first "context"
		/// element found anywhere, while the other layers come from the first "contextFolder",
		/// walked recursively. Returns the number added; after an exception, layers already added
		/// stay in ImportedLayers.
		/// </summary>
		public int ImportPdokViewerConfig( string sPdokConfigUrl)
		{
			int result = 0;

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(sPdokConfigUrl);
				XmlNamespaceManager xnm = DbXml.GetNameSpaces(doc.DocumentElement);
				XmlNode xnBaseUrl = doc.SelectSingleNode("//*[local-name()='baseUrl']", xnm);
				if (xnBaseUrl != null)
				{
					string sBaseUrl = xnBaseUrl.InnerText;
					foreach (XmlNode xnBaseLayer in doc.SelectSingleNode("//*[local-name()='context']", xnm).SelectNodes("*[local-name()='tmsLayer'][*[local-name()='isBaseLayer']='true']", xnm))
					{
						MapLayer ml = MapLayer.FromPdokViewerConfigXmlNode(sBaseUrl, xnBaseLayer, xnm);
						if (ml != null)
						{
							ImportedLayers.Add(ml);
							result++;
						}
					}

					XmlNode xnLayersRoot = doc.SelectSingleNode("//*[local-name()='contextFolder']", xnm);
					result += ImportPdokConfigLayers(sBaseUrl, xnLayersRoot, xnm);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return result;
		}

		/// <summary>
		/// Walks the folder recursively: "context" children contribute their non-base layers, and
		/// nested "contextFolder" children recurse. Matching uses the qualified Name, not
		/// LocalName.
		/// </summary>
		private int ImportPdokConfigLayers(string sBaseUrl, XmlNode xnLayersRoot, XmlNamespaceManager xnm)
		{
			int result = 0;

			if (xnLayersRoot != null && xnLayersRoot.HasChildNodes)
			{
				foreach (XmlNode xnChildElement in xnLayersRoot.ChildNodes)
				{
					switch (xnChildElement.Name)
					{
						case "context":
							if (xnChildElement.HasChildNodes)
							{
								foreach (XmlNode xnLayer in xnChildElement.ChildNodes)
								{
									MapLayer ml = MapLayer.FromPdokViewerConfigXmlNode(sBaseUrl, xnLayer, xnm);
									if (ml != null && !ml.IsBaseLayer)
									{
										ImportedLayers.Add(ml);
										result++;
									}
								}
							}
							break;

						case "contextFolder":
							result += ImportPdokConfigLayers(sBaseUrl, xnChildElement, xnm);
							break;

						// ignore other child nodes
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The capabilities query is appended with a bare "?", so the server URL is expected to
		/// carry no query string. Each FeatureType that MapLayer accepts is added, and the return
		/// value is the count.
		/// </summary>
		public int ImportWfsLayers(string sWfsServerUrl)
		{
			int result = 0;

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(sWfsServerUrl + "?service=WFS&version=1.0.0&request=GetCapabilities");
				XmlNamespaceManager xnm = DbXml.GetNameSpaces(doc.DocumentElement);

				foreach (XmlNode xnFeatureType in doc.SelectNodes("//*[local-name()='FeatureType']", xnm))
				{
					MapLayer ml = MapLayer.FromWfsFeatureTypeXmlNode(sWfsServerUrl, xnFeatureType, xnm);
					if (ml != null)
					{
						ImportedLayers.Add(ml);
						result++;
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return result;
		}

		/// <summary>
		/// After sorting, the loop walks backwards so RemoveAt(i) leaves the unvisited lower
		/// indexes valid. Within a run of equal ids, the first layer visited (the highest
		/// Layer_Type) that is neither a base layer nor blacklisted is kept, and the rest are
		/// removed. Example: id "x" with types 1 and 3 sorts to [x1, x3]; x3 is kept and x1 is
		/// dropped as a duplicate. Returns the number removed.
		/// </summary>
		public int FilterImportedLayers()
		{
			int result = 0;

			try
			{
				ImportedLayers.Sort(new CompareMapLayersByPreference());

				MapLayer mlPreviousLayer = null;
				for (int i = ImportedLayers.Count - 1; i >= 0; i--)
				{
					MapLayer ml = ImportedLayers[i];
					if (ml.IsBaseLayer)
					{
						Trace.WriteLine(
							string.Format("Remove: \t{0} \t{1} [background layer]",
							ml.Layer_Type.ToString(), ml.Name));
						ImportedLayers.RemoveAt(i);
						result++;
					}
					else if (IsBlackListed(ml.LayerOrFeatureId))
					{
						Trace.WriteLine(
							string.Format("Remove: \t{0} \t{1} [blacklisted layer]",
							ml.Layer_Type.ToString(), ml.Name));
						ImportedLayers.RemoveAt(i);
						result++;
					}
					else if (mlPreviousLayer != null && string.Compare(mlPreviousLayer.LayerOrFeatureId, ml.LayerOrFeatureId, true) == 0)
					{
						Trace.WriteLine(
							string.Format("Remove: \t{0} \t{1} \t{2}",
							ml.Layer_Type.ToString(), ml.Name, ml.LayerOrFeatureId));
						ImportedLayers.RemoveAt(i);
						result++;
					}
					else
					{
						Trace.WriteLine(
							string.Format("Keep  : \t{0} \t{1} \t{2}",
							ml.Layer_Type.ToString(), ml.Name, ml.LayerOrFeatureId));
						// Only a kept layer becomes the comparison point, so removing base or
						// blacklisted layers never blocks the duplicate check.
						mlPreviousLayer = ml;
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return result;
		}

		/// <summary>
		/// Case-insensitive prefix match; the "vin/" entry matches only ids that start with that
		/// path segment.
		/// </summary>
		private bool IsBlackListed(string sLayerOrFeatureId)
		{
			string[] asBlacklistedPrefixes = new string[]
			{   // skip large servers
				"bgt", 
				"top25raster", 
				// skip very large datasets
				"stortenloswal",
				"vin/",
			};

			foreach (string s in asBlacklistedPrefixes)
				if (sLayerOrFeatureId.StartsWith(s, StringComparison.InvariantCultureIgnoreCase))
					return true;

			return false;
		}

		/// <summary>
		/// Compares Url, then Layers, then Wfs_FeatureType, all case-insensitively.
		/// CreateSqlScripts uses it both to sort and as the equality test that pairs imported
		/// layers with stored ones.
		/// </summary>
		private class CompareMapLayersByUrl : IComparer<MapLayer>
		{
			public int Compare(MapLayer x, MapLayer y)
			{
				int iResult = string.Compare(x == null ? null : x.Url, y == null ? null : y.Url, true);
				if (x != null && y != null)
				{
					if (iResult == 0)
						iResult = string.Compare(x.Layers, y.Layers, true);
					if (iResult == 0)
						iResult = string.Compare(x.Wfs_FeatureType, y.Wfs_FeatureType, true);
				}
				return iResult;
			}
		}

		/// <summary>
		/// A matched imported layer takes the stored Id and Sequence, while a new one is numbered
		/// on from the stored count. Example: 5 stored layers and two new ones give sequences 6 and
		/// 7. Every layer with insert SQL goes into the create script, but the update script gets
		/// only matched layers whose Equals reports a difference. Progress is reported at 0, 20,
		/// then 20 to 80 per layer, 90 and 100. Returns false only if the overall setup or file
		/// writing throws.
		/// </summary>
		public bool CreateSqlScripts(string sCreateScriptPath, string sUpdateScriptPath)
		{
			try
			{
				if(this.OnProgress != null)
					this.OnProgress(0, "CreateSqlScripts");

				CompareMapLayersByUrl comparer = new CompareMapLayersByUrl();
				ImportedLayers.Sort(comparer);
				// First access here runs the database query for the stored layers.
				ExistingLayers.Sort(comparer);

				StringBuilder sbCreateScript = new StringBuilder();
				StringBuilder sbUpdateScript = new StringBuilder();
				int iSequence = ExistingLayers.Count;

				if (this.OnProgress != null)
					this.OnProgress(20, "CreateSqlScripts");

				int iCount = ImportedLayers.Count;
				int iLastPercentage = -1;
				for (int j = 0; j < iCount; j++)
				{
					try
					{
						MapLayer ml = ImportedLayers[j];

						if (this.OnProgress != null)
						{
							// Integer arithmetic: with 200 layers, j = 50 gives 20 + 3000 / 200 =
							// 35. The callback fires only when the value changes, and the division
							// is reached only when iCount is positive.
							int iPercentage = 20 + 60 * j / iCount;
							if(iPercentage != iLastPercentage)
							{
								iLastPercentage = iPercentage;
								this.OnProgress(iPercentage, "CreateSqlScripts");
							}
						}

						MapLayer mlExisting = ExistingLayers.Find(delegate(MapLayer mlX)
						{
							return comparer.Compare(ml, mlX) == 0;
						});

						if (mlExisting != null)
						{
							// Reusing the stored Id makes the insert and any update refer to the
							// same item.
							ml.Id = mlExisting.Id;
							ml.Sequence = mlExisting.Sequence;
						}
						else
						{
							ml.Sequence = iSequence + 1;
							iSequence++;
						}

						ml.DornenoApp = m_App;
						string sSql = ml.ToSqlInsert();
						if (!string.IsNullOrEmpty(sSql))
						{
							sbCreateScript.AppendLine(sSql);

							// An update line is written only when the insert SQL was non-empty.
							if (mlExisting != null && mlExisting.Equals(ml) == false)
							{
								string sSqlUpdate = ml.ToSqlUpdate();
								sbUpdateScript.AppendLine(sSqlUpdate);
							}
						}
					}
					catch (Exception e)
					{
						// A failing layer is traced and skipped, so the remaining layers are still
						// scripted.
						Trace.Write(e);
					}
				}

				sbCreateScript.AppendLine("COMMIT;");
				// The lookup-table SQL is appended after the COMMIT line.
				MapLayer.AddLookupTablesSql(m_App, sbCreateScript, ImportedLayers);

				if (this.OnProgress != null)
					this.OnProgress(90, "CreateSqlScripts");

				// save create script
				using (StreamWriter stm = new StreamWriter(sCreateScriptPath))
					stm.Write(sbCreateScript.ToString());

				if (sbUpdateScript.Length > 0)
				{
					sbUpdateScript.AppendLine("COMMIT;");

					// save update script
					using (StreamWriter stm = new StreamWriter(sUpdateScriptPath))
						stm.Write(sbUpdateScript.ToString());
				}
				else if (File.Exists(sUpdateScriptPath))
					File.Delete(sUpdateScriptPath);

				if (this.OnProgress != null)
					this.OnProgress(100, "CreateSqlScripts");

				return true;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return false;
		}

		/// <summary>
		/// Splits the script at ";\r\n", using NUL as a temporary marker, and runs each piece with
		/// trailing semicolons trimmed. Statements separated only by "\n" stay in one piece.
		/// </summary>
		private void SqlExec(string sSqlScript)
		{
			sSqlScript = sSqlScript.Replace(";\r\n", "\0");
			foreach (string s in sSqlScript.Split('\0'))
				m_App.DataConn.SqlExec(s.TrimEnd(';'));
		}

		/// <summary>
		/// Form data is parsed as pipe-separated name=value pairs with lower-cased names. An empty
		/// URL yields an empty string. Otherwise the response carries RESULT, ERROR, URL, SHOWN and
		/// two AUTH entries (first "1"/"0", then a label or "0"), optionally BBOX and RDBBOX, and
		/// finally the layer list. Exceptions return "ERROR=" with the escaped message.
		/// </summary>
		public string CheckWfsUrl(string sFormData)
		{
			try
			{
				StringDictionary sdFormData = NameValueDictionary(sFormData);
				string sUrl = DornenoGlobal.ConvertNullAndTrim(sdFormData["txturl"]);
				if (sUrl.Length > 0)
				{
					bool bByPassProxy = DornenoGlobal.ConvertNullToBool(sdFormData["chkbypassproxy"]);
					string sUser = DornenoGlobal.ConvertNullAndTrim(sdFormData["txtwfsuser"]);
					string sPassword = DornenoGlobal.ConvertNullAndTrim(sdFormData["txtwfspassword"]);
					string sError;
					StringBuilder sbLayers = new StringBuilder();
					CheckUrlResult eResult = CheckWfsUrl(ref sUrl, sUser, sPassword, bByPassProxy, out sError, sbLayers);
					StringBuilder sb = new StringBuilder();
					AddResultData(sb, "RESULT", eResult.ToString());
					AddResultData(sb, "ERROR", sError);
					AddResultData(sb, "URL", sUrl);
					// Authentication counts as needed when the check demanded it, when the
					// credentials failed, or whenever a user name was entered.
					bool bNeedsAuth = (eResult == CheckUrlResult.NeedsBasicAuth || eResult == CheckUrlResult.BasicAuthFailed || sUser.Length > 0);
					AddResultData(sb, "AUTH", bNeedsAuth ? "1" : "0");
					if (bNeedsAuth && sUrl.EndsWith("/aspx/wfs", StringComparison.InvariantCultureIgnoreCase))
						AddResultData(sb, "AUTH", m_App.LoadString("NML_CONNECTSYSTEMUSER"));
					else
						AddResultData(sb, "AUTH", bNeedsAuth ? m_App.LoadString("NML_USER") : "0");
					AddResultData(sb, "SHOWN", MapLayer.CountShown(m_App).ToString());
					if (sbLayers.Length > 0)
					{
						if (ValidWGS84BBox)
						{
							AddResultData(sb, "BBOX", WGS84BBoxString);
							AddResultData(sb, "RDBBOX", GeoCommon.RDBBoxString(WGS84BoundingBox));
						}
						// The layer lines themselves contain pipes and are appended unescaped,
						// which is why they come last behind the "|LAYERS:" marker.
						sb.Append("|LAYERS:");
						sb.Append(sbLayers.ToString());
					}
					return sb.ToString();
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
				return "ERROR=" + DornenoGlobal.JSEscape(e.Message, false);
			}

			return string.Empty;
		}

		public CheckUrlResult CheckWfsUrl(ref string sUrl, string sUser, string sPassword, bool bBypassProxy, out string sError, StringBuilder sbLayers)
		{
			sError = string.Empty;
			sbLayers.Clear();
			ResetWGS84BoundingBox();
			try
			{
				if (!sUrl.StartsWith("http", StringComparison.InvariantCultureIgnoreCase) 
					&& !sUrl.Contains("://"))
					sUrl = "https://" + sUrl;

				if (!Uri.IsWellFormedUriString(sUrl, UriKind.Absolute))
				{
					sError = m_App.LoadString("WFS_INVALIDURL");
					return CheckUrlResult.Error;
				}

				Uri uri = new Uri(sUrl);

				if (!IsWhitelistedDomain(uri))
				{
					sError = m_App.LoadString("WFS_NOTWHITELISTED");
					return CheckUrlResult.NotWhiteListed;
				}

				if (string.Compare(uri.Scheme, Uri.UriSchemeHttp, true) != 0
					&& string.Compare(uri.Scheme, Uri.UriSchemeHttps, true) != 0)
				{
					sError = m_App.LoadString("WFS_INVALIDURL");
					return CheckUrlResult.Error;
				}

				// A host without an IPv4 address is reported as not found before any request is
				// sent.
				if (DornenoGlobal.GetIPv4Address(uri.Host) == null)
				{
					sError = m_App.LoadString("WFS_SERVERNOTFOUND");
					return CheckUrlResult.Error;
				}

				MapLayer.TemporarilyBypassProxy(m_App, bBypassProxy ? uri : null);
				// Dropping the query and fragment lets the fixed capabilities query be appended
				// cleanly.
				sUrl = uri.GetLeftPart(UriPartial.Path);
				// try to get capabilities using sUrl (typical WFS server, does not require authentication)
				using (HttpWebResponse response = GetWfsWebResponse(sUrl + "?service=WFS&version=1.0.0&request=GetCapabilities", sUser, sPassword))
				{
					if (response.StatusCode == HttpStatusCode.NotFound)
					{
						sError = m_App.LoadString("WFS_SERVERNOTFOUND");
						return CheckUrlResult.Error;
					}

					CheckUrlResult eResult = GetWfsResponseData(ref sUrl, sUser, sPassword, bBypassProxy, response, sbLayers);
					switch (eResult)
					{
						// With no user name this asks for credentials; with one, the supplied
						// credentials count as rejected.
						case CheckUrlResult.NeedsBasicAuth:
							if (string.IsNullOrEmpty(sUser))
								return CheckUrlResult.NeedsBasicAuth;
							sError = m_App.LoadString("WFS_AUTHFAILED");
							return CheckUrlResult.BasicAuthFailed;

						case CheckUrlResult.Error:
						case CheckUrlResult.NotWFS:
							sError = m_App.LoadString("WFS_NOTWFS");
							return eResult;

						case CheckUrlResult.NoUsableWFSLayers:
							sError = m_App.LoadString("WFS_NOUSABLELAYERS");
							return eResult;

						default:
							return eResult;
					}
				}
			}
			catch (WebException e)
			{
				// A 401 is thrown as a WebException rather than returned, so it is mapped here the
				// same way as an unauthorized response handled above.
				if (e.Response is HttpWebResponse
					&& (e.Response as HttpWebResponse).StatusCode == HttpStatusCode.Unauthorized)
				{
					if (string.IsNullOrEmpty(sUser))
						return CheckUrlResult.NeedsBasicAuth;
					sError = m_App.LoadString("WFS_AUTHFAILED");
					return CheckUrlResult.BasicAuthFailed;
				}

				Trace.Write(e);
				sError = e.Message;
			}
			catch (Exception e)
			{
				Trace.Write(e);
				sError = e.Message;
			}

			return CheckUrlResult.Error;
		}

		/// <summary>
		/// The host must equal one entry of the pipe-separated GeoWfsAllowedDomains setting, or the
		/// AspxSite host, ignoring case; subdomains do not match an entry. Any exception, such as
		/// an unparseable AspxSite, yields false.
		/// </summary>
		private bool IsWhitelistedDomain(Uri uri)
		{
			try
			{
				if (uri.IsAbsoluteUri)
				{
					// Wrapping both sides in pipes forces whole-entry matches: the list "aa|bb"
					// becomes "|aa|bb|", so host "bb" matches but host "b" does not.
					if(("|" + m_App.Config.GeoWfsAllowedDomains + "|").IndexOf("|" + uri.Host + "|", StringComparison.OrdinalIgnoreCase) >= 0)
						return true;

		        	Uri uriAspx = new Uri(m_App.Config.AspxSite);
		        	if (uriAspx.IsAbsoluteUri && string.Compare(uri.Host, uriAspx.Host, true) == 0)
			            return true;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			
			return false;
		}

		private void ResetWGS84BoundingBox()
		{
			m_WGS84BoundingBox = null;
		}

		/// <summary>
		/// Builds a single layer from the submitted data and takes the next sequence number from
		/// the lock service. Its insert runs immediately, and the reply is "OK" with the item key,
		/// tree root and shown count. Any failure yields "ERROR=" with the escaped message.
		/// </summary>
		public string ImportWfsLayer(string sLayerData)
		{
			string sError = string.Empty;

			try
			{
				MapLayer ml = MapLayer.FromNewMapLayerData(m_App, sLayerData);
				if (ml == null)
					sError = m_App.LoadString("NML_READLAYERERROR");
				else
				{
					ml.DornenoApp = m_App;
					ml.Sequence = (int)m_App.Lock.GetNewSequence("GEO_MAP_LAYERS", "GEOMAPLAYER", string.Empty, m_App.User.UserName);
					string sSql = ml.ToSqlInsert();
					if (!string.IsNullOrEmpty(sSql))
					{
						SqlExec(sSql);
						return "OK|ITEM_KEY=" + ml.Id + "|TEXT2=" + ml.Tree_Root + "|SHOWN=" + ml.CountShown().ToString();
					}
					else
						sError = m_App.LoadString("NML_ADDLAYERERROR");
				}
			}
			catch(Exception e)
			{
				Trace.Write(e);
				sError = e.Message;
			}

			return "ERROR=" + DornenoGlobal.JSEscape(sError, false);
		}

		public bool ValidWGS84BBox
		{
			get { return GeoCommon.IsValidBBox(m_WGS84BoundingBox, default(EPSG)); }
		}

		/// <summary>
		/// Parses the four values. When the layer SRS is RD and the values also look like RD, they
		/// are converted in place to longitude/latitude and the string is rewritten with up to
		/// eight decimals in invariant culture. The box is then merged into the shared total; if
		/// AddToBBox returns false, the string is replaced by the current total box.
		/// </summary>
		private void UpdateWGS84BoundingBox(ref string sBoundingBox, EPSG iEPSG)
		{
			double[] dVal = GeoCommon.ParseBBoxValues(sBoundingBox);

			if (iEPSG == EPSG.RD && GeoCommon.DetectCoordinateSystem(dVal) == EPSG.RD)
			{
				GeoCommon.ConvertBBoxFromRDToLongLat(dVal);
				sBoundingBox = String.Format(CultureInfo.InvariantCulture, "{0:0.0#######} {1:0.0#######} {2:0.0#######} {3:0.0#######}", 
					dVal[0], dVal[1], dVal[2], dVal[3]);
			}

			if (!GeoCommon.AddToBBox(dVal, ref m_WGS84BoundingBox, EPSG.LatLong))
				sBoundingBox = String.Format(CultureInfo.InvariantCulture, "{0:0.0#######} {1:0.0#######} {2:0.0#######} {3:0.0#######}", 
					m_WGS84BoundingBox[0], m_WGS84BoundingBox[1], m_WGS84BoundingBox[2], m_WGS84BoundingBox[3]);
		}

		public double[] WGS84BoundingBox
		{
			get { return m_WGS84BoundingBox; }
		}

		/// <summary>
		/// Each of the four values gets at least one and at most eight decimals, in invariant
		/// culture, separated by spaces; for example 4 becomes "4.0" and 5.1 stays "5.1".
		/// CheckWfsUrl reads it only after ValidWGS84BBox holds.
		/// </summary>
		public string WGS84BBoxString
		{
			get 
			{
				StringBuilder sb = new StringBuilder();
				for(int i = 0; i < 4; i++)
					sb.Append(m_WGS84BoundingBox[i].ToString("0.0####### ", CultureInfo.InvariantCulture));
				return sb.ToString().TrimEnd();
			}
		}

		/// <summary>
		/// Any WWW-Authenticate header counts as an authentication request. The body is treated as
		/// capabilities when, after trimming, it starts with "&lt;", ends with "&gt;" and contains
		/// "&lt;wfs". The service URL may then be replaced from OnlineResource, or else from the
		/// xlink:href of the first Get element. On success the returned URL is the path of the
		/// final response URI, after any redirects.
		/// </summary>
		private CheckUrlResult GetWfsResponseData(ref string sUrl, string sUser, string sPassword, bool bBypassProxy, HttpWebResponse response, StringBuilder sbLayers)
		{
			if (response.StatusCode == HttpStatusCode.Unauthorized
				|| response.Headers["WWW-Authenticate"] != null)
				return CheckUrlResult.NeedsBasicAuth;
			string sResponseUri = response.ResponseUri.GetLeftPart(UriPartial.Path);

			string sResponse;
			int iLayerNumber = 0;

			using (StreamReader stmReader = new StreamReader(response.GetResponseStream()))
				sResponse = stmReader.ReadToEnd().Trim();	// remove leading and trailing whitespace

			if (sResponse.StartsWith("<") && sResponse.EndsWith(">")
				&& sResponse.IndexOf("<wfs", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				// seems like WFS GetCapabillities document
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(sResponse);
				XmlNamespaceManager xnm = DbXml.GetNameSpaces(doc.DocumentElement);
				// A document for which no namespaces can be collected is reported as not WFS.
				if (xnm == null)
					return CheckUrlResult.NotWFS;

				XmlNode xnOnlineResource = doc.SelectSingleNode("//*[local-name()='OnlineResource']", xnm);
				if (xnOnlineResource != null)
					ReplaceWfsUrl(ref sUrl, sUser, sPassword, bBypassProxy, xnOnlineResource.InnerText);
				else
				{
					XmlNode xnGet = doc.SelectSingleNode("//*[local-name()='Get']", xnm);
					if (xnGet != null && xnGet.Attributes != null)
					{
						string sXlink = xnm.LookupNamespace("xlink");
						if (sXlink != null)
						{
							XmlAttribute xaHref = xnGet.Attributes["href", sXlink];
							if (xaHref != null)
								ReplaceWfsUrl(ref sUrl, sUser, sPassword, bBypassProxy, xaHref.Value);
						}
					}
				}

				foreach (XmlNode xnLayer in doc.SelectNodes("//*[local-name()='FeatureType']", xnm))
				{
					// Each supported feature type adds one line, with lines separated by "\n";
					// unsupported ones return null and are skipped.
					string sLayerData = GetSupportedWfsFeatureTypeData(sUrl, xnLayer, xnm); // queries DataConn..
					if (sLayerData != null)
					{
						if (sbLayers.Length > 0)
							sbLayers.Append('\n');
						sbLayers.Append(sLayerData);
						iLayerNumber++;
					}
				}
			}
			else // not WFS; check http status code and check whether we were being redirected to a CAS login page
			{
				// Requires both a redirect (the response URI differs from the request) and "login"
				// after the first character of the final URI.
				if (string.Compare(sUrl, sResponseUri, true) != 0
					&& sResponseUri.IndexOf("login", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					// try to compose a WFS URL for the requested website
					if (sResponse.IndexOf("App_Themes/Dorneno/Dorneno.css", StringComparison.InvariantCultureIgnoreCase) >= 0
						&& sResponseUri.EndsWith(".aspx", StringComparison.InvariantCultureIgnoreCase))
					{
						// Keeps the login page URI up to its last slash and appends "wfs", so
						// ".../aspx/Login.aspx" becomes ".../aspx/wfs".
						sUrl = sResponseUri.Substring(0, sResponseUri.LastIndexOf('/') + 1) + "wfs";
					}

					return CheckUrlResult.NeedsBasicAuth;
				}

				// catch interactive dorneno home page
				if (sUrl.IndexOf("/aspx", StringComparison.InvariantCultureIgnoreCase) < 0
					&& sResponse.IndexOf("var url = 'aspx/Default.aspx';") > 0)
				{
					sUrl = DornenoGlobal.AssembleURL(sUrl, "aspx/wfs");
					return CheckUrlResult.NeedsBasicAuth;
				}

				return CheckUrlResult.NotWFS;
			}

			// The document looked like WFS, but none of its feature types passed the checks.
			if (iLayerNumber == 0)
				return CheckUrlResult.NoUsableWFSLayers;

			sUrl = sResponseUri;
			return CheckUrlResult.Valid;
		}

		/// <summary>
		/// Scans FeatureType children by local name. A Name containing a pipe, CR or LF rejects the
		/// feature, since these characters delimit the output; they are stripped from Title and
		/// Abstract instead. A feature also needs a name, a bounding box and an SRS of EPSG 28992
		/// or 4326. Output fields are name|display name|SRS|bbox|already-in-database
		/// flag|namespace; null means unsupported or failed.
		/// </summary>
		private string GetSupportedWfsFeatureTypeData(string sUrl, XmlNode xnFeatureType, XmlNamespaceManager xnm)
		{
			try
			{
				if (xnFeatureType.HasChildNodes)
				{
					string sName = string.Empty, sTitle = string.Empty, sAbstract = string.Empty, sSRS = string.Empty;
					EPSG iEPSG = 0;
					string sBoundingBox = string.Empty;
					bool bAlreadyInDB = false;

					char[] achStrip = new char[] { '|', '\r', '\n' }; // reserved

					foreach (XmlNode xnFeatureTypeChild in xnFeatureType.ChildNodes)
					{
						if (!(xnFeatureTypeChild is XmlElement))
							continue;

						switch (xnFeatureTypeChild.LocalName)
						{
							case "Name":
								sName = xnFeatureTypeChild.InnerText;
								if (sName.IndexOfAny(achStrip) >= 0)
									return null;
								break;

							case "Title":
								sTitle = DornenoGlobal.StripChars(xnFeatureTypeChild.InnerText, achStrip);
								break;

							case "Abstract":
								sAbstract = DornenoGlobal.StripChars(xnFeatureTypeChild.InnerText, achStrip);
								break;

							case "SRS":
							case "DefaultSRS":
							case "DefaultCRS":
								sSRS = xnFeatureTypeChild.InnerText;
								int iPos = sSRS.LastIndexOf("EPSG:");
								if (iPos < 0)
									return null;
								// LastIndexOf plus collapsing "::" turns URN forms such as
								// "urn:ogc:def:crs:EPSG::28992" into "EPSG:28992".
								sSRS = sSRS.Substring(iPos).Replace("::", ":");
								if (sSRS != "EPSG:28992" && sSRS != "EPSG:4326")
									return null;
								// Every SRS element is validated, but only the first successfully
								// parsed one decides the coordinate system used for conversion.
								if (iEPSG == 0)
									Enum.TryParse(sSRS.Substring(5), out iEPSG); // skip "EPSG:"
								break;

							case "LatLongBoundingBox":
								sBoundingBox = GetLatLongBoundingBox(xnFeatureTypeChild);
								break;

							case "WGS84BoundingBox":
								sBoundingBox = GetWGS84BoundingBox(xnFeatureTypeChild);
								break;
						}
					}

					if (!string.IsNullOrEmpty(sName) && !string.IsNullOrEmpty(sBoundingBox)
						&& !string.IsNullOrEmpty(sSRS))
					{
						// A single-colon name is split into prefix and feature, with the prefix
						// resolved through the namespace manager; any other name is used whole
						// with an empty namespace.
						string[] asName = sName.Split(':');
						string sFeature, sPrefixNamespace;
						if (asName.Length == 2)
						{
							sFeature = asName[1];
							sPrefixNamespace = xnm.LookupNamespace(asName[0]);
						}
						else
						{
							sFeature = sName;
							sPrefixNamespace = string.Empty;
						}

						if (string.IsNullOrEmpty(sTitle))
							sTitle = sFeature;
						string sDisplayName = sTitle.Replace('_', ' ');
						// The abstract replaces the title when it is longer, or when the title
						// equals the bare feature name, for example after the fallback just above.
						if (sAbstract.Length > 0)
						{
							if (sAbstract.Length > sTitle.Length
								|| string.Compare(sFeature, sTitle, true) == 0)
								sDisplayName = sAbstract;
						}

						// One database lookup per feature, keyed by the current URL and the bare
						// feature name.
						bAlreadyInDB = MapLayer.FindWfsLayer(m_App, sUrl, sFeature) != null;
						UpdateWGS84BoundingBox(ref sBoundingBox, iEPSG);
						return string.Format("{0}|{1}|{2}|{3}|{4}" + '|' + "{5}", sName, DornenoGlobal.FirstUpper(sDisplayName), sSRS, sBoundingBox, bAlreadyInDB ? "1" : "0", sPrefixNamespace);
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return null;
		}

		/// <summary>
		/// Opens a fresh connection for each call with a 30-second timeout. When a user name is
		/// given, an explicit Basic header encoded as code page 1252 is sent alongside the default
		/// credentials. Error statuses such as 401 surface as WebException from GetResponse.
		/// </summary>
		internal static HttpWebResponse GetWfsWebResponse(string sRequestUrl, string sUser, string sPassword)
		{
			HttpWebRequest request = WebRequest.Create(sRequestUrl) as HttpWebRequest;
			request.KeepAlive = false;
			request.Credentials = CredentialCache.DefaultCredentials;
			request.PreAuthenticate = true;
			request.Timeout = 30 * 1000;

			if (!string.IsNullOrEmpty(sUser))
			{
				string sCredentials = string.Format("{0}:{1}", sUser, sPassword);
				string sEncoded = Convert.ToBase64String(Encoding.GetEncoding(1252).GetBytes(sCredentials));
				request.Headers[HttpRequestHeader.Authorization] = "Basic " + sEncoded;
			}

			return request.GetResponse() as HttpWebResponse;
		}

		/// <summary>
		/// Joins the minx, miny, maxx and maxy attributes with spaces; a missing or empty attribute
		/// returns null, which later rejects the feature.
		/// </summary>
		private string GetLatLongBoundingBox(XmlNode xn)
		{
			if (xn.Attributes != null)
			{
				StringBuilder sb = new StringBuilder();

				string[] asAttributes = new string[] { "minx", "miny", "maxx", "maxy" };

				foreach (string sAttrName in asAttributes)
				{
					XmlAttribute xa = xn.Attributes[sAttrName];
					if (xa == null || string.IsNullOrEmpty(xa.Value))
						return null;

					sb.Append(xa.Value + " ");
				}

				return sb.ToString().TrimEnd();
			}

			return null;
		}

		/// <summary>
		/// Joins the LowerCorner and UpperCorner texts, giving the minimum pair followed by the
		/// maximum pair; if either corner is missing, the result is null.
		/// </summary>
		private string GetWGS84BoundingBox(XmlNode xn)
		{
			if (xn.HasChildNodes)
			{
				string sLowerCorner = null, sUpperCorner = null;

				foreach (XmlNode xnChild in xn.ChildNodes)
				{
					if (!(xnChild is XmlElement))
						continue;

					switch (xnChild.LocalName)
					{
						case "LowerCorner":
							sLowerCorner = xnChild.InnerText;
							break;

						case "UpperCorner":
							sUpperCorner = xnChild.InnerText;
							break;
					}
				}

				if (!string.IsNullOrEmpty(sLowerCorner) && !string.IsNullOrEmpty(sUpperCorner))
					return sLowerCorner + " " + sUpperCorner;
			}

			return null;
		}

		/// <summary>
		/// The advertised URL is used only when it is whitelisted and http/https; it is cut to its
		/// path and requested without a query. It is adopted only when the reply's root element is
		/// ExceptionReport, meaning a service answered the bare request. Any failure leaves sUrl
		/// unchanged.
		/// </summary>
		private void ReplaceWfsUrl(ref string sUrl, string sUser, string sPassword, bool bBypassProxy, string sNewUrl)
		{
			try
			{
				if (Uri.IsWellFormedUriString(sNewUrl, UriKind.Absolute))
				{
					Uri uri = new Uri(sNewUrl);
					if (!IsWhitelistedDomain(uri)
						|| (string.Compare(uri.Scheme, Uri.UriSchemeHttp, true) != 0
							&& string.Compare(uri.Scheme, Uri.UriSchemeHttps, true) != 0))
						return;
					sNewUrl = uri.GetLeftPart(UriPartial.Path);
					if (string.Compare(sUrl, sNewUrl, true) != 0)
					{
						if (bBypassProxy)
							MapLayer.TemporarilyAddWfsPreviewToAllowedDomains(m_App, uri);
						using (HttpWebResponse response = GetWfsWebResponse(sNewUrl, sUser, sPassword))
						{
							if (response.StatusCode != HttpStatusCode.NotFound)
							{
								XmlDocument doc = new XmlDocument();
								doc.Load(response.GetResponseStream());
								if (doc.DocumentElement.LocalName == "ExceptionReport")
									sUrl = sNewUrl;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
		}

		/// <summary>
		/// Splits on '|' and divides each pair at its first '=', so values may contain '='. Names
		/// are lower-cased and the first occurrence wins, while pairs without a name are skipped.
		/// Example: "A=1|a=2|b==x" gives a="1" and b="=x".
		/// </summary>
		public static StringDictionary NameValueDictionary(string sFormData)
		{
			StringDictionary sdFormData = new StringDictionary();
			if (!string.IsNullOrEmpty(sFormData))
			{
				string[] asNameValuePairs = sFormData.Split('|');
				foreach (string sNameValuePair in asNameValuePairs)
				{
					int iPos = sNameValuePair.IndexOf('=');
					if (iPos > 0)
					{
						string sName = sNameValuePair.Substring(0, iPos).ToLower();
						if (!sdFormData.ContainsKey(sName))
						{
							string sVal = sNameValuePair.Substring(iPos + 1);
							sdFormData.Add(sName, sVal);
						}
					}
				}
			}
			return sdFormData;
		}

		/// <summary>
		/// Entries are pipe-separated, and only the value is escaped.
		/// </summary>
		private void AddResultData(StringBuilder sbResult, string sName, string sValue)
		{
			if (sbResult.Length > 0)
				sbResult.Append('|');
			sbResult.Append(sName + "=" + DornenoGlobal.JSEscape(sValue, false));
		}

		/// <summary>
		/// Drops the app reference and clears both lists; afterwards ImportedLayers returns null.
		/// </summary>
		public void Dispose()
		{
			m_App = null;
			if (m_lmlImportedLayers != null)
			{
				m_lmlImportedLayers.Clear();
				m_lmlImportedLayers = null;
			}
			if (m_lmlExistingLayers != null)
			{
				m_lmlExistingLayers.Clear();
				m_lmlExistingLayers = null;
			}
		}
	}
}
