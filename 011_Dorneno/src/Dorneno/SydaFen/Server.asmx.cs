/*
 * Exposes an ASMX web service, callable over SOAP and, through ScriptService, from script, that
 * serves books, item profiles, list items, file transfers, file locks and user settings. Most web
 * methods follow one shape: ClientHeader, filled from the incoming SOAP header, is checked with
 * Authenticated(); a clsDirectApp is built for the header's user and the current HttpContext; the
 * call is forwarded; TearDown is called and the result is returned. Most exceptions are written to
 * Trace and swallowed, so the client gets a fixed fallback value such as null, an empty string,
 * false or -1 rather than a SOAP fault. File transfers take several calls in order: StartUpload,
 * UploadFilePart and EndUpload for files; StartUploadScan, UploadScanPart and EndUploadScan for
 * scans; DownloadBlob and then EndDownload for downloads, which are staged under the mapped
 * Download folder. The constructor raises the script timeout to 90 seconds and Dispose restores
 * the saved value.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Decos.TorraDex;
using WelteRia;
using Dorneno.Utils.JoinNow;
using JoinNow.Entities;
using Newtonsoft.Json;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// Namespace  : SydaFen
	/// Class      : Server
	/// Description: Server controller
	/// </summary>

	[WebService(Namespace = "http://www.dorneno.example/decosdirect/server")]
	[ScriptService]
	public class Server : SydaFenWebService
	{
		/// <summary>
		/// Filled by the ASMX runtime from the inbound SOAP header named by each method's
		/// SoapHeader attribute, so it is per request. Its Authenticated() result gates almost
		/// every method. UserId, ClientApplicationId and Language are copied into the clsDirectApp
		/// that does the work. Login, UseSingleLogon and IsDornenoDirectUser also write to it,
		/// through UserId and SetAllowedLoginEntry.
		/// </summary>
		public AuthHeader ClientHeader;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This is used to reset the ScriptTimeout value so the .NET cannot change the e.g. Session.Timeout. 
		/// </summary>
		private int m_iServerScriptTimeout = -1;
		/// <summary>
		/// Runs once per request, because ASMX creates a new service instance for every call; the
		/// timeout change and the compression flag therefore apply to every request.
		/// </summary>
		public Server()
		{
			// Empty designer hook, kept so the designer pattern stays intact; it creates nothing,
			// so components stays null.
			InitializeComponent();

			// Save original script timeout
			m_iServerScriptTimeout = Server.ScriptTimeout;

			// The old value was saved in m_iServerScriptTimeout just above; Dispose restores it,
			// so the 90 second limit lasts only for this request's lifetime.
			Server.ScriptTimeout = 90;

			// Copies the DisableCompressionDDC config value into the static
			// NortaLia.DisableCompression before any web method runs, so each request picks up the
			// current configuration.
			NortaLia.DisableCompression = DornenoApplication.Config.DisableCompressionDDC;
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in the code shown, so in practice this branch is
			// skipped; it is the standard designer disposal pattern.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// The field starts at -1 and only the constructor sets it, so -1 means no timeout was
			// captured and nothing is restored. The Server null check covers a disposal that
			// happens when no HTTP context is reachable.
			if (m_iServerScriptTimeout >= 0 && Server != null)
			{
				// Restore original ScriptTimeout (value of .NET web.config)
				Server.ScriptTimeout = m_iServerScriptTimeout;
			}

			// Base disposal runs last, after the timeout is restored, so the restore still has
			// access to the server utility object.
			base.Dispose(disposing);
		}

		#endregion Component Designer generated code


		/// <summary>
		/// Get all books of a given book group
		/// if parent is empty all book groups of the user are returned
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetBooks(string sParentKey, string sItemTypeKey, string sNeededRights)
		{
			// Template for most methods below: any exception from header checks, app creation or
			// the forwarded call lands in the catch, and the method then returns its fallback
			// value.
			try
			{
				// When the header does not authenticate, control skips to the final return, so the
				// client cannot tell an unauthenticated call from a failed one; both get null.
				if (ClientHeader.Authenticated())
				{
					// A new clsDirectApp is built per call from the header's user id and the
					// request context; no app object is shared between web methods.
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Set before GetBooks so the app knows which client application issued the
					// request.
					reqApp.ClientApplicationId = ClientHeader.ClientApplicationId;
					// The item type handed on is always the literal CONTAINER, and the header's
					// own user id is passed as the user whose books are listed.
					DataSet ds = reqApp.GetBooks(sParentKey, "CONTAINER", ClientHeader.UserId, sNeededRights);
					reqApp.TearDown();

					return ds;
				}
			}
			catch (Exception e)
			{
				// The exception is only traced; the client receives the null below.
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// WebMethod to retrieve the available Mergefiled macro's
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string[] GetMergeFieldMacro()
		{
			// Starts as null, so both an unauthenticated header and an exception return null to
			// the caller.
			string[] sMacroList = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					// Unlike most methods here, the app object is used inline and no TearDown call
					// follows.
					sMacroList = new clsDirectApp(ClientHeader.UserId, Context).GetMergeFieldMacro();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sMacroList;
		}
		/// <summary>
		/// Returns the DOCUMENT books the header's user may reach with the rights in sNeededRights,
		/// as an XML string from GetBooksAsXML, or null when not authenticated or on error.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetDocumentBooks(string sNeededRights)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// DOCUMENT is the fixed book kind; the caller chooses only the rights string.
					string output = reqApp.GetBooksAsXML("DOCUMENT", ClientHeader.UserId, sNeededRights);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Same as GetDocumentBooks but for the ADDRESS book kind with fixed read rights R; null on
		/// failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetAddressBooks()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Rights are fixed to R here, so the caller cannot ask for stronger rights
					// through this method.
					string output = reqApp.GetBooksAsXML("ADDRESS", ClientHeader.UserId, "R");
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Same as GetAddressBooks but for the FOLDER book kind, again with fixed rights R.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetFolderBooks()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetBooksAsXML("FOLDER", ClientHeader.UserId, "R");
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}

		/// <summary>
		/// Generic form of the three methods above: the caller picks the parent key and the rights.
		/// It differs from them by returning an empty string rather than null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetBooksAsXML(string sParentKey, string sNeededRights)
		{
			string output = string.Empty;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Only null is replaced with R; an empty rights string is passed on unchanged.
					if (sNeededRights == null)
						sNeededRights = "R";
					// No TearDown call follows in this method.
					output = reqApp.GetBooksAsXML(sParentKey, ClientHeader.UserId, sNeededRights);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return output;
		}

		/// <summary>
		/// Forwards the item key and returns the author string; an empty string is returned when
		/// not authenticated or on error.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetAuthor(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetAuthor(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		/// <summary>
		/// Forwards the document id and returns the title, or null when not authenticated or on
		/// error.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetDocumentTitle(string sDocumentId)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetDocumentTitle(sDocumentId);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Returns the database type as a number, with -1 meaning not authenticated or failed.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int GetDatabaseType()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Convert.ToInt16 throws OverflowException if the value is outside the short
					// range; that lands in the catch and -1 is returned. A valid value is widened
					// back to int on return.
					short output = Convert.ToInt16(reqApp.DatabaseType());
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return -1;
		}

		/// <summary>
		/// Retrieves all the listitems for a given filter
		/// </summary>
		/// <param name="sFields">comma separated field list</param>
		/// <param name="sFilter">SQL filter string</param>
		/// <param name="sProcessName">process dialog type name</param>
		/// <returns>data set with listitems</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetListItems(string sFields, string sFilter, string sProcessName, bool bIsSaveForm)
		{
			// Forwards the field list, SQL filter, process name and save-form flag unchanged; null
			// is returned on failure.
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);

					DataSet output = reqApp.GetListItems(sFields, sFilter, sProcessName, bIsSaveForm);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Retrieves all the listitems for a given filter
		/// </summary>
		/// <param name="sFields">comma separated field list</param>
		/// <param name="sFilter">Xml filter string</param>
		/// <param name="sProcessName">process dialog type name</param>
		/// <returns>data set with listitems</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetFilteredListItems(string sFields, string sFilter, string sProcessName, bool bIsSaveForm, string sTablePrefix, string sSelectedBookKey)
		{
			// Turns an XML filter into SQL and then lists items. FILTERSQL children supply raw
			// SQL, FILTERXML children supply column and value pairs that feed DornenoFilter, and
			// the two parts are joined with AND.
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					DornenoFilter oFilter = null;
					// Ordinal, case-sensitive comparison: only the exact string
					// ADDRESSCONTACTLOOKUP turns on the I. column prefix below.
					bool IsAdressContactLookup = string.Compare(sProcessName, "ADDRESSCONTACTLOOKUP") == 0;

					// With a null or empty sFilter the document stays empty, ChildNodes.Count is 0
					// and the parsing block is skipped; sFilter then reaches GetListItems exactly
					// as the client sent it. Malformed XML throws XmlException here, and the
					// method returns null.
					XmlDocument oFilterXml = new XmlDocument();
					if (sFilter != null && sFilter.Length > 0)
						oFilterXml.LoadXml(sFilter);
					if (oFilterXml != null)
					{
						// The container is built from sSelectedBookKey; its item profile later
						// decides which columns carry an input mask.
						var oSelectedItemContainer = new Dorneno.GaltaNias.OGaltaNiaContainer(sSelectedBookKey, reqApp.LbApp);
						// Created whenever the request is authenticated, even for an empty filter,
						// and passed on to GetListItems at the end.
						oFilter = new DornenoFilter(reqApp.LbApp, (IGaltaNia)oSelectedItemContainer);
						//add filter values
						if (oFilterXml.ChildNodes.Count > 0 && oFilter != null)
						{
							// Only the children of the first top-level node are read; that node's
							// name is not checked, so <FILTER><FILTERSQL>A=1</FILTERSQL><FILTERXML
							// FIELDNAME="NAME" FILTERVALUE="x"/></FILTER> yields one SQL part and
							// one column filter.
							XmlNodeList oNodeCol = oFilterXml.ChildNodes[0].ChildNodes;
							string sFilterSql = string.Empty;
							string sFilterColumn = string.Empty;
							string sFilterValue = string.Empty;
							string sItemProfileKey = oSelectedItemContainer.ItemProfileKey;
							var itemProfile = new DornenoProfile(reqApp.LbApp, sItemProfileKey);
							// Input mask stripping is possible only when the profile table has an
							// INPUTMASK column; without it, values are used as typed.
							var hasInputmask = itemProfile.ProfileDataTable.Columns.Contains("INPUTMASK");
							// Cleared so the raw XML text is not used as SQL; from here on sFilter
							// holds only the FILTERSQL text plus the generated column conditions.
							sFilter = string.Empty;

							foreach (XmlNode oNode in oNodeCol)
							{
								switch (oNode.Name)
								{
									case "FILTERSQL":
										// Each FILTERSQL node overwrites sFilter, so with several
										// such nodes the last one wins.
										sFilter = DornenoGlobal.XmlDecode(DornenoGlobal.ConvertNullAndTrim(oNode.InnerText));
										break;
									case "FILTERXML":
										// A FILTERXML node without a FIELDNAME or FILTERVALUE
										// attribute makes Attributes[...] return null, the .Value
										// access throws, and the whole call returns null.
										sFilterColumn = DornenoGlobal.XmlDecode(DornenoGlobal.ConvertNullAndTrim(oNode.Attributes["FIELDNAME"].Value));
										sFilterValue = DornenoGlobal.XmlDecode(DornenoGlobal.ConvertNullAndTrim(oNode.Attributes["FILTERVALUE"].Value));
										// When the profile field for this column has a non-empty
										// input mask, the mask characters are removed so the value
										// compares against stored data rather than against the
										// formatted display text.
										if (hasInputmask && itemProfile[sFilterColumn, true] != null && itemProfile[sFilterColumn, true].InputMask.Length > 0)
											sFilterValue = DornenoProfile.StripInputMaskFromValue(itemProfile[sFilterColumn, true], sFilterValue, true);
										// For the contact lookup every column except COMPANY
										// (compared case-insensitively) gets the I. table alias,
										// for example FIELDNAME SURNAME becomes I.SURNAME while
										// Company stays Company.
										if (IsAdressContactLookup && string.Compare(sFilterColumn, "COMPANY", true) != 0)
											sFilterColumn = "I." + sFilterColumn;

										// Column filters accumulate in oFilter; they are turned
										// into SQL after the loop, so node order does not affect
										// the result.
										oFilter.AddFilter(sFilterColumn, sFilterValue);
										break;
									// Nodes with any other name are ignored.
									default:
										break;
								}
							}

							// Builds the SQL for all collected column filters, qualified by the
							// caller's table prefix.
							sFilterSql = oFilter.GetFilterSQL(sTablePrefix);
							oFilter.GetFilterSQL();
							// AND is inserted only when both parts are non-empty. For example
							// FILTERSQL A=1 plus a generated condition B='x' gives A=1 AND B='x';
							// with no FILTERSQL node the result is just B='x'.
							if (sFilter.Length > 0 && sFilterSql.Length > 0)
								sFilter += " AND ";
							sFilter += sFilterSql;
						}
					}


					// The empty string and 1000 are fixed arguments to GetListItems, and the same
					// oFilter is passed along with the combined SQL.
					DataSet output = reqApp.GetListItems(sFields, sFilter, sProcessName, bIsSaveForm, string.Empty, 1000, oFilter);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return null;
		}

		/// <summary>
		/// Retrieves the profile information for a given item profile key
		/// </summary>
		/// <param name="sItemProfileKey">the item profile key to retrieve</param>
		/// <param name="bListView">true to include list view fields</param>
		/// <param name="bFormView">true to incluye form view fields</param>
		/// <returns>a DataSet with two tables: the first table contains the Profile information, the second one containes the specific profile fields</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetItemProfileByKey(string sItemProfileKey, bool bListView, bool bFormView)
		{
			// Stays null for an unauthenticated header or an exception; no TearDown call follows
			// the forwarded call.
			DataSet ds = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);

					ds = reqApp.GetItemProfileByKey(sItemProfileKey, bListView, bFormView);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return ds;
		}

		/// <summary>
		/// Retrieves a specific profile for a given DocumentBook key
		/// </summary>
		/// <param name="sDocumentBookKey">The DocumentBook key to retrieve the profile for</param>
		/// <param name="bListView">true to include list view fields</param>
		/// <param name="bFormView">true to incluye form view fields</param>
		/// <returns>a DataSet with two tables: the first table contains the Profile information, the second one containes the specific profile fields</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetItemProfile(string sDocumentBookKey, bool bListView, bool bFormView)
		{
			// Same contract as GetItemProfileByKey, but the profile is found through a document
			// book key instead of an item profile key.
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);

					DataSet output = reqApp.GetItemProfile(sDocumentBookKey, bListView, bFormView);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Forwards the address key and returns the contact profile DataSet, or null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetAddressContactProfile(string sAddressKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					DataSet output = reqApp.GetAddressContactProfile(sAddressKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Returns the app's answer for the book; false is also the value for an unauthenticated
		/// header or an error, so a failed call looks the same as a book whose handled items are
		/// writable.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool AreHandledItemsReadOnly(string sBookKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.AreHandledItemsReadOnly(sBookKey);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}
		/// <summary>
		/// Variant of GetRelItemFieldValues that also forwards a folder tab key.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetRelItemFieldValuesWithFolderTab(string sRelItemTypeKey, string sRelItemKey, string sDocumentBookKey, string sFolderTabKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// The app method takes the document book key first, then the related item key
					// and type, so the argument order differs from this web method's parameter
					// order; the fourth argument is always an empty string.
					string output = reqApp.GetRelItemFieldValues(sDocumentBookKey, sRelItemKey, sRelItemTypeKey, string.Empty, sFolderTabKey);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}
		/// <summary>
		/// Same as GetRelItemFieldValuesWithFolderTab, with an extra table book key passed as the
		/// last argument.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetExternalRelItemFieldValues(string sRelItemTypeKey, string sRelItemKey, string sDocumentBookKey, string sFolderTabKey, string sTableBookKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Same argument reordering as above, with sTableBookKey appended after the
					// folder tab key.
					string output = reqApp.GetRelItemFieldValues(sDocumentBookKey, sRelItemKey, sRelItemTypeKey, string.Empty, sFolderTabKey, sTableBookKey);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}
		/// <summary>
		/// Returns the external book list string from the app, or an empty string on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetExternalBookList()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetExternalBookList();
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		/// <summary>
		/// Plain form with no folder tab or table book key; the document book key again goes first
		/// in the forwarded call.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetRelItemFieldValues(string sRelItemTypeKey, string sRelItemKey, string sDocumentBookKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetRelItemFieldValues(sDocumentBookKey, sRelItemKey, sRelItemTypeKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Forwards a postal code range with the house number as both a number and a string; an
		/// empty string means no result, not authenticated or an error.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string FindPostalCode(string sMinCode, string sMaxCode, long lHouseNum, string sHouseNum)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.FindPostalCode(sMinCode, sMaxCode, lHouseNum, sHouseNum);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return string.Empty;
		}

		/// <summary>
		/// Always returns a string: the app's extension when it is non-empty, otherwise the fixed
		/// fallback .dorneno. Each failure path is logged with its reason.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetExtension(string sItemKey)
		{
			// A placeholder used only in log text, so a failure before authentication still names
			// a user field in the trace line.
			string sUserId = "[not authenticated]";
			try
			{
				if (ClientHeader.Authenticated())
				{
					sUserId = ClientHeader.UserId;
					clsDirectApp reqApp = new clsDirectApp(sUserId, Context);
					string sResult = string.Empty;
					// This check is always true, since a constructor call never yields null; the
					// reqApp == null branch in the message below is therefore never taken.
					if (reqApp != null)
					{
						sResult = reqApp.GetExtension(sItemKey);
						reqApp.TearDown();
						// An empty or null extension is not returned; control falls through to
						// logging and the fallback.
						if (!string.IsNullOrEmpty(sResult))
							return sResult;
					}
					// Picks the reason suffix: null app, empty result, or nothing. For item key K1
					// and user U1 with an empty result, the trace reads GetExtension(K1) failed
					// for UserId U1 because App.GetExtension returned an empty string.
					string sError = reqApp == null ? " because the application object is null" : sResult.Length == 0 ? " because App.GetExtension returned an empty string" : string.Empty;
					Trace.WriteLine(string.Format("GetExtension({0}) failed for UserId {1}{2}.", sItemKey, sUserId, sError));
				}
				else
				{
					Trace.WriteLine(string.Format("GetExtension({0}): ClientHeader is not authenticated.", sItemKey));
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				Trace.WriteLine(string.Format("Exception raised in GetExtension({0}) {1}", sItemKey, sUserId));
			}
			// Reached by every path that did not return a real extension: unauthenticated, empty
			// result or exception.
			return ".dorneno";
		}

		/// <summary>
		/// Returns the item's time stamp as the app formats it, or an empty string on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetItemTimeStamp(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetItemTimeStamp(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		/// <summary>
		/// Shortcut for LoadTableInBook with an empty book key; authentication and the short-text
		/// rule are applied at the end of the chain.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet LoadTable(string sTableKey, string sChildType, string sText, bool bLargeTable, int iTableLevel, string sPrevValues)
		{
			return LoadTableInBook(sTableKey, sChildType, sText, bLargeTable, iTableLevel, sPrevValues, "");
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet LoadTableInBook(string sTableKey, string sChildType, string sText, bool bLargeTable, int iTableLevel, string sPrevValues, string sBookKey)
		{
			// Passes false for bFindFromHierarchy; LoadTableInBooksHierarchy does the checks and
			// the actual call.
			return LoadTableInBooksHierarchy(sTableKey, sChildType, sText, bLargeTable, iTableLevel, sPrevValues, sBookKey, false);
		}

		/// <summary>
		/// Forwards an XML payload of items and an application name; nothing is returned, so the
		/// client cannot see whether the insert succeeded.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void InsertItem(string sXml, string sApplication)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Sets the client application id before inserting, as GetBooks and EndUpload
					// do.
					reqApp.ClientApplicationId = ClientHeader.ClientApplicationId;

					reqApp.InsertItems(sXml, sApplication);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Returns the blob items of a document for the given process as a string from the app, or
		/// null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetBlobItems(string sDocumentKey, string sProcessName)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetBlobItems(sDocumentKey, sProcessName);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Checks to see whether the single logon feature is enabled in the config, and if so
		/// </summary>
		/// <param name="sDomainName">return sDomainName THE NAME IS RESOLVED VIA THE IIS SERVER
		/// When there is no logon session active yet, this override is required as the user id is not sent back from the client</param>
		/// <returns>true when the user may use single logon</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool UseSingleLogon(string sDomainName)
		{
			// Answers whether single logon may be used for the given domain from the caller's
			// remote IP address.
			try
			{
				// The user id is cleared first, so Authenticated() and the new clsDirectApp both
				// see an empty user id; this method is meant for the time before a user has logged
				// on.
				ClientHeader.UserId = string.Empty;
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool fRet;
					// The remote IP comes from HttpContext.Current and is passed with the domain
					// name, so the decision can depend on where the request comes from.
					string RequestIp = DornenoGlobal.GetRemoteIP(HttpContext.Current);
					fRet = reqApp.UseSingleLogon(sDomainName, RequestIp);
					reqApp.TearDown();
					return fRet;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Forwards the client's version string for storage; nothing is returned and errors are
		/// only traced.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void StoreClientVersion(string sClientVersion)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					reqApp.StoreClientVersion(sClientVersion);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Login
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int Login(string sUser, string sPassWord)
		{
			// Clear other session vars loged in, so that the user can be identified
			try
			{
				// Cleared before anything else so the header does not carry a user id from an
				// earlier login into this attempt.
				ClientHeader.UserId = string.Empty;

				// Check for delay login
				bool fInterval = false;
				// The remote address is normalised to IPv4 first; the same value is used for the
				// delay check and for the success or failure record, so all three refer to the
				// same key.
				string sIPv4 = DornenoGlobal.GetIPv4Address(DornenoGlobal.GetRemoteIP(HttpContext.Current));
				// A positive TimeSpan means this user and address must still wait before another
				// login attempt is allowed.
				TimeSpan ts = RegisterLogin.DelayLogin(sUser, sIPv4);

				if (ts.TotalSeconds > 0)
					fInterval = true;

				// Returning -1 here skips the password check entirely, so attempts made during the
				// delay do not reach the app.
				if (fInterval)
					return -1;

				// Checked after the delay test, so a delayed attempt returns -1 even when the
				// header would not authenticate.
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// The result is an integer status code; only 1 and 4 are acted on here, and
					// every value is passed back to the client as is.
					var ret = reqApp.Login(sUser, sPassWord);
					reqApp.TearDown();

					// 1 clears the failure record and marks the user as allowed to log in; 4
					// counts a failure. Any other code leaves the counters unchanged.
					switch (ret)
					{
						case 1:
							RegisterLogin.OnLoginSuccess(sUser, sIPv4); // Successfull login: update LOGINHISTORYITEM and clear failed login counter
							ClientHeader.SetAllowedLoginEntry(sUser);
							break;
						// By this point fInterval is false, because a positive delay already
						// returned -1 above.
						case 4:
							// If not succeeded then increase counter
							RegisterLogin.OnLoginFailure(sUser, sIPv4, fInterval);
							break;
					}
					return ret;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			// 0 is returned for an unauthenticated header or an exception, separate from -1 for a
			// delayed attempt.
			return 0;
		}
		/// <summary>
		/// Forwards a user name and returns the app's user data string, or null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetUser(string sUserName)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetUserData(sUserName);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// First step of a download: the app stages the blob under the mapped Download folder, sets
		/// lFileSize through the ref parameter and returns a string for the client to fetch;
		/// EndDownload should follow with the returned temp file.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string DownloadBlob(string sItemKey, ref long lFileSize)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					Trace.WriteLine("Start downloading blob: " + sItemKey);
					// Server.MapPath("Download") resolves relative to this service, and
					// EndDownload uses the same mapping so both refer to the same folder.
					string output = reqApp.DownloadBlob(sItemKey, ref lFileSize, Server.MapPath("Download"));
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// First step of a file upload: returns a string from the app for the item key, which the
		/// client then uses in UploadFilePart and EndUpload; null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string StartUpload(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.StartUpload(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// First step of a scan upload for the given user name; followed by UploadScanPart and
		/// EndUploadScan.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string StartUploadScan(string sUsername)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.StartUploadScan(sUsername);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Sends one chunk of an upload; lOffSet gives the chunk's position in the file, so the
		/// client can send parts in sequence. Returns false on failure or when not authenticated.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool UploadFilePart(string sItemKey, string sFilePath, byte[] btFilePart, long lOffSet)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.UploadFilePart(sItemKey, sFilePath, btFilePart, lOffSet);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Sends one chunk of scan data for the scan base name; unlike UploadFilePart there is no
		/// offset parameter.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool UploadScanPart(string sScanBaseName, string sLocalFile, byte[] btData)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.UploadScanPart(sScanBaseName, sLocalFile, btData);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <returns>false if update was not successfull, true otherwise</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool EndUpload(string sItemKey, string sTempFile, bool bCreateVersion)
		{
			// Starts false, so both an unauthenticated header and an exception report a failed
			// upload.
			bool noError = false;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// The client application id and the header's user id both go to EndUpload,
					// alongside the flag that asks for a new version.
					reqApp.ClientApplicationId = ClientHeader.ClientApplicationId;

					noError = reqApp.EndUpload(sItemKey, sTempFile, bCreateVersion, ClientHeader.UserId);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return noError;
		}

		/// <summary>
		/// Finishes a scan upload started by StartUploadScan; false means failure or not
		/// authenticated.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool EndUploadScan(string sScanBaseName)
		{
			bool noError = false;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					noError = reqApp.EndUploadScan(sScanBaseName);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return noError;

		}


		/// <summary>
		/// Closes a download started by DownloadBlob, passing the same mapped Download folder and
		/// the temp file name; errors are only traced.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void EndDownload(string sItemKey, string sTempFile)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					reqApp.EndDownload(sItemKey, sTempFile, Server.MapPath("Download"));
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Returns the file properties string for the item, or null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetFileProperties(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetFileProperties(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Forwards a new subject for the item's file; nothing is returned to the caller.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void SetFileSubject(string sItemKey, string sSubject)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					reqApp.SetFileSubject(sItemKey, sSubject);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Read-only status of an item.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool IsReadOnly(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.IsReadOnly(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			// The fallback is true, so an unauthenticated or failing call reports the item as
			// read-only rather than editable.
			return true;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool IsDornenoDirectUser(string sUser)
		{
			try
			{
				// As in Login, the user id is cleared before authenticating, since this check runs
				// before the user is known.
				ClientHeader.UserId = string.Empty;
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.IsDecosDirectUser(sUser);
					if (output)
					{
						string RequestIp = DornenoGlobal.GetRemoteIP(HttpContext.Current);
						string info;
						// Only a user the app recognises, calling from an address that
						// MayUseSingleLogon accepts, is marked as allowed to log in; the info text
						// is not used.
						if (reqApp.LbApp.Config.MayUseSingleLogon(RequestIp, out info))
							ClientHeader.SetAllowedLoginEntry(sUser);
					}

					reqApp.TearDown();

					// The return value reports only whether the user is known; whether the login
					// entry was allowed is not visible to the caller.
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Returns the app's access answer for the item; false also covers an unauthenticated
		/// header or an error.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool HasAccess(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.HasAccess(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Answers true without reading ClientHeader, so a client can test that the service is
		/// reachable before authenticating.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool TestConnection()
		{
			return true;
		}

		/// <summary>
		/// Returns the template list for a book as a string, or an empty string on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetTemplates(string sBookKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetTemplates(sBookKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}
		/// <summary>
		/// Like GetTemplates, narrowed by a process name.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetTemplatesForProcess(string sBookKey, string sProcessName)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetTemplatesForProcess(sBookKey, sProcessName);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		/// <summary>
		/// Forwards the document item, blob item and template for an RTF merge; nothing is
		/// returned.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void MergeRTFFile(string sDocumentItemKey, string sBlobItemKey, string sTemplate)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					reqApp.MergeRTFFile(sDocumentItemKey, sBlobItemKey, sTemplate);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Like DownloadBlob but for a merge file built from a template: lFileSize is set through
		/// ref and the file is staged under the same Download folder.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetDotMergeFile(string sDocItemKey, string sTemplate, ref long lFileSize)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetDotMergeFile(sDocItemKey, sTemplate, ref lFileSize, Server.MapPath("Download"));
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Returns the app's answer for the address item; false also means not authenticated or
		/// failed.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool AddresseeIsAlive(string sAddressItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.AddresseeIsAlive(sAddressItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Starts at 0, which is also the value for an unauthenticated header or an exception;
		/// other codes come straight from the app.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int MayCheckInOutItem(string sItemKey)
		{
			int nRet = 0;

			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					nRet = reqApp.MayCheckInOutItem(sItemKey);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return nRet;
		}

		/// <summary>
		/// bCheckOut picks the direction of the status change; nothing is returned.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void UpdateCheckInOutStatus(string sItemKey, bool bCheckOut)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					reqApp.UpdateCheckInOutStatus(sItemKey, bCheckOut);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Returns the visibility value as a string from the app, or an empty string on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetItemVisible(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetItemVisible(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void SetItemVisible(string sItemKey, string sNewValue)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Only the exact string 1 means visible; any other value, including true, sets
					// false. A null sNewValue throws, which is caught, and nothing changes.
					reqApp.SetItemVisible(sItemKey, sNewValue.Equals("1"));
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetServerVersion()
		{
			string strVersion;
			// The authentication check here is outside the try, so an exception from
			// Authenticated() itself is not caught in this method.
			if (ClientHeader.Authenticated())
			{
				try
				{
					// Read from the config's DllVer; any failure reading it gives an empty string,
					// the same as an unauthenticated call.
					strVersion = Dorneno.DornenoApp.Config.DllVer;
				}
				catch
				{
					strVersion = string.Empty;
				}
			}
			else
			{
				return string.Empty;
			}
			return strVersion;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool PostCodeEnabled()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// The header's language is copied into the app before the check, one of the
					// few places where the language is used.
					reqApp.Language = ClientHeader.Language;
					bool output = reqApp.PostCodeEnabled();
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Returns the app's boolean for the named option; false also covers unknown options, an
		/// unauthenticated header and errors.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool GetOption(string sOption)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.GetOption(sOption);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetSetting(string sSetting)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// The parameter is reused to hold the result, so the setting name is
					// overwritten by its value.
					sSetting = reqApp.GetSetting(sSetting);
					reqApp.TearDown();
					return sSetting;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the app's answer for the header's user, or false on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool HasPersonalBooks()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bool output = reqApp.HasPersonalBooks();
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return false;
		}

		/// <summary>
		/// Returns the index field list string, or an empty string on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string IndexFieldList()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.IndexFieldList();
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the app's minimum filter length.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int MinStrictFilterLength()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					int output = reqApp.MinStrictFilterLength();
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			// 4 is returned when not authenticated or on error, so the client still has a limit to
			// apply.
			return 4;
		}

		/// <summary>
		/// Retrieves the barcode of a given file
		/// </summary>
		/// <param name="sItemKey">the key of the file</param>
		/// <returns>the barcode of the file or an emtpy stirng if it does not exist or fails</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetBarcode(string sItemKey)
		{
			// Forwards the item key; an empty string covers an unauthenticated header, a missing
			// barcode and errors alike.
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetBarcode(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the mark string for a blob, or an empty string on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetMark(string sBlobKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetMark(sBlobKey);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return string.Empty;
		}

		/// <summary>
		/// Forwards the item key and XML update payload; the caller gets no result.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void UpdateItems(string sItemKey, string sXml)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					reqApp.UpdateItems(sItemKey, sXml);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Returns the parent item key as a string, or an empty string on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetItemParent(string sItemKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetItemParent(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the app's validation output straight away, without the TearDown call most
		/// methods make; null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string ValidateItem(string sXml)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					return reqApp.ValidateItem(sXml);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetEmailRelatedData(string sEmailId)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = string.Empty;
					// A whitespace-only id returns an empty string without any lookup; a null id
					// throws on Trim, which is caught, and an empty string is returned.
					if (sEmailId.Trim() != "")
					{
						// The data comes from JoinNowMetadata.GetEmailRelatedData through the
						// app's LbApp, not from clsDirectApp itself.
						output = global::EvdaBex.JoinNowMetadata.GetEmailRelatedData(reqApp.LbApp, sEmailId);
						reqApp.TearDown();
					}
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return string.Empty;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetPDFFileName(string sBlobKey)
		{
			string output = string.Empty;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// An empty or whitespace key skips the lookup and returns an empty string; a
					// null key throws, is caught, and the empty output is returned.
					if (sBlobKey.Trim().Length > 0)
					{
						output = reqApp.GetPDFFileName(sBlobKey);
						reqApp.TearDown();
					}
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return output;
		}

		/// <summary>
		/// Gets the default storage location for a given item
		/// </summary>
		/// <param name="sItemKey">Item to get the default storage location for</param>
		/// <returns>The BookKey of the item's default storage location</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetDefaultFolderBookKey(string sItemKey)
		{
			// Empty string when not authenticated or on error; otherwise the app's book key.
			string output = string.Empty;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					output = reqApp.GetDefaultFolderBookKey(sItemKey);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return output;
		}

		/// <summary>
		/// Gets the folder book tabs of a given item
		/// </summary>
		/// <param name="sFolderItemKey">ItemKey of the Folder/HiearchicalSubBook to get the tabs of</param>
		/// <returns>the tabs forced from the itemkey</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetFolderTabs(string sFolderItemKey)
		{
			// Returns the app's folder tab DataSet for the folder item key, or null on failure.
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					DataSet output = reqApp.GetFolderTabs(sFolderItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}

		/// <summary>
		/// Forwards book type, book key, query text and a maximum result count; the result string
		/// is empty on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string SearchDocuments(string sBookType, string sBookKey, string sQuery, long lMaxResults)
		{
			string result = string.Empty;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					result = reqApp.SearchDocuments(sBookType, sBookKey, sQuery, lMaxResults);
					reqApp.TearDown();
					return result;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return result;
		}

		/// <summary>
		/// return max length of a non-date column in a list
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int MaxListColumnWidth()
		{
			// -1 signals that no width is available, as the client sees it for an unauthenticated
			// header or an error.
			int iRet = -1;
			try
			{
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					iRet = reqApp.MaxListColumnWidth;
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return iRet;
		}
		/// <summary>
		/// return iff attachment names must be suffixed with their title in emails
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool AppendFileDescriptionToAttachmentNames()
		{
			// false is the fallback, so a failure means attachment names are not suffixed.
			bool bRet = false;
			try
			{
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bRet = reqApp.AppendFileDescriptionToAttachmentNames;
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bRet;
		}


		/// <summary>
		/// Returns the item as an XML string, optionally with its children; empty on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetItemXml(string sItemKey, string sItemType, bool bIncludeChildren)
		{
			string result = string.Empty;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					result = reqApp.GetItemXml(sItemKey, sItemType, bIncludeChildren);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return result;
		}
		/// <summary>
		/// Gets the word list key for the book with key <paramref name="sBookKey"/>.
		/// </summary>
		/// <param name="sBookKey">The key of the book for which to get the word list key.</param>
		/// <returns>
		/// The word list key, or an empty <see cref="string"/>.
		/// </returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetWordListKeyFromBookKey(string sBookKey)
		{
			// Stays empty when not authenticated or on error.
			string result = string.Empty;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					result = reqApp.GetWordListKeyFromBookKey(sBookKey);
					reqApp.TearDown();
					return result;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return result;
		}

		/// <summary>
		/// Set the extension of the document data table and create a new version if required.
		/// </summary>
		/// <returns>true iff the request succeeded</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool SetExtension(string sItemKey, string sNewExtension)
		{
			// false on an unauthenticated header or an exception; otherwise the app's own result.
			bool bRet = false;
			try
			{
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bRet = reqApp.SetExtension(sItemKey, sNewExtension);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bRet;
		}

		/// <summary>
		/// Indicates whether the USLocale option is used
		/// </summary>
		/// <returns>true if used</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool USLocale()
		{
			// Reads the app's USLocale flag; false when not authenticated or on error.
			bool bRet = false;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bRet = reqApp.USLocale;
					reqApp.TearDown();
					return bRet;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bRet;
		}
		/// <summary>
		/// Return true when the linked document library is disabled
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool LinkLibraryDisabled()
		{
			// Inverts the app's LinkLibraryEnabled. The fallback false therefore claims the
			// library is enabled when the call fails.
			bool bRet = false;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					bRet = !reqApp.LinkLibraryEnabled;
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return bRet;
		}

		/// <summary>
		/// Returns the offset between the client and server defaulttimezones in minutes.
		/// GetClientTimeOffset sets the clientdefaulttimezone.
		/// </summary>
		/// <param name="sClientTimeStamp"></param>
		/// <returns>Offset in minutes, 32767 if client defaultimezone is not set</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int GetClientTimeOffset(string sClientTimeStamp)
		{
			// 32767 is the documented value for a client time zone that is not set; it is also
			// returned for an unauthenticated header or an error.
			int iTimeZoneOffSet = 32767;
			try
			{

				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// The app works out the offset from the client's time stamp string; no
					// TearDown call follows.
					iTimeZoneOffSet = reqApp.GetTimeZoneOffSet(sClientTimeStamp);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return iTimeZoneOffSet;

		}

		/// <summary>
		/// Places a lock on a blob for the header's user.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool OpenDoc(string sBlobKey)
		{
			// ClientHeader is checked for null here, so a request without the SOAP header returns
			// false instead of throwing.
			if (ClientHeader != null && ClientHeader.Authenticated())
			{
				var oFileLockObj = new Dorneno.TorraDex.FileLock(ClientHeader.UserId);
				// The lock carries the current UTC time; the result of LockFile is returned as is,
				// and an exception from it is not caught in this method.
				return oFileLockObj.LockFile(sBlobKey, DateTime.UtcNow);
			}
			return false;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool CloseDoc(string sBlobKey)
		{
			if (ClientHeader != null && ClientHeader.Authenticated())
			{
				var oFileLockObj = new Dorneno.TorraDex.FileLock(ClientHeader.UserId);
				// Unlock is attempted only when FileLockedBy reports a non-empty owner; an
				// unlocked file gives false, the same as an unauthenticated call.
				if (oFileLockObj.FileLockedBy(sBlobKey) != string.Empty)
				{
					return oFileLockObj.UnlockFile(sBlobKey);
				}
			}
			return false;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string FileLockedBy(string sBlobKey)
		{
			// Returns an empty string when the blob is unlocked, is locked only by the current
			// user through WOPI, is not found, or on error. Otherwise it returns the lock owner,
			// optionally followed by | and a display text.
			string fileLockedBy = string.Empty;

			if (ClientHeader != null && ClientHeader.Authenticated())
			{
				try
				{
					if (sBlobKey.Length > 0)
					{
						// Resolved against the service's DornenoApplication, not a per-call
						// clsDirectApp; a key that is not a blob gives null from the as cast and
						// an empty result.
						var blob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, DornenoApplication, "BLOB") as IGaltaNiaBlob;
						if (blob != null)
						{
							fileLockedBy = blob.LockedBy;
							// The DDC_LOCKED_POSTFIX text plus a space is placed before the
							// locker's display name in the message part after the pipe.
							string sFileLocked = blob.Application.LoadString("DDC_LOCKED_POSTFIX") + " ";
							// A normal lock in LockedBy takes precedence; the WOPI lock is checked
							// only when LockedBy is empty.
							if (!string.IsNullOrEmpty(fileLockedBy))
							{
								// Locked via Dorneno Client?
								if (blob.LockedByDMD())
								{
									// A lock from the DMD path is reported as DMD| followed by a
									// localised message, replacing the user name entirely.
									fileLockedBy = "DMD|" + blob.Application.LoadString("DMD_FILE_LOCKED_MESSAGE");
								}
								// Locked by some other user?
								else if (String.Compare(blob.LockedBy, blob.Application.User.UserName, true) != 0)
								{
									// The comparison ignores case. For another user's lock with
									// the user name userA and a postfix text P, the result is
									// userA|P plus the full name of userA; a lock held by the
									// current user returns just that user name, with no pipe.
									fileLockedBy = fileLockedBy + "|" + sFileLocked + blob.Application.Item.GetFullNameFromUserName(fileLockedBy);
								}
							}
							// Check WOPI lock
							else if (Dorneno.WOPI.Library.WOPILock.HasWopiLock(blob, out string sWopiLockId))
							{
								// The special id ~WOPI stands for a lock held by the online editor
								// itself; since fileLockedBy is empty here, the result starts with
								// a pipe, such as |P followed by the fixed display name.
								if (sWopiLockId == "~WOPI")
								{
									fileLockedBy = fileLockedBy + "|" + sFileLocked + "Office Online";
								}
								else if (String.Compare(sWopiLockId, blob.Application.User.UserName, true) != 0)
								{
									// A WOPI lock held under another user's name is shown with
									// that user's full name; a WOPI lock held by the current user
									// leaves the result empty.
									fileLockedBy = fileLockedBy + "|" + sFileLocked + blob.Application.Item.GetFullNameFromUserName(sWopiLockId);
								}
							}
						}
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}
			}
			return fileLockedBy;
		}

		/// <summary>
		/// Get file items attached to the folder.
		/// </summary>
		/// <param name="sItemKey">Itemkey of the folder</param>
		/// <param name="sProcessName">Name of the processname used to obtain all keys and descriptions</param>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetFolderBlobItems(string sItemKey, string sProcessName)
		{
			// Stays null when not authenticated or on error.
			DataSet retValue = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					retValue = reqApp.GetFolderBlobItems(sItemKey, sProcessName);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return retValue;
		}
		/// <summary>
		/// Returns the app's sub book DataSet for the root book key, or null on failure.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetSubBooks(string sRootBookKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					DataSet output = reqApp.GetSubBooks(sRootBookKey);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}
		/// <summary>
		/// Get the subbooks at intermediate level.
		/// </summary>
		/// <param name="sRootBookKey">RootbookKey</param>
		/// <param name="sSubHiearchyItem">Intermediate subbook</param>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetExclusiveDocumentBookHierarchySubBooks(string sRootBookKey, string sSubHiearchyItem)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Uses the two-argument GetSubBooks overload so the listing starts at the
					// intermediate sub book rather than at the root.
					DataSet output = reqApp.GetSubBooks(sRootBookKey, sSubHiearchyItem);
					reqApp.TearDown();
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetHierarchicalBookListItems(string sParentKey, bool bHierarchicalSubBook, string[] sFilterFields, string[] sFilterValues, string sSelectFields, string sWhereCondition, string sProcessName, string sPrefix, bool bSaveForm)
		{
			// check argument
			if (sParentKey == null)
				return null;
			// A null sParentKey has already returned null before this point, without the
			// authentication check.
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// All nine arguments are passed through unchanged; the filter field and value
					// arrays are used as given.
					DataSet retValue = reqApp.GetHierarchicalBookListItems(sParentKey, bHierarchicalSubBook, sFilterFields, sFilterValues, sSelectFields, sWhereCondition, sProcessName, sPrefix, bSaveForm);
					reqApp.TearDown();
					return retValue;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet LoadTableInBooksHierarchy(string sTableKey, string sChildType, string sText, bool bLargeTable, int iTableLevel, string sPrevValues, string sBookKey, bool bFindFromHierarchy)
		{
			// The end of the LoadTable chain, where authentication and the input checks happen.
			try
			{
				if (ClientHeader.Authenticated())
				{
					// For large tables at least 3 characters of search text are needed; with
					// fewer, null is returned and nothing is loaded. A null sText with bLargeTable
					// set throws, is caught, and also returns null.
					if (bLargeTable && sText.Length < 3)
						return null;

					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					DataSet output = reqApp.LoadTable(sTableKey, sChildType, sText, bLargeTable, iTableLevel, sPrevValues, sBookKey, bFindFromHierarchy);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}

		/// <summary>
		/// Gets the rootitems types the current user has the right to add, a comma sperated list
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string RootItemTypes()
		{
			// An empty string is returned when not authenticated or on error; otherwise the app's
			// comma separated list.
			string sRootItemTypes = string.Empty;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					sRootItemTypes = reqApp.GetRootItemTypes();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return sRootItemTypes;
		}

		/// <summary>
		/// Gets a datatable with the root item typses and images the current user is allowed to add as base64 encoded strings
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetValidRootItemTypesAsDataTable(bool bGetForOpenFileInDornenoDirect)
		{
			// Stays null on failure; the flag is passed through to the app.
			DataSet dataset = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					dataset = reqApp.GetValidRootItemTypesAsDataTable(bGetForOpenFileInDornenoDirect);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dataset;
		}

		/// <summary>
		/// Gets the item type image as bytes on the server
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public byte[] GetItemTypeImageAsBytes(string sItemType)
		{
			// Reads images/b_<type>.png from the site and returns its bytes, or null when not
			// authenticated, missing, outside the folder or failing.
			byte[] data = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					// The folder path is forced to end with exactly one separator, so the prefix
					// test below cannot match a sibling folder whose name only starts with images,
					// such as images2.
					string imagesFolder = Path.GetFullPath(Server.MapPath("images")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
					// The item type is lower-cased into the file name, for example CASE maps to
					// images/b_case.png. Path.GetFullPath collapses any .. segments before the
					// prefix test; a null sItemType throws and the method returns null.
					string physicalFileName = Path.GetFullPath(Server.MapPath($"images/b_{sItemType.ToLower()}.png"));
					// Only a file whose resolved path still lies inside the images folder, and
					// that exists, is read; anything else returns null.
					if (physicalFileName.StartsWith(imagesFolder, StringComparison.OrdinalIgnoreCase) && File.Exists(physicalFileName))
					{
						using (FileStream fileStream = new FileStream(physicalFileName, FileMode.Open, FileAccess.Read))
						{
							if (fileStream != null)
							{
								// The buffer is sized to the whole file, and the bytes read fill
								// it.
								data = new byte[fileStream.Length];
								fileStream.Read(data, 0, data.Length);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return data;
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool UploadExceedsLimit(long lFileSize)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					// Negates IsUsageAllowed for the AddFile action with the given size, so true
					// means the daily usage limit would be exceeded. The fallback false lets the
					// upload go ahead when the check fails.
					return !new clsDirectApp(ClientHeader.UserId, Context).LbApp.DailyUsage.IsUsageAllowed(DornenoDailyUsage.UsageAction.AddFile, lFileSize);
				}
			}
			catch (Exception e)
			{
				// Only this exception is traced; false is returned below.
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Returns the configured compression setting for file transfers.
		/// </summary>
		/// <returns>The DisableCompressionDDC configuration value, or 50 when it cannot be determined.</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int DisableCompression()
		{
			// 50 is used when the header does not authenticate or the config read fails.
			int dwDisableCompression = 50;
			try
			{
				if (ClientHeader.Authenticated())
				{
					// Read from the service's DornenoApplication, the same setting the constructor
					// copies into NortaLia.DisableCompression.
					dwDisableCompression = DornenoApplication.Config.DisableCompressionDDC;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dwDisableCompression;
		}
		/// <summary>
		/// Returns the scan blank page complexity from the configuration.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int GetBlankPageComplexity()
		{
			// This method does not consult ClientHeader; 50 is returned only if reading the config
			// throws.
			int iBlankPageComplexity = 50; //default
			try
			{
				iBlankPageComplexity = DornenoApplication.Config.ScanBlankPageComplexity;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return iBlankPageComplexity;
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public int GetBlankPageComplexityColor()
		{
			// Colour scans use their own setting with a fallback of 400, apart from the value of
			// 50 for other scans.
			int iBlankPageComplexity = 400; //default
			try
			{
				iBlankPageComplexity = DornenoApplication.Config.ScanBlankPageComplexityColor;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return iBlankPageComplexity;
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string[] GetRelatedItemKeys(string sItemKey, string sItemTypeKey)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Returns the app's key array as is; null means not authenticated or an error.
					string[] output = reqApp.GetRelatedItemKeys(sItemKey, sItemTypeKey);
					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return null;
		}

		/// <summary>
		/// Searches the sub books of a root book.
		/// </summary>
		/// <param name="sRootBookKey">The RootBookkey in which to look for document which are either book pages or folders </param>
		/// <param name="sFilterSql">The Filter used to search for Documents</param>
		/// <param name="iStartRecord">The first record number to return (one-based index)</param>
		/// <param name="iMaxRecords">The number of records to return</param>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet SearchSubBooks(string sRootBookKey, string sFilterSql, int iStartRecord, int iMaxRecords)
		{
			// Stays null when not authenticated or on error; the start record is one-based as
			// described above.
			DataSet outPut = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					outPut = reqApp.SearchSubBooks(sRootBookKey, sFilterSql, iStartRecord, iMaxRecords);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return outPut;
		}

		/// <summary>
		/// Method to be used from DocumentHandler.aspx.cs
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetRelatedItems(string sMainItemKey, string sRelatedItemType)
		{
			// Returns null straight away only when both arguments are null; with just one of them
			// null the call still goes to the app.
			if (sMainItemKey == null && sRelatedItemType == null)
				return null;
			DataSet ds = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					ds = reqApp.GetRelatedItems(sMainItemKey, sRelatedItemType);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return ds;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetRelatedItemProfile(string sMainItemKey, string sRelatedItemType)
		{
			// Same argument rule as GetRelatedItems: only the case where both are null is rejected
			// up front.
			if (sMainItemKey == null && sRelatedItemType == null)
				return null;
			DataSet ds = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					ds = reqApp.GetRelatedItemProfile(sMainItemKey, sRelatedItemType);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return ds;
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetCustomItemTypes()
		{
			// Stays null when not authenticated or on error.
			DataSet ds = null;
			try
			{
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					ds = reqApp.GetCustomItemTypes();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return ds;
		}

		/// <summary>
		/// Get the members of the user group who have just checked out the given file.
		/// </summary>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetCheckOutAlert(string sItemKey)
		{
			// Returns the alert text from the app, or an empty string on failure.
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					string output = reqApp.GetCheckOutAlert(sItemKey);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return string.Empty;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public DataSet GetBulkScanUsers()
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);

					// The user list comes from DornenoUser.GetBulkScanUsers through the app's
					// LbApp.
					var output = DornenoUser.GetBulkScanUsers(reqApp.LbApp);
					reqApp.TearDown();

					return output;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return null;
		}
		/// <summary>
		/// Return true when the number of itemrelations found for a book is larger than a predefined threshold.
		/// </summary>
		/// <param name="sBookKey">The key of the book to inspect</param>
		/// <returns>True when the number of records in ItemRelations for all itemtypes combined is larger than the configured amount</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool IsLargeBook(string sBookKey)
		{
			// false covers an unauthenticated header and errors, so a failed check treats the book
			// as not large.
			bool retValue = false;
			try
			{
				if (ClientHeader.Authenticated())
				{
					clsDirectApp reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					retValue = reqApp.IsLargeBook(sBookKey);
					reqApp.TearDown();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return retValue;
		}

		/// <summary>
		/// Request to request the validity of the token
		/// </summary>
		/// <returns>True is token is valid, False on every Error condition</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public bool ValidateToken()
		{ 
			// Not wrapped in try; an exception from Authenticated() reaches the client as a SOAP
			// fault rather than false.
			return ClientHeader.Authenticated();
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void StoreRegistryDataToDatabase(string sRegistryData)
		{
			// The JSON is parsed before any check; malformed JSON throws here, and since this
			// method has no try block the error reaches the caller as a SOAP fault.
			var jsonObject = JsonConvert.DeserializeObject<JoinNowRegistryData>(sRegistryData);
			// This method checks the ASP.NET User identity instead of ClientHeader, so it relies
			// on the web request's own authentication.
			if (User.Identity.IsAuthenticated && jsonObject != null)
			{
				var app = DornenoApplication;
				if (app != null)
				{
					// Each value goes through the ConvertNull helpers, so missing JSON fields
					// still produce a value instead of throwing.
					app.User.DeleteEmails = DornenoGlobal.ConvertNullToBool(jsonObject.DeleteMails);
					app.User.MailSavingMode = DornenoGlobal.ConvertNullToBool(jsonObject.StoreCompleteEmail);
					// The integer is cast straight to DefaultCheckInMode; the cast accepts any
					// integer, including ones with no matching enum member.
					app.User.CheckInByDefault = (DefaultCheckInMode)DornenoGlobal.ConvertNullToInt32(jsonObject.CheckInByDefault);
					app.User.OnlyAddNewItems = DornenoGlobal.ConvertNullToBool(jsonObject.OnlyAddNewItems);
					app.User.CheckOutByDefault = DornenoGlobal.ConvertNullToBool(jsonObject.CheckOutByDefault);
					app.User.SaveEmailPreferences = DornenoGlobal.ConvertNullToBool(jsonObject.bSavedMailPreference);
					// Set last, after all settings are written, to record that the settings were
					// copied for this user.
					app.User.JoinNowRegistrySettingsCopied = true;
				}
			}
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void UpdateUserProperty(string sPropertyName, string sPropertyValue)
		{
			try
			{
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					if (reqApp != null && !string.IsNullOrEmpty(sPropertyName))
					{
						// Property names are matched after ToUpper, so deleteEmails and
						// DELETEEMAILS both work; unknown names fall through with no change and no
						// error.
						switch (sPropertyName.ToUpper())
						{
							case "DELETEEMAILS":
								reqApp.LbApp.User.DeleteEmails = DornenoGlobal.ConvertNullToBool(sPropertyValue);
								break;
							case "MAILSAVINGMODE":
								reqApp.LbApp.User.MailSavingMode = DornenoGlobal.ConvertNullToBool(sPropertyValue);
								break;
							case "CHECKINBYDEFAULT":
								// As in StoreRegistryDataToDatabase, the converted integer is cast
								// directly to DefaultCheckInMode.
								reqApp.LbApp.User.CheckInByDefault = (DefaultCheckInMode)DornenoGlobal.ConvertNullToInt32(sPropertyValue);
								break;
							case "ONLYADDNEWITEMS":
								reqApp.LbApp.User.OnlyAddNewItems = DornenoGlobal.ConvertNullToBool(sPropertyValue);
								break;
							case "CHECKOUTBYDEFAULT":
								reqApp.LbApp.User.CheckOutByDefault = DornenoGlobal.ConvertNullToBool(sPropertyValue);
								break;
							case "SAVEMAILPREFERENCES":
								reqApp.LbApp.User.SaveEmailPreferences = DornenoGlobal.ConvertNullToBool(sPropertyValue);
								break;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// EnableSession is required because the method reads HttpContext.Current.Session below.
		/// </summary>
		[WebMethod(EnableSession = true)]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void WebSvcAddRecentItem(string sRecentItemKey)
		{
			try
			{
				// Uses the ASP.NET identity rather than ClientHeader.
				if (User.Identity.IsAuthenticated)
				{
					var app = DornenoApplication;
					if (app != null)
					{
						// Override passed in item with last created via new case process?
						if (JoinNowGlobal.NavigatedFromNewCaseStep)
							sRecentItemKey = JoinNowGlobal.LastNewCaseItemKey;

						// if the item is created on selecting a book, include this item in recent item instead of the item passed in sRecentItem
						string sSelectedCaseKey = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Session["JoinNowLastSelectedItemKey"]);
						// A key stored in the session under JoinNowLastSelectedItemKey overrides
						// both the passed key and the new case key set just above.
						if(!string.IsNullOrEmpty(sSelectedCaseKey))
						{
							sRecentItemKey = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Session["JoinNowLastSelectedItemKey"]);
						}
						
						// When not coming from the new case step and the referring page's query
						// has ItemCreatedOnBookSelection set true, a non-empty LinkedCaseKey from
						// that query has the final say.
						if(!JoinNowGlobal.NavigatedFromNewCaseStep && HttpContext.Current.Request.UrlReferrer != null && DornenoGlobal.ConvertNullToBool(HttpUtility.ParseQueryString(HttpContext.Current.Request.UrlReferrer.Query)["ItemCreatedOnBookSelection"]))
						{
							sSelectedCaseKey = DornenoGlobal.ConvertNullAndTrim(HttpUtility.ParseQueryString(HttpContext.Current.Request.UrlReferrer.Query)["LinkedCaseKey"]); 
							if(sSelectedCaseKey.Length > 0)
								sRecentItemKey = sSelectedCaseKey;
						}

						// The chosen key is resolved to an item; an unknown key gives null and
						// nothing is recorded.
						var oItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRecentItemKey, app);
						if (oItem != null)
						{
							// When we are updating for RECENTITEM also assume it is a folderitem.
							// For items in book page hierarchy, set recent item to the complete top.
							if (oItem is IGaltaNiaDocument document1 && document1.ExclusiveParentFolderItem != null)
							{
								// A document inside a book page hierarchy is replaced by its
								// exclusive parent folder, so the recent item is that top folder.
								sRecentItemKey = document1.ExclusiveParentFolderItem.ItemKey;
								oItem = document1.ExclusiveParentFolderItem;
							}
							else if (!(oItem is IGaltaNiaFolder || oItem is IGaltaNiaContainer))
								sRecentItemKey = oItem.ContainerItemKey; // should be a folder, but in some cases it is not
							// A null or empty key, for example a non-folder item without a
							// container, stops here without a recent item.
							if (!string.IsNullOrEmpty(sRecentItemKey))
							{
								// The key is loaded as a RECENTITEM; if the key does not yield
								// one, the as cast gives null and the ItemType2 access below
								// throws into the catch.
								var oRecentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRecentItemKey, app, "RECENTITEM") as IGaltaNiaRecentItem;
								// FileMainItemTypes is a pipe-delimited list, so the type is
								// wrapped in pipes for an exact match: with |FOLDER|CASE| and type
								// CASE, |CASE| is found. Folders are always recorded.
								if (app.FileMainItemTypes.Contains("|" + oRecentItem.ItemType2 + "|") || oItem is IGaltaNiaFolder)
									oRecentItem.NewItem();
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

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetUpdatedPersonalSettings()
		{
			// Created empty first, so an unauthenticated or failing call still returns a valid
			// result: the InnerXml of an empty XmlDocument, an empty string.
			var jsonGlobalSettings = new JoinNowRegistryData();
			var xmlDocument = new XmlDocument();
			try
			{
				if (ClientHeader.Authenticated())
				{
					var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
					// Booleans are written as the strings 1 and 0, matching what
					// StoreRegistryDataToDatabase and UpdateUserProperty read back.
					jsonGlobalSettings.DeleteMails = reqApp.LbApp.User.DeleteEmails ? "1" : "0";
					// MailSavingMode and CheckInByDefault go through ConvertNullToInt32 and then
					// ToString, so the client gets numeric text rather than enum names.
					jsonGlobalSettings.StoreCompleteEmail = DornenoGlobal.ConvertNullToInt32(reqApp.LbApp.User.MailSavingMode).ToString();
					jsonGlobalSettings.CheckInByDefault = DornenoGlobal.ConvertNullToInt32(reqApp.LbApp.User.CheckInByDefault).ToString();
					jsonGlobalSettings.OnlyAddNewItems = reqApp.LbApp.User.OnlyAddNewItems ? "1" : "0";
					jsonGlobalSettings.CheckOutByDefault = reqApp.LbApp.User.CheckOutByDefault ? "1" : "0";
					jsonGlobalSettings.UserLanguage = reqApp.LbApp.User.Language.ToString();
					jsonGlobalSettings.bSavedMailPreference = reqApp.LbApp.User.SaveEmailPreferences;
					// The settings object is serialised to XML with XmlSerializer, despite the
					// JSON-oriented type name.
					var ser = new XmlSerializer(jsonGlobalSettings.GetType());
					using (var stream = new MemoryStream())
					{
						ser.Serialize(stream, jsonGlobalSettings);
						// The stream must be rewound to the start after writing, or
						// XmlDocument.Load would start reading at the end and fail.
						stream.Position = 0;
						xmlDocument.Load(stream);
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return xmlDocument.InnerXml;
		}
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public void SetAddressesAndMetaData(string sAddresses, string sMetaData, string sId)
		{
			if (ClientHeader.Authenticated())
			{
				var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
				if (reqApp != null)
				{
					// The file name joins the user name and the caller's id with an underscore, so
					// two users sending the same id get different names.
					var sFileName = $"{reqApp.LbApp.User.UserName}_{sId}";
					// No try block surrounds this call, so any exception here reaches the caller
					// as a SOAP fault.
					global::EvdaBex.JoinNowMetadata.SetAddressesAndMetadata(reqApp.LbApp, sAddresses, sMetaData, sFileName);
				}
			}
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public long GetFileSize(string sBlobKey)
		{
			// 0 means no size: not authenticated, empty or null key, not a blob, or an error.
			long lSize = 0;
			if (ClientHeader.Authenticated())
			{
				try
				{
					if (sBlobKey != null && sBlobKey.Length > 0)
					{
						// Resolved against the service's DornenoApplication; a key that is not a
						// blob yields null and the size stays 0.
						var blob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, DornenoApplication, "BLOB") as IGaltaNiaBlob;

						if (blob != null)
						{
							lSize = blob.GetFileSize();
						}
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}
			}
			return lSize;
		}

		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetWebDavUrl(string sBlobKey, string sFileName)
		{
			// Empty string when not authenticated, for a null or empty key, or on error.
			string webDavUrl = string.Empty;
			if (ClientHeader.Authenticated())
			{
				try
				{
					if (sBlobKey != null && sBlobKey.Length > 0)
					{
						var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
						var blob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, reqApp.LbApp, "BLOB") as IGaltaNiaBlob;

						if (blob != null)
						{
							// A resolvable blob gets its URL built from the blob object; otherwise
							// the URL is built from the raw key and the caller's file name.
							return CommonWebDAV.CreateWebDAVUrl(blob);
						}
						return CommonWebDAV.CreateWebDAVUrl(reqApp.LbApp, sBlobKey, sFileName);
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}
			}
			return webDavUrl;
		}

		/// <summary>
		/// Gets remote access DDC for a given blobkey
		/// </summary>
		/// <param name="sBlobKey">File to get DDC for</param>
		/// <returns>Remote access DDC string</returns>
		[WebMethod]
		[SoapHeader("ClientHeader", Direction = SoapHeaderDirection.In)]
		public string GetDdc(string sBlobKey)
		{
			// Empty string unless all conditions below hold.
			string ddcOpen = string.Empty;
			if (ClientHeader.Authenticated())
			{
				try
				{
					if (!string.IsNullOrEmpty(sBlobKey))
					{
						var reqApp = new clsDirectApp(ClientHeader.UserId, Context);
						// Nothing is produced unless the JOINNowUseFileControl config option is
						// on.
						if (reqApp.LbApp.Config.JOINNowUseFileControl)
						{
							// Only an existing, non-scan blob that the user may edit gets a DDC
							// string; anything else leaves the result empty.
							if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, reqApp.LbApp, "BLOB") is IGaltaNiaBlob blob && !blob.IsScan && blob.Exists && blob.Rights.MayEdit)
							{
								DornenoDC dornenoDc = new DornenoDC(reqApp.LbApp);
								// The fixed action name joinnow is set before the other fields.
								dornenoDc.FileAction = "joinnow";
								if (blob.UseVersionManagement)
								{
									// Get the latest version from the database or 1
									dornenoDc.FileVersion = Math.Max(DornenoGlobal.ConvertNullToInt32(blob.GetLastVersionNumber()), 1);
									dornenoDc.SubDirectory = blob.Application.Item.QueryField("IT_SEQUENCE", blob.ParentItem);
								}
								// The connection counts as secure when the config says so or the
								// current request is secure.
								dornenoDc.IsSecureConnection = blob.Application.Config.SecureWebServer || DornenoGlobal.IsSecureConnection(HttpContext.Current.Request);
								// A nonce is generated for this blob on every call, so each
								// returned DDC string carries its own nonce.
								dornenoDc.Nonce = DornenoNonce.GenerateNonce(blob.Application, blob.ItemKey);
								// The DDCOpen bytes, built from the blob's directory, file name
								// and item key, are Base64 encoded so they travel as a string.
								ddcOpen = Convert.ToBase64String(dornenoDc.DDCOpen(Path.GetDirectoryName(blob.FileName), Path.GetFileName(blob.FileName), blob.ItemKey));
								
							}
						}
					}
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}
			}
			return ddcOpen;
		}
	}
}
