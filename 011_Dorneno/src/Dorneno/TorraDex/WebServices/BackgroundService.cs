/*
 * Exposes authenticated web endpoints that mostly hand work to a background process, either
 * through the StartBackgroundProcess wrapper or directly through a remoting TcpChannel to an
 * IBackgroundServiceCall object. Every remoting method follows the same order: create a channel,
 * let Common.GetServiceObject report whether it registered it, unregister it in finally, and only
 * after that turn a socket failure into a localized exception. Other endpoints build relation XML
 * for a book, create or reuse a personal report and configure its query, work on blobs
 * (conversion, versions, locks), keep a DDC in-progress flag and change the user language. Most
 * failures are written to Trace and returned as sentinel strings such as empty, "FAILED" or
 * "ERROR" instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using Dorneno.EvdaBex;
using VelviVia.Entities;
using Newtonsoft.Json;

namespace Dorneno.TorraDex.WebServices
{
	/// <summary>
	/// Script-callable web service; every endpoint relies on the base class for User and
	/// DornenoApplication, and almost every one returns an empty or negative value when the caller
	/// is not authenticated.
	/// </summary>
	[WebService(Namespace = "http://www.dorneno.nl/webservices")]
	[System.Web.Script.Services.ScriptService]
	public class BackgroundService : SydaFen.SydaFenWebService
	{
		/// <summary>
		/// Starts a named bulk action for one item and returns the background process ID found in
		/// the service status, "FAILED" when the item is missing, the service object is null, no ID
		/// is found or a non-socket error occurs, and empty for anonymous callers.
		/// </summary>
		[WebMethod]
		public string WebSvcStartBulkAction(string sBulkAction, string sItemKey, string sParameters)
		{
			if (!this.User.Identity.IsAuthenticated)
				return string.Empty;
			
			// This default survives every path where the item check, the service lookup or the
			// status parsing does not produce a value.
			string sProcessID = "FAILED";
			bool bConnectionError = false;
			// The channel is created before the try block so finally can reach it; it is
			// unregistered only when GetServiceObject reported through bRegisteredChannel that it
			// registered it.
			TcpChannel objTcpChannel = new TcpChannel();
			bool bRegisteredChannel = false;

			try
			{
				// The item is looked up before the key is tested for emptiness, so an empty key
				// still goes through GetIGaltaNiaFromKey before the call is rejected.
				IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApplication);
				if ((diItem != null) && (diItem.Exists) && (!string.IsNullOrEmpty(sItemKey)))
				{
					BackgroundServices.IBackgroundServiceCall objBackgroundServiceCall = Common.GetServiceObject(objTcpChannel, out bRegisteredChannel);

					if (objBackgroundServiceCall != null)
					{
						// create a background request which can be used for e.g. e-mailing purposes
						string lBgRequestKey = BgRequest.Save(this.DornenoApplication, "BulkAction", sParameters, sItemKey, sBulkAction,  Dorneno.EvdaBex.PritaNor.GetServerName(this.DornenoApplication));
						string sNewParams = Dorneno.EvdaBex.DornenoGlobal.AddStandardParameters(sParameters, this.DornenoApplication, lBgRequestKey);

						// Send a call to the service. Works asynchronous
						objBackgroundServiceCall.SendCall("BulkAction", sBulkAction, sNewParams, this.DornenoApplication.User.UserName);

						// The status lookup matches on the caller's original sParameters, not on
						// sNewParams, so an ID is found only when the status XML records
						// parameters equal to that original string.
						string strXML = objBackgroundServiceCall.GetStatus(null, false);
						sProcessID = this.GetProcessIDFromStatusXML("BulkAction", sParameters, strXML);
					}
				}
			}
			catch (SocketException e)
			{
				// A socket error is only flagged here so finally can unregister the channel before
				// the exception is raised below.
				Trace.WriteLine(e);
				bConnectionError = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			finally
			{
				if (bRegisteredChannel)
				{
					ChannelServices.UnregisterChannel(objTcpChannel);
				}
			}
			if (bConnectionError)
			{
				// Raised after cleanup; the message is the localized BACKGROUND_ERROR string
				// rather than the socket error text.
				throw new Exception(DornenoApplication.LoadString("BACKGROUND_ERROR"));
			}

			return sProcessID;
		}

		/// <summary>
		/// Returns null when the external search module is disabled or an exception occurs before
		/// the array is built; returns an empty array when the module is on but the external engine
		/// is not in use or has no client.
		/// </summary>
		[WebMethod]
		[System.Web.Script.Services.ScriptMethod()]
		public string[] WebSvcGetExternalSearchEngineSuggestions(string prefixText, int count, string contextKey)
		{
			String[] result = null;
			if (!this.DornenoApplication.Config.ExternalSearchModuleIsEnabled)
			{
				return result;
			}
			List<string> suggestList = new List<string>();
			try
			{
				var app = this.DornenoApplication;
				if (app.Config.UseExternalSearchEngine && app.ExternalSearchEngineServiceClient != null)
				{
					// A non-empty prefix asks the external engine for suggestions; an empty prefix
					// returns the user's recently searched items from FullTextSearch instead.
					if (!string.IsNullOrEmpty(prefixText))
					{
						var esec = this.DornenoApplication.ExternalSearchEngineServiceClient;
						var request = new Search.Entities.SuggestionRequest()
						{
							SearchPhrase = prefixText
						};
						var suggestionResult = esec.SuggestTermsFor(request);
						if(suggestionResult != null) {
							// When the result object carries a null Suggestions list, the null
							// check below leaves result as null.
							suggestList = suggestionResult.Suggestions;
						}
					}
					else
					{
						FullTextSearch fts = new FullTextSearch(app);
						suggestList = fts.GetRecentlySearchedItems();
					}
				}
				if (suggestList != null)
				{
					result = suggestList.ToArray();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				suggestList = new List<string>();
			}
			return result;
		}

		/// <summary>
		/// "OK" only means the GENERATEZIP process was requested; nothing here waits for or checks
		/// the zip.
		/// </summary>
		[WebMethod]
		public string StartFilesDownloadInZip(string xmlFilesParam)
		{
			if (this.User.Identity.IsAuthenticated)
			{
				this.StartBackgroundProcess("GENERATEZIP", xmlFilesParam);
				return "OK";
			}

			return string.Empty;
		}

		/// <summary>
		/// Stores the selected keys in session under "REPORT_" plus the user name and returns "OK";
		/// an empty string is returned for anonymous callers, empty input, or when sSelectedKeys is
		/// null or not valid XML, since those throw into the catch.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string WebSvcSetSelectedKeysInSession(string sSelectedKeys)
		{
			string sReturnValue = string.Empty;
			string searchedKeys = string.Empty;
			try
			{
				if (this.User.Identity.IsAuthenticated && sSelectedKeys.Length > 0)
				{
					XmlDocument xmlSelectedKeys = new XmlDocument();
					xmlSelectedKeys.LoadXml(sSelectedKeys);

					// Every ITEM element anywhere in the document contributes its InnerText,
					// joined into one "|" separated string by AddStringToList.
					foreach (XmlNode itemNode in xmlSelectedKeys.GetElementsByTagName("ITEM"))
						DornenoGlobal.AddStringToList(ref searchedKeys, itemNode.InnerText, "|");

					this.Session["REPORT_" + this.DornenoApplication.User.UserName] = searchedKeys;
					sReturnValue = "OK";
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sReturnValue;
		}

		/// <summary>
		/// Walks the children of the first node of the status XML and returns the id of the first
		/// process whose call, parameters and username attributes all equal the given values;
		/// string.Compare is case sensitive, so a difference in case skips the node.
		/// </summary>
		private string GetProcessIDFromStatusXML(string sCall, string sParameters, string sXml)
		{
			try
			{
				XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXml, true, true);
				if ((xmlDoc != null) && (xmlDoc.OuterXml.Length > 0))
				{
					string sValue = string.Empty;

					foreach(XmlNode processNode in xmlDoc.ChildNodes[0].ChildNodes)
					{
						sValue = (DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlAttribute(processNode, "call")));
						// An empty or differing attribute moves on to the next process node; all
						// three must match before the id is read.
						if ((string.IsNullOrEmpty(sValue))||(string.Compare(sCall, sValue)!=0)) continue;

						sValue = (DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlAttribute(processNode, "parameters")));
						if ((string.IsNullOrEmpty(sValue))||(string.Compare(sParameters, sValue)!=0)) continue;

						sValue = (DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlAttribute(processNode, "username")));
						if ((string.IsNullOrEmpty(sValue)) || (string.Compare(this.DornenoApplication.User.UserName, sValue) != 0)) continue;

						sValue = (DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlAttribute(processNode, "id")));
						if (!string.IsNullOrEmpty(sValue))
							return sValue;
					}
				}
			}
			catch { }
			// Empty is returned when nothing matches, the XML is empty, or any exception is
			// swallowed by the bare catch above.
			return string.Empty;
		}
		
		/// <summary>
		/// Returns three parts joined by "|": an Items XML with one element per form field, the
		/// relation sub tab XML from ReturnLinkSubTabXml, and the book's ItemType2; for example
		/// fields F1 "Title" and F2 "Date" give
		/// "&lt;Items&gt;&lt;F1&gt;Title&lt;/F1&gt;&lt;F2&gt;Date&lt;/F2&gt;&lt;/Items&gt;|&lt;Items&gt;…&lt;/Items&gt;|TYPE".
		/// </summary>
		[WebMethod]
		public string WebSvcReturnBookProfileXml(string sBookKey, string sOverviewBookKey)
		{
			if (!this.User.Identity.IsAuthenticated)
				return string.Empty;

			IGaltaNia diBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, this.DornenoApplication);
				
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement xmlItems = xmlDoc.CreateElement("Items");
			xmlDoc.AppendChild(xmlItems);

			for (int i = 0; i < diBook.FormFields.Count; i++)
			{
				// The form field name becomes the element name, so CreateElement throws for a
				// field name that is not a valid XML name.
				XmlElement xmlItem = xmlDoc.CreateElement(diBook.FormFields[i].Field);
				xmlItem.InnerText = diBook.FormFields[i].Description;
				xmlItems.AppendChild(xmlItem);
			}
			return xmlDoc.InnerXml + "|" + ReturnLinkSubTabXml(sBookKey, sOverviewBookKey) + "|" + diBook.ItemType2;
		}

		/// <summary>
		/// Builds an Items XML with one element per relation type on the overview's tabs whose
		/// other side is the book's item type; on an exception the elements added so far are still
		/// returned.
		/// </summary>
		private string ReturnLinkSubTabXml(string sBookKey, string sOverviewBookKey)
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				XmlElement xmlItems = xmlDoc.CreateElement("Items");
				xmlDoc.AppendChild(xmlItems);

				DornenoApp.App app = this.DornenoApplication;
				IGaltaNia diBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, app);
				IGaltaNia diOverview = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sOverviewBookKey, app);

				// The tab relation rows come from the overview item for its own ItemType2, so the
				// book only acts as the filter on the related type.
				DataTable dtRelTypes = diOverview.GetRelItemsForTabs(diOverview.ItemType2);

				if (dtRelTypes != null)
				{
					for (int i = 0; i < dtRelTypes.Rows.Count; i++)
					{
						DataRow dr = dtRelTypes.Rows[i];
						string sRelationItem = DornenoGlobal.ConvertNullAndTrim(dr["RELTYPE_KEY"]);
						string sParentType = DornenoGlobal.ConvertNullAndTrim(dr["PARENT_TYPE"]);
						string sChildType = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]);
						string isParent = DornenoGlobal.ConvertNullAndTrim(dr["ISPARENT"]);
						bool bIsParent;
						// Without an explicit ISPARENT value, the overview counts as parent only
						// when it is the parent type and not also the child type; for
						// PARENT_TYPE=CASE, CHILD_TYPE=DOC and overview CASE it is parent, while a
						// CASE to CASE relation makes it not parent.
						if (string.IsNullOrEmpty(isParent))
						{
							if ((string.Compare(sParentType, diOverview.ItemType2, true) == 0) && (string.Compare(sChildType, diOverview.ItemType2, true) != 0))
								bIsParent = true;
							else
								bIsParent = false;
						}
						else
							bIsParent = DornenoGlobal.ConvertNullToBool(isParent);

						// The related type is the opposite side of the relation: the child type
						// when the overview is parent, otherwise the parent type.
						string sRelItemType = bIsParent ? sChildType : sParentType;

						if(string.Compare(sRelItemType, diBook.ItemType2, true) == 0)
						{
							string sRelNode = sRelationItem;
							// The FOLDERFOLDEREQU relation is emitted only when the configuration
							// allows equivalent relationships for folders; every other relation
							// type passes.
							if (string.Compare(sRelationItem, "FOLDERFOLDEREQU", true) != 0 || app.Config.AllowEquivalentRelationshipForFolder)
							{
								XmlElement xmlRelNode = xmlDoc.CreateElement(sRelNode);
								XmlAttribute xmlIsParent = xmlDoc.CreateAttribute("IsParent");
								// The attribute carries the raw ISPARENT text when the row has
								// one; otherwise the value comes from MayUseAsParent, not from
								// bIsParent computed above.
								if (isParent.Length > 0)
								{
									xmlIsParent.Value = isParent;
								}
								else
								{ 
									//Mimic old DORNENO behaviour for performance issues: Determine IsParent via Application.MayUseAsParent
									xmlIsParent.Value = this.DornenoApplication.MayUseAsParent(diBook.ItemType2, diOverview.ItemType2).ToString();
								}
								xmlRelNode.Attributes.Append(xmlIsParent);
								// The element text is the localized relation name chosen by
								// Description.
								xmlRelNode.InnerText = Description(sRelItemType, diOverview, bIsParent, sRelationItem);
								xmlItems.AppendChild(xmlRelNode);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
			return xmlDoc.InnerXml;
		}

		/// <summary>
		/// Picks the "SOURCE" string of the relation type when the related type equals di's own
		/// type, the relation is not one that ItemRelShouldBeDuplicated flags, and di is not the
		/// parent; every other case uses "SINGULAR". The string then loses every "&amp;" and goes
		/// through FirstUpper.
		/// </summary>
		private string Description(string sRelItemType, IGaltaNia di, bool IsParent, string sRelType)
		{
			string sString = "SINGULAR";
			if ((string.Compare(sRelItemType, di.ItemType2, true) == 0) && (!DornenoGlobal.ItemRelShouldBeDuplicated(sRelType) && !IsParent))
			{
				sString = "SOURCE";
			}
			return DornenoGlobal.FirstUpper(di.Application.GetDornenoStringFromTable("RELTYPE", sRelType, sString).Replace("&", ""));
		}

		/// <summary>
		/// Updates the generation date of the report named in the parameters, then starts
		/// WEBREPORTGENERATION; returns null for anonymous callers and "OK" otherwise, even when
		/// parsing failed.
		/// </summary>
		[WebMethod]
		public string WebSvcGenerateReport(string sXmlReportParams)
		{
			if (!this.User.Identity.IsAuthenticated)
				return (null);

			// Proces XML reportparameters
			try
			{
				XmlDocument xmlParams = DornenoGlobal.CreateXmlDocument(sXmlReportParams, true, true);
				if (xmlParams != null)
				{
					string sReportKey = string.Empty;
					// Expects a PARAMETERS root with PARAMETER children; the report key is the
					// VALUE attribute of the one whose KEY is REPORTKEY.
					XmlNode reportKeyNode = xmlParams.SelectSingleNode("/PARAMETERS/PARAMETER[@KEY='REPORTKEY']");
					if (reportKeyNode != null)
					{
						sReportKey = DornenoGlobal.GetAttributeValueFromNode(reportKeyNode, "VALUE", string.Empty);
					}
					if (!string.IsNullOrEmpty(sReportKey))
					{
						DornenoRpt.DornenoRpt rptItem = new DornenoRpt.DornenoRpt(this.DornenoApplication);
						rptItem.Key = sReportKey;
						rptItem.UpdateGenerationDate();
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			// The process is started with the original parameter string whether or not the report
			// key was found or the date update failed.
			this.StartBackgroundProcess("WEBREPORTGENERATION", sXmlReportParams);
			return "OK";
		}
		/// <summary>
		/// Unlike WebSvcGenerateReport, this method XmlDecodes the parameters first and catches
		/// nothing, so an exception from reading the ITEM_KEY attribute reaches the caller and no
		/// process is started.
		/// </summary>
		[WebMethod]
		public string WebSvcShowExcelReport(string sXmlReportParams)
		{
			if (!this.User.Identity.IsAuthenticated)
				return (null);

			sXmlReportParams = DornenoGlobal.XmlDecode(sXmlReportParams);			

			// Check prepared data availability				
			XmlDocument xmlArguments = Dorneno.EvdaBex.DornenoGlobal.CreateXmlDocument(sXmlReportParams, true, true);
			if (xmlArguments != null)
			{
				// The report key is read from the ITEM_KEY attribute of the first child of the
				// first node of the decoded document.
				string _bookKey = xmlArguments.ChildNodes[0].ChildNodes[0].Attributes["ITEM_KEY"].Value;
				if (!string.IsNullOrEmpty(_bookKey))
				{
					DornenoRpt.DornenoRpt rptItem = new DornenoRpt.DornenoRpt(this.DornenoApplication);
					rptItem.Key = _bookKey;
					rptItem.UpdateGenerationDate();
				}
			}
			this.StartBackgroundProcess("EXCELREPORTGENERATION", sXmlReportParams);
			return "OK";
		}

		/// <summary>
		/// Returns "OK" after requesting LINKITEMBYSELECTION, or empty for anonymous callers.
		/// </summary>
		[WebMethod]
		public string WebSvcLinkItemBySelection(string sXmlParams)
		{
			string sReturn = string.Empty;
			if (this.User.Identity.IsAuthenticated)
			{
				this.StartBackgroundProcess("LINKITEMBYSELECTION", sXmlParams);
				sReturn = "OK";
			}
			return sReturn;
		}

		/// <summary>
		/// Every process started through this wrapper receives the current application and null for
		/// the remaining three arguments.
		/// </summary>
		private void StartBackgroundProcess(string sProcessName, string sXmlParams)
		{
			Dorneno.EvdaBex.DornenoGlobal.StartBackgroundProcess(sProcessName, sXmlParams, this.DornenoApplication, null, null, null);
		}

		/// <summary>
		/// Asks the background service to drop a finished process and returns its answer; false
		/// when the caller is anonymous, the service object is null or a non-socket error is
		/// caught, and a socket error is thrown as BACKGROUND_ERROR after the channel is
		/// unregistered.
		/// </summary>
		[WebMethod]
		public bool WebSvcRemoveCompletedProcess(string sProcessId)
		{
			if (!this.User.Identity.IsAuthenticated)
				return false;

			bool bReturnValue = false;
			bool bConnectionError = false;
			TcpChannel objTcpChannel = new TcpChannel();
			bool bRegisteredChannel = false;
			try
			{
				BackgroundServices.IBackgroundServiceCall objBackgroundServiceCall = Common.GetServiceObject(objTcpChannel, out bRegisteredChannel);

				if (objBackgroundServiceCall != null)
				{	
					bReturnValue = objBackgroundServiceCall.SendRemoveProcessCall(sProcessId);
				}
			}
			catch (SocketException e)
			{
				Trace.WriteLine(e);
				bConnectionError = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			finally
			{
				if (bRegisteredChannel)
				{
					ChannelServices.UnregisterChannel(objTcpChannel);
				}
			}
			if (bConnectionError)
			{
				throw new Exception(DornenoApplication.LoadString("BACKGROUND_ERROR"));
			}
			return bReturnValue;
		}

		/// <summary>
		/// Sends TRANSFORMREPORTDATA with an empty action and the data plus
		/// Common.AddStandardParameters; the returned string stays empty, so a connection failure
		/// is reported only by the thrown exception.
		/// </summary>
		[WebMethod]
		public string WebSvcTransformReportData(string sXmlReportData)
		{
			if (!this.User.Identity.IsAuthenticated)
				return string.Empty;

			string sProcessID = string.Empty;
			bool bConnectionError = false;
			TcpChannel objTcpChannel = new TcpChannel();
			bool bRegisteredChannel = false;

			try
			{
				BackgroundServices.IBackgroundServiceCall objBackgroundServiceCall = Common.GetServiceObject(objTcpChannel, out bRegisteredChannel);

				// Empty report data skips the call, but the service object is still fetched and
				// the channel still released.
				if ((objBackgroundServiceCall != null) && (!string.IsNullOrEmpty(sXmlReportData)))
				{
					objBackgroundServiceCall.SendCall("TRANSFORMREPORTDATA", string.Empty, Common.AddStandardParameters(sXmlReportData), this.DornenoApplication.User.UserName);
				}
			}
			catch (SocketException e)
			{
				Trace.WriteLine(e);
				bConnectionError = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			finally
			{
				if (bRegisteredChannel)
				{
					ChannelServices.UnregisterChannel(objTcpChannel);
				}
			}
			if (bConnectionError)
			{
				throw new Exception(DornenoApplication.LoadString("BACKGROUND_ERROR"));
			}

			return sProcessID;
		}

		/// <summary>
		/// Finds or creates the personal report for a book or for a related list and configures its
		/// query; returns the report key, or empty when the caller is anonymous or no key could be
		/// obtained. An exception is logged and the key reached so far is still returned.
		/// </summary>
		[WebMethod]
		public string WebSvcCreatePersonalReport(string sBookKey, string sXMLRelInfo)
		{
			string sReportKey = string.Empty;
			if (!this.User.Identity.IsAuthenticated)
				return sReportKey;

			string sRelTypeKey = string.Empty;
			string sBookType = string.Empty;
			string sItemType = string.Empty;
			string sTab = string.Empty;
			// Keeps the key as received, because DecodeTableLevel below rewrites sBookKey by ref
			// and the sort and filter lookups use this value.
			string sOldBookKey = sBookKey;
			string sFirstRelatedListItemKey = string.Empty;
			string sAddressRoleKey = string.Empty;
			bool bIsParent = false;
			int numberOfTableLevels;

			sReportKey = string.Empty;
			
			// Get Report Object
			DornenoRpt.DornenoRpt rptDefaultObject = new DornenoRpt.DornenoRpt(this.DornenoApplication);
			try
			{
				// hasParsedXml distinguishes the related-list mode, where relation info was
				// supplied, from the plain book mode; most choices below branch on it.
				bool hasParsedXml = false;
				if (!string.IsNullOrEmpty(sXMLRelInfo))
				{
					hasParsedXml = true;
					this.SetRelatedInfo(sXMLRelInfo, out sTab, out sItemType, out sBookType, out bIsParent, out sFirstRelatedListItemKey, out sAddressRoleKey);
				}
				// Extract numberOfTableLevel from bookKey
				numberOfTableLevels = this.DornenoApplication.Item.DecodeTableLevel(ref sBookKey);

				// Set SEARCH element (filter and item)...
				IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, this.DornenoApplication);

				// A FAVORITES item points at the real book through its MARK column; both keys
				// switch to that book and it is reloaded as a CONTAINER.
				if (string.Compare(diItem.ItemType, "FAVORITES", true) == 0)
				{
					sOldBookKey = DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow["MARK"]);
					sBookKey = sOldBookKey;
					diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, this.DornenoApplication, "CONTAINER");
				}
				string sFieldSort = string.Empty;

				// In related-list mode the stored sort column belongs to the parent item; in book
				// mode it belongs to the key as received.
				if (hasParsedXml)
				{
					sFieldSort = AppStatus.GetSortColumn(diItem.ParentItem, sTab);
				}
				else
				{
					sFieldSort = AppStatus.GetSortColumn(sOldBookKey, sTab);
				}

				// For TABLECON books the filter lookups use the decoded key instead of the one
				// received.
				if (string.Compare(diItem.ItemType2, "TABLECON", true) == 0)
					sOldBookKey = sBookKey;

				string sFilterFields = AppStatus.GetFilterFields(sOldBookKey, sTab);
				string sFilterValues = AppStatus.GetFilterValues(sOldBookKey, sTab);

				string sCaption = string.Empty;
				// Related-list mode names the report after the parent book plus the item's
				// IT_SEQUENCE; book mode uses the book name and takes the book type from the item.
				if (hasParsedXml)
				{
					sCaption = this.DornenoApplication.Item.BookName(diItem.ParentItem) + " " + DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow["IT_SEQUENCE"]);
				}
				else
				{
					sCaption = this.DornenoApplication.Item.BookName(sBookKey);
					sBookType = diItem.ItemType2;
				}

				sCaption = this.DornenoApplication.LoadString("REPORT_PERSONAL").Replace("%1", sCaption);

				// Get rel items to find reports
				GaltaNia.GaltaNia diRelItems = new GaltaNiaGeneral("RPTPERSONAL", this.DornenoApplication);
					// The caption is the lookup key: an RPTPERSONAL item whose TEXT1 equals it
					// under a REPORT parent is treated as this user's existing report.
					diRelItems.Filter.AddFilter("TEXT1", "=" + this.DornenoApplication.DataConn.SqlEncode(sCaption));
					diRelItems.SetItemFromParent("REPORT");

				if ((diRelItems.ItemDataSet != null) && (diRelItems.ItemDataSet.Tables.Count > 0) && (diRelItems.ItemDataSet.Tables[0].Rows.Count > 0))
				{
					// The first matching row is reused; its key list cache and ItemKeys are
					// cleared and ItemKey set so the keys added below replace the old ones.
					sReportKey = DornenoGlobal.ConvertNullAndTrim(diRelItems.ItemDataSet.Tables[0].Rows[0]["ITEM_KEY"]);
					if (sReportKey.Length > 0)
					{
						rptDefaultObject.FromKey(sReportKey);
						rptDefaultObject.ResetKeysListCache();
						rptDefaultObject.Query.ItemKeys.Clear();
						rptDefaultObject.Query.ItemKey = sBookKey;
					}
				}
				else
				{
					// Without a match a new personal report with a Grid layout is created for the
					// book.
					sReportKey = rptDefaultObject.NewPersonalReport(sBookKey, sBookType, sCaption, DornenoRptLayout.DornenoLayoutType.Grid);
				}

				if (sReportKey.Length > 0)
				{
					
					// Containers get their stored filter applied; the two configured root books
					// add only their own key, other containers add their hierarchy through
					// SetPersonalReportItemKeys, and non-containers add the book key.
					if ((diItem != null) && (diItem is IGaltaNiaContainer))
					{
						diItem.SetItemFilter(sFilterFields, sFilterValues);
						
						if ((string.Compare(diItem.ItemKey, diItem.Application.Config.ZtcRootBookKey, true) == 0) || (string.Compare(diItem.ItemKey, diItem.Application.Config.ZtcRootExclusiveDocumentBookKey, true) == 0))
						{
							rptDefaultObject.Query.ItemKeys.Add(diItem.ItemKey);
						}
						else
							SetPersonalReportItemKeys(diItem as IGaltaNiaContainer, rptDefaultObject);

					}
					else
						rptDefaultObject.Query.ItemKeys.Add(sBookKey);
					// Fallback so the query always has an ItemKey when a book key is known.
					if ((rptDefaultObject.Query.ItemKey.Length == 0) && (sBookKey.Length > 0))
						rptDefaultObject.Query.ItemKey = sBookKey;
					rptDefaultObject.Query.BookType = sBookType;
					// Only CONTACTMAILINGCODE in related-list mode keeps the related item type;
					// otherwise the item type is the child type of the book type.
					if (hasParsedXml && string.Compare(sBookType, "CONTACTMAILINGCODE") == 0)
					{
						rptDefaultObject.Query.ItemType = sItemType;
					}
					else
					{
						rptDefaultObject.Query.ItemType = rptDefaultObject.BookChildType(sBookType);
					}
					// Any book type containing "EMAIL" is stored as DOCUMENT, after the item type
					// above was derived from the original book type.
					if (rptDefaultObject.Query.BookType.IndexOf("EMAIL") >= 0)
						rptDefaultObject.Query.BookType = "DOCUMENT";
					
					// Determine ProfileKey
					if (hasParsedXml)
					{
						string _linkedProfileKey = string.Empty;
						int intLinkTypeIndex = EvdaBex.DornenoProfile.LinkedProfileItemTypeIndex(sItemType);
						if (intLinkTypeIndex >= 0)
						{
							_linkedProfileKey = diItem.ListFields.GetLinkedProfileKey((EvdaBex.DornenoProfile.LinkedProfileItemType)intLinkTypeIndex);
						}
						if (string.IsNullOrWhiteSpace(_linkedProfileKey))
						{
							if (sFirstRelatedListItemKey.Length == 0)
							{
								GetRelItemKeysParameters pars = new GetRelItemKeysParameters();
								pars.OrderBy = "I.IT_SEQUENCE DESC"; // get last one
								string[] relItemKeys = diItem.GetRelItemKeys(sItemType, sTab, bIsParent, pars);
								if (relItemKeys != null && relItemKeys.Length > 0)
								{
									sFirstRelatedListItemKey = relItemKeys[0];
								}
							}
							rptDefaultObject.Query.ItemProfileKey = diItem.SetLinkedProfile(sItemType, sFirstRelatedListItemKey);
						}
						else
						{
							rptDefaultObject.Query.ItemProfileKey = _linkedProfileKey;
						}
					}
					else if (string.Compare(sBookType, "TABLECON", true) == 0)
					{
						new GaltaNias.OGaltaNiaTable(sBookKey, this.DornenoApplication);
						if (numberOfTableLevels >= 1)
						{
							rptDefaultObject.Query.ItemProfileKey = "MULTITABLECONDEF";
							sFieldSort = "TEXT1";
							for (int i = 2; i < numberOfTableLevels; i++)
								sFieldSort += (", TEXT" + i.ToString());
						}
						else
							rptDefaultObject.Query.ItemProfileKey = "TABLECONDEF";
						rptDefaultObject.Query.TableLevel = numberOfTableLevels;
					}
					else
					{
						rptDefaultObject.Query.ItemProfileKey = diItem.ItemProfileKey;
					}
					rptDefaultObject.Query.Fields.Clear();
					// Book fields are allowed only in related-list mode for a root item type,
					// matched as a whole "|type|" entry, and only when the tab is neither a mail
					// tab nor DSPDSPITEMS.
					if (hasParsedXml && this.DornenoApplication.Item.RootItemTypes.IndexOf("|" + sItemType + "|") >= 0 && sTab.IndexOf("MAIL") < 0 && string.Compare(sTab, "DSPDSPITEMS", true) != 0)
						rptDefaultObject.Query.AllowBookFields = true;
					// Fields were cleared first, so UpdateFields rebuilds them from the item type
					// and profile key set above before queries and sort order are applied.
					rptDefaultObject.Query.UpdateFields(rptDefaultObject.Query.ItemType, rptDefaultObject.Query.ItemProfileKey, string.Empty);
					rptDefaultObject.Query.UpdateQueries();
					rptDefaultObject.Query.SetSortOrder(sFieldSort);
					// Related-list mode shows BOOKSEQUENCE and hides SEQUENCE, book mode does the
					// reverse; SEQUENCE is only touched when BOOKSEQUENCE exists.
					DornenoRptField fieldBookSequence = rptDefaultObject.Query.Fields.FindField("BOOKSEQUENCE");
					if (fieldBookSequence != null)
					{
						fieldBookSequence.Show = (hasParsedXml ? 1 : 0);
						// Hide the default Sequence Field
						fieldBookSequence = rptDefaultObject.Query.Fields.FindField("SEQUENCE");
						if (fieldBookSequence != null)
							fieldBookSequence.Show = (hasParsedXml ? 0 : 1);
					}

					// Filter by AddressRole - and one combiniation to list only the rows from AddressRole
					if (!string.IsNullOrEmpty(sAddressRoleKey) && string.Compare("ALL", sAddressRoleKey, true) != 0)
					{
						IGaltaNia diAddressRole = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sAddressRoleKey, this.DornenoApplication);
						if (diAddressRole != null)
						{
							sFilterFields = sFilterFields + (sFilterFields.Length > 0 ? "|" : string.Empty) + "ADDRESSROLE";
							sFilterValues = sFilterValues + (sFilterValues.Length > 0 ? "|" : string.Empty) + "=" + DornenoGlobal.ConvertNullAndTrim(diAddressRole.ItemDataRow["SUBJECT1"]);
						}
					}
					// The book's BOL3 flag tells the report filter whether sequence values are
					// alphanumeric.
					bool bSequenceIsAlphanumeric = DornenoGlobal.ConvertNullToBool(diItem.ItemDataRow["BOL3"]);
					rptDefaultObject.SetPersonalReportFilter(sFilterFields, sFilterValues, hasParsedXml, bSequenceIsAlphanumeric, sRelTypeKey);
					rptDefaultObject.Query.UpdateQueryForWorkflow();
					// The report is saved only after the filter and workflow updates so the stored
					// item holds the final query.
					rptDefaultObject.SaveToItem();
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sReportKey;
		}

		/// <summary>
		/// Adds the container's hierarchical book keys to the report query, or the container's own
		/// key when there are none; errors are logged and keys added before them stay.
		/// </summary>
		private void SetPersonalReportItemKeys(IGaltaNiaContainer diItemContainer, DornenoRpt.DornenoRpt drpReport)
		{
			try
			{
				string sHierarchicalBookKeys = string.Empty;
				sHierarchicalBookKeys = diItemContainer.GetHierarchicalBookKeys("R");
				if (sHierarchicalBookKeys.Length > 0)
				{
					// The keys come back comma separated and quoted, so "'A','B'" adds A and B
					// after quotes are removed and blanks trimmed.
					foreach (string strHierarchicalBookKey in sHierarchicalBookKeys.Split(','))
					{
						if (strHierarchicalBookKey.Length > 0)
							drpReport.Query.ItemKeys.Add(strHierarchicalBookKey.Replace("'", string.Empty).Trim());
					}
				}
				else
				{
					drpReport.Query.ItemKeys.Add(diItemContainer.ItemKey);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Pairs "|" separated field names and values by index and adds each as a filter; the field
		/// string must be longer than one character. Fewer values than fields raises an index error
		/// that is logged, keeping the filters already added.
		/// </summary>
		private void SetItemFilter(IGaltaNia diItem, string sFilterFields, string sFilterValues)
		{
			try
			{

				if ((sFilterFields.Length > 1) && (sFilterValues.Length > 0))
				{
					string[] strFilterFields = sFilterFields.Split('|');
					string[] strFilterValues = sFilterValues.Split('|');
					for (int i = 0; i < strFilterFields.Length; i++)
					{
						diItem.Filter.AddFilter(strFilterFields[i], strFilterValues[i]);
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Reads relation settings from an encoded XML whose document element holds nodes tagged by
		/// an ID attribute; every out value is first set to empty or false so a failed or partial
		/// parse leaves defaults.
		/// </summary>
		private void SetRelatedInfo(string sXMLRelInfo, out string sRelTypeKey, out string sTab, out string sBookType, out bool bIsParent, out string sFirstRelatedListItemKey, out string sAddressRoleKey)
		{
			sRelTypeKey = string.Empty;
			sTab = string.Empty;
			sBookType = string.Empty;
			sAddressRoleKey = string.Empty;
			sFirstRelatedListItemKey = string.Empty;
			bIsParent = false;
			
			try
			{
				XmlDocument xmlRelInfoDoc = DornenoGlobal.CreateXmlDocument(DornenoGlobal.XmlDecode(sXMLRelInfo), true, true);
				if ((xmlRelInfoDoc != null) && (xmlRelInfoDoc.DocumentElement != null))
				{
					foreach (XmlNode xmlItemData in xmlRelInfoDoc.DocumentElement.ChildNodes)
					{
						// A child node without an ID attribute throws here, which ends the loop
						// and leaves later settings at their defaults; unknown IDs are ignored.
						switch (DornenoGlobal.ConvertNullAndTrim(xmlItemData.Attributes["ID"].Value))
						{
							case "RELTYPE":
								// Only the part before the first "|" is kept, so "R1|X" gives
								// "R1".
								sRelTypeKey = xmlItemData.InnerText.Split('|')[0];
								break;
							case "SELECTEDTAB":
								sTab = xmlItemData.InnerText;
								break;
							case "BOOKTYPE":
								sBookType = xmlItemData.InnerText;
								break;
							case "ISPARENT":
								bIsParent = DornenoGlobal.ConvertNullToBool(xmlItemData.InnerText);
								break;
							case "FIRSTRELLISTITEMKEY":
								sFirstRelatedListItemKey = xmlItemData.InnerText;
								break;
							case "ADDRESSROLE":
								sAddressRoleKey = xmlItemData.InnerText;
								break;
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
		/// Returns nothing either way; the criteria are XmlDecoded before the ADVANCEDSEARCH
		/// process is started.
		/// </summary>
		[WebMethod]
		public void WebSvcProcessAdvancedFilter(string sFilterCriteria)
		{
			if (!this.User.Identity.IsAuthenticated)
				return;

			this.StartBackgroundProcess("ADVANCEDSEARCH", DornenoGlobal.XmlDecode(sFilterCriteria));
		}

		#region Scan functionality
		/// <summary>
		/// Returns "OK" after requesting SCANTOPDF, and empty when the caller is anonymous or
		/// starting the process throws.
		/// </summary>
		[WebMethod]
		public string WebSvcScanToPdfInBackground(string sXmlParam)
		{
			string returnValue = string.Empty;
			try
			{
				if (!User.Identity.IsAuthenticated)
					return returnValue;
				
				this.StartBackgroundProcess("SCANTOPDF", sXmlParam);
				returnValue = "OK";
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return returnValue;
		}
		#endregion

		/// <summary>
		/// Starts MANAGEMENTREPORTGENERATION and returns a progress page address carrying the file
		/// name and report type, or empty for anonymous callers, invalid XML or an exception.
		/// </summary>
		[WebMethod]
		public string WebSvcStartManagementReportGeneration(string sXmlParam)
		{
			string returnValue = string.Empty;
			string reportFileName = string.Empty;
			string reportType = string.Empty;
			try
			{
				if (!this.User.Identity.IsAuthenticated)
					return returnValue;
				var sxml = DornenoGlobal.CreateXmlDocument(sXmlParam, true, true);
				if (sxml == null)
				{
					Trace.WriteLine("WebSvcStartManagementReportGeneration: XML is invalid.");
					return returnValue;
				}
				else
				{
					// The loop stops at the FileName node, so ReportType is read, and affects the
					// Dutch name, only when its node comes before FileName.
					foreach (XmlElement element in sxml.DocumentElement.ChildNodes)
					{
						if (element.Attributes["KEY"].Value.Equals("ReportType"))
						{
							reportType = element.Attributes["VALUE"].Value;
						}
						else if (element.Attributes["KEY"].Value.Equals("FileName"))
						{
							reportFileName = element.Attributes["VALUE"].Value;
							// use the form name that is based on the user language
							if (this.DornenoApplication.User.Language.ToUpper().Equals("NL"))
							{
								reportFileName = reportFileName.Replace("Casereport", "Zaakrapportage");
								if (reportType == "AllCasesReport")
								{
									reportFileName = reportFileName.Replace("general", "algemeen");
								}
								element.Attributes["VALUE"].Value = reportFileName;
							}
							break;
						}
					}
					// The document is serialized again so the background process receives the
					// renamed file name.
					sXmlParam = sxml.InnerXml;
					this.StartBackgroundProcess("MANAGEMENTREPORTGENERATION", sXmlParam);
					// The file name and report type are appended to the query string as they are,
					// without URL encoding.
					returnValue = "DornenoProgressWindow.aspx?I=" + reportFileName +
								 "&ReportLayout=" + reportType;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return returnValue;
		}


		/// <summary>
		/// Convert the blob to pdf/xlsx or docx via the Dorneno.WOPI.Converter library.
		/// If successfully converted and bReturnLink=true, add file to conversion table and build WOPA link url
		/// for returning the converted file via WASL and closing the conversion between blob and converted file when opened in Office Online.
		/// 
		/// If successfully converted and bReturnLink=false, return the Office Online url but do not add conversion row and do not create WOPA link for the XLSX/DOCX file.
		/// The url will load the prepared file in Office Online in its prepared state and allow the user to edit the file.
		/// In order to return the edits and save the file to DORNENO, both the original and the prepared file need to 
		/// be included in the final zip for returning parameters.
		/// </summary>
		/// <param name="sBlobKey"></param>
		/// <param name="bReturnLink"></param>
		/// <returns></returns>
		[WebMethod]
		public string WebSvcConvertOfficeDocument(string sBlobKey, bool bReturnLink)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobKey, this.DornenoApplication, "BLOB") as IGaltaNiaBlob;
					if (diBlob != null)
					{
						//Convert
						using (Dorneno.WOPI.Converter.Convert docCvt = new Dorneno.WOPI.Converter.Convert(diBlob))
						{
							var cvrResult = docCvt.ConvertBlob();
							// ProtectedView and Converted both count as success; any other result
							// except Failed falls through to the empty return.
							if (cvrResult == Dorneno.WOPI.Converter.Result.ProtectedView || cvrResult == Dorneno.WOPI.Converter.Result.Converted)
							{
								//Generate link url
								using (Dorneno.WOPI.Library.WOPILink link = new Dorneno.WOPI.Library.WOPILink(diBlob.Application))
								{
									if (bReturnLink)
									{
										//Returned for WASL to load
										return "OK:" + link.GetLinkUrl(diBlob);
									}
									else
									{
										//Returned for WASL to display in a frame, no WASL link needed.
										return "OK:" + docCvt.NewFileName + "|" + link.GetShowOfficeOnlineJs(diBlob);	
									}
								}
							}
							else if (cvrResult == Dorneno.WOPI.Converter.Result.Failed)
							{
								//Error message for web handler
								return "ERROR:" + diBlob.Application.LoadString("OOS_CVTFAILED");
							}
						}
					}
				}
				// Empty also covers anonymous callers and a key that does not resolve to a blob;
				// "ERROR" below is reached only after an exception.
				return string.Empty;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return "ERROR";
		}
				
		/// <summary>
		/// Attempt to restore the pdf/xlsx file back to its original form.
		/// </summary>
		/// <param name="sBlobKey"></param>
		/// <returns></returns>
		[WebMethod]
		public string WebSvcRevertOfficeDocument(string sBlobKey)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobKey, this.DornenoApplication, "BLOB") as IGaltaNiaBlob;
					if (diBlob != null)
					{
						//Convert
						using (Dorneno.WOPI.Converter.Convert docCvt = new Dorneno.WOPI.Converter.Convert(diBlob))
						{
							var cvrResult = docCvt.RestoreBlob();
							// Both success results return the restored file name; every other
							// result gives an empty string.
							if (cvrResult == Dorneno.WOPI.Converter.Result.ProtectedView || cvrResult == Dorneno.WOPI.Converter.Result.Converted)
							{
								return "OK:" + docCvt.NewFileName;
							}
						}
					}
				}
				return string.Empty;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return "ERROR";
		}

		/// <summary>
		/// Get the filemodified date by blob key.
		/// </summary>
		/// <param name="sBlobKey"></param>
		/// <returns></returns>
		[WebMethod]
		public string WebSvcGetBlobModificationData(string sBlobKey)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobKey, this.DornenoApplication, "BLOB") as IGaltaNiaBlob;
					// The answer is the file's modified timestamp and the user it is checked out
					// by, joined by "|"; empty when the blob or its file does not exist.
					if (diBlob != null && diBlob.FileExists)
						return DornenoGlobal.TimestampString(diBlob.GetFileModifiedDate(true)) + "|" + diBlob.CheckedOutBy;
				}
				return string.Empty;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return "ERROR";
		}

		/// <summary>
		/// Check whether the current user holds a WebDAV lock on the blob.
		/// </summary>
		/// <param name="sBlobKey"></param>
		/// <returns></returns>
		[WebMethod]
		public bool WebSvcCurrentUserHasWebDavLock(string sBlobKey)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					var app = this.DornenoApplication;
					// True when a WEBDAVLOCK row with a non-null type exists for this blob and
					// user; both values go through SqlEncode before being placed in the query
					// text.
					return !string.IsNullOrEmpty(app.DataConn.SqlFirstString(
						string.Format("SELECT WEBDAVLOCK_KEY FROM WEBDAVLOCK WHERE ITEM_KEY={0} AND USER_NAME={1} AND WEBDAVLOCK_TYPE IS NOT NULL", app.DataConn.SqlEncode(sBlobKey), app.DataConn.SqlEncode(app.User.UserName))));
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return false;
		}

		/// <summary>
		/// Create the file version if the filemodified date is more than two seconds later than the given timestamp
		/// </summary>
		/// <param name="sBlobKey"></param>
		/// <param name="sLastModifiedTimestamp"></param>
		[WebMethod]
		public void WebSvcCreateFileVersion(string sBlobKey, string sLastModifiedTimestamp)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					var dToDate = Dorneno.EvdaBex.DornenoGlobal.TimestampToDate(sLastModifiedTimestamp);
					var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobKey, this.DornenoApplication, "BLOB") as IGaltaNiaBlob;
					// Strictly more than two seconds newer is required: with a given timestamp of
					// 10:00:00 a file dated 10:00:02 creates no version, one dated 10:00:03 does.
					if (diBlob != null && diBlob.UseVersionManagement && diBlob.GetFileModifiedDate(true) > dToDate.AddSeconds(2))
						diBlob.CreateFirstVersionFile(null);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Check whether a DDC request of the current user is still in progress.
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		public string CheckDDCInProgress()
		{
			string sRetVal = string.Empty;
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					var app = this.DornenoApplication;
					// With retry disabled every call answers NOTINPROGRESS and the stored status
					// is not touched.
					if (!app.Config.EnableRetryForDDCRequest)
					{
						return "NOTINPROGRESS";
					}
					string sTimestamp = app.User.GetAppStatus("DDCINPROGRESS",1,"1","0");
					// "0" means no request recorded. Each NOTINPROGRESS answer stamps the current
					// time, so a call at 12:00:00 gets NOTINPROGRESS, one at 12:00:03 gets
					// INPROGRESS, and one at 12:00:05 is past 4 seconds and gets NOTINPROGRESS
					// with a new stamp.
					if (sTimestamp != "0")
					{
						DateTime dtTimestamp = Dorneno.EvdaBex.DornenoGlobal.TimestampToDate(sTimestamp);
						if (System.DateTime.Now.Subtract(dtTimestamp).TotalSeconds > 4) //More than 4 seconds in progress
						{
							app.User.SetAppStatus("DDCINPROGRESS", 1, "1",Dorneno.EvdaBex.DornenoGlobal.TimestampString());
							sRetVal = "NOTINPROGRESS";
						}
						else
						{
							sRetVal = "INPROGRESS";
						}
					}
					else
					{
						app.User.SetAppStatus("DDCINPROGRESS", 1, "1", Dorneno.EvdaBex.DornenoGlobal.TimestampString()); //Set to in progress
						sRetVal = "NOTINPROGRESS";
					}				

				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			// Empty for anonymous callers or after an exception.
			return sRetVal;
		}

		/// <summary>
		/// Unlock the blob for the current user.
		/// </summary>
		/// <param name="sBlobKey"></param>
		[WebMethod]
		public void WebSvcUnlock(string sBlobKey)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					// The unlock is done in the current user's name; a key that is not a blob is
					// skipped silently.
					var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobKey, this.DornenoApplication, "BLOB") as IGaltaNiaBlob;
					if (diBlob != null)
						diBlob.Unlock(this.DornenoApplication.User.UserName);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		
		[WebMethod]
		public string WebSvcStartAnonymization(string sAnonymizationXml)
		{
			string sProcessID = "FAILED";
			try
			{
				// Both authentication and the MayAnonymizeFiles right are required; otherwise
				// "FAILED" is returned without an error message.
				if (this.User.Identity.IsAuthenticated && this.DornenoApplication.User.MayAnonymizeFiles)
				{
					this.StartBackgroundProcess("Anonymization", sAnonymizationXml);
					sProcessID = "OK";
				}
			}
			catch (Exception e)
			{
				// On an exception the caller receives "FAILED|" followed by the localized error
				// text.
				sProcessID = sProcessID + "|" + this.DornenoApplication.LoadString("ANONYMIZATIONINITSESSION_ERROR");
				Trace.WriteLine(e);
			}
			return sProcessID;
		}

		/// <summary>
		/// Reset the ScanXmlCache after e.g. the track/trace settings has been changed for the logged on user.
		/// This ScanXmlCache was initialized for this user on a previous request, and the next request may be handled
		/// by another app pool/process than the previous one, so we need to trigger a new refresh of the cached XML.
		/// This call fixes the issue in which it would report that certain tracks are succeeded, while they fail upon clicking the tracks.
		/// In the code the check is made with the config settings from the new app pool/process, while the cached XML
		/// belongs to the previous app pool/process. This can lead to a mismatch.
		/// </summary>
		/// <param name="sAction"></param>
		/// <returns></returns>
		[WebMethod]
		public string WebSvcResetScanXmlCache(string sAction)
		{
			// Returns "OK" after the reset, "FAILED" when it throws, and empty for anonymous
			// callers.
			if (this.User.Identity.IsAuthenticated)
			{
				try
				{
					Trace.WriteLine(string.Format("ResetScanXmlCache for user {0} because of action {1}", this.DornenoApplication.User.UserName, sAction));
					this.DornenoApplication.Config.ResetScanXmlCache();
				    return "OK";
                }
				catch (Exception e)
				{
					Trace.Write(e);
                }
                return "FAILED";
            }
            return string.Empty;
        }

		[WebMethod]
		public string WebSvcStartMSTeamsSync(string sTeamsSyncXml)
		{
			string sProcessID = "FAILED";
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					this.StartBackgroundProcess("MSTEAMSSYNC", sTeamsSyncXml);
					// Success returns "OK|" plus a localized queued message; failure after an
					// exception returns "FAILED|" plus a localized error.
					sProcessID = "OK|" + this.DornenoApplication.LoadString("MSTEAMSSYNC_ADDEDTO_QUEUE");
				}
			}
			catch (Exception e)
			{
				sProcessID = sProcessID + "|" + this.DornenoApplication.LoadString("MSTEAMSSYNC_START_ERROR");
				Trace.WriteLine(e);
			}
			return sProcessID;
		}

		[WebMethod]
		public String WebSvcOpenJoniAI()
		{
			try
			{
				// The button click data is returned as JSON only when the user is authenticated
				// and the feature is enabled; otherwise, or after an error, the result is empty.
				if (this.User.Identity.IsAuthenticated && this.DornenoApplication.Config.JoniAiEnabled)
				{
					var joniaiClickData = EvdaBex.JoniAi.GenerateButtonClickData(DornenoApplication);
					return JsonConvert.SerializeObject(joniaiClickData);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return string.Empty;
		}
		[WebMethod]
		public String WebSvcLanguageChange(String sNewLanguage)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					// Only a two-letter, all-letter code is accepted; anything else, including
					// null, returns empty without changing the language.
					if (sNewLanguage != null && sNewLanguage.Length == 2)
					{
						//Check if it can be converted to a DORNENO language nr
						if (sNewLanguage.All(c => char.IsLetter(c)))
						{
							// The code is normalized against the configured languages and default,
							// and that normalized value is what gets stored and returned.
							var normalizedLanguage = Dorneno.EvdaBex.DornenoGlobal.NormalizeLanguage(sNewLanguage, DornenoApplication.Config.DefaultLanguage, DornenoApplication.Config.Languages);

							DornenoApplication.User.Language = normalizedLanguage;
							//Change cookies to save new language, or handler gained via this call does not know which language the new requester has.
							Dorneno.EvdaBex.DornenoGlobal.SetCookie("D5UserLanguage", normalizedLanguage, false);
							Dorneno.EvdaBex.DornenoGlobal.SetCookie("D5LanguageSet", normalizedLanguage, true);
							return normalizedLanguage;
						}
					}

				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return string.Empty;
		}

		[WebMethod]
		public string WebSvcStartCopyMainCaseDocuments(string sCopyMainCaseDocumentsXml)
		{
			string sProcessID = "FAILED";
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					// Returns "OK" once the process is requested; "FAILED|" plus a localized
					// message after an exception.
					this.StartBackgroundProcess("CopyMainCaseDocuments", sCopyMainCaseDocumentsXml);
					sProcessID = "OK";
				}
			}
			catch (Exception e)
			{
				sProcessID = sProcessID + "|" + this.DornenoApplication.LoadString("COPY_MAINCASEDOCUMNET_START_ERROR");
				Trace.WriteLine(e);
			}
			return sProcessID;
		}

		[WebMethod]
		public string WebSvcStartSendDocumentsDigitally(string sSendDigitalXml)
		{
			string sProcessID = "FAILED";
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
                   // Without the MaySendDigitalDocuments right the call returns "FAILED" and
                   // starts nothing.
                   if (this.DornenoApplication.User.MaySendDigitalDocuments)
					{
						this.StartBackgroundProcess("SendDocumentsDigitally", sSendDigitalXml);
						sProcessID = "OK";
					}
				}
			}
			catch (Exception e)
			{
				sProcessID = sProcessID + "|" + this.DornenoApplication.LoadString("SENDDIGITALINITSESSION_ERROR");
				Trace.WriteLine(e);
			}
			return sProcessID;
		}
    }
}
