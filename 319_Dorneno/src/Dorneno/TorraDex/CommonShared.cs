#pragma warning disable CA1416

namespace Dorneno.TorraDex
{
	using Dorneno.ADFS;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;
	using Db = Dorneno.DornenoApp.Db;
	using WorkFlow = Dorneno.DornenoApp.WorkFlow;
	using Dorneno.GaltaNia;
	using JoinNow.Entities;
	using Microsoft.IdentityModel.Tokens;
	using Newtonsoft.Json;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Data;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading;
	using System.Web;
	using System.Web.Caching;
	using System.Web.Configuration;
	using System.Web.Helpers;
	using System.Web.Mvc;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Xml;

	/// <summary>
	/// Summary description for CommonShared
	/// </summary>
	public partial class CommonShared
	{
		public const int DefaultButtonImageSize = 24;

		private const string DZ = ".dz-";

		public static string LanguageNames = "Nederlands|English|Deutsch|Français|Hindi|Español";
		public static string Languages = "NL|EN|DE|FR|HI|ES";

		private const string EMAILORGLINK = "EMAILORGLINK";

		private static string m_sSharepointRoot = string.Empty;

		/// <summary>
		/// Positions within a browsable list
		/// </summary>
		public enum BrowsePosition
		{
			NotFirstOrLast = 0,
			First = 1,
			Last = 2,
			Only = 3,
			Disabled = 4,
			None = 5,
			// other names: the only item of the list is first and last; an item not in the list is None, as NavigateFromItem gives it
			Single = Only,
			NotFound = None
		}

		/// <summary>
		/// Defines how a file is opened
		/// </summary>
		public enum OpenFileMode
		{
			UseWindowOpen = 0,
			UseModalPopupInForm = 1,
			UseModalPopupInList = 2,
			// a signing step's files opened from an edit form: checking (or not) that the JoinNow client runs
			VerifyJoinNow = 3,
			NotVerifyJoinNow = 4,
			// the file viewer's modes: editing a step's document and signing a file (both close the popup once opened),
			// the pending item's files, and the download choice of files kept in the system
			EditDocument = 5,
			SignBlob = 6,
			Put = 7,
			FilesWithinADMSystem = 8,
			DownloadFile = FilesWithinADMSystem
		}

		#region Propeties
		public static bool IsAdminApp = false;

		/// <summary>
		/// Get the path of the sharepoint root
		/// </summary>
		public static string SharepointRoot
		{
			get
			{
				try
				{
					if (m_sSharepointRoot.Length == 0)
						m_sSharepointRoot = ConfigurationManager.AppSettings["SHAREPOINTROOT"];
					if (m_sSharepointRoot == null)
						m_sSharepointRoot = string.Empty;
				}
				catch
				{
					m_sSharepointRoot = string.Empty;
				}
				return m_sSharepointRoot;
			}
		}

		#endregion

		#region Javascript functions
		#region System agnostic functions
		/// <summary>
		/// The javascript function ShowFile is called; this function opens one or more blobs associated with a link document
		/// If more than one blob is linked and no checkboxes are to be used, then a popup is shown from which to choose a file/document
		/// Use OpenFileRef instead when the parameters are to be known from the call
		/// </summary>
		/// <param name="di">The item to show the file for; note that if the item is a blob, the blob is opened instead of calling ShowFile.aspx</param>
		/// <param name="iFileCount">The number of blobs linked to the item and/or its children</param>
		/// <returns>The javascript call including parameters</returns>
		public static string GetOpenFileRef(IGaltaNia di, int iFileCount)
		{
			return GetOpenFileRef(di, iFileCount, false);
		}

		/// <summary>
		/// The javascript function ShowFile is called; this function opens one or more blobs associated with a link document
		/// If more than one blob is linked and no checkboxes are to be used, then a popup is shown from which to choose a file/document
		/// Use OpenFileRef instead when the parameters are to be known from the call
		/// </summary>
		/// <param name="di">The item to show the file for; note that if the item is a blob, the blob is opened instead of calling ShowFile.aspx</param>
		/// <param name="iFileCount">The number of blobs linked to the item and/or its children</param>
		/// <param name="bAddCheckbox">When true, every visible blob is shown with a checkbox</param>
		/// <returns>The javascript call including parameters</returns>
		public static string GetOpenFileRef(IGaltaNia di, int iFileCount, bool bAddCheckbox)
		{
			return GetOpenFileRef(di, iFileCount, bAddCheckbox, false);
		}

		/// <summary>
		/// The javascript function ShowFile is called; this function opens one or more blobs associated with a link document
		/// If more than one blob is linked and no checkboxes are to be used, then a popup is shown from which to choose a file/document
		/// Use OpenFileRef instead when the parameters are to be known from the call
		/// </summary>
		/// <param name="di">The item to show the file for; note that if the item is a blob, the blob is opened instead of calling ShowFile.aspx</param>
		/// <param name="iFileCount">The number of blobs linked to the item and/or its children</param>
		/// <param name="bAddCheckbox">When true, every visible blob is shown with a checkbox</param>
		/// <param name="bUseWindowOpen">Specifies whether the WindowOpen filter must be applied</param>
		/// <returns>The javascript call including parameters</returns>
		public static string GetOpenFileRef(IGaltaNia di, int iFileCount, bool bAddCheckbox, bool bUseWindowOpen)
		{
			return GetOpenFileRef(di, iFileCount, bAddCheckbox, bUseWindowOpen, false, string.Empty);
		}

		/// <summary>
		/// The javascript function ShowFile is called; this function opens one or more blobs associated with a link document
		/// If more than one blob is linked and no checkboxes are to be used, then a popup is shown from which to choose a file/document
		/// Use GetOpenFileRef with more parameters instead when the parameters are to be known from the call
		/// </summary>
		/// <param name="di">The item to show the file for; note that if the item is a blob, the blob is opened instead of calling ShowFile.aspx</param>
		/// <param name="iFileCount">The number of blobs linked to the item and/or its children</param>
		/// <param name="bAddCheckbox">When true, every visible blob is shown with a checkbox</param>
		/// <param name="bUseWindowOpen">Specifies whether the WindowOpen filter must be applied</param>
		/// <param name="bSignSelection">Specifies whether the ShowFile page will be opened for signing</param>
		/// <param name="sAction">Name of external action to be executed in context of the blob item</param>
		/// <param name="bShouldRecalFiles">Specifies whether files should be re-calculated.</param>
		/// <returns>The javascript call including parameters</returns>
		public static string GetOpenFileRef(IGaltaNia di, int iFileCount, bool bAddCheckbox, bool bUseWindowOpen, bool bSignSelection, string sAction, bool bShouldRecalFiles)
		{
			return GetOpenFileRef(di, iFileCount, bAddCheckbox, bUseWindowOpen, bSignSelection, sAction, OpenFileMode.UseWindowOpen, string.Empty, bShouldRecalFiles);
		}

		/// <summary>
		/// The javascript function ShowFile is called; this function opens one or more blobs associated with a link document
		/// If more than one blob is linked and no checkboxes are to be used, then a popup is shown from which to choose a file/document
		/// Use GetOpenFileRef with more parameters instead when the parameters are to be known from the call
		/// </summary>
		/// <param name="di">The item to show the file for; note that if the item is a blob, the blob is opened instead of calling ShowFile.aspx</param>
		/// <param name="iFileCount">The number of blobs linked to the item and/or its children</param>
		/// <param name="bAddCheckbox">When true, every visible blob is shown with a checkbox</param>
		/// <param name="bUseWindowOpen">Specifies whether the WindowOpen filter must be applied</param>
		/// <param name="bSignSelection">Specifies whether the ShowFile page will be opened for signing</param>
		/// <param name="sAction">Name of external action to be executed in context of the blob item</param>
		/// <returns>The javascript call including parameters</returns>
		public static string GetOpenFileRef(IGaltaNia di, int iFileCount, bool bAddCheckbox, bool bUseWindowOpen, bool bSignSelection, string sAction)
		{
			return GetOpenFileRef(di, iFileCount, bAddCheckbox, bUseWindowOpen, bSignSelection, sAction, OpenFileMode.UseWindowOpen, string.Empty, false);
		}

		/// <summary>
		/// The javascript function ShowFile is called; this function opens one or more blobs associated with a link document
		/// If more than one blob is linked and no checkboxes are to be used, then a popup is shown from which to choose a file/document
		/// Use GetOpenFileRef with more parameters instead when the parameters are to be known from the call
		/// </summary>
		/// <param name="di">The item to show the file for; note that if the item is a blob, the blob is opened instead of calling ShowFile.aspx</param>
		/// <param name="iFileCount">The number of blobs linked to the item and/or its children</param>
		/// <param name="bAddCheckbox">When true, every visible blob is shown with a checkbox</param>
		/// <param name="bUseWindowOpen">Specifies whether the WindowOpen filter must be applied</param>
		/// <param name="bSignSelection">Specifies whether the ShowFile page will be opened for signing</param>
		/// <param name="sAction">Name of external action to be executed in context of the blob item</param>
		/// <param name="enOpenFileMode">Enum to define file open mode</param>
		/// <param name="sModalPopupHeaderText">ModalPopup header title. Default is OPEN FILE</param>
		/// <param name="bShouldRecalFiles">Specifies whether files should be re-calculated.</param>
		/// <returns>The javascript call including parameters</returns>
		public static string GetOpenFileRef(IGaltaNia di, int iFileCount, bool bAddCheckbox, bool bUseWindowOpen,
			bool bSignSelection, string sAction, OpenFileMode enOpenFileMode,
			string sModalPopupHeaderText, bool bShouldRecalFiles = false)
		{
			string sRetVal = string.Empty;
			try
			{
				// Note that DornenoIncomingMail.DocumentCount holds at the most 1 in case of email; only when it's 1 the checkbox option is irrelevant
				bool bShowText = (di.Application.FileMainItemTypes.IndexOf("|" + di.ItemType + "|") >= 0);
				if (bShowText && iFileCount == 1 && !bAddCheckbox)
				{
					GaltaNia.RelTypeInfo rti = di.GetRelTypeInfo(di.ItemKey, "BLOB");
					GetRelItemKeysParameters p = new GetRelItemKeysParameters();
					p.ApplyStandardFilterConditions = true;
					string[] saKeys = di.GetRelItemKeys("BLOB", rti.RelTypeKey, true, p);
					if (saKeys != null)
					{
						return GetOpenFileRefForBlobWithJS(saKeys[0], string.Empty, bSignSelection);
					}
				}
				else if (String.Compare(di.ItemType, "BLOB", true) == 0)
				{
					return GetOpenFileRefForBlobWithJS(di.ItemKey);
				}
				else
				{
					string sFileRef = "ShowFile.aspx?I=" + di.ItemKey +
						(bShowText ? string.Empty : "&T=" + di.ItemType) +
						(bAddCheckbox ? "&ShowCheckbox=1" : string.Empty) +
						(bSignSelection ? "&SIGN=1" : string.Empty) +
						(sAction.Length > 0 ? "&Action=" + sAction : string.Empty) +
						(enOpenFileMode == OpenFileMode.UseWindowOpen ? string.Empty : "&UseModalPopup=" + ((int)enOpenFileMode).ToString()) +
						(bShouldRecalFiles ? "&RecalculateFileCount=true": "");

					if (sAction.ToLower() == "copymaincasedocuments")
						sFileRef += "&SCI=" + DornenoGlobal.ConvertNullAndTrim(di.DisplayContext["SubCaseItemKey"]);

					if (SharepointRoot != null && SharepointRoot.Length > 0)
						sFileRef = DornenoGlobal.AssembleURL(SharepointRoot, sFileRef);
					sRetVal = "javascript:ShowFile(" + iFileCount.ToString() + "," + DornenoGlobal.JSEncodeQuoted(sFileRef) + ");";
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sRetVal;
		}
		#endregion

		/// <summary>
		/// Handle all found activities
		/// </summary>
		/// <returns>The activity result text in case the last activity had a result text, otherwise "OK", on failure "FAILED"</returns>
		public static string HandleActivities(string sActKeys, string sUserName)
		{
			string sActionResultText = "FAILED";
			try
			{
				if (sActKeys == null || sActKeys.Length == 0)
					return sActionResultText;
				string[] sActKeysList = sActKeys.Split(new char[] { '|' });
				App app = DornenoApp;
				if (sUserName.Length == 0)
					sUserName = app.User.UserName;
				DornenoUser oUser = null;
				if (string.Compare(sUserName, app.User.UserName, true) == 0)
					oUser = DornenoApp.User;
				else
					oUser = new DornenoUser(app, sUserName);
				if (sActKeysList != null && sActKeysList.Length > 0)
				{
					for (int i = 0; i < sActKeysList.Length; ++i)
					{
						string sActKey = sActKeysList[i];
						if (sActKey.Length > 0)
						{
							sActionResultText = HandleAcivity(sUserName, oUser, sActKey, false);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sActionResultText;
		}

		/// <summary>
		/// Returns the next free forward link key
		/// </summary>
		/// <param name="alWFLinkInstances"></param>
		/// <returns></returns>
		public static string GetNextAvailableWFLinkInstanceKey(ArrayList alWFLinkInstances)
		{
			return DornenoApp.EditFormService.GetNextAvailableWFLinkInstanceKey(alWFLinkInstances);
		}

		/// <summary>
		/// Handle the activity with a certain action on it on behalf of a user
		/// </summary>
		/// <param name="sUserName">The user name the activity is handled by</param>
		/// <param name="du">The DORNENO user on whom to activity is handled</param>
		/// <param name="sActKey">The key of the activity to handle</param>
		/// <param name="bReturnNextWFInstanceKey">Indicates whether the key of the next active WFLinkInstance in the PendingItems container should be returned.</param>
		/// <returns>The activity result text in case the last activity had a result text, otherwise "OK"</returns>
		public static string HandleAcivity(string sUserName, DornenoUser du, string sActKey, bool bReturnNextWFInstanceKey)
		{
			return DornenoApp.EditFormService.HandleAcivity(sUserName, du, sActKey, bReturnNextWFInstanceKey, false);
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given
		/// </summary>
		/// <param name="sBlobKey">The key of the blob whose file is to be opened</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		public static string GetOpenFileRefForBlobWithJS(string sBlobKey)
		{
			return GetOpenFileRefForBlobWithJS(sBlobKey, string.Empty);
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given.
		/// <para>
		/// The blob in question has links are known within analyze-versions comparison on the sFileVersionNo, giving hyperlinks to the version of the file corresponding to the blob instance.
		/// The method doesn't fail/change if the blob has no links; it only applies the sFileVersionNo when getting the hyperlinks.
		/// </para>
		/// </summary>
		/// <param name="sBlobKey">The key of the blob whose file is to be opened</param>
		/// <param name="sFileVersionNo">The version to open</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		private static string GetOpenFileRefForBlobWithJS(string sBlobKey, string sFileVersionNo)
		{
			return GetOpenFileRefForBlobWithJS(sBlobKey, sFileVersionNo, false);
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given.
		/// <para>
		/// The blob in question has links are known within analyze-versions comparison on the sFileVersionNo, giving hyperlinks to the version of the file corresponding to the blob instance.
		/// The method doesn't fail/change if the blob has no links; it only applies the sFileVersionNo when getting the hyperlinks.
		/// </para>
		/// </summary>
		/// <param name="sBlobKey">The key of the blob whose file is to be opened</param>
		/// <param name="sFileVersionNo">The version to open</param>
		/// <param name="bSignSelection">Specifies whether the ShowFile page will be opened for signing</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		public static string GetOpenFileRefForBlobWithJS(string sBlobKey, string sFileVersionNo, bool bSignSelection)
		{
			return GetOpenFileRefForBlobWithJS(GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobKey, DornenoApp, "BLOB") as IGaltaNiaBlob, sFileVersionNo, bSignSelection, false);
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given
		/// </summary>
		/// <param name="dibBlob">The blob whose file is to be opened</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		public static string GetOpenFileRefForBlobWithJS(IGaltaNiaBlob dibBlob)
		{
			return GetOpenFileRefForBlobWithJS(dibBlob, string.Empty);
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given.
		/// <para>
		/// The blob in question has links are known within analyze-versions comparison on the sFileVersionNo, giving hyperlinks to the version of the file corresponding to the blob instance.
		/// The method doesn't fail/change if the blob has no links; it only applies the sFileVersionNo when getting the hyperlinks.
		/// </para>
		/// </summary>
		/// <param name="dibBlob">The blob whose file is to be opened</param>
		/// <param name="sFileVersionNo">The version to open</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		public static string GetOpenFileRefForBlobWithJS(IGaltaNiaBlob dibBlob, string sFileVersionNo)
		{
			return GetOpenFileRefForBlobWithJS(dibBlob, sFileVersionNo, false, false);
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given.
		/// <para>
		/// The blob in question has links are known within analyze-versions comparison on the sFileVersionNo, giving hyperlinks to the version of the file corresponding to the blob instance.
		/// The method doesn't fail/change if the blob has no links; it only applies the sFileVersionNo when getting the hyperlinks.
		/// </para>
		/// </summary>
		/// <param name="oBlob">The blob whose file is to be opened</param>
		/// <param name="sFileVersionNo">The version to open</param>
		/// <param name="bSignSelection">Specifies whether the ShowFile page will be opened for signing</param>
		/// <param name="bOpenAs">Specifies whether the OpenAs popup should be shown.</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		public static string GetOpenFileRefForBlobWithJS(IGaltaNiaBlob oBlob, string sFileVersionNo, bool bSignSelection, bool bOpenAs = false)
		{
			CommonWebDAV.OpenFileMethod ofmOpenFileMethod;
			string sOpenFileRef = string.Empty;
			sOpenFileRef = GetOpenFileRefForBlob(oBlob, sFileVersionNo, bSignSelection, out ofmOpenFileMethod, bOpenAs);
			switch (ofmOpenFileMethod)
			{
				case CommonWebDAV.OpenFileMethod.HyperLinkUsingPopup:
					sOpenFileRef = "javascript:OpenFileWindow('" + sOpenFileRef + "');";
					break;

				case CommonWebDAV.OpenFileMethod.HyperLinkUsingItemPage:
					int iTokenStartIndex = sOpenFileRef.IndexOf('?');
					if (DornenoApp.User.CanViewTabletUI && iTokenStartIndex > 0 && iTokenStartIndex < (sOpenFileRef.Length - 1))
					{
						if (oBlob.Extension == ".PDF")
						{
							sOpenFileRef = "javascript:window.open(" + DornenoGlobal.JSEncodeQuoted("TabletViewFile.aspx?" + sOpenFileRef.Substring(iTokenStartIndex + 1)) + ",'_blank');";
						}
						else
						{
							sOpenFileRef = "javascript:TabletFileViewer(" + DornenoGlobal.JSEncodeQuoted(sOpenFileRef.Substring(iTokenStartIndex + 1)) + ");";			
						}
					}
					else
					{
						sOpenFileRef = "javascript:OpenFileWindow(" + DornenoGlobal.JSEncodeQuoted(sOpenFileRef) + ");";
					}
					break;

				case CommonWebDAV.OpenFileMethod.FileUsingDDC:
					sOpenFileRef = "javascript:OpenFileUsingDDC(" + DornenoGlobal.JSEncodeQuoted(sOpenFileRef) + ");";
					break;

				case CommonWebDAV.OpenFileMethod.FileUsingWebDAV:
					if (!CommonWebDAV.UseDirectWebDAVLinks)
						sOpenFileRef = "javascript:OpenFileUsingWebDAV(" + DornenoGlobal.JSEncodeQuoted(sOpenFileRef) + ");";
					break;

				case CommonWebDAV.OpenFileMethod.BackgroundGeneratePdfFromScan:
					sOpenFileRef = "javascript:ScanToPdfFileInBackground(" + DornenoGlobal.JSEncodeQuoted(sOpenFileRef) + "," + DornenoGlobal.JSEncodeQuoted(DornenoApp.Config.HasDDC ? "1" : "0") + ");";
					break;

			}
			return sOpenFileRef;
		}

		public static string GetOpenFileRefForBlob(IGaltaNiaBlob oBlob, out CommonWebDAV.OpenFileMethod ofmOpenFileMethod)
		{
			return GetOpenFileRefForBlob(oBlob, string.Empty, false, out ofmOpenFileMethod, false);
		}

		/// <summary>
		/// Returns the link for email item's original file.
		/// </summary>
		/// <param name="oItem">Email item loaded in DORNENO.</param>
		/// <returns>The link to the original file.</returns>
		public static string GetEmailOriginalFileRef(IGaltaNia oItem)
		{
			if (oItem is IGaltaNiaBlob oBlob)
			{
				return GetOpenFileRefForBlobWithJS(oBlob, EMAILORGLINK);
			}
			else
			{
				return StreamEmailItemRef(oItem);
			}
		}

		private static string StreamEmailItemRef(IGaltaNia oItem)
		{
			return string.Format("ShowAttachment.aspx?I={0}&showsource=1", oItem.ItemKey);
		}

		private static string GetOpenFileRefForBlob(IGaltaNiaBlob dibBlob, string sFileVersionNo, bool bSignFile, out CommonWebDAV.OpenFileMethod ofmOpenFileMethod, bool bOpenAs = false)
		{
			ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.FileUsingWindowOpen;
			string sOpenFileRef = string.Empty;
			try
			{
				var bEmailOriginalFileLink = sFileVersionNo == EMAILORGLINK;

				if (bEmailOriginalFileLink)
				{
					sFileVersionNo = string.Empty;
				}

				if (dibBlob != null)
				{
					string sBlobKey = dibBlob.ItemKey;
					var app = dibBlob.Application;
					string sBlobFileTemplate = DornenoGlobal.ConvertNullAndTrim(dibBlob.ItemDataRow["TEXT7"]);
					if ((dibBlob != null && dibBlob.Exists) && !dibBlob.IsScan && !dibBlob.FileExists && sBlobFileTemplate.Length > 0 && dibBlob.Application.Config.IsExternalServerSideTemplate(sBlobFileTemplate))
					{
						// blob is based on a server-side template: edit the template to continue file creation/editing
						IGaltaNiaTemplate diFile = GaltaNiaTemplate.GetItemFromTemplate(sBlobFileTemplate, dibBlob.Application, "DOCUMENTTEMPLATE");
						if (diFile != null)
						{
							sOpenFileRef = "javascript:ResumeTemplateMerge(" + DornenoGlobal.JSEncodeQuoted(dibBlob.ParentItem) + "," + DornenoGlobal.JSEncodeQuoted(diFile.ItemKey) + "," + DornenoGlobal.JSEncodeQuoted(DornenoGlobal.ConvertNullAndTrim(dibBlob.ItemDataRow["TEXT1"])) + "," + DornenoGlobal.JSEncodeQuoted(dibBlob.UseVersionManagement ? "1" : "0") + "," + DornenoGlobal.JSEncodeQuoted(dibBlob.ItemKey) + ",'');";
							ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.ExternalServerSideTemplateEditSession;
							return sOpenFileRef;
						}
					}
					if (string.IsNullOrEmpty(sFileVersionNo) && !BlobDownloadIsAllowed(dibBlob, out sOpenFileRef))
					{
						if (dibBlob != null)
						{
							sOpenFileRef = "javascript:alert(" + DornenoGlobal.JSEncodeQuoted(sOpenFileRef) + ");";
							ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.FileNotFound;
							return sOpenFileRef;
						}
					}
					string sFileName = dibBlob.GetFileName();
					if (sFileName == null || sFileName.Length == 0)
						sFileName = DornenoGlobal.ConvertNullAndTrim(dibBlob.ItemDataRow["SUBJECT2"]);
					if (!string.IsNullOrEmpty(sFileName) && bSignFile)
					{
						string sFileExt = Path.GetExtension(sFileName).ToUpper();
						if (DornenoGlobal.GetSignExtensionList().IndexOf(sFileExt) >= 0)
						{
							ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.FileUsingDDC;
							return DornenoDC.GetDDCFileName(sBlobKey, "SIGN");
						}
						else
						{
							return string.Empty;
						}
					}
					else
					{
						IGaltaNiaTemplate diFile = GaltaNiaTemplate.GetItemFromTemplate(sBlobFileTemplate, app, "DOCUMENTTEMPLATE");
						if (diFile != null && app.Config.HasDDC && IsUnfinishedClientMerge(sFileName, diFile, dibBlob))
						{
							sOpenFileRef = GetMailMergeDDCHyperLink(dibBlob, diFile);
							ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.FileUsingDDC;
							return sOpenFileRef;
						}
						if (!bEmailOriginalFileLink)
						{
							if (app.Config.UseDornenoMsgViewer || app.Config.UseDornenoEmlViewer)
							{
								if (!sFileName.ToLower().StartsWith(app.Config.DotRoot.ToLower()))
								{
									switch (Path.GetExtension(sFileName).ToUpper())
									{
										case ".MSG":
											if (app.Config.UseDornenoMsgViewer)
												sOpenFileRef = "ViewEmail.aspx?I=" + sBlobKey;
											break;

										case ".EML":
										case ".822":
											if (app.Config.UseDornenoEmlViewer)
												sOpenFileRef = "ViewEmail.aspx?I=" + sBlobKey;
											break;
									}
									if (sOpenFileRef.Length > 0)
										ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.HyperLinkUsingPopup;
								}
							}
						}
						if (app.Config.GeneratePdfFromScanInBackground)
						{
							var blob = GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB") as IGaltaNiaBlob;
							if (blob != null && blob.IsScan && !blob.ScanPdfExists)
							{
								ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.BackgroundGeneratePdfFromScan;
								sOpenFileRef = sBlobKey;
							}
						}
						if (WOPI.Library.WOPILink.TryCreateOOSOpenFileLink(dibBlob))
						{
							using (var wopiLink = new WOPI.Library.WOPILink(dibBlob.Application))
							{
								var js = wopiLink.GetShowOfficeOnlineJs(dibBlob, sFileVersionNo);
								if (!string.IsNullOrEmpty(js))
								{
									sOpenFileRef = js;
									ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.ShowInOfficeOnline;
								}
							}
						}
						
						var isExcelUserBlob = dibBlob.IsUserBlob && Path.GetExtension(sFileName).Equals(".xlsx", StringComparison.OrdinalIgnoreCase);
						if (sOpenFileRef.Length == 0 && sFileName.Length > 0 && app.User.UseWebDAV
						    && !isExcelUserBlob)
						{
							sOpenFileRef = CommonWebDAV.GetWebDavUrl(dibBlob, sFileVersionNo, ref ofmOpenFileMethod, sFileName, false);
						}
						if (sOpenFileRef.Length == 0)
						{
							if (app.Config.HasDDC && !isExcelUserBlob)
							{
								sOpenFileRef = DornenoDC.GetDDCFileName(sBlobKey, "OPEN", sFileVersionNo, bOpenAs);
								ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.FileUsingDDC;
							}
							else if (bEmailOriginalFileLink)
							{
								sOpenFileRef = StreamEmailItemRef(dibBlob);
								ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.FileUsingWindowOpen;
							}
							else
							{
								sOpenFileRef = "item.aspx?I=" + sBlobKey;
								ofmOpenFileMethod = CommonWebDAV.OpenFileMethod.HyperLinkUsingItemPage;
							}
						}
					}
					return sOpenFileRef;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return sOpenFileRef;
		}

		/// <summary>
		/// Determines whether the current user is authenticated through an external identity provider.
		/// </summary>
		public static bool CurrentUserAuthenticatedThroughAdfs
		{
			get
			{
				try
				{
					if (HttpContext.Current != null && HttpContext.Current.User != null
						&& HttpContext.Current.User.Identity.IsAuthenticated
						&& (UserIdentity.CurrentAuthenticationType != AuthenticationType.None))
					{
						return true;
					}
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				return false;
			}
		}

		private static bool IsUnfinishedClientMerge(string sFileName, IGaltaNiaTemplate diTemplate, IGaltaNiaBlob dibBlob)
		{
			// client-side template file and blob timestamps should be equal when blob is created or embedded image edit has finished
			// incorporate template auto-download interval of at most 1 day
			try
			{
				DateTime dtTimestamp = DornenoGlobal.TimestampToDate(dibBlob.Timestamp);
				if (DateTime.Compare(dtTimestamp, DateTime.MinValue) != 0 && dtTimestamp.AddDays(1) < DateTime.Now)
					return false;

				var sBlobFileName = dibBlob.FileName;
				if (diTemplate.IsExternalTemplate())
				{
					// read the first line from the file: a raw xml template means the merge has not been done yet
					using (FileStream fStreamIn = File.Open(sBlobFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						using (StreamReader sr = new StreamReader(fStreamIn))
						{
							string sLine = sr.ReadLine();
							return !string.IsNullOrEmpty(sLine) && sLine.StartsWith("<?xml");
						}
					}		
				}
				else
				{
					// this is a client side template check the size of the blob file with the original file.
					if (diTemplate.CanUseClientMerge())
						return DornenoFso.FileLength(DornenoGlobal.AssemblePath(dibBlob.Application.Config.DotRoot, diTemplate.TemplateFileName)) == DornenoFso.FileLength(sBlobFileName);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return false;
		}

		private static string GetMailMergeDDCHyperLink(IGaltaNiaBlob dibBlob, IGaltaNiaTemplate diTemplate)
		{
			string sDdcLink;
			string sDataSource = Path.GetFileName(dibBlob.GetTemplateDataSourcePath(dibBlob.ParentItem, diTemplate));
			string sTemplateFileName = dibBlob.FileName;
			dibBlob.Application.Config.ToShortDornenoPath(ref sTemplateFileName, false);
			sDdcLink = "DornenoDc.ddc?DDCACTION=merge&TemplatePath=" + DornenoGlobal.UrlEncode(sTemplateFileName) + "&DataSource=" + DornenoGlobal.UrlEncode(sDataSource) + "&B=" + dibBlob.ItemKey + "&TemplateKey=" + diTemplate.ItemKey;
			sDdcLink += ("&tick=" + DateTime.Now.Ticks + "&AccessToken=" + GetAccessToken(HttpContext.Current, sTemplateFileName + sDataSource));
			if (dibBlob.UseVersionManagement)
				sDdcLink += ("&VERSION=" + (dibBlob.Application.Config.DatabaseFileStorageEnabled ? "1.0" : "0") + "&VERFILEPATH=0" + "&USER=" + DornenoGlobal.UrlEncode(dibBlob.Application.User.UserName));
			return sDdcLink;
		}

		/// <summary>
		/// Determines whether the URL is a WebDAV URL.
		/// </summary>
		/// <param name="sUrl">The URL to check</param>
		/// <returns>true when it is a WebDAV URL; otherwise false</returns>
		public static bool IsWebDAVUrl(string sUrl)
		{
			return sUrl.IndexOf("|u|") > 0 || sUrl.IndexOf("%7cu%7c", StringComparison.InvariantCultureIgnoreCase) > 0;
		}

		/// <summary>
		/// Determines the URI scheme name for the native viewer in addition to whether the blob corresponds to an Office application
		/// </summary>
		/// <param name="dib"></param>
		/// <param name="sFileVersionNo"></param>
		/// <returns>the URI scheme name for the native viewer, if supported; otherwise null.</returns>
		private static string GetUriSchemePrefix(IGaltaNiaBlob dib, string sFileVersionNo)
		{
			string sUriScheme;
			try
			{
				if (dib.Rights.MayView)
				{
					string sOfficeUriScheme = null;
					switch (Path.GetExtension(dib.LocalPath).ToUpper())
					{
						case ".DOC":
						case ".DOCX":
						case ".DOCM":
						case ".DOTX":
							sOfficeUriScheme = "ms-word";
							break;
						case ".PPT":
						case ".PPTX":
						case ".PPTM":
							sOfficeUriScheme = "ms-powerpoint";
							break;
						case ".VSD":
						case ".VSDX":
						case ".VDX":
							sOfficeUriScheme = "ms-visio";
							break;
						case ".XLS":
						case ".XLSX":
						case ".XLSB":
						case ".XLSM":
							sOfficeUriScheme = "ms-excel";
							break;
						case ".ODT":
						case ".ODS":
						case ".ODP":
							sOfficeUriScheme = "vnd.libreoffice.command";
							break;
					}
					if (sOfficeUriScheme != null)
					{
						sUriScheme = sOfficeUriScheme + ":of" + ((string.IsNullOrEmpty(sFileVersionNo) && dib.Rights.MayEdit) ? "e" : "v") + "|u|";
						return sUriScheme;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		#region QueryString related functions
		/// <summary>
		/// Determines whether the URL points at an opened blob
		/// </summary>
		/// <param name="sItemType">The item type of the item in the query</param>
		/// <param name="sItemUrl">The query part of an URL in which to look for the parent key</param>
		/// <returns></returns>
		public static bool IsOpenBlobUrl(string sItemType, string sItemUrl)
		{
			if (string.Compare(sItemType, "BLOB", true) == 0)
			{
				string sParentKey = GetParamValueFromString(sItemUrl, "PARENTKEY", "&");
				if (sParentKey.Length == 0 || "|DOCUMENTTEMPLATE|HTMLMAILTEMPLATEMENU|XSDSCHEMATEMPLATE|PDFDOCUMENTTEMPLATE|".IndexOf(sParentKey) < 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the URL points at a blob's file
		/// </summary>
		/// <param name="sItemUrl">The query part of an URL in which to look for the item key</param>
		/// <returns>True when sItemUrl points at a blob's file; otherwise false</returns>
		public static bool IsOpenBlobUrl(string sItemUrl)
		{
			string sItemKey = GetParamValueFromString(sItemUrl, "I", "&");
			return (sItemKey.Length > 0 && IsOpenBlobUrl(DornenoApp.Item.GetItemType(sItemKey), sItemUrl));
		}

		/// <summary>
		/// Get the value of a parameter from a querystring
		/// </summary>
		/// <param name="sDataString">The tail part of the querystring</param>
		/// <param name="sParamName">The name of the parameter to find</param>
		/// <param name="sListSeparator">The parameter value separator, such as & or ;</param>
		/// <returns>sParamName's value or String.Empty when sParamName isn't present</returns>
		public static string GetParamValueFromString(string sDataString, string sParamName, string sListSeparator)
		{
			string sParamValue = string.Empty;
			try
			{
				int i = sDataString.IndexOf("?");
				if (i >= 0)
					sDataString = sDataString.Substring(i + 1);
				if (!sParamName.EndsWith("="))
					sParamName += "=";
				sParamName = sParamName.ToUpper();
				i = sDataString.IndexOf(sParamName, StringComparison.InvariantCultureIgnoreCase);
				while (i > 0 && string.Compare(sDataString.Substring(i - 1, 1), sListSeparator, true) != 0)
				{
					i = sDataString.IndexOf(sParamName, i + sParamName.Length, StringComparison.InvariantCultureIgnoreCase);
				}
				if (i >= 0)
				{
					sParamValue = sDataString.Substring(i + sParamName.Length);
					i = sParamValue.IndexOf(sListSeparator);
					if (i >= 0)
					{
						sParamValue = sParamValue.Substring(0, i);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sParamValue;
		}
		#endregion

		/// <summary>
		/// Create an ddc url for a blob item to open generating a file (e.g. via dotRoot)
		/// </summary>
		/// <param name="sBlob">The blob item key</param>
		/// <returns>The created ddc URL</returns>
		public static string TabletDdcUrl(string sBlob)
		{
			try
			{
				string sUserName = UserIdentity.JoinLoginName;
				string sToken = CommonWebDAV.CalculateBlobToken(sBlob, sUserName, true, true, false);
				string sAddin = string.Format("ddc://{0}/tablet{1}.ddc?B={2}&DDCACTION=OPEN&T={3}",
							  DornenoApp.Config.BaseUrl.Replace("://", "/").TrimEnd('/'),
							  DornenoGlobal.TimestampString(),
							  sBlob,
							  sToken);
				return sAddin;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}

		public static bool VerifyWebDAVUrl(HttpContext context, out string sBlobKey, out string sUserName)
		{
			sBlobKey = string.Empty;
			sUserName = string.Empty;
			try
			{
				string[] saParts = context.Request.Path.ToUpper().Trim('/').Split('/');
				if (saParts.Length > 1)
				{
					int i = Array.IndexOf(saParts, "DAV");
					if (i >= 0 && saParts.Length > i + 2)
					{
						sBlobKey = saParts[i + 1];
						string sHash = saParts[i + 2];
						if (sBlobKey.Length > 0 && sHash.Length > 0)
						{
							return VerifyBlobToken(sBlobKey, sHash, out sUserName, true, context);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Create a token based on a blob key and a user identity, given to increase a little bit of safety
		/// </summary>
		/// <param name="sBlob">The blob key</param>
		/// <param name="sUser">The user-name</param>
		/// <returns>The 32 character token string</returns>
		public static string CalculateBlobToken(string sBlob, string sUser)
		{
			return CommonWebDAV.CalculateBlobToken(sBlob, sUser, false, false, false);
		}

		/// <summary>
		/// Verify string wether the string was created by calling CommonShared.CalculateToken with the (uppercase) sBlob
		/// </summary>
		/// <param name="sBlob">The blob for which the token should have been calculated</param>
		/// <param name="sToken">A token created with CommonShared.CalculateBlobToken</param>
		/// <param name="sUser">The user for which the token should have been calculated; this return parameter can be different from the given sUser and the current authenticated user when the token was deterministic</param>
		/// <param name="bForWebDAV">Indicates whether the verification is to be used for WebDAV. Note that for WebDAV an extra timestamp was given when the token as created; this timestamp is extracted when this parameter is set)</param>
		/// <returns>True when the token is valid in relation to sBlob; otherwise false</returns>
		public static bool VerifyBlobToken(string sBlob, string sToken, out string sUser, bool bForWebDAV = false, HttpContext context = null)
		{
			sUser = string.Empty;
			string sAuthenticatedUser = null;
			bool bEditOnWebAllowed = false;
			try
			{
				if (context == null)
					context = HttpContext.Current;
				var app = CommonWeb.GetDornenoApp(context);
				if (bForWebDAV)
				{
					// requests not coming from an Office application must come from an authenticated browser user
					var sUserAgent = HttpContext.Current.Request.UserAgent;
					if (sUserAgent.IndexOf("LibreOffice") < 0 && sUserAgent.IndexOf("Microsoft Office") < 0 &&
						sUserAgent.IndexOf("ms-office") < 0 && sUserAgent.IndexOf("MsOffice") < 0)
					{
						if (HttpContext.Current.User.Identity.IsAuthenticated && !app.User.LogoutCheck.IsLoggedOut)
						{
							sAuthenticatedUser = app.User.UserName;
							bEditOnWebAllowed = HttpContext.Current.Request.QueryString["web"] == "1";
						}
						else
						{
							Trace.WriteLine(
								"Unsupported user agent: " +
								sUserAgent);
							return false;
						}
					}
				}
				string sCrc2 = string.Empty;
				StringBuilder sb = new StringBuilder(sBlob);
				if (sToken.Length > 32)
				{
					sUser = DornenoGlobal.DornenoDecrypt(sToken.Substring(0, 32));
					if (sUser.Length == 16)
					{
						CommonWebDAV.FindLastWAccess(app, ref sUser, sBlob);
						if (sUser.Length > 16)
							Trace.WriteLine("Corrected user id: " + sUser);
					}
					if (sAuthenticatedUser != null && string.Compare(sUser, sAuthenticatedUser, true) != 0)
					{
						Trace.WriteLine(string.Format("Office web authenticated user {0} does not match user for WebDAV URL {1}", sAuthenticatedUser, sUser));
						return false;
					}
					sToken = sToken.Substring(32);
					sb.Append(sUser);

					if (sToken.Length > 32)
					{
						string sTimestamp = DornenoGlobal.DornenoDecrypt(sToken.Substring(0, 32));
						if (sTimestamp.Length == 16)
						{
							DateTime dtFileTime = DateTime.FromFileTimeUtc(long.Parse(sTimestamp, System.Globalization.NumberStyles.HexNumber));
							if (DateTime.UtcNow.Subtract(dtFileTime).TotalSeconds > (bForWebDAV ? 24 * 60 * 60 : 10))
							{
								if (bForWebDAV)
								{ // token may be valid when it was up to 7 days old
									if (DateTime.UtcNow.Subtract(CommonWebDAV.GetLastWAccess(app, sUser, sBlob)).TotalDays > 7)
									{
										Trace.WriteLine(string.Format("VerifyBlobToken for WebDAV failed because of invalid timestamp {0}", dtFileTime));
										return false;
									}
								}
								else
									return false;
							}
							sToken = sToken.Substring(32);
							sb.Append(sTimestamp);

							if (!bForWebDAV) // see note for WebDAV at next if
								sb.Append(CommonWebDAV.BlobUserAgent(HttpContext.Current.Request.RawUrl.IndexOf(".ddc") > 0));
							if (bForWebDAV)
								sCrc2 = DornenoGlobal.DornenoCrc32(sb.ToString()).ToString("X8");

							// NOTES
							// UserAgent is intentionally left out when the token is used for WebDAV because that is what it is for:
							// the token is conveyed in the WebDAV URL which is used by other applications than browsers
							// The user agent may be reported differently from the user agent that opened the WebDAV URL
							// so this leaves the possibility here open to approve a request from another user agent than
							// the one that opened the (not long yet invalid) URL.

							sb.Append(app.Config.GetClientIpV4(context));
						}
						else
						{
							return false;
						}
					}
				}
				string sCrc1 = DornenoGlobal.DornenoCrc32(sb.ToString()).ToString("X8");
				if (string.Compare(sToken, sCrc1) == 0 || string.Compare(sToken, sCrc2) == 0)
				{
					if (sAuthenticatedUser == null)
						return true;

					IGaltaNiaBlob idiBlob = GaltaNia.GetIGaltaNiaFromKey(sBlob, app, "BLOB") as IGaltaNiaBlob;
					if (idiBlob != null)
					{
						string sUriScheme = GetUriSchemePrefix(idiBlob, null);
						if (sUriScheme != null)
						{
							if (!HttpContext.Current.Request.Url.AbsoluteUri.StartsWith(sUriScheme, StringComparison.InvariantCultureIgnoreCase))
							{
								string sFileName = idiBlob.GetFileName();
								string sWopiUrl = sUriScheme + CommonWebDAV.CreateWebDAVUrl(idiBlob, sFileName, null);
								if (bEditOnWebAllowed)
								{
									using (var wopiLink = new WOPI.Library.WOPILink(idiBlob.Application))
									{
										var canUse = wopiLink.CheckOOSCapability(idiBlob);
										if (canUse == WOPI.Library.OOSCapabilty.CanUse || canUse == WOPI.Library.OOSCapabilty.MustUse)
											sWopiUrl = wopiLink.GetLinkUrl(idiBlob, null, false);
									}
								}
								HttpContext.Current.Response.Redirect(sWopiUrl, false);
								HttpContext.Current.ApplicationInstance.CompleteRequest();
							}
							return true;
						}
					}
				}
				else
				{
					if (bForWebDAV && EvdaBex.DornenoGlobal.RunningInContainer())
					{
						Trace.WriteLine(string.Format("CRC check failed: expected {0} WOPI {1} actual {2} \r\n{3}", sCrc1, sCrc2, sToken, sb.ToString()));
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		public static string EmailViewerUrl(string sItemKey, string sBaseUrl)
		{
			string sWork = sBaseUrl;
			if (sBaseUrl == null)
			{
				sWork = HttpContext.Current.Request.RawUrl;
				sWork = sWork.Split('?')[0];
				int i = sWork.LastIndexOf('/');
				if (i >= 0)
				{
					sWork = sWork.Substring(0, i + 1);
				}
				else
					sWork += "/";
			}
			return DornenoGlobal.AssembleURL(sWork, "ViewEmail.aspx?I=" + DornenoGlobal.ConvertNullAndTrim(sItemKey));
		}
		#endregion

		#region Special functions

		/// <summary>
		/// Determines whether a user can display the file
		/// </summary>
		/// <param name="dib">The blob item (can be null)</param>
		/// <param name="sErrorMessage">Receives the error message in case dib is not null and of which the file doesn't exist</param>
		/// <returns>True when dib is not null and the file exists; otherwise false</returns>
		public static bool BlobDownloadIsAllowed(IGaltaNiaBlob dib, out string sErrorMessage)
		{
			return BlobDownloadIsPossible(dib, out sErrorMessage);
		}

		/// <summary>
		/// Determines whether a user can display the file
		/// </summary>
		/// <param name="dib">The blob item (can be null)</param>
		/// <param name="sErrorMessage">Receives the error message in case dib is not null and of which the file doesn't exist</param>
		/// <returns>True when dib is not null and the file exists; otherwise false</returns>
		public static bool BlobDownloadIsPossible(IGaltaNiaBlob dib, out string sErrorMessage)
		{
			sErrorMessage = string.Empty;
			try
			{
				if (dib != null && dib.Exists && !dib.IsScan && !dib.FileExists)
				{
					sErrorMessage = FileErrorMessage(dib);
					return false;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				sErrorMessage = ex.Message;
				return false;
			}
			return true;
		}

		public static string FileErrorMessage(IGaltaNiaBlob dib, string sStringID = "FILE_NOT_FOUND", App app = null)
		{
			string sShortFileName = null;
			string sMessage = string.Empty;
			try
			{
				if (dib == null)
				{
					if (app == null)
						app = DornenoApp;
					sShortFileName = string.Empty;
				}
				else
				{
					if (app == null)
						app = dib.Application;
					sShortFileName = System.IO.Path.GetFileName(dib.FileName);
				}
				sMessage = app.LoadString(sStringID).Replace("%1", sShortFileName);
				if (dib != null && !dib.IsScan && !dib.FileExists && dib.FileVersionsExist)
				{
					sMessage = string.Format(app.LoadString("FILEVIEWER_NOT_FOUND"), sShortFileName) + " "
						+ app.LoadString("FILEVIEWER_TRY_RESTORE");
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				sMessage = ex.Message;
				if (!string.IsNullOrEmpty(sShortFileName) && sMessage.IndexOf(sShortFileName, StringComparison.OrdinalIgnoreCase) < 0)
					sMessage = sShortFileName + ": "+ sMessage;
			}
			return sMessage;
		}

		/// <summary>
		/// Dorneno application object for current web request
		/// </summary>
		public static App DornenoApp
		{
			get
			{
				return CommonWeb.DornenoApp;
			}
		}

		public static string OpenPopupClientScript(string sUrl, string sTarget, string sWidth, string sHeight, bool bScrollbars, bool bCalculatePosition, bool bDoPostback)
		{
			return OpenPopupClientScript(sUrl, sTarget, sWidth, sHeight, bScrollbars, bCalculatePosition, bDoPostback, false, string.Empty, "0");
		}

		public static string OpenPopupClientScript(string sUrl, string sTarget, string sWidth, string sHeight, bool bScrollbars, bool bCalculatePosition, bool bDoPostback, bool bShowPopuopInTop, string sActionWindowName, string sPopupBehaviour)
		{
			return OpenPopupClientScript(sUrl, sTarget, sWidth, sHeight, bScrollbars, bCalculatePosition, bDoPostback, bShowPopuopInTop, sActionWindowName, sPopupBehaviour, false);
		}

		public static string OpenPopupClientScript(string sUrl, string sTarget, string sWidth, string sHeight, bool bScrollbars, bool bCalculatePosition, bool bDoPostback, bool bShowPopuopInTop, string sActionWindowName, string sPopupBehaviour, bool bShowPopupInNewWindow)
		{
			return "javascript:" + (bShowPopupInNewWindow ? "showpopupinwindow" : "showpopup") +
				"(" + DornenoGlobal.JSEncodeQuoted(sUrl) +
				"," + DornenoGlobal.JSEncodeQuoted(sTarget) + ", " + DornenoGlobal.JSEncode(sWidth) +
				", " + DornenoGlobal.JSEncode(sHeight) + ", " + (bScrollbars ? "'scrollbars=1,scrolling=auto'" : "'scrollbars=0'") +
				", " + (bCalculatePosition ? "true" : "false") + ",'','',"
				 + (bShowPopuopInTop ? "true" : "false") + "," + DornenoGlobal.JSEncodeQuoted(sActionWindowName) + "," + DornenoGlobal.JSEncode(sPopupBehaviour) + "); return " + (bDoPostback ? "true" : "false") + ";";
		}

		public static string OpenHyperlinkClientScript(string sUrl, string sTitle, string sAttributes, bool bDoPostback)
		{
			if (!bDoPostback && DornenoApp.User.CanViewTabletUI)
			{
				if (IsSydaFenUrl(sUrl, false))
				{
					return "{ TabletFileViewer(" + DornenoGlobal.JSEncodeQuoted("URL=" + HttpUtility.UrlEncode(sUrl)) + "); return false; }";
				}
				else
				{
					return "return NavigateToUrl(" + DornenoGlobal.JSEncodeQuoted(sUrl) + ");";
				}
			}
			return "{ window.open(" + DornenoGlobal.JSEncodeQuoted(sUrl) + "," + DornenoGlobal.JSEncodeQuoted(sTitle) +
				"," + DornenoGlobal.JSEncodeQuoted(sAttributes) + "); return " + (bDoPostback ? "true" : "false") + "; }";
		}

		public static string WarningClientScript(App app, DornenoUser.WarningID id, string sTitle, string sOkButtonText, string sOkScript)
		{
			return string.Format("return top.ShowWarning({0},{1},{2},{3},window,this)", 
				DornenoGlobal.JSEncodeQuoted(id.ToString().ToUpper()), DornenoGlobal.JSEncodeQuoted(sTitle),
				DornenoGlobal.JSEncodeQuoted(sOkButtonText), DornenoGlobal.JSEncodeQuoted(sOkScript));
		}

		public static bool IsSydaFenUrl(string sUrl, bool bShouldExist)
		{
			try
			{
				if (!string.IsNullOrEmpty(sUrl) && !sUrl.ToLower().StartsWith("http://") && !sUrl.StartsWith("https://"))
				{
					if (sUrl.IndexOf("/wopi/") >= 0)
					{
						return false;
					}
					if (sUrl.IndexOf("/Dav/") >= 0)
					{
						Trace.WriteLine("403 raised by IsSydaFenUrl for " + sUrl);
						SetResponseStatus(HttpContext.Current, "403 Forbidden", 403);
						return false;
					}
					string sLocalPath = HttpContext.Current.Request.MapPath(sUrl.Split('?')[0]);
					string sWebsiteDir = DornenoFSO.GetDirectoryName(HttpContext.Current.Server.MapPath("default.aspx"));
					if (sUrl.IndexOf("/help/") >= 0 || sUrl.IndexOf("/reports/") >= 0)
						sWebsiteDir = DornenoFSO.GetDirectoryName(sWebsiteDir);
					if (sLocalPath.ToLower().StartsWith(sWebsiteDir.ToLower()))
					{
						if (bShouldExist)
							return File.Exists(sLocalPath);
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Sets the response status and completes the request
		/// </summary>
		/// <param name="context">-</param>
		/// <param name="sStatusText"></param>
		/// <param name="iStatusCode">-</param>
		public static void SetResponseStatus(HttpContext context, string sStatusText, int iStatusCode)
		{
			Trace.WriteLine(sStatusText + ' ' + context.Request.Url.AbsoluteUri);
			context.Response.Expires = -1;
			context.Response.CacheControl = "private";
			context.Response.StatusCode = iStatusCode;
			if (context.ApplicationInstance != null)
				context.ApplicationInstance.CompleteRequest();
		}

		/// <summary>
		/// Gets the online help script.
		/// </summary>
		/// <value>The show help client script.</value>
		public static string ShowHelpClientScript
		{
			get
			{
				string url = string.Empty;
				url = DornenoApp.Config.GetOnlineHelpUrl();
				if (url.IndexOf("://") > 0 && !IsSydaFenUrl(url, false) || IsSydaFenUrl(url, true))
					return OpenHyperlinkClientScript(url, "_blank", "width=1024,toolbar=no,resizable=yes,scrollbars=yes", false);
				var sHelpFile = url.Substring(url.LastIndexOf('/') + 1);
				var sMessage = DornenoApp.LoadString("FILE_NOT_FOUND");
				if (sMessage == null || sMessage.Length == 0)
					sMessage = "File not found: %1";
				return string.Format("{{alert('{0}');return false;}}", sMessage.Replace("%1", DornenoGlobal.JSEncode(sHelpFile)));
			}
		}

		/// <summary>
		/// Determines whether the string given matches with the browser type, i.e. does the begin of the type string match with which string
		/// </summary>
		/// <param name="sBrowserTypesList">A list of (lowercase) browser type names separated by |</param>
		/// <returns></returns>
		public static bool BrowserTypeStartsWith(string sBrowserTypesList)
		{
			if (sBrowserTypesList != null)
			{
				string sHttpBrowserType = Dorneno.DornenoApp.Config.BrowserType.ToLower();
				if (sHttpBrowserType.StartsWith("desktop") && HttpContext.Current.Request.UserAgent.ToLower().IndexOf(" safari/") >= 0)
					sHttpBrowserType = "safari";
				if (Dorneno.DornenoApp.Config.IsWebkit)
				{
					sHttpBrowserType = "safari";
				}
				foreach (string sBrowsers in sBrowserTypesList.ToLower().Split('|'))
				{
					if (sHttpBrowserType.StartsWith(sBrowsers))
					{
						return true;
					}
				}
			}
			return false;
		}

		public static  string GetAccessToken(HttpContext context, string sValue)
		{
			var sRemoteIP = DornenoGlobal.GetRemoteIP(context);
			return DornenoGlobal.GetAccessToken(sValue, DornenoGlobal.GetAccessCookie(DornenoApp.User.UserName, sRemoteIP).Replace("|", String.Empty));
		}
		private static string[] m_asButtonAccessKeys = new string[]{
				"NEW|NL=n|EN=n|DE=n",
				"OPENFILE|NL=o|EN=o|DE=d",
				"SAVE|NL=b|EN=s|DE=s",
				"CANCEL|NL=a|EN=c|DE=a",
				"UNDO|NL=a|EN=c|DE=a",
				"COPY|NL=k|EN=y|DE=k",
				"DELETE|NL=v|EN=d",
				"EMAIL|NL=e|EN=e|DE=e",
				"LABEL|NL=l|EN=l",
				"OVERVIEW|NL=w|EN=w|DE=b",
				"PRINT|NL=p|EN=p|DE=p",
				"EDITMAILING|NL=w|EN=e",
				"LINK|NL=k|EN=l|DE=v",
				"UNLINK|NL=o|EN=k",
				"LINKSCAN|NL=s|DE=c",
				"FIRST|NL=[|EN=[|DE=[",
				"PREV|NL=-|EN=-|DE=-",
				"NEXT|NL=+|EN=+|DE=+",
				"LAST|NL=]|EN=]|DE=]",
				"DECOSAPPLICATIONBUTTON|NL=a|EN=a|DE=a",
				"HOMEPAGE|NL=h|EN=h|DE=h",
				"PREVITEM|NL=,|EN=,|DE=,",
				"NEXTITEM|NL=.|EN=.|DE=.",
				"LANGUAGENL|NL=n|EN=n|DE=n",
				"LANGUAGEEN|NL=e|EN=e|DE=e",
				"LANGUAGEDE|NL=d|EN=d|DE=d",
				"LANGUAGEFR|NL=f|EN=f|DE=f",
				"SLINK|NL=r|EN=r|DE=r",
				"SUNLINK|NL=u|EN=u|DE=u",
				"SMERGE|NL=m|EM=m|DE=m"
			};

		/// <summary>
		/// Get access key for a button
		/// </summary>
		/// <param name="sButtonId">Button sid</param>
		/// <returns>Returns access key on success, string.empty otherwise</returns>
		public static string GetButtonAccessKey(string sButtonId)
		{
			sButtonId = sButtonId.ToUpper();
			foreach (string sButton in m_asButtonAccessKeys)
			{
				if (sButton.StartsWith(sButtonId + "|"))
				{
					string sLanguageKey = "|" + DornenoApp.User.Language + "=";
					int iLanguageIndex = sButton.IndexOf(sLanguageKey);
					if (iLanguageIndex >= 0)
						return sButton.Substring(iLanguageIndex + sLanguageKey.Length, 1);
				}
			}
			return string.Empty;
		}

		public static void SetAccessKey(WebControl wc, string sCaption, string sAccessKey)
		{
			try
			{
				if (sAccessKey != null && sAccessKey.Length > 0)
				{
					bool bIsWindows = Dorneno.DornenoApp.Config.IsWindows;
					bool bIsMac = Dorneno.DornenoApp.Config.IsMac;
					if ((bIsWindows || bIsMac) && !Dorneno.DornenoApp.Config.TabletDetected)
					{
						wc.AccessKey = sAccessKey;
						if (BrowserTypeStartsWith("ie"))
						{
							wc.Attributes["onkeyup"] = "control_onactivate(event)";
						}
						string sAccessKeyText = sCaption.TrimEnd(new char[] { }) + "    [";
						if (bIsMac)
						{
							sAccessKeyText += "ctrl ";
							if (BrowserTypeStartsWith("safari"))
							{
								sAccessKeyText += "alt ";
							}
						}
						else
						{
							sAccessKeyText += "Alt ";

							if (BrowserTypeStartsWith("mozilla|firefox"))
							{
								sAccessKeyText += "Shift ";
							}
						}
						sAccessKeyText += sAccessKey.ToLower() + "]";
						wc.ToolTip = sAccessKeyText.Trim();
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// get the clicked tree node of a tree view when call back occurs after clicking on node link
		/// </summary>
		/// <param name="tv"></param>
		/// <param name="cClientIDSeparator"></param>
		/// <param name="cIdSeparator"></param>
		/// <returns></returns>
		public static string GetSelectedTreeNodeInPostback(TreeView tv, char cClientIDSeparator, char cIdSeparator)
		{
			try
			{
				if (tv != null && tv.Page != null && tv.Page.IsPostBack)
				{
					string sEventTarget = tv.Page.Request.Params["__EVENTTARGET"];
					string sEventArgument = tv.Page.Request.Params["__EVENTARGUMENT"];
					if (sEventTarget != null && sEventTarget.EndsWith(cIdSeparator + tv.ID) && sEventArgument != null)
					{
						string sClientID = tv.ClientID.Replace(cClientIDSeparator, cIdSeparator);
						if (sEventTarget.Replace(cClientIDSeparator, cIdSeparator).Contains(sClientID))
						{
							int i = sEventArgument.LastIndexOf('\\');
							if (i >= 0 && !sEventArgument.EndsWith("\\"))
								return sEventArgument.Substring(i + 1);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		/// <summary>
		/// Determines whether the item has a macro that's treated specially by DornenoXmp
		/// </summary>
		public static bool ItemHasXmpMacros(IGaltaNia di)
		{
			try
			{
				foreach (DornenoField df in di.FormFields)
				{
					if (df.DefaultIsMacro && DornenoXmp.IsXmpMacro(df.DefaultValue))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		public static bool UpdateItemFromXmp(string sItemKey, string sFilePath)
		{
			try
			{
				if (DornenoXmp.CanUseXmp(sFilePath))
				{
					string sChangedItemKey = string.Empty;
					using (DornenoXmp xmp = new DornenoXmp(sFilePath, true))
					{
						sChangedItemKey = xmp.GetValue(DornenoXmp.Macro.XMP_GALTANIA_KEY);
					}
					if (sItemKey == null || sItemKey.Length == 0)
					{
						sItemKey = sChangedItemKey;
					}
					bool bChanged = false;
					if (sItemKey != null && sItemKey.Length > 0)
					{
						IGaltaNia di = GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp);
						if (di.Exists)
						{
							if (ItemHasXmpMacros(di))
							{
								using (DornenoXmp xmp = new DornenoXmp(sFilePath, true))
								{
									foreach (DornenoField df in di.FormFields)
									{
										try
										{
											if (df.DefaultIsMacro && DornenoXmp.IsXmpMacro(df.DefaultValue))
											{
												DornenoXmp.Macro macro = DornenoXmp.MacroToXmp(df.DefaultValue);
												string sValue = xmp.GetValue(DornenoXmp.MacroToXmp(df.DefaultValue));
												if (sValue.Length > 0 && DornenoXmp.GetFieldType(macro) == DornenoXmp.FieldType.Timestamp && App.ItemFieldType(df.Field) == App.FieldType.Date)
												{
													di.ItemDataRow[df.Field] = DornenoGlobal.TimestampToDate(sValue);
												}
												else
												{
													di.ItemDataRow[DornenoGlobal.TranslateItemField(df.Field)] = sValue;
												}
												bChanged = true;
											}
										}
										catch (Exception ex)
										{
											Trace.Write(ex);
										}
									}
								}
								if (bChanged)
								{
									di.Commit();
								}
							}
							IGaltaNiaBlob dibBlob = di as IGaltaNiaBlob;
							if (dibBlob != null)
							{
								if (string.Compare(sItemKey, sChangedItemKey) != 0)
								{
									using (DornenoXmp xmp = new DornenoXmp(sFilePath, false))
									{
										xmp.SetValue(DornenoXmp.Macro.XMP_GALTANIA_KEY, sItemKey);
										xmp.Commit();
									}
								}
								string sDocumentKey = di.Application.Item.FindChildItem(di.ParentItem, "BLOB", null);
								if (string.Compare(sDocumentKey, di.ItemKey) == 0 && UpdateItemFromXmp(di.ParentItem, sFilePath))
									bChanged = true;
							}
						}
					}
					return bChanged;
				}
			}
			catch (Exception ex)
			{
				DornenoXmp.CheckXmpException(ex);
				Trace.Write(ex);
			}
			return false;
		}

		public static bool UpdateXmpFromItem(IGaltaNia di)
		{
			try
			{
				if (ItemHasXmpMacros(di))
				{
					IGaltaNiaBlob dibBlob = null;
					if (di is IGaltaNiaBlob)
					{
						dibBlob = di as IGaltaNiaBlob;
					}
					else
					{
						string sBlobKey = di.Application.Item.FindChildItem(di.ItemKey, "BLOB", null);
						if (!string.IsNullOrEmpty(sBlobKey))
						{
							dibBlob = GaltaNia.GetIGaltaNiaFromKey(sBlobKey, di.Application, "BLOB") as IGaltaNiaBlob;
						}
					}
					if (dibBlob != null && DornenoXmp.CanUseXmp(dibBlob.FileName))
					{
						bool bChanged = false;
						using (DornenoXmp xmp = new DornenoXmp(dibBlob.FileName, false))
						{
							foreach (DornenoField df in di.FormFields)
							{
								try
								{
									if (df.DefaultIsMacro && DornenoXmp.IsXmpMacro(df.DefaultValue))
									{
										string sValue = string.Empty;
										if (App.ItemFieldType(df.Field) == App.FieldType.Date)
										{
											DateTime dt = DornenoGlobal.ConvertNullToDate(di.ItemDataRow[df.Field]);
											if (dt != DateTime.MinValue)
											{
												sValue = DornenoGlobal.TimestampString(dt);
											}
										}
										else
										{
											sValue = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow[DornenoGlobal.TranslateItemField(df.Field)]);
										}
										xmp.SetValue(DornenoXmp.MacroToXmp(df.DefaultValue), sValue);
									}
								}
								catch (Exception ex)
								{
									Trace.Write(ex);
								}
							}
							if (xmp.Changed)
							{
								bChanged = true;
								xmp.SetValue(DornenoXmp.Macro.XMP_GALTANIA_KEY, dibBlob.ItemKey);
								xmp.Commit();
							}
						}
						return bChanged;
					}
				}
			}
			catch (Exception ex)
			{
				DornenoXmp.CheckXmpException(ex);
				Trace.Write(ex);
			}
			return false;
		}

		public static void UpdateItemFromFile(string sFilePath, string sItemKey, App app = null)
		{
			try
			{
				IGaltaNiaBlob dibBlob = null;
				if (DornenoXmp.CanUseXmp(sFilePath))
				{
					if (string.IsNullOrEmpty(sItemKey))
					{
						UpdateItemFromXmp(null, sFilePath);
					}
					else
					{
						UpdateItemFromXmp(sItemKey, sFilePath);
					}
				}
				else if (DornenoGlobal.IsValidContentControlFile(sFilePath, app ?? DornenoApp, out dibBlob))
				{
					if (string.IsNullOrEmpty(sItemKey) || dibBlob.ItemKey == sItemKey)
					{
						dibBlob.UpdateParentItemFromContentControl(sFilePath);
					}
				}
			}
			catch (Exception ex)
			{
				DornenoXmp.CheckXmpException(ex);
				Trace.Write(ex);
			}
		}

		public static string GetScanViewerUrl(string sScanItemKey, int iPageNumber)
		{
			string sMessage = string.Empty;
			try
			{
				sMessage = "ScanviewerFrameset.aspx?B=" + sScanItemKey + "&P=" + iPageNumber.ToString();
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sMessage;
		}

		/// <summary>
		/// Counts the WF files, forward link and answer link parents of an item from WF or forward link instances.
		/// </summary>
		/// <param name="sItemKey"></param>
		/// <param name="sParentType"></param>
		/// <param name="sRelType"></param>
		/// <returns></returns>
		public static int CountEditFormLinkParents(App app, string sItemKey, string sParentType, string sRelType)
		{
			return DornenoApp.EditFormService.CountEditFormLinkParents(app, sItemKey, sParentType, sRelType);
		}

		public static string GetRelItemDescription(string sItemKey, string sBookKey, string sRelItemType)
		{
			IGaltaNia diRelItem;
			return GetRelItemDescription(sItemKey, sBookKey, sRelItemType, out diRelItem);
		}

		public static string GetRelItemDescription(string sItemKey, string sBookKey, string sRelItemType, out IGaltaNia diRelItem)
		{
			return DornenoApp.EditFormService.GetRelItemDescription(sItemKey,sBookKey, sRelItemType, out diRelItem);
		}

		/// <summary>
		/// Calculate the input length required for a field in an edit form; note that the argument values are assumed to be trimmed strings
		/// </summary>
		/// <param name="sBookKey">The book key of the book to retrieve the input length for</param>
		/// <param name="sBookType">The item type of the book</param>
		/// <param name="sField">The field for which the input length is to be computed</param>
		/// <param name="app">The application object</param>
		/// <param name="diFormItem"></param>
		/// <returns>The input length to use for the field; current DornenoConfig.LookupLength, but may be lower (5 is lowest in this function)</returns>
		public static int CalculateRequiredInputLength(string sBookKey, string sBookType, string sField, App app, IGaltaNia diFormItem = null)
		{
			try
			{
				string sBookKey1 = sBookKey;
				string sBookType1 = sBookType;
				if (sBookKey1.Length == 0 && IsContactSurnameDropDown(sField, sBookType))
					return 0; // force dropdown as input

				if (diFormItem is IGaltaNiaWFLinkInstance && sBookKey == "USERMENU" && sField == "TEXT6")
				{
					var wfli = diFormItem as IGaltaNiaWFLinkInstance;
					if (wfli.AssignedToUserRole && !wfli.IsManual)
						return 1;
				}
				
				if (app.UsePluginType(sBookKey1))
				{
					return app.Config.LookupLength;
				}
				bool bUseRootType = sBookType1 == "TABLECON";
				string sBookType2 = bUseRootType ? "TABLECON" : app.Item.GetItemType2(sBookKey1);
				if (!bUseRootType && string.Compare(sBookType2, "CONTACT") == 0 && string.Compare(sBookType1, "ADDRESS") == 0)
				{
					sBookType1 = sBookType2;
				}
				string sKey = "RC." + sBookKey + "." + sBookType;
				object oResult = HttpContext.Current.Items[sKey];
				long lResult;
				if (oResult == null)
				{
					if (string.Compare(sBookType2, sBookType1) == 0)
					{
						// sub books under one item type root book
						lResult = app.Item.CountChildren(sBookKey1, sBookType1);
					}
					else
					{
						bool loadWithPattern = true;
						if (string.IsNullOrEmpty(sBookType2) && string.Compare(sBookType, "CONTACT", true) == 0)
							loadWithPattern = false;
						lResult = app.Item.CountChildren(sBookKey1, sBookType1, loadWithPattern);
						if (lResult == 0 && !bUseRootType)
						{
							lResult = app.Item.CountParents(sBookKey1, sBookType1);
						}
					}

					HttpContext.Current.Items[sKey] = lResult;
				}
				else
				{
					lResult = DornenoGlobal.ConvertNullToInt64(oResult);
				}
				if (lResult > 0)
				{
					// fill a dropdown if less than MaxAutoComplete items, otherwise the input length for an auto-complete 
					if (lResult > app.Config.MaxAutoCompleteListSize)
					{
						if (lResult < 10)
							lResult = 10;
						int iHalf = (int)Math.Round((double)app.Config.MaxAutoCompleteListSize / 10);
						return Convert.ToInt32(Math.Ceiling(Math.Log((double)(lResult / 10)) / Math.Log((double)iHalf)));
					}
					else
					{
						return 0;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return 5;
		}

		/// <summary>
		/// Determines whether the field must be automatically completed
		/// </summary>
		public static bool IsContactSurnameDropDown(string sField, string sItemType)
		{
			return string.Compare(sField, "SURNAME", true) == 0 && string.Compare(sItemType, "CONTACT", true) == 0;
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given
		/// </summary>
		/// <param name="diWFLinkInstance">The workflow link instance whose file is to be opened for signing</param>
		/// <param name="iFileCount">The number of files</param>
		/// <param name="sBlobItemKey">The item key of the blob item</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		public static string GetOpenFileRefForWFLinkInstanceSign(IGaltaNiaWFLinkInstance diWFLinkInstance, int iFileCount, string sBlobItemKey)
		{
			return GetOpenFileRefForWFLinkInstanceSign(diWFLinkInstance, iFileCount, sBlobItemKey, OpenFileMode.UseWindowOpen);
		}

		/// <summary>
		/// Create the javascript call plus parameters for a call to ShowFile with the item of the blob given
		/// </summary>
		/// <param name="diWFLinkInstance">The workflow link instance whose file is to be opened for signing</param>
		/// <param name="iFileCount">The number of files</param>
		/// <param name="sBlobItemKey">The item key of the blob item</param>
		/// <param name="enFileOpenMode">Defines how file must be open</param>
		/// <returns>The javascript command that can be used to show the blob's file</returns>
		public static string GetOpenFileRefForWFLinkInstanceSign(IGaltaNiaWFLinkInstance diWFLinkInstance, int iFileCount, string sBlobItemKey, OpenFileMode enFileOpenMode)
		{
			string sRetVal = string.Empty;
			try
			{
				if (iFileCount > 0)
				{
					if (sBlobItemKey.Length > 0)
					{
						sRetVal = GetOpenFileRefForBlobWithJS(sBlobItemKey, string.Empty, true);
					}
					else if (diWFLinkInstance != null && diWFLinkInstance.Exists)
					{
						IGaltaNia diFile = null;
						string sFileCOI = DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["URL"]);
						if (sFileCOI.Length > 0)
						{
							diFile = GaltaNia.GetIGaltaNiaFromKey(sFileCOI, DornenoApp);
						}
						if (diFile != null && diFile.Exists)
						{
							bool bSign = true;
							string sFileDialogHeaderText = DornenoApp.LoadString("PENDINGITEM_WHEEL_SIGN").ToUpper();
							sRetVal = GetOpenFileRef(diFile, iFileCount, false, true, bSign, string.Empty, enFileOpenMode, sFileDialogHeaderText, false);
							int i = sRetVal.IndexOf('&');
							if (i > 0 && i <= sRetVal.Length)
								sRetVal = sRetVal.Substring(0, i) + "&WFLinkInstanceKey=" + diWFLinkInstance.ItemKey + sRetVal.Substring(i);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sRetVal;
		}

		/// <summary>
		/// Get a description of a link item based on the relation type given and the item type
		/// </summary>
		/// <param name="sRelTypeKey">The link relation type from the parent to the link items</param>
		/// <param name="sItemType">The item type of the link item</param>
		/// <param name="sDefaultDescription">the default description in case the relation type and item type is not in the mapping dictionary</param>
		/// <returns></returns>
		public static string GetRelatedTabDescription(string sRelTypeKey, string sItemType, string sDefaultDescription)
		{
			string sDescription = sDefaultDescription;
			try
			{
				switch (sRelTypeKey)
				{
					case "ADDRESSMAIL1":
					case "CONTACTMAIL1":
					case "CONTACTMAIL2":
						if (String.Compare(sItemType, "TABLECON") == 0) break;
						sDescription = DornenoApp.GetDornenoStringFromTable("ITEMTYPE", "MAILINGCODE", "PLURAL");
						break;

					case "DOCMAIL1":
						if (string.Compare(sItemType, GaltaNia.Document) != 0) break;
						sDescription = DornenoApp.LoadString("DOCMAIL1_DESC");
						break;

					case "LBSUBSCRIPTION":
						sDescription = DornenoApp.GetDornenoString("STR_LBSUBSCRIPTION", DornenoApp.User.Language, "PLURAL");
						break;
				}
				if (DornenoApp.Config.UseCustomNames)
				{
					sDescription = DornenoApp.ReplaceCustomNames(sDescription, DornenoApp.User.Language);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sDescription;
		}

		/// <summary>
		/// Gets the image for button device.
		/// </summary>
		/// <param name="sImageUrl">The s image URL.</param>
		/// <returns></returns>
		public static string DeviceButtonImage(string sImageUrl, bool bButtonbarInvertedBehaviour = false)
		{
			try
			{
				sImageUrl = DornenoGlobal.StripServerFromUrl(sImageUrl);
				int iSize = CommonShared.DeviceButtonImageSize;
				int i = sImageUrl.LastIndexOf('/');
				if (i >= 0)
				{
					string sFolder = sImageUrl.Substring(0, i);
					string sFile = sImageUrl.Substring(i + 1);
					sFile = String.Format("{0}{3}-{1}{2}", Path.GetFileNameWithoutExtension(sFile), iSize, Path.GetExtension(sFile), bButtonbarInvertedBehaviour ? "_inv" : String.Empty);
					string sNewImage = DornenoGlobal.AssembleURL(sFolder, sFile);
					if (File.Exists(HttpContext.Current.Server.MapPath(sNewImage)))
						sImageUrl = sNewImage;
				}
				if (sImageUrl.StartsWith("~/"))
				{
					sImageUrl = sImageUrl.Substring(2);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sImageUrl;
		}

		/// <summary>
		/// Gets the size of the button image for device scaling
		/// Small icon size 16,
		/// Default image sizes are shown below: 
		/// Small	16 * 16 px
		/// Normal	24 * 24 px
		/// Large	32 * 32 px 
		/// </summary>
		/// <value>The size of the device button image.</value>
		public static int DeviceButtonImageSize
		{
			get
			{
				return CommonShared.DefaultButtonImageSize;
			}
		}

		/// <summary>
		/// Gets the name of the web page.
		/// </summary>
		/// <value>The name of the web page.</value>
		public static string WebPageName
		{
			get
			{
				return EvdaBex.CommonWeb.WebPageName;
			}
		}

		/// <summary>
		/// Gets the name of the web page.
		/// </summary>
		/// <param name="sUrl">The s URL.</param>
		/// <returns></returns>
		public static string GetWebPageName(string sUrl)
		{
			return EvdaBex.CommonWeb.GetWebPageName(sUrl);
		}

		public static bool IsRootOrPlaceholderBook(string sBookKey, string sItemType, string sActiveCategory, App.BookProperty bp, bool bHasChildBooks)
		{
			if (String.Compare(sBookKey, sItemType) == 0
				|| sBookKey.StartsWith("AB_ROOT_")
				|| sBookKey.StartsWith("FAVORITES_")
				|| (bHasChildBooks && String.Compare(sItemType, "CONTAINER") == 0)
				|| String.Compare(sBookKey, sActiveCategory) == 0
				|| (bp & App.BookProperty.Placeholder) == App.BookProperty.Placeholder)
			{
				return true;
			}
			App app = DornenoApp;
			if (String.Compare(sActiveCategory, "FAVORITES") == 0 || String.Compare(sItemType, "FAVORITES") == 0)
			{
				app.Item.GetFavoriteData(sBookKey, ref sBookKey, ref sItemType);
			}
			if (app.Item.IsRootContainer(sBookKey))
				return true;
			if (bHasChildBooks)
			{
				if (sItemType.Length == 0 || app.MainItemTypes.IndexOf("|" + sItemType + "|") >= 0)
				{
					return !app.Item.HasChildren(sBookKey, sItemType);
				}
			}
			return false;
		}

		/// <summary>
		/// Determines whether [is roles to be shown] [the specified map].
		/// </summary>
		/// <param name="diMainItem">The main item.</param>
		/// <returns>True when the roles must be shown; otherwise false</returns>
		public static bool ShowRoles(IGaltaNia diMainItem, string sActiveTab, string sRelItemType)
		{
			bool bShow = false;
			try
			{
				if (diMainItem != null && sActiveTab.Length > 0 && sRelItemType.Length > 0)
				{
					bShow = String.Compare(sRelItemType, "ADRCON1", true) != 0
						&& diMainItem.Application.Item.RootItemTypes.IndexOf(diMainItem.ItemType) >= 0
						&& (diMainItem.Application.Item.IsValidItemTypeForRole(sActiveTab) ||
						diMainItem.Application.Item.IsValidItemTypeForRole(diMainItem.ItemType))
						&& diMainItem.Application.Item.RolesExist();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bShow;
		}

		/// <summary>
		/// Determines whether relation through the case is to be shown
		/// </summary>
		/// <param name="diMainItem">The main item for which to determine whether the case relation must be shown</param>
		/// <returns>True when a case relation exists; otherwise false</returns>
		public static bool ShowCaseRelation(IGaltaNia diMainItem, string sActiveTab)
		{
			bool bShow = false;
			try
			{
				if (diMainItem != null && sActiveTab.Length > 0)
				{
					bShow = diMainItem.Application.Item.RootItemTypes.IndexOf(diMainItem.ItemType) >= 0 &&
						String.Compare(sActiveTab, "FOLDER", true) == 0 &&
						diMainItem.Container != null && diMainItem.Container.MetaDataItem != null && 
						!string.IsNullOrEmpty(diMainItem.Container.MetaDataItem.XmlData);
					if (bShow)
					{
						IGaltaNiaCaseRelation diCaseRelation = GaltaNia.GetIGaltaNiaFromType("CRELATION") as IGaltaNiaCaseRelation;
						diCaseRelation.Application = diMainItem.Application;
						bShow = diCaseRelation.CaseRelationsExist();
					} 
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bShow;
		}

		/// <summary>
		/// Determines whether [can set frameset cols from javascript].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [can set frameset cols from javascript]; otherwise, <c>false</c>.
		/// </value>
		public static bool CanSetFramesetColsFromJavascript
		{
			get
			{
				return true;
			}
		}

		public static void IncludeJSFile(Page pgWebPage, string sJavaScriptFileName, bool bLoadAsync)
		{
			try
			{
				if (sJavaScriptFileName.IndexOf("DORNENO.TORRADEX.COMMON", StringComparison.InvariantCultureIgnoreCase) >= 0)
				{
					// Common.js: include CloseButtonTooltip.js first to ensure global variable declaration
					InsertCloseButtonTooltip(pgWebPage);
				}
				if (!EvdaBex.CommonWeb.JSFileIsIncluded(pgWebPage, sJavaScriptFileName))
				{
					if (pgWebPage.Header != null)
					{
						EvdaBex.CommonWeb.AddScriptHeader(pgWebPage, sJavaScriptFileName, bLoadAsync);
					}
					else if (!pgWebPage.ClientScript.IsClientScriptBlockRegistered("Ref" + sJavaScriptFileName))
					{
						pgWebPage.ClientScript.RegisterClientScriptBlock(typeof(CommonShared), "Ref" + sJavaScriptFileName, EvdaBex.CommonWeb.IncludeJavascriptMarkup(sJavaScriptFileName, bLoadAsync, true, "|Dorneno.TorraDex.Background|"), false);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		private static void InsertCloseButtonTooltip(Page pgWebPage)
		{
			try
			{
				if (!pgWebPage.ClientScript.IsClientScriptBlockRegistered("CloseButtonTooltip"))
				{
					App app = DornenoApp;
					string sScript = " var m_sCloseButtonTooltip=" + DornenoGlobal.JSEncodeQuoted(app.LoadString("EDITFORMBUTTON_CLOSEADMINDATA")) + ";";
					if (WebPageName == "main.aspx")
					{
						bool bEnabled = false;
						if (app.User.OOSOpenFiles ||app.User.OOSOpenPDF)
						{
							if (app.Config.OOSEnableDDCButton && app.Config.HasDDC)
							{
								sScript += " var m_sOpenDDCTooltip=" + DornenoGlobal.JSEncodeQuoted(app.LoadString("OPENFILEDDC")) + ";";
								bEnabled = app.Config.OOSEnableWebDAV && app.User.OOSEditorInWindow;
							}
							else
							{
								sScript += " var m_sOpenDDCTooltip=null;";
								bEnabled = app.Config.OOSEnableWebDAV;
							}
						}
						else
						{
							sScript += " var m_sOpenDDCTooltip=null;";
							bEnabled = app.Config.OOSEnableWebDAV;
						}
						if (bEnabled != app.User.OOSEnableWebDAV)
						{
							app.User.OOSEnableWebDAV = bEnabled;
						}
					}
					
					pgWebPage.ClientScript.RegisterClientScriptBlock(typeof(CommonShared), "CloseButtonTooltip", sScript, true);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public static void AddScriptHeader(Page page, string sJsUrl, bool bAsync)
		{
			if (!string.IsNullOrEmpty(sJsUrl))
			{
				if (page.Header != null)
				{
					// generic file not precompiled
					if (sJsUrl.IndexOf(".js") > 0)
					{
						sJsUrl = "Dorneno.TorraDex.Javascript." + sJsUrl + Dorneno.EvdaBex.CommonWeb.DornenoScriptPostfix;
					}
					var include = new HtmlGenericControl("script");
					include.ID = sJsUrl.Replace(".", "_");
					include.Attributes["type"] = "text/javascript";
					include.Attributes["src"] = sJsUrl;
					if (sJsUrl.IndexOf("Dorneno.TorraDex.Background") >= 0)
					{
						include.Attributes["defer"] = "defer";
					}
					else if (bAsync)
					{
						include.Attributes["async"] = "async";
					}
					bool bFound = false;
					foreach (Control c in page.Header.Controls)
					{
						if (string.Compare(c.ID, include.ID, true) == 0)
						{
							bFound = true;
							break;
						}
					}
					if (!bFound)
						page.Header.Controls.Add(include);
				}
				else if (!page.ClientScript.IsClientScriptBlockRegistered("Ref" + sJsUrl))
				{
					page.ClientScript.RegisterClientScriptBlock(typeof(CommonShared), "Ref" + sJsUrl, EvdaBex.CommonWeb.IncludeJavascriptMarkup(sJsUrl, bAsync, true, "|Dorneno.TorraDex.Background|"), false);
				}
			}
		}

		#region ASPX page related functions
		/// <summary>
		/// Get the file base name of the aspx page
		/// </summary>
		/// <returns>The file name without the directory e.g. default.aspx</returns>
		public static string AspxPageName
		{
			get
			{
				try
				{
					return HttpContext.Current.CurrentHandler.ToString().Replace("ASP.", string.Empty).Replace("_aspx", ".aspx").ToLower();
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.Write(ex);
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Generates the startup script to close a popup web page
		/// </summary>
		/// <param name="pg">Page in which context the startup script is created</param>
		public static void RegisterClosePopupStartupScript(Page pg)
		{
			try
			{
				pg.ClientScript.RegisterStartupScript(typeof(CommonShared), "CloseMe",
					string.Format("setTimeout(\"{0}\",100);", ClosePopupScript), true);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Generates the startup script to send an event and close a popup web page
		/// </summary>
		/// <param name="pg">Page in which context the startup script is created</param>
		public static void RegisterSendDornenoEventAndClosePopupScript(Page pg, string sDornenoEventName, string sDornenoEventData)
		{
			try
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("DornenoEventSend(null, null, '{0}','{1}');", sDornenoEventName, sDornenoEventData);
				sb.AppendFormat(ClosePopupScript);

				pg.ClientScript.RegisterStartupScript(typeof(CommonShared), "CloseAndSend", sb.ToString(), true);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Gets the startup script to close a popup web page
		/// </summary>
		/// <value>The close popup script written inside the startup script to close a popup web page</value>
		private static string ClosePopupScript
		{
			get
			{
				try
				{
					if (DornenoApp.Config.FeatureEnabled(Feature.SinglePageApplication))
						return "hidePopupInSpa(null)";
					string sPopup = PopupDivId;
					return PopupDivId.Length == 0 ? "window.close();" :
						string.Format("top.CloseFrame(top.document.getElementById({0}));", DornenoGlobal.JSEncodeQuoted(sPopup));
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Get the querystring parameter indicating a popup div html element id
		/// </summary>
		/// <value>The ID of the popup.</value>
		public static string PopupDivId
		{
			get
			{

				return DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["pd"]);
			}
		}
		#endregion

		public static void IncludeTabletStatus(Page pgWebPage)
		{
			try
			{
				App app = DornenoApp;
				string sScript = string.Format(" function GetTabletAppStatus() {{ return {0}; }} ", (app != null && app.User.CanViewTabletUI).ToString().ToLower());
				sScript += string.Format(" function ViewClientUser() {{ return {0}; }}", (app != null && app.User.IsViewclient()).ToString().ToLower());
				if (pgWebPage.Header != null)
				{
					AddScriptToHeader(pgWebPage, sScript, "GetTabletAppStatus");
				}
				else if (!pgWebPage.ClientScript.IsClientScriptBlockRegistered("GetTabletAppStatus"))
				{
					pgWebPage.ClientScript.RegisterClientScriptBlock(typeof(CommonShared), "GetTabletAppStatus", sScript, true);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public static void AddScriptToHeader(Page pgWebPage, string sScript, string sScriptId)
		{
			try
			{
				if (pgWebPage.Header != null)
				{
					var script = new HtmlGenericControl("script");
					script.ID = sScriptId;
					script.Attributes["type"] = "text/javascript";
					script.InnerHtml = sScript;
					bool bFound = false;
					int iCount = pgWebPage.Header.Controls.Count;
					int iPos = iCount;
					for (int i = 0; i < iCount; i++)
					{
						var c = pgWebPage.Header.Controls[i];
						if (string.Compare(c.ID, script.ID, true) == 0)
						{
							bFound = true;
							break;
						}
						else if (iPos == iCount)
						{
							if (IsScript(c) || c is LiteralControl)
								iPos = i;
						}
					}
					if (!bFound)
						pgWebPage.Header.Controls.AddAt(iPos, script);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		private static bool IsScript(Control c)
		{
			try
			{
				if (c is HtmlControl)
				{
					string sType = ((HtmlControl)c).Attributes["type"];
					return sType != null && sType.IndexOf("script", StringComparison.InvariantCultureIgnoreCase) >= 0;
				}
			}
			catch { }
			return false;
		}
		#region iScroll
		public static System.Text.StringBuilder FormatHtmlIScroll(App app, ref string sHtml)
		{
			System.Text.StringBuilder sb = new StringBuilder(sHtml);
			try
			{
				int iHeadEnd = sHtml.IndexOf("</head>", StringComparison.InvariantCultureIgnoreCase);
				int iDivStart = sHtml.IndexOf("divIScroll", iHeadEnd);
				if (iHeadEnd > 0 && iDivStart > 0)
				{
					int iBodyStart = sHtml.IndexOf("<body", iHeadEnd, StringComparison.InvariantCultureIgnoreCase);
					int iBodyEnd = sHtml.IndexOf('>', iBodyStart + "<body".Length);
					if (iBodyStart > 0 && iBodyEnd > iBodyStart)
					{
						int iBodyOnload = sHtml.IndexOf(" onload", iBodyStart, iBodyEnd - iBodyStart, StringComparison.InvariantCultureIgnoreCase);
						if (iBodyOnload > 0)
							iBodyOnload = sHtml.IndexOfAny("'\"".ToCharArray(), iBodyOnload);
						if (iBodyOnload > 0)
						{
							sb.Insert(iBodyOnload + 1, "XmlDataPopupOnLoad();");
						}
						else
						{
							sb.Insert(iBodyStart + "<body".Length, " onload='XmlDataPopupOnLoad()' ");
						}
						string sJavaScript = CommonWeb.IncludeJavascriptMarkup("Dorneno.TorraDex.Common.js", false, true, "|Dorneno.TorraDex.Background|");
						sb.Insert(iHeadEnd, sJavaScript);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sb;
		}
		#endregion

		/// <summary>
		/// Determines whether the item is allowed to be edited based on its KEY, VIRTUAL field 'Rights.MayEdit' and the 'ARCHIVED' field
		/// </summary>
		/// <param name="diItem">The item to check edit rights for</param>
		/// <returns>True when the user has edit rights and the item not being just archived; otherwise false</returns>
		public static bool CanEdit(IGaltaNia diItem)
		{
			bool bItemCanEdit = false;
			try
			{
				bItemCanEdit = diItem != null && !string.IsNullOrEmpty(diItem.ItemKey) && diItem.Rights.MayEdit;
				if (diItem.FormFields != null && diItem.FormFields.Contains("ARCHIVED") && diItem.Rights.MayArchive)
				{
					bItemCanEdit = true;
				}
				return bItemCanEdit;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bItemCanEdit;
		}

		/// <summary>
		/// Gets the page count of a blob from cache or DORNENO database; for an scan item, the scan pdf is used (note, pdf is created when not present)
		/// </summary>
		/// <param name="sFileKey">The key of the blob whose pages are to be counted</param>
		/// <param name="dib">The blob whose pages are to be counted</param>
		/// <param name="bOnlyIfCached">Prevents querying DORNENO when the file's page count is not in cache</param>
		/// <returns>-1 when bOnlyIfCached is true and the blob isn't cached for page count; otherwise the page count (for a non-pdf file this is 1)</returns>
		public static int GetPageCount(string sFileKey, IGaltaNiaBlob dib, bool bOnlyIfCached)
		{
			string sKey = "PC|" + sFileKey;
			int iPageCount = DornenoGlobal.ConvertNullToInt32(HttpRuntime.Cache[sKey]);
			if (iPageCount == 0)
			{
				if (bOnlyIfCached)
					return -1;
				if (dib == null)
					dib = GaltaNia.GetIGaltaNiaFromKey(sFileKey, DornenoApp) as IGaltaNiaBlob;
				if (dib != null)
				{
					if (dib.IsScan)
					{
						iPageCount = dib.GetTotalScanPages();
					}
					else if (dib.Application.Config.DatabaseFileStorageEnabled)
					{
						using (var stream = dib.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.GetStream(Dorneno.EldeTra.Interfaces.IDBinaryAccess.Read, true))
						{
							iPageCount = DornenoThumbnail.GetPageCount(stream, dib.Extension, dib.Application.Config.FontsPath);
						}
					}
					else
					{
						using (ImageProcessingServiceClient dips = new ImageProcessingServiceClient(dib.Application))
						{
							iPageCount = dips.GetPageCount(dib.FileName);
						}
					}
				}
				if (iPageCount > 0)
				{
					// cache for 15 minutes using a default expiration time
					HttpRuntime.Cache.Insert(sKey, iPageCount, null, DateTime.Now.AddMinutes(15), Cache.NoSlidingExpiration);
				}
			}
			return iPageCount;
		}

		public static void ShowNotification(Page pg, string sCategory, string sMessage)
		{
			try {
				sMessage = DornenoGlobal.JSEncode(sMessage);
				var sCrc = DornenoGlobal.DornenoCrc32(sCategory + sMessage).ToString();
				pg.ClientScript.RegisterStartupScript(pg.GetType(), "toast_" + sCrc, "ShowNotification('" + sCategory + "', '" + sMessage + "');", true);
			}
			catch (Exception ex) {
				Trace.Write(ex);
			}
		}
		#region Scanning functions
		/// <summary>
		/// Return date-time value of a scan page (read from database or scansetting)
		/// </summary>
		/// <param name="app">The application object</param>
		/// <param name="sScanItemKey">The item key of the scan page (blob)</param>
		/// <param name="sScanPageFileName">The file name of the scan page</param>
		/// <returns></returns>
		public static DateTime ScanPageDateTime(App app, string sScanItemKey, string sScanPageFileName)
		{
			DateTime result = DateTime.MinValue;
			try
			{
				if (sScanItemKey != null)
				{
					result = DornenoGlobal.TimestampToDate(app.Item.GetItemTimeStamp(sScanItemKey));
				}
				else if (sScanPageFileName != null)
				{
					if (sScanPageFileName.IndexOf('\\') < 0)
						sScanPageFileName = DornenoGlobal.AssemblePath(app.Config.ScanSource, sScanPageFileName).Replace("%USER%", app.User.UserName);
					result = File.GetLastWriteTime(sScanPageFileName);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return result;
		}

		/// <summary>
		/// Return date-time value of a scan page (read from database or scansetting)
		/// </summary>
		/// <param name="app">The application object</param>
		/// <param name="sScanItemKey">The item key of the scan page (blob)</param>
		/// <param name="sScanPageFileName">The file name of the scan page</param>
		/// <returns></returns>
		public static string ScanPageDateTimeQueryParam(App app, string sScanItemKey, string sScanPageFileName)
		{
			DateTime dt = ScanPageDateTime(app, sScanItemKey, sScanPageFileName);
			if (dt != DateTime.MinValue)
			{
				return ScanPageDateTimeQueryParam(dt);
			}
			return string.Empty;
		}

		const long EPOCHSECONDSBASE = 946681200;	// 1 jan 2000 (CET)
		public static string ScanPageDateTimeQueryParam(DateTime dt)
		{
			long lSecs = DornenoDate.GetEpochSeconds(dt) - EPOCHSECONDSBASE;
			return lSecs.ToString("X");
		}

		/// <summary>
		/// Converts a hex-string encoded datetime (secs since 1 jan 2000 CET) to a DateTime
		/// </summary>
		public static DateTime ScanPageDateTimeFromQueryParam(string sDtQueryParamValue)
		{
			try
			{
				if (sDtQueryParamValue != null && DornenoGlobal.IsHexaDecimal(sDtQueryParamValue))
				{
					long lSecs = Convert.ToInt64(sDtQueryParamValue, 16);
					if (lSecs > 0)
					{
						DateTime dt = new DateTime(1970, 1, 1);
						dt = dt.AddSeconds(lSecs + EPOCHSECONDSBASE);
						return dt;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return DateTime.MinValue;
		}
		#endregion

		/// <summary>
		/// Gets the redirect URL for pending items.
		/// </summary>
		/// <value>The pending items redirect URL.</value>
		public static string PendingItemsRedirectUrl
		{
			get
			{
				string sItemKey = null;
				string sPage = AspxPageName;
				if (sPage == "decospendingitem.aspx" || sPage == "pendingitems.aspx")
				{
					sItemKey = DornenoGlobal.SQLStrip(HttpContext.Current.Request.QueryString["I"]);
				}
				string sRedirectUrl = "~/PendingItems.aspx";
				if (sItemKey != null && sItemKey.Length == 32)
					sRedirectUrl = sRedirectUrl + "?I=" + sItemKey;
				return sRedirectUrl;
			}
		}

		/// <summary>
		/// Creates a table containing the meta data of an item
		/// </summary>
		/// <param name="di">The item for which to create a meta data table</param>
		/// <returns></returns>
		public static string ItemMetaDataTable(IGaltaNia di)
		{
			// create html page
			var sbMetaDataTable = new System.Text.StringBuilder("<table align='left'>");
			try
			{
				foreach (DornenoField df in di.FormFields)
				{
					try
					{
						string sField = df.Field;
						if (String.Compare(sField, "MEMO") != 0)
						{
							if (string.Compare(sField, "SEQUENCE") == 0) sField = "IT_SEQUENCE";
							string sValue = di.Application.FieldFormat.GetFormattedField(df, di.ItemDataRow[sField]);
							
							if (sValue.Length > 0)
							{
								sbMetaDataTable.AppendFormat("<tr><td class='ShowFileEmptyCellPadding'></td><td class='ShowFileMetaDataDescription'>{0}</td><td class='ShowFileMetaDataValue'>{1}</td></tr>",
								  DornenoGlobal.HtmlEncode(df.Description),
								  DornenoGlobal.HtmlEncode(sValue));
							}
						}
					}
					catch { }
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			sbMetaDataTable.Append("</table>");
			return sbMetaDataTable.ToString();
		}

		public static string UserAccountMenu(App app, bool bJoinNow = false)
		{
			var sb = new StringBuilder("<ul class='submenu submenuaccount'>");
			try
			{
				if (app.User != null && app.User.UserItem != null)
				{
					string sFullName = string.Empty;
					IGaltaNia diUser = app.User.UserItem;
					if (diUser != null)
					{
						if (String.Compare(app.Config.UserSortOrder, "SURNAME") == 0)
						{
							sFullName = FormatUserNamePart(diUser, "SURNAME") + ", " + FormatUserNamePart(diUser, "FIRSTNAME") + " " + FormatUserNamePart(diUser, "PREFIX");
						}
						else
						{
							sFullName = FormatUserNamePart(diUser, "FIRSTNAME") + " " + FormatUserNamePart(diUser, "PREFIX") + " " + FormatUserNamePart(diUser, "SURNAME");
						}
					}
					int iHeight = 415 + 81;
					if (bJoinNow)
					{
						iHeight = 440;
					}
					else
					{
						if (app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.UserConfig))
							iHeight += 25;
						if (app.Config.AllowPendingTasksInFrameMode)
							iHeight += 48;
					}
					string sUser = HttpUtility.UrlEncode(app.User.UserName);
					sb.AppendFormat("<li class='submenu-item'><div class='userwrapperuser userwrapper'><img class='userwrapperuser userwrapper' src='StreamFile.aspx?UP={0}&Date={3}' style='border-width:0px;'></div><div id='usermenunames' class='menubutton usermenuname'><div style='text-transform: none; font-weight: 600;'>{1}</div><div>{2}</div></div></li> ",
						sUser,
						app.LoadString("SUBMENU_LOGGEDINAS"),
						sFullName,
						CommonWeb.GetUserPhotoModifiedDate(sUser));

					AddMenuItem(app, sb, "return ShowUserSettings(" + DornenoGlobal.JSEncodeQuoted(app.LoadString("EDITFORMBUTTON_SETTINGS")) + "," + iHeight.ToString() + "," + ((bJoinNow) ? "1" : "0") + ");", "SUBMENU_PREFERENCE");

					if (app.User.IsAdminUser(false))
					{
                        if (!app.User.CanViewTabletUI &&  ConfigDornenoOnline.DornenoAppIsSaaS(app))
                        {
                            if (!app.Config.HideSysInfoPage)
                            {
                                string hyperlink = "return ShowSystemInfo();";
                                AddMenuItem(app, sb, hyperlink, "JOIN_INFO");
                            }
                            AddMenuItem(app, sb, "return NavigateToUrl('../info/');", "SAAS_INFO");
                        }
                        else if (!app.Config.HideSysInfoPage)
                        {
                            string hyperlink = "return ShowSystemInfo();";
                            AddMenuItem(app, sb, hyperlink, "EDITFORMBUTTON_INFO");
                        }
					}

                    if (app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.UsersAction) && !Config.IsJoinNow)
						AddMenuItem(app, sb, "return NavigateToUrl('ActiveUsers.aspx');", "EDITFORMBUTTON_USERS");

					AddMenuItem(app, sb, ShowHelpClientScript, "SUBMENU_HELP");

					if (app.User.IsAdminUser(false) && !app.Config.DisableFreshworks)
					{
						AddMenuItem(app, sb, app.Config.SupportClientScript, "SUBMENU_SUPPORT");
					}

					string menuItem = string.Empty;
					if (app.Config.EnJoinEnabled)
					{
						menuItem = "ENJOINQRLOGON";
					}
					else if (app.Config.TMAAppEnabled)
					{
						menuItem = "TMAQRLOGON";
					}
					
					if (!string.IsNullOrEmpty(menuItem))
						AddMenuItem(app, sb, "return ShowCustomMenuPopup('QRLogon.aspx','WINDOW_QRLOGON','500','500');", menuItem);

					LoadCustomUserMenuItems(app, ref sb);

					AddMenuItem(app, sb, $"return ShowAboutUsPage({((bJoinNow) ? "262" : "240")});", "SUBMENU_ABOUTUS");
					AddMenuItem(app, sb, "return NavigateToUrl(" + DornenoGlobal.JSEncodeQuoted(PreserveJoinNowAppMode(app, "Logout.aspx")) + ");", "SUBMENU_SIGNOUT");
				}
			}
            catch (Exception ex)
			{
				Trace.Write(ex);
			}
			sb.Append("</ul>");
			return sb.ToString();
		}

		private static void LoadCustomUserMenuItems(App oApp, ref StringBuilder sb)
		{
			try
			{
				string sCacheKey = "USERMENUITEMS-" + oApp.User.Language;
				var sbResult = oApp.Cache.ExpiringCache[sCacheKey] as StringBuilder;
				if (sbResult == null)
				{
					sbResult = new StringBuilder();
					List<CustomMenuItem> oCustomUserMenuItems = GetCustomMenuItems(oApp, "USERMENU");
					if (oCustomUserMenuItems != null && oCustomUserMenuItems.Count > 0)
					{
						foreach (CustomMenuItem item in oCustomUserMenuItems)
						{
							string sOnClick = string.Format((item.NewWindow) ? "window.open({0}); return false;" : "return ShowCustomMenuPopup({0},'{1}','{2}','{3}');",
									DornenoGlobal.JSEncodeQuoted(item.Url),
									"WINDOW_" + item.Id,
									item.Width,
									item.Height
									);
							AddMenuItem(oApp, sbResult, sOnClick, null, item.Text[oApp.User.Language.ToLower()]);
						}
					}
					oApp.Cache.ExpiringCache.Insert(sCacheKey, sbResult);
				}
				sb.Append(sbResult);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		public static List<CustomMenuItem> GetCustomMenuItems(App oApp, string sMenuType)
		{
			string sCacheKey = "CUSTOM" + sMenuType + "MENUITEMS";
			List<CustomMenuItem> oCustomUserMenuItems = null;
			if (oApp.Cache.ExpiringCache[sCacheKey] == null)
			{
				DataSet ds = new DataSet();
				string sSQL = "SELECT SESSION_VARIABLE FROM GLOBALMEMO WHERE SESSION_VARIABLE LIKE " + oApp.DataConn.SqlEncode("EXTLINKS_" + sMenuType.ToUpper() + "%");
				oApp.DataConn.SqlQuery(sSQL, ds, "CUSTOMUSERMENUITEMS");
				if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					oCustomUserMenuItems = new List<CustomMenuItem>();
					for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
					{
						string sGlobalSessionVariable = DornenoGlobal.ConvertNullAndTrim(ds.Tables[0].Rows[i]["SESSION_VARIABLE"]);
						string sValue = oApp.Config.GetGlobalMemo(sGlobalSessionVariable, false);
						if (sValue.Length > 0)
						{
							CustomMenuItem oItem = JsonConvert.DeserializeObject<CustomMenuItem>(sValue);
							if (oItem != null)
							{
								oCustomUserMenuItems.Add(oItem);
							}
						}
					}
				}
				oApp.Cache.ExpiringCache.Insert(sCacheKey, JsonConvert.SerializeObject(oCustomUserMenuItems));
			}
			else
			{
				string sObj = DornenoGlobal.ConvertNullAndTrim(oApp.Cache.ExpiringCache[sCacheKey]);
				if (sObj.Length > 0)
				{
					oCustomUserMenuItems = JsonConvert.DeserializeObject<List<CustomMenuItem>>(sObj);
				}
			}
			return oCustomUserMenuItems;
		}

		private static string FormatUserNamePart(IGaltaNia diUser, string sField)
		{
			string sValue = DornenoGlobal.HtmlEncode(DornenoGlobal.ConvertNullAndTrim(diUser.ItemDataRow[sField]));
			if (sField == "PREFIX" && !string.IsNullOrWhiteSpace(sValue))
				sValue = "<span style='text-transform: none'>" + sValue + "</span>";
			return sValue;
		}
		/// <summary>
		/// Returns the URL to a JoinNow file appended by the application type and mode, when the
		/// the query string doesn't yet have an application type and mode specification. 
		/// If the query string has an application type and mode, the URL is returned unmodified.
		/// </summary>
		/// <param name="app"></param>
		/// <param name="sUrl"></param>
		/// <returns></returns>
		public static string PreserveJoinNowAppMode(App app, string sUrl)
		{
			try
			{
				// preserve for join now application; detect when already specified
				if (Config.IsJoinNow && sUrl.IndexOf("JoinNowAppmode=") < 0)
				{
					if (sUrl.Length == 0)
						sUrl = "JoinNowApp.aspx";
					JoinNowAppMode joinNowAppMode = app.User.CurrentJoinNowAppMode;
					JoinNowAppType joinNowAppType = app.User.CurrentJoinNowAppType;
					if (joinNowAppMode == JoinNowAppMode.None && joinNowAppType == JoinNowAppType.None && ParseJoinNowAppModeFromQueryParams(app))
					{
						// use mobile value from query params
						joinNowAppMode = app.User.CurrentJoinNowAppMode;
						joinNowAppType = app.User.CurrentJoinNowAppType;
					}
					if (joinNowAppMode != JoinNowAppMode.None || joinNowAppType != JoinNowAppType.None)
					{
						sUrl += ((sUrl.EndsWith(".aspx") || sUrl.EndsWith(".ashx")) ? "?" : "&");
						sUrl += JNQueryParam.JoinNowAppmode.ToString() + "=" + joinNowAppMode.ToString() + "&" + JNQueryParam.JoinNowAppType.ToString() + "=" + joinNowAppType.ToString();
					   if (!Config.IsJoinNowDesktopClient)
                        {
	                        var mailItemId = app.User.CurrentMailItemId;
	                        if (!string.IsNullOrEmpty(mailItemId))
	                           sUrl += $"&{JNQueryParam.MID}={DornenoGlobal.UrlEncode(mailItemId)}";
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sUrl;
		}

		public static bool ParseJoinNowAppModeFromQueryParams(App app)
		{
			try
			{
				if (HttpContext.Current != null && HttpContext.Current.Request != null)
				{
					bool bFound = false;
					var joinnowmode = Config.ParseJoinNowAppMode(DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString[JNQueryParam.JoinNowAppmode.ToString()]));
					if (joinnowmode != JoinNowAppMode.None)
					{
						app.User.CurrentJoinNowAppMode = joinnowmode;
						bFound = true;
					}
					var joinnow = Config.ParseJoinNowAppType(DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString[JNQueryParam.JoinNowAppType.ToString()]));
					if (joinnow != JoinNowAppType.None)
					{
						app.User.CurrentJoinNowAppType = joinnow;
						bFound = true;
					}
					if (bFound)
					{
						string sValue = HttpContext.Current.Request.QueryString["Auto"];
						if (sValue != null && HttpContext.Current.Session != null)
						{
							HttpContext.Current.Session["Auto"] = sValue;
						}
					}
					else // try from cookie
					{
						joinnowmode = Config.ParseJoinNowAppMode(DornenoGlobal.GetCookie(JNCookie.JNAM.ToString(), false));
						if (joinnowmode != JoinNowAppMode.None)
						{
							bFound = true;
							app.User.CurrentJoinNowAppMode = joinnowmode;
							app.User.CurrentJoinNowAppType = JoinNowAppType.Business;
						}
					}
					if (bFound && !Config.IsJoinNowDesktopClient)
					{
						var mailItemId = HttpContext.Current.Request.QueryString[JNQueryParam.MID.ToString()];
						if (!string.IsNullOrEmpty(mailItemId))
						{
							app.User.CurrentMailItemId = mailItemId;
						}
					}
					return bFound;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// If client does not yet have a mobile app mode (specified in a query string parameter)
		/// and the user cannot be validated, notify the client and redirect to the logout page
		/// </summary>
		/// <param name="app"></param>
		/// <returns>True when the logout page has been redirected to; otherwise false</returns>
		public static bool JoinNowLogoutIfUserIsNotAllowed(App app)
		{
			try
			{
				if (Config.IsJoinNowDesktopClient || app.Config.OfficeAddInEnabled)
				{
					string redirect = null;
					LoginResult lrReason = LoginResult.Success;
					if (!app.User.IsDornenoDirectUser())
					{
						lrReason = LoginResult.NotDornenoDirect;
						redirect = "~/Logout.aspx?r=" + ((int)lrReason).ToString();
					}
					if (redirect != null)
					{
						// write same cookie as in OnAdfsLoggedIn
						DornenoGlobal.SetCookie("LR", ((int)lrReason).ToString(), true);
						HttpContext.Current.Response.Redirect(redirect, false);
						HttpContext.Current.ApplicationInstance.CompleteRequest();
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}


		/// <summary>
		/// Gets the logout reason code, if any.
		/// </summary>
		/// <returns>LoginResult reason for the logout, or LoginResult.Success if not found</returns>
		/// <param name="lr"></param>
		public static bool GetLogoutReasonFromQueryParam(out LoginResult lr)
		{
			lr = LoginResult.Success;
			try
			{
				string sLoginResult = HttpContext.Current.Request.QueryString["r"];
				if (string.IsNullOrEmpty(sLoginResult))
				{
					sLoginResult = DornenoGlobal.GetCookie("LR", false);
					if (!string.IsNullOrEmpty(sLoginResult))
					{
						DornenoGlobal.SetCookie("LR", null, true);
					}
				}
				int i;
				if (!string.IsNullOrEmpty(sLoginResult) && Int32.TryParse(sLoginResult, out i))
				{
					if (i != 0)
					{
						// ensure i is a valid LoginResult value
						var vals = Enum.GetValues(typeof(LoginResult)).Cast<int>();
						if (i >= vals.Min() && i <= vals.Max())
						{
							lr = (LoginResult)i;
							return true;
						}
					}

				}
			} catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Gets the message to display in the log out page when logging out of ADFS. 
		/// Returns null when there is no message to show.
		/// </summary>
		/// <param name="lr">LoginResult reason code for a logged out situation.</param>
		/// <param name="sLanguage">Optional language parameter to localize the result text.</param>
		/// <returns>Indication to the user why the login failed</returns>
		public static string LogoutReasonText(App app, LoginResult lr, string sLanguage = null)
		{
			if (sLanguage == null)
			{
				sLanguage = app.User.Language;
			}
			switch (lr)
			{
				case LoginResult.Success:
					// no error: leave page blank
					break;
				case LoginResult.AutoLogout:
				case LoginResult.ClaimNotFound:
				case LoginResult.AccountLocked:
				case LoginResult.UserDisabled:
				case LoginResult.CouldNotDecodeUserClaims:
					return FormatLogoutReasonText(app, lr, sLanguage);
				case LoginResult.SessionStateChanged:
					return app.LoadString("UNEXPECTED_ERROR", sLanguage);
				case LoginResult.IdpProblem:
				case LoginResult.IdpCommunicationFailure:
				case LoginResult.IdpInvalidSignatureCertificate:
				case LoginResult.IdpInvalidSignatureMethod:
					break;
				case LoginResult.NotDornenoDirect:
					return app.LoadString("NODECOSDIRECTUSER");
				case LoginResult.NoUserClaimsNoFallback:
					return DornenoApp.LoadString("ADFS_NOFALLBACK", sLanguage);
				default:
					break;
			}
			return null;

		}

		private static string FormatAllowedUpnDomains(App app, string sLanguage)
		{
			if (app != null && !string.IsNullOrEmpty(app.Config.AadSyncUpnDomains))
			{
				string[] css = app.Config.AadSyncUpnDomains.ToLower().Split('|');
				StringBuilder sb= new StringBuilder();
				for (var i = 0; i < css.Length; i++)
				{
					if (i > 0)
					{
						string conjunction = ", ";
						if (i == css.Length - 1)
						{
							// last domain: use " or "
							string ors = app.LoadString("LIST_OR", sLanguage);
							if (!string.IsNullOrEmpty(ors))
								conjunction = " " + ors + " ";
						}
						sb.Append(conjunction);
					}
					sb.Append("@" + css[i]);
				}
				return sb.ToString();
			}
			return string.Empty;
		}

		
		/// <summary>
		/// Gets the message to display in the log out page when logging out of ADFS. 
		/// NOTE: this method does not return the message when LoginResult is Success,
		/// in this case the empty string is returned.
		/// </summary>
		/// <param name="lr">LoginResult reason code for a logged out situation.</param>
		/// <param name="sLanguage">Optional language parameter to localize the result text.</param>
		/// <returns>Indication to the user why the login failed</returns>
		private static string FormatLogoutReasonText(App app, LoginResult lr, string sLanguage)
		{
			try
			{
				// Determine parameter to show with the reason
				string sParam = GetLoggedOutUserIdentity();
				if (!string.IsNullOrEmpty(sParam))
				{
					string resId = "LOGGEDOUT_USERNAME";
					string sParam2 = string.Empty;
					if (!CommonWeb.UpnDomainAllowed(app, sParam))
					{
						resId = "LOGGEDOUT_UPNDOMAIN";
						sParam2 = FormatAllowedUpnDomains(app, sLanguage);
					}
					else if (app.Config.AdfsUsernameMatching == DornenoUser.AdfsUsernameMatching.Email)
					{
						resId = "LOGGEDOUT_EMAIL";
					}
					else
					{
						sParam = UserIdentity.NormalizeJoinLoginName(sParam);
					}
					sParam = " " + string.Format(app.LoadString(resId, sLanguage), sParam, sParam2);
				}
				
				// Map LoginResult to message
				switch (lr)
				{
					case LoginResult.AutoLogout:
						return DornenoApp.LoadString("LOGGEDOUT_AUTO", sLanguage) + sParam;
					case LoginResult.ClaimNotFound:
						return DornenoApp.LoadString("ADFS_UNKNOWN_USER", sLanguage) + sParam;
					case LoginResult.AccountLocked:
						return DornenoApp.LoadString("ACCOUNT_LOCKED", sLanguage) + sParam;
					case LoginResult.CouldNotDecodeUserClaims:
						string adfsGroups = string.Empty;
						if (app.Config.MayUseAadSync && !string.IsNullOrEmpty(app.Config.AadJoinUserGroups))
						{
							adfsGroups = app.Config.AadJoinUserGroups;
						}
						else if (app.Config.UseAdfs && !string.IsNullOrEmpty(AdfsConfig.GlobalConfig.JoinUserGroups))
						{
							adfsGroups = AdfsConfig.GlobalConfig.JoinUserGroups;
						}
						if (adfsGroups.Length > 0)
						{
							return DornenoApp.LoadString("ADFS_USER_NO_ACCESS", sLanguage).Replace("%1", adfsGroups.Replace("|", ", "));
						}
						else
						{
							return DornenoApp.LoadString("ADFS_UNKNOWN_USER", sLanguage)+ sParam;
						}
					case LoginResult.UserDisabled:
						if (!string.IsNullOrEmpty(sParam))
						{
							return DornenoApp.LoadString("ADFS_UNKNOWN_USER", sLanguage) + sParam;
						}
						else
						{
							return DornenoApp.LoadString("ADFS_CANNOT_CREATE_USER", sLanguage);
						}
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}



		/// <summary>
		/// Gets the logged out user's identity from a query param (u) if the logout
		/// was started by the user, or from a cookie if the logout was started by ADFS
		/// because the user had been inactive.
		/// </summary>
		/// <returns></returns>
		public static string GetLoggedOutUserIdentity()
		{
			try
			{
				string sUser = DornenoGlobal.ConvertNullAndTrim(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["u"]));
				if (string.IsNullOrEmpty(sUser))
				{
					sUser = DornenoGlobal.GetCookie("D5LoggedOut", true);
				}
				return sUser;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}


		private static void AddMenuItem(App app, StringBuilder sb, string sScript, string sStringId, string sLinkText = "")
		{
            sb.AppendFormat("<li class='submenu-item' onclick=\"HideUserMenuPopup();{0}\"><div class='menubutton'>{1}</div></li>", sScript, (sLinkText.Length == 0 ? HttpUtility.HtmlEncode(app.LoadString(sStringId)) : HttpUtility.HtmlEncode(sLinkText)));
		}

		public static void GetBooksAsXml(App App, string sParentKey, ref StringBuilder sb)
		{
			var sResult = string.Empty;
			var sTmpStringBuilder = new StringBuilder();

			try
			{
				if (App.User.IsValidUser(DornenoUser.DornenoUserType.Operator) || App.User.IsValidUser(DornenoUser.DornenoUserType.UserRole))
				{
					string sUserName = App.User.UserName;
					sResult = DornenoApp.Cache.Get("PENDINGITEM_MENU_" + sParentKey, sUserName);
					if (sResult.Length == 0)
					{
						DornenoApp.Item.GetBooksAsXML(sParentKey, sUserName, "R", ref sTmpStringBuilder, Dorneno.DornenoApp.Item.BooksXmlStyle.Menu, true);
						sResult = sTmpStringBuilder.ToString();
						if (sResult.Length > 0)
							DornenoApp.Cache.Add(sResult, "PENDINGITEM_MENU_" + sParentKey, DornenoApp.Cache.CacheDepends(sParentKey), sUserName, null);
					}
					if (!sResult.StartsWith("<BOOKS>")) 
						sb.Append("<BOOKS>");
					sb.Append(sResult);
					if (!sResult.EndsWith("</BOOKS>")) 
						sb.Append("</BOOKS>");
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		public static string AddDelegetedUsersandRolesforJoinNow(App app, string sCurrentUserKey, out string sCurrentUserName)
		{
			var sTmpStringBuilder = new StringBuilder();
			var sResult = new StringBuilder();
			var doc = new XmlDocument();
			sCurrentUserName = String.Empty;
			try
			{
				GetBooksAsXml(app, "AB_ROOT", ref sResult);
				doc.LoadXml(sResult.ToString());
				XmlNode root = doc.ChildNodes[0]; // get the ROOT node
				if (root != null)
				{
					string sUserName = string.Empty;
					string strItemKey = string.Empty;
					sTmpStringBuilder.Append("<ul class='submenu submenuaccount pendingitemcontainers'>");
					sTmpStringBuilder.Append("<div class='joinNowDelegateContainer'>");
					foreach (XmlNode node in root.ChildNodes)
					{
						
						sUserName = DornenoGlobal.ConvertNullAndTrim(node.Attributes["TEXT1"].Value);
						string sImageUrl = DornenoGlobal.ConvertNullAndTrim(node.Attributes["IMAGEURL"].Value);
						bool bOwnUser = (sImageUrl.EndsWith("userroles.gif", StringComparison.InvariantCultureIgnoreCase) || sImageUrl.EndsWith(@"b_userroles.png", StringComparison.InvariantCultureIgnoreCase));
						strItemKey = DornenoGlobal.ConvertNullAndTrim(node.Attributes["ITEM_KEY"].Value).Replace("AB_ROOT", "AB_ACTIVE"); 
						if (bOwnUser)
							sImageUrl = "userphoto/userrole.png";
						else
							sImageUrl = "StreamFile.aspx?UP=" + strItemKey.Replace("AB_ACTIVE_", String.Empty);
						var sCssClass = "joinNowDelegatedUserMenu"; 
						if(String.Compare(strItemKey, sCurrentUserKey, true) == 0)
						{
							sCssClass += " activeMenu";
							sCurrentUserName = HttpUtility.HtmlEncode(sUserName);
						}
						JoinNowStepChangedArgs args = new JoinNowStepChangedArgs();
						args.BookKey = strItemKey;
						args.NewStep = JoinNowStep.ItemList;
						args.PreviousStep = JoinNowStep.ItemList;
						args.Action = "ItemList";

						var sDelegatedUserName = HttpUtility.HtmlEncode(sUserName);
						sTmpStringBuilder.AppendFormat("<li class='submenu-item {0}' onclick=\"HideUserMenuPopup();{1}\"><img src=\"{2}\"/><div class='menubutton' title='{4}'>{3}</div></li>",
							String.Compare(strItemKey, sCurrentUserKey, true) == 0 ? "joinNowDelegatedUserMenu activeMenu" : "joinNowDelegatedUserMenu",
							"ShowJoinNowStep(" + Dorneno.Utils.JoinNow.JoinNowGlobal.GetJoinNowStepChangeJSON(args) + ");",
							sImageUrl,
							sDelegatedUserName,
							sDelegatedUserName);

					}
					sTmpStringBuilder.Append("</div></ul>");
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sTmpStringBuilder.ToString();
		}

		/// <summary>
		/// Adds styling to a calendar extender object for D53
		/// </summary>
		/// <param name="cc">The control collection to add the style tag to, such as headers</param>
		public static void AddD53CalendarStyle(ControlCollection cc)
		{
			try
			{
				HtmlGenericControl style = new HtmlGenericControl("style");
				style.Attributes["type"] = "text/css";
				style.InnerHtml =
				".ajax__calendar_container {padding:5px;width:221px;font-size:14px;font-family: 'Proxima Nova Rg','Open Sans',sans-serif;}\r\n" +
				"          .ajax__calendar_body {height:170px;width:221px;}\r\n" +
				"          .ajax__calendar_days, .ajax__calendar_months, .ajax__calendar_years {height:170px;width:221px;}\r\n" +
				"          .ajax__calendar_container TABLE {font-size:14px;font-family:'Open Sans',sans-serif;}\r\n" +
				"          .ajax__calendar_header {height:26px;}\r\n" +
				"          .ajax__calendar_prev {width:19px;height:19px;}\r\n" +
				"          .ajax__calendar_next {width:19px;height:19px;}\r\n" +
				"          .ajax__calendar_footer {height:19px;}\r\n" +
				"          .ajax__calendar_dayname {height:22px;width:22px;}\r\n" +
				"          .ajax__calendar_day {height:22px;width:23px;}\r\n" +
				"          .ajax__calendar_month {height:57px;width:52px;}\r\n" +
				"          .ajax__calendar_year {height:57px;width:52px;}";
				cc.Add(style);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

        public static bool Redirect(string sUrl, string sUserName = null)
        {
            try
            {
                sUrl = ToAppRelativeUrl(sUrl);
                string sRawUrl = ToAppRelativeUrl(HttpContext.Current.Request.RawUrl);
                if (string.Compare(sUrl, sRawUrl, true) != 0)
                {
                    var page = HttpContext.Current.Handler as System.Web.UI.Page;
                    if (page != null && UrlAllowedInSpa(sUrl) && DornenoApp.Config.IsSpaAllowed(sUserName))
                        page.ClientScript.RegisterStartupScript(typeof(CommonShared), "sparoute", "NavigateToUrl('" + sUrl.TrimStart('/', '~') + "');", true);
                    else
                        HttpContext.Current.Response.Redirect(sUrl);
                }
            }
            catch { }
            return false;
        }

        private static bool UrlAllowedInSpa(string sUrl)
        {
            sUrl = sUrl.ToLower();
            if (sUrl.IndexOf("login.aspx") >= 0)
                return false;
            if (sUrl.IndexOf("logout.aspx") >= 0)
                return false;
            if (sUrl.StartsWith("~/spa/"))
                return false;
            return true;
        }

        public static string ToAppRelativeUrl(string sUrl)
        {
            try
            {
                if (sUrl.IndexOf("://") > 0)
                {
                    var sAppBaseUrl = Config.AppBaseUrl.TrimEnd('/');
                    if (sUrl.IndexOf(sAppBaseUrl, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        sUrl = sUrl.Substring(sAppBaseUrl.Length);
                        sUrl = (sUrl.StartsWith("/") ? "~" : "~/") + sUrl;
                    }
                }
                else if (!(sUrl.StartsWith("~/")))
                {
                    try
                    {
                        sUrl = VirtualPathUtility.ToAppRelative(sUrl);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sUrl;
        }
        
        /// <summary>
		/// Updates the web config from app settings such as proxy, machine key and CORS headers.
		/// </summary>
		public static void UpdateWebConfigFromAppSettings()
		{
			try
			{
				var cWebConfig = WebConfigurationManager.OpenWebConfiguration("~");
				if (cWebConfig != null)
				{
					bool bSave = false;
					if (UpdateMachineKeyConfigurationFromAppSettings(cWebConfig))
						bSave = true;

					if (bSave)
						cWebConfig.Save(ConfigurationSaveMode.Modified);

					UpdateProxyConfigurationFromAppSettings(cWebConfig);
					EnableCorsInWebConfigFromAppSettings(cWebConfig);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Update web.config elements in <defaultProxy enabled=true> section with
		/// USEPROXY app setting.
		/// </summary>
		/// <param name="cWebConfig"></param>
		/// <returns></returns>
		private static bool UpdateProxyConfigurationFromAppSettings(Configuration cWebConfig)
		{
			try
			{
				bool bUseProxy = DornenoGlobal.ConvertNullToBool(WebConfigurationManager.AppSettings["USEPROXY"]);
				var section = ConfigurationManager.GetSection("system.net/defaultProxy") as System.Net.Configuration.DefaultProxySection;
				if (section != null && section.Enabled != bUseProxy)
				{
					var doc = new ConfigXmlDocument();
					doc.Load(cWebConfig.FilePath);
					XmlElement defaultProxy = doc.SelectSingleNode("//system.net/defaultProxy") as XmlElement;
					if (defaultProxy != null)
					{
						defaultProxy.SetAttribute("enabled", bUseProxy ? "true" : "false");
						doc.Save(cWebConfig.FilePath);
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Update web.config <machineKey> settings in SystemWeb
		/// </summary>
		/// <param name="cWebConfig">The web configuration on disk to update MachineKey in</param>
		/// <returns>True when the key values were changed in the web configuration; otherwise false</returns>
		private static bool UpdateMachineKeyConfigurationFromAppSettings(Configuration cWebConfig)
		{
			try
			{
				bool bSave = false;
				bool bAutoDecryption = true;
				bool bAutoValidation = true;
				bool bMachineKey = DornenoGlobal.ConvertNullToBool(WebConfigurationManager.AppSettings["MACHINEKEY"]);
				bool bChanged = false;
				MachineKeySection section = System.Configuration.ConfigurationManager.GetSection("system.web/machineKey") as MachineKeySection;
				if (section != null)
				{
					bAutoDecryption = section.DecryptionKey.StartsWith("AutoGenerate,", StringComparison.InvariantCultureIgnoreCase);
					bAutoValidation = section.ValidationKey.StartsWith("AutoGenerate,", StringComparison.InvariantCultureIgnoreCase);
					bSave = !bAutoDecryption && !bAutoValidation;
				}
				if (bMachineKey && !bSave)
				{
					// SaaS: force EvdaBex.DornenoDC.dll and other applications to have the same machine encryption key pair, because
					// the applications communicate via DORNENO with encrypted password query string parameters.
					// Before update, check existence of sytem.web element; otherwise exception thrown.
					section = cWebConfig.GetSection("system.web/machineKey") as MachineKeySection;
					if (section != null)
					{
						if (!bSave)
						{
							bAutoDecryption = section.DecryptionKey.StartsWith("AutoGenerate,", StringComparison.InvariantCultureIgnoreCase);
							bAutoValidation = section.ValidationKey.StartsWith("AutoGenerate,", StringComparison.InvariantCultureIgnoreCase);
							bSave = !bAutoDecryption && !bAutoValidation;
						}
						if (bMachineKey && !bSave)
						{
							using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
							{
								if (bAutoDecryption)
								{
									string sDecryptionKey = GetHexKey(rng, "DECRYPTIONKEY", 48, cWebConfig);
									if (sDecryptionKey != null)
									{
										section.DecryptionKey = sDecryptionKey + ",IsolateApps";
										bChanged = true;
									}
								}
								if (bAutoValidation)
								{
									string sValidationKey = GetHexKey(rng, "VALIDATIONKEY", 128, cWebConfig);
									if (sValidationKey != null)
									{
										section.ValidationKey = sValidationKey + ",IsolateApps";
										bChanged = true;
									}
								}
								if (bAutoDecryption && bAutoValidation)
								{
									section.Validation = MachineKeyValidation.SHA1;
								}
							}
						}
					}
				}
				if (bSave || (bMachineKey && bChanged))
				{
					// before update, check existence of sytem.web "pages" element, otherwise exception thrown.
					var pagesSection = cWebConfig.GetSection("system.web/pages") as PagesSection;
					if (pagesSection != null && !pagesSection.EnableViewStateMac)
					{
						pagesSection.EnableViewStateMac = true;
						bChanged = true;
					}
					if (UpdateAppSetting(cWebConfig, "DECRYPTIONKEY", section.DecryptionKey))
						bChanged = true;
					if (UpdateAppSetting(cWebConfig, "VALIDATIONKEY", section.ValidationKey))
						bChanged = true;
				}
				return bChanged;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Enables CORS headers in iis for webapi according to the web.config app setting
		/// </summary>
		/// <config name="CORSHeadersEnabledInWebConfig"></config>
		private static void EnableCorsInWebConfigFromAppSettings(Configuration cWebConfig)
		{
			try
			{
				var doc = new ConfigXmlDocument();
				doc.Load(cWebConfig.FilePath);
				XmlNode node = doc.SelectSingleNode("//location[@path='api']/system.webServer");
				if (node == null) {
					return;
				}
				XmlNode httpProtocol = node.SelectSingleNode($"httpProtocol");
				if (DornenoApp.Config.CORSHeadersEnabledInWebConfig)
				{
					if (httpProtocol == null)
					{
						XmlNode httpProtocolNode = doc.CreateNode(XmlNodeType.Element, "httpProtocol", string.Empty);
						string innerXml = "<customHeaders><remove name = 'Access-Control-Allow-Origin'/><add name = 'Access-Control-Allow-Origin' value='*' /><remove name = 'Access-Control-Allow-Methods' /><add name = 'Access-Control-Allow-Methods' value='GET,POST,PUT,PATCH,DELETE,OPTIONS' /><remove name = 'Access-Control-Allow-Credentials'/><add name = 'Access-Control-Allow-Credentials' value='true' /><remove name = 'Access-Control-Allow-Headers' /><add name = 'Access-Control-Allow-Headers' value='Origin, Content-Type, Accept, Authorization' /></customHeaders>";
						httpProtocolNode.InnerXml = innerXml;
						node.AppendChild(httpProtocolNode);
						doc.Save(cWebConfig.FilePath);
					}
				}
				else
				{
					if (httpProtocol != null)
					{
						node.RemoveChild(httpProtocol);
						doc.Save(cWebConfig.FilePath);
					}
				}
			} catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		
		/// <summary>
		/// Update web.config <appSetting> key; add if missing.
		/// </summary>
		/// <param name="cWebConfig">The web configuration on disk where the key is stored and should be updated</param>
		/// <param name="sAppSettingName">The name of the appsetting key to add</param>
		/// <param name="sKey">The app setting key to set. The key is a hexadecimal string with length twice the byte count of the machine key
		/// optionally followed by a comma and other authentication or encryption algorithm parameters - here ignored</param>
		/// <returns>True when the setting is updated; otherwise false</returns>
		private static bool UpdateAppSetting(Configuration cWebConfig, string sAppSettingName, string sKey)
		{
			try
			{
				if (sKey.Length > 0)
				{
					sKey = sKey.Split(',')[0];
					if (sKey.Length > 0 && DornenoGlobal.IsHexaDecimal(sKey))
					{
						bool bSave = false;
						bool bChanged = false;
						AppSettingsSection appSettings = cWebConfig.GetSection("appSettings") as AppSettingsSection;
						if (!string.IsNullOrEmpty(appSettings.File))
						{
							DornenoGlobal.UpdateAppSetting(Path.Combine(Path.GetDirectoryName(cWebConfig.FilePath), appSettings.File), sAppSettingName, sKey);
							// save main file if key has to be copied to appsettings file
							return false;
						}
						if (appSettings.Settings[sAppSettingName] == null)
						{
							appSettings.Settings.Add(sAppSettingName, sKey);
							bSave = true;
						}
						else if (!appSettings.Settings[sAppSettingName].Value.StartsWith(sKey, StringComparison.InvariantCultureIgnoreCase))
						{
							appSettings.Settings[sAppSettingName].Value = sKey;
							bSave = true;
						}
						if (bChanged)
						{
							if (bSave)
								cWebConfig.Save(ConfigurationSaveMode.Modified);
							bSave = false;
						}
						return bSave;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}


		/// <summary>
		/// Gets the hex key.
		/// </summary>
		/// <param name="rng">The RNG.</param>
		/// <param name="sAppSettingName">Name of the s application setting.</param>
		/// <param name="iExpectedKeyLength">Length of the i expected key.</param>
		/// <param name="cWebConfig">The c web config.</param>
		/// <returns></returns>
		private static string GetHexKey(RNGCryptoServiceProvider rng, string sAppSettingName, int iExpectedKeyLength, Configuration cWebConfig)
		{
			try
			{
				string sKey = WebConfigurationManager.AppSettings[sAppSettingName];
				if (sKey != null && sKey.Length >= iExpectedKeyLength)
				{
					if (sKey.Length > iExpectedKeyLength)
					{
						sKey = sKey.Substring(0, iExpectedKeyLength);
					}
					if (DornenoGlobal.IsHexaDecimal(sKey)) return sKey.ToUpper();
				}
				return CreateRngKey(rng, iExpectedKeyLength >> 1);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		/// <summary>
		/// Creates the RNG key.
		/// </summary>
		/// <param name="rng">The RNG.</param>
		/// <param name="iBytes">The i bytes.</param>
		/// <returns></returns>
		private static string CreateRngKey(RNGCryptoServiceProvider rng, int iBytes)
		{
			var rb = new byte[iBytes];
			rng.GetBytes(rb);
			return ToHexString(rb);
		}

		/// <summary>
		/// Converts byte array to hex string
		/// </summary>
		/// <param name="ab">The byte array to convert to hex</param>
		/// <returns>The byte array encoded as hex string</returns>
		private static string ToHexString(byte[] ab)
		{
			char[] cHex = new char[ab.Length << 1];
			for (int i = 0, j = 0; i < ab.Length; ++i, ++j)
			{
				byte b = (byte)(ab[i] >> 4);
				cHex[j] = (char)(b > 9 ? b + 0x37 : b + 0x30);
				b = (byte)(ab[i] & 0xF);
				cHex[++j] = (char)(b > 9 ? b + 0x37 : b + 0x30);
			}
			return new string(cHex);
		}

		public static string GetListRowOpenFileScript(string sListRowItemKey)
		{
			string sOpenFileScript = string.Empty;
			try
			{
				App app = DornenoApp;
				int iExclusiveFilesCount;
				string sBlobItemType;
				bool bShouldRecalFiles = false;
				IGaltaNia di = GaltaNia.GetIGaltaNiaFromExpiringCache(sListRowItemKey, app);
				int iFilesCount = app.Item.DetermineApproxFileCountForOpenFilePopup(di, out iExclusiveFilesCount, out bShouldRecalFiles);

				if (iFilesCount == -1)
				{//XT-12721 : Blobs linked to children are missing when using the Open Item option in the list section
					iFilesCount = app.Item.GetApproxLinkDocFileCount(sListRowItemKey, out sBlobItemType, out di, out iExclusiveFilesCount);
				}

				if (iFilesCount > 0 && di != null)
				{
					string sFileDialogHeaderText = app.LoadString("EDITFORMBUTTON_OPENFILE").ToUpper();
					if (iFilesCount == 1)
					{
						sOpenFileScript = GetOpenFileRef(di, iFilesCount + iExclusiveFilesCount, false, false, false, string.Empty, OpenFileMode.UseModalPopupInList, sFileDialogHeaderText, false);
					}
					else
					{
						bool bShowText = (app.FileMainItemTypes.IndexOf("|" + di.ItemType + "|") >= 0);
						string sFileRef = "ShowFile.aspx?I=" + di.ItemKey + (bShowText ? string.Empty : "&T=" + di.ItemType) + "&OPENFILE=1"+ (bShouldRecalFiles ? "&RecalculateFileCount=true" : "");
                        sOpenFileScript = "ShowFile(" + iFilesCount.ToString() + "," + DornenoGlobal.JSEncodeQuoted(sFileRef) + ", '"+ sFileDialogHeaderText + "');";
					}
					if (sOpenFileScript.StartsWith("javascript:"))
					{
						sOpenFileScript = sOpenFileScript.Replace("javascript:", string.Empty);
					}
				}
				else
				{
					sOpenFileScript = "NOFILES|" + DornenoGlobal.JSEscape(app.LoadString("SHOWFILE_NOACCESS"));
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sOpenFileScript;
		}

		/// <summary>
		/// Returns the html reference to actions for a DMS item (container, document, folder).
		/// </summary>
		/// <param name="sRowID">The id of the container in the list page</param>
		/// <param name="sListRowItemKey">The row item key</param>
		/// <param name="bShowActionDropdownInDocumentTab">manage the absolute path - relativ path action</param>
		/// <returns>the ancor href element and the inner html content for the hyperlink</returns>
		public static string GetListRowPopupActionsHtml(string sRowID, string sListRowItemKey, bool bShowActionDropdownInDocumentTab, bool bTabletMode)
		{
			try
			{
				if (sListRowItemKey.Length > 0)
				{
					SortedDictionary<string, string> sdSortedMenuItem = new SortedDictionary<string, string>();
					App app = DornenoApp;
					StringBuilder sbHtml = new StringBuilder(bShowActionDropdownInDocumentTab ? "<div class='tooltipboxarrowupforrightsidepopup'></div>" : "<div class='tooltipboxarrowup'></div>");
					IGaltaNia di = GaltaNia.GetIGaltaNiaFromKey(sListRowItemKey, app);
					string sParentKey = di.ParentItem;
					string clientIdPrefix = bShowActionDropdownInDocumentTab ? "dbtDocumentList" : "ctl00_MainContent_dbtList";
					string sPopupActionsBehaviorID = "popupActions_" + string.Concat("R_", sRowID, "_ACTIONS");
					var diWFLinkInstance = di as IGaltaNiaWFLinkInstance;
					sbHtml.AppendFormat("<ul id='{0}_ulActionCommands_{1}'>", clientIdPrefix, string.Concat("R_", sRowID, "_ACTIONS"));
					string sItemUrl = app.Config.ItemPagePopupWindowShortUrl;
					string sOpenMainItemLink = app.LoadString("OPEN_ITEM");
					bool bOpenLinkedItems = sOpenMainItemLink.StartsWith("%1");
					bool bIsDecisionMaking = false;

					if (diWFLinkInstance != null)
					{
						bIsDecisionMaking = app.Item.DecisionMakingAction(DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["ITEMTYPE_KEY2"]));
						if (diWFLinkInstance.MainItem != null)
						{
							sItemUrl += DornenoGlobal.SQLStrip(diWFLinkInstance.MainItem.ItemKey);
							var linkedItemType = app.GetDornenoStringFromTable("ITEMTYPE", diWFLinkInstance.MainItem.ItemType, "SINGULAR");
							if (bOpenLinkedItems)
								linkedItemType = DornenoGlobal.FirstUpper(linkedItemType);
							sOpenMainItemLink = sOpenMainItemLink.Replace("%1", linkedItemType);
						}
						else
						{
							// trim %1 from openItemlink, when the Main item is null
							sOpenMainItemLink = DornenoGlobal.FirstUpper(sOpenMainItemLink.Replace("%1", "").Trim());
						}
					}
					else
					{
						sItemUrl += DornenoGlobal.SQLStrip(DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["ITEM_KEY"]));
						sOpenMainItemLink = sOpenMainItemLink.Replace("%1", app.GetDornenoStringFromTable("ITEMTYPE", di.ItemType, "SINGULAR"));
					}
					if (!bShowActionDropdownInDocumentTab) // retun relative item path
					{
						sItemUrl += "&FramesetMode=ScanViewerFrameSet";
						sItemUrl += "&Page=PendingItems";

						AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnOpenMainItem_" + string.Concat("R_", sRowID, "_ACTIONS"), sOpenMainItemLink, "closepopup('" + sPopupActionsBehaviorID + "');showInLayer('" + sItemUrl + "');return false;");
					}
					else
					{ // return absolute url.				
						AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnOpenMainItem_" + string.Concat("R_", sRowID, "_ACTIONS"), sOpenMainItemLink, "showItemDetailPopup('" + di.ItemKey + "');return false;");
					}

					AddFolderActionCommand(diWFLinkInstance, sbHtml, clientIdPrefix, sPopupActionsBehaviorID);
					if (sParentKey.StartsWith("AB_WKDOCUMENT") || sParentKey.StartsWith("AB_WKFOLDER"))
					{
						if (app.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.CheckIn))
						{
							string sCommand = string.Format("closepopup('{0}');__doPostBack('{1}$btnCheckIn_{2}','')", sPopupActionsBehaviorID, clientIdPrefix, sListRowItemKey);
							AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnCheckIn_" + sListRowItemKey, app.LoadString("EDITFORMBUTTON_CHECKIN"), sCommand);
						}
					}

					if (!bIsDecisionMaking && !sParentKey.StartsWith("AB_HANDLED_"))
					{
						bool bAllowHandleActivity = false;
						IGaltaNiaDecisionLinkInstance diDecisionLinkInstance = null;
						if (diWFLinkInstance != null)
						{
							if (diWFLinkInstance.LinkInstanceType == Dorneno.DornenoApp.WorkFlow.LinkType.DecisionLink)
							{
								diDecisionLinkInstance = diWFLinkInstance as IGaltaNiaDecisionLinkInstance;
							}
							bAllowHandleActivity = AllowHandleActivity(diWFLinkInstance);
						}

						if (bAllowHandleActivity)
						{
							string sCommand = "javascript:closepopup('" + sPopupActionsBehaviorID + "');";
							string sActionCode = DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["TEXT7"]);
							string sActionKey = app.WorkFlow.GetActionCodeKeyFromName(sActionCode, diWFLinkInstance.MainItem.ItemType);

							if (app.WorkFlow.IsAuthenticationRequiredForAction(sActionKey))
							{
								sCommand = "closepopup('" + sPopupActionsBehaviorID + "');HandleAuthenticatedActivities('" + diWFLinkInstance.ItemKey + "','AnswerWizard'," + DornenoGlobal.JSEncodeQuoted(app.LoadString("PENDINGITEM_ACTIONCODE_REQUIREAUTHENTICATION")) + ");return false;";
							}

							string sHandleWarningMsg = string.Empty;
							if (diDecisionLinkInstance != null && diDecisionLinkInstance.DecisionType == LinkDecisionType.Checklist && !diDecisionLinkInstance.ChecklistInstance.AllCheckAccepted)
							{
								string btnID = "btnHandle_" + sListRowItemKey;
								sHandleWarningMsg = app.LoadString("CHECKLISTVALIDATION_WARNING");
								sCommand = sCommand + " return ShowChecklistWarningMessage(" + DornenoGlobal.JSEncodeQuoted(sHandleWarningMsg) + ",'" + btnID + "');";
							}
							if (sCommand.IndexOf("return ") < 0)
							{

								sCommand = sCommand + string.Format("__doPostBack('{0}$btnHandle_{1}','')", clientIdPrefix, sListRowItemKey);
							}



							AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnHandle_" + sListRowItemKey, app.LoadString("PENDINGITEM_ACTION_HANDLE"), sCommand);
							if (diWFLinkInstance.IsSuspended)
							{
								AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnResume_" + string.Concat("R_", sRowID, "_ACTIONS"), app.LoadString("PENDINGITEM_RESUME_TITLE"), "ResumePendingItem('" + sListRowItemKey + "')");
							}

							// XT-15128: Add workflow answer using from list action.
							if (!bTabletMode && app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Workflow)
									  && app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Edit))
							{
								// XT-15128 : Checklist verified alert message.
								if (DornenoApp.Config.DontShowHandleActivityAsCheckedInAnswer && !DornenoApp.Config.CanShowHandleActivityInAnswer && sHandleWarningMsg.Length > 0)
								{
									sHandleWarningMsg = string.Empty;
								}

								string sURL = "Answer.aspx?WFLI=" + sListRowItemKey + "&ShowPopup=1";
								AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnAnswer_" + sListRowItemKey, app.LoadString("PENDINGITEM_SETTINGMENU_ADDDOCUMENT"), "showPendingItemPopup('" + sURL + "','" + sPopupActionsBehaviorID + "'," + DornenoGlobal.JSEncodeQuoted(sHandleWarningMsg) + ");return false;");

							}
						}
					}

					if (diWFLinkInstance != null)
					{
						if (!bIsDecisionMaking && diWFLinkInstance.CanChangeHandler())
						{
							string sFormName = app.LoadString("PENDINGITEM_FORWARD_TITLE");
							AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnForwardPendingItem_" + string.Concat("R_", sRowID, "_ACTIONS"), app.LoadString("PENDINGITEM_WHEEL_FORWARD"), "ForwardPendingItem('" + sFormName + "','" + diWFLinkInstance.ItemKey + "');return false;");
						}
						if (!diWFLinkInstance.IsCompleted)
						{
							string sURL = "AddNote.aspx?WFKEY=" + DornenoGlobal.SQLStrip(diWFLinkInstance.ItemKey);
							string sOnClick = "closepopup('" + sPopupActionsBehaviorID + "');showpopup(" + DornenoGlobal.JSEncodeQuoted(sURL) + ", 'blank', 600 , 400 , 'toolbar=no,menubar=no' , true);return false;";
							if (diWFLinkInstance.LinkInstanceType != Dorneno.DornenoApp.WorkFlow.LinkType.FormsLink)
							{
								AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnAddNote_" + sListRowItemKey, app.LoadString("WORKFLOWCOMMENTS_ADD_COMMENT"), sOnClick);
							}

							if (diWFLinkInstance.ActionHandlerType == WFActionHandlerType.UserRole && diWFLinkInstance.AssignedToUserRole)
							{
								if (diWFLinkInstance.IsActive)
								{
									AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnAssignUser_" + string.Concat("R_", sRowID, "_ACTIONS"), app.LoadString("PENDINGITEM_ASSIGNUSER_TITLE"), "closepopup('" + sPopupActionsBehaviorID + "');AssignUserWithinUserRoleActivity('" + diWFLinkInstance.ItemKey + "');return false;");
								}
								if (DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["TEXT6"]).Length > 0)
								{
									AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnBackToUserRole_" + string.Concat("R_", sRowID, "_ACTIONS"), app.LoadString("PENDINGITEM_BACKTOROLE_TITLE"), "closepopup('" + sPopupActionsBehaviorID + "');BackToUserRole('" + diWFLinkInstance.ItemKey + "');return false;");
								}
							}
						}
						if (!diWFLinkInstance.IsManual)
						{
							string sURL = "WfProgress.aspx?WFLINST=" + DornenoGlobal.SQLStrip(diWFLinkInstance.ItemKey);
							string sOnClick = "closepopup('" + sPopupActionsBehaviorID + "');showpopup(" + DornenoGlobal.JSEncodeQuoted(sURL) + ");return false;";
							AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnAddNote_" + sListRowItemKey, app.LoadString("PENDINGITEMLIST_WORKFLOWINFO"), sOnClick);
						}
					}

					if (diWFLinkInstance != null && diWFLinkInstance.IsActive && !bTabletMode)
					{
						if ((diWFLinkInstance.LinkInstanceType != Dorneno.DornenoApp.WorkFlow.LinkType.DecisionLink || DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["TEXT5"]).Length != 0))
						{
							AddSignfileOptionInList(sdSortedMenuItem, clientIdPrefix, diWFLinkInstance);
						}
					}

					if (di != null && di is IGaltaNiaDocument && bShowActionDropdownInDocumentTab && di.Rights != null && di.Rights.MayEdit)
					{
						if (app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Edit) && Config.CanUploadFiles && !app.User.CanViewTabletUI)
						{
							string sURL = "SelectNewFile.aspx?BookKey=" + di.ParentItem + "&ItemKey=" + di.ItemKey + "&UserContext=" + clientIdPrefix + "|DocumentItemKey=" + di.ItemKey + "|";
							AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnCreateFile_" + sListRowItemKey, app.LoadString("PENDINGITEM_NEWMENU_CREATEFILE"), "closepopup('" + sPopupActionsBehaviorID + "');showpopup(" + DornenoGlobal.JSEncodeQuoted(sURL) + ");return false;");
						}
						if (app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Upload))
						{
							string sSelectWindowParams = di.ItemKey + "|" + GaltaNia.Document + "|" + GaltaNia.Document + "TIFF" + "|1";
							string sOnClick = "closepopup('" + sPopupActionsBehaviorID + "');ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sSelectWindowParams) + ",'LINKEXISTINGBLOB');return false;";
							AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnLinkExistingBlob_" + sListRowItemKey, app.LoadString("EDITFORMBUTTON_LINKEXISTINGBLOB"), sOnClick);
							if (Config.CanUploadFiles)
							{
								string sURL = "LinkFile.aspx?SourceItem=" + di.ItemKey + "&SourceItemType=" + di.ItemType + "&SourceItemParentKey=" + di.ParentItem + "&LinkFileFromDocumentTab=true";
								sOnClick = "closepopup('" + sPopupActionsBehaviorID + "');showpopup(" + DornenoGlobal.JSEncodeQuoted(sURL) + ",'', 0.4, 0.3);return false;";
								AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnLinkFile_" + sListRowItemKey, app.LoadString("PENDINGITEM_NEWMENU_LINKFILE"), sOnClick);
							}
						}
						if (app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.SignFile) && !app.User.CanViewTabletUI)
						{

							string sOnClick = null;
							string sSignTitle = app.LoadString("PENDINGITEM_SIGN_TITLE");
							if (app.Config.SigningServiceEnabled)
							{
								if (di.CanBeSigned)
								{
									sOnClick = string.Format("javascript:SaveAndShowSignRequestWindow({0});", DornenoGlobal.JSEncodeQuoted(di.ItemKey));
								}
							}
							else if (app.Config.DigitalSignatureEnabled)
							{
								IGaltaNia diFile = null;
								string sBookType;
								int iTotalFileCount;
								int iLinkedDocumentsCount = app.Item.GetApproxLinkDocFileCount(di, out sBookType, out diFile, out iTotalFileCount);
								if (iLinkedDocumentsCount > 0 && diFile != null)
								{
									sOnClick = GetOpenFileRef(diFile, iLinkedDocumentsCount, false, false, true, string.Empty, OpenFileMode.UseModalPopupInList, sSignTitle, false);
								}
							}


							if (!string.IsNullOrEmpty(sOnClick))
							{
								if (sOnClick.StartsWith("javascript:"))
								{
									sOnClick = "closepopup('" + sPopupActionsBehaviorID + "');" + sOnClick.Replace("javascript:", string.Empty).TrimEnd(';') + ";return false;";
								}
								AddPopupActionCommand(sdSortedMenuItem, clientIdPrefix, "btnSignFile_" + di.ItemKey, sSignTitle, sOnClick);
							}
						}
					}

					foreach (KeyValuePair<string, string> pair in sdSortedMenuItem)
					{
						sbHtml.Append(pair.Value);
					}
					sbHtml.Append("</ul>");
					return sbHtml.ToString();
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}

		/// <summary>
		/// Add folder action command.
		/// </summary>
		/// <param name="diWFLinkInstance"></param>
		/// <param name="sbHtml"></param>
		/// <param name="sClientID"></param>
		private static void AddFolderActionCommand(IGaltaNiaWFLinkInstance diWFLinkInstance, StringBuilder sbHtml, string sClientID, string sPopupActionsBehaviorID)
		{
			try
			{
				string sActionCommandJs;
				string sActionCommandText;
				if (GetFolderActionCommandReference(diWFLinkInstance, out sActionCommandJs, out sActionCommandText))
				{
					string sTrackEvent = diWFLinkInstance.Application.Config.GetTrackEventScript("PendingItemListAction", sActionCommandText.ToUpper());
					sbHtml.AppendFormat("<li class='submenu-item'><input type='button' class='menubutton' name='{0}${1}' id ='{0}_{1}' value=\"{2}\" title=\"{3}\" onclick=\"{4}\"></li>",
						sClientID, "btnOpenFolderItem_", sActionCommandText.ToUpper(), sActionCommandText, sTrackEvent + "closepopup('" + sPopupActionsBehaviorID + "');" + sActionCommandJs + ";return false;");
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Gets the reference to action command on an item.
		/// </summary>
		/// <param name="diWFLinkInstance"></param>
		/// <param name="sActionCommandJs"></param>
		/// <param name="sActionCommandText"></param>
		/// <returns></returns>
		public static bool GetFolderActionCommandReference(IGaltaNiaWFLinkInstance diWFLinkInstance, out string sActionCommandJs, out string sActionCommandText)
		{
			sActionCommandJs = null;
			sActionCommandText = null;
			try
			{
				if (diWFLinkInstance != null && diWFLinkInstance.MainItem != null && diWFLinkInstance.MainItem is IGaltaNiaDocument)
				{
					App app = diWFLinkInstance.Application;
					if (app.Config.OpenFolderInDocumentAction)
					{
						string[] saFolderKeys = diWFLinkInstance.MainItem.GetRelItemKeys(GaltaNia.Folder, GaltaNia.RelationType.FolderDoc1, false);
						if (saFolderKeys != null && saFolderKeys.Length > 0)
						{
							sActionCommandText = app.LoadString("OPEN_ITEM");

							var folderType = app.GetDornenoStringFromTable("ITEMTYPE", GaltaNia.Folder, "SINGULAR");
							if (sActionCommandText.StartsWith("%1"))
								folderType = DornenoGlobal.FirstUpper(folderType);
							sActionCommandText = sActionCommandText.Replace("%1", folderType);

							if (saFolderKeys.Length == 1)
							{
								string sFolderKey = DornenoGlobal.SQLStrip(saFolderKeys[0]);
								sActionCommandJs = app.Config.ItemPagePopupWindowShortUrl + (sFolderKey);
								if (app.User.ShowPendingTaskInFrameMode)
								{
									sActionCommandJs += "&Window=NewWindow&ClosePopup=1&seltab=" + diWFLinkInstance.MainItem.ItemType + "&OpenerItemKey=" + diWFLinkInstance.ItemKey;
									sActionCommandJs = "showInLayer('" + sActionCommandJs + "')";
									if (app.User.CurrentFramesetMode == DornenoUser.FrameSetMode.ScanViewerFrameSet)
									{
										// XT-11680 : Also works when the target frame is absent.
										sActionCommandJs += string.Format(";top.DornenoEventSend(null, 'scanviewertop', 'ShowDocumentItem', {{ NewItemKey: '{0}' }})", sFolderKey);
									}
								}
								else
								{
									sActionCommandJs = "showInLayer('" + sActionCommandJs + "')";
								}
							}
							else
							{
								sActionCommandJs = "ShowLinkedEntityList.aspx?ItemKey=" + DornenoGlobal.SQLStrip(diWFLinkInstance.MainItem.ItemKey) + "&RelatedItemType=" + GaltaNia.Folder + "&IsParent=0&MaxRecords=10&ReltypeKey=" + GaltaNia.RelationType.FolderDoc1;
								if (app.User.ShowPendingTaskInFrameMode)
								{
									//XT-18294 : Fixed issue on JoinNow app wrong window size is selected when opening from list (Linked folder link, Add note also).
									sActionCommandJs = $"showInLayer('{sActionCommandJs}','',false,'','',PopupBehaviour.DynamicTitleBar)";
								}
								else
								{
									sActionCommandJs = "showpopup('" + sActionCommandJs + "', '', '0.4', '0.6')";
								}
							}
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		private static void AddPopupActionCommand(SortedDictionary<string, string> sdSortedMenuItem,
			string sClientID, string sActionButtonID, string sActionButtonText, string sOnClientClick)
		{
			string sTrackEvent = "trackEvent('PendingItemListAction',{0});";
			sdSortedMenuItem.Add(sActionButtonText, string.Format("<li class='submenu-item'><input type='button' class='menubutton' name='{0}${1}' id ='{0}_{1}' value=\"{2}\" title=\"{3}\" onclick=\"{4}\"></li>",
					sClientID, sActionButtonID, sActionButtonText.ToUpper(), sActionButtonText, string.Format(sTrackEvent, DornenoGlobal.JSEncodeQuoted(sActionButtonText.ToUpper())) + sOnClientClick));
		}

		private static void AddSignfileOptionInList(SortedDictionary<string, string> sdSortedMenuItem, string sClientID,
			IGaltaNiaWFLinkInstance diWFLinkInstance)
		{
			try
			{
				if ("DOCUMENT|FOLDER".IndexOf(diWFLinkInstance.MainItem.ItemType) >= 0 && diWFLinkInstance.Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.SignFile))
				{
					string sSignTitle = diWFLinkInstance.Application.LoadString("PENDINGITEM_SIGN_TITLE");
					string sOnClick = null;
					if (diWFLinkInstance.Application.Config.SigningServiceEnabled)
					{
						if (diWFLinkInstance.CanBeSigned)
						{
							sOnClick = string.Format("javascript:SaveAndShowSignRequestWindow({0});", DornenoGlobal.JSEncodeQuoted(diWFLinkInstance.ItemKey));
						}
					}
					else if (diWFLinkInstance.Application.Config.DigitalSignatureEnabled)
					{
						sOnClick = GetShowFileRef(diWFLinkInstance, sSignTitle, true);
					}
					if (!string.IsNullOrEmpty(sOnClick))
					{
						if (sOnClick.StartsWith("javascript:"))
						{
							sOnClick = sOnClick.Replace("javascript:", string.Empty).TrimEnd(';') + ";return false;";
						}
						AddPopupActionCommand(sdSortedMenuItem, sClientID, "btnSignFile_" + diWFLinkInstance.ItemKey, sSignTitle, sOnClick);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Get the show file reference.
		/// </summary>
		/// <param name="diWFLinkInstance"></param>
		/// <param name="sHeaderText"></param>
		/// <param name="bSign"></param>
		/// <returns></returns>
		private static string GetShowFileRef(IGaltaNiaWFLinkInstance diWFLinkInstance, string sHeaderText, bool bSign)
		{
			string sRetVal = string.Empty;
			try
			{
				IGaltaNia diFile = null;
				int iExclusiveFilesCount = 0;
				int iTotalFilesCount = 0;
				string sBlobItemType = GaltaNia.Blob;

				int iLinkedDocumentsCount = diWFLinkInstance.Application.Item.GetApproxLinkDocFileCount(diWFLinkInstance.MainItem, out sBlobItemType, out diFile, out iTotalFilesCount);
				if (iLinkedDocumentsCount > 0 && diFile != null)
				{
					if (bSign)
					{
						sRetVal = GetOpenFileRefForWFLinkInstanceSign(diWFLinkInstance, iLinkedDocumentsCount, string.Empty, OpenFileMode.UseModalPopupInList);
					}
					else
					{
						bool bShouldRecalFiles = false;
						sRetVal = GetOpenFileRef(diFile, iLinkedDocumentsCount + iExclusiveFilesCount, false, false, bSign, string.Empty, OpenFileMode.UseModalPopupInList, sHeaderText, bShouldRecalFiles);
					}

					if (diWFLinkInstance.HandleAfterSigning && bSign && iLinkedDocumentsCount == 1)
					{
						sRetVal = "return HandleWFLinkInstanceAndSign(" + DornenoGlobal.JSEncodeQuoted(diWFLinkInstance.ItemKey) + ", \"" + sRetVal + "\");";
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sRetVal;
		}

		private static bool AllowHandleActivity(IGaltaNiaWFLinkInstance diWFLinkInstance)
		{
			bool bAllowHandleActivity = false;
			IGaltaNiaDecisionLinkInstance diDecisionLinkInstance = null;
			if (diWFLinkInstance != null)
			{
				if (diWFLinkInstance.LinkInstanceType == Dorneno.DornenoApp.WorkFlow.LinkType.DecisionLink)
				{
					diDecisionLinkInstance = diWFLinkInstance as IGaltaNiaDecisionLinkInstance;
				}
				string sMark = DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["MARK"]);
				bAllowHandleActivity = String.Compare("Afgehandeld", diWFLinkInstance.Application.WorkFlow.TranslateStatus(sMark), true) != 0
					 && (diDecisionLinkInstance == null || (diDecisionLinkInstance.DecisionType != LinkDecisionType.Form || DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["TEXT5"]).Length != 0));
				if (bAllowHandleActivity)
				{
					bAllowHandleActivity = (String.Compare(diWFLinkInstance.MainItem.ItemType, "FOLDER", true) != 0 || !diWFLinkInstance.MainItem.Container.ZTCSharedCaseType);
				}
			}
			return bAllowHandleActivity;
		}

		public static string GetNoFileMainItemKeys(string sListMainItemKeys, string sBookKey)
		{
			try
			{
				if (string.IsNullOrEmpty(sListMainItemKeys))
				{
					return string.Empty;
				}

				string[] listItems = sListMainItemKeys.Split('|');
				var listItemKeys = listItems.ToList();
				App app = DornenoApp;
				List<string> lstParents = new List<string>();
				string sItemType = app.Item.GetItemType(listItems[0]);

				if (!app.FileMainItemTypes.IndexOf("|" + sItemType + "|").Equals(-1) || sBookKey == null || sBookKey.StartsWith("AB_"))
				{
					Dictionary<string, int> dicParentItemsWithFiles = app.Item.QueryBlobsLinkedToItems(listItems, null, sBookKey, true);
					return string.Join("|", listItemKeys.Where(f => !dicParentItemsWithFiles.ContainsKey(f)));

				}
				else
				{
					Dictionary<string, int> dicParentItemsWithFiles = app.Item.QueryFileTypeLinkedToItems(listItems);
					lstParents = listItemKeys.Where(s => !dicParentItemsWithFiles.ContainsKey(s)).ToList();
					listItemKeys = listItemKeys.Where(kv => dicParentItemsWithFiles.ContainsKey(kv)).ToList();
					foreach (var item in dicParentItemsWithFiles)
					{
						if (item.Value >= 50)
						{
							listItemKeys.Remove(item.Key);
						}
					}
					dicParentItemsWithFiles = app.Item.QueryBlobsLinkedToItems(listItemKeys.ToArray(), null, sBookKey, true);
					string sParentItemsWithoutFiles = string.Join("|", lstParents);
					sParentItemsWithoutFiles += "|" + string.Join("|", listItemKeys.Where(f => !dicParentItemsWithFiles.ContainsKey(f)));
					return sParentItemsWithoutFiles.Trim();
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}



		/// <summary>
		/// Gets the add answer button client script.
		/// </summary>
		/// <param name="diItem">The di item.</param>
		/// <param name="sScript">The client script.</param>
		/// <param name="sTargetContainerKey">The target container key</param>
		/// <returns></returns>
		public static string GetAddAnswerButtonClientScript(IGaltaNia diItem, string sScript, string sTargetContainerKey = null)
		{
			string sOnClick = string.Empty;
			try
			{
				if (diItem != null)
				{
					string sColumnName = "null";
					string sCheckListNotAcceptedAlertMessage = "null";
					string sFormNameKey = null;
					string sverifyCheckList = "false";
					if (diItem is IGaltaNiaDecisionLinkInstance)
					{
						switch (((IGaltaNiaDecisionLinkInstance)diItem).DecisionType)
						{
							case LinkDecisionType.Form:
								sColumnName = "'TEXT5'";
								break;
							case LinkDecisionType.Checklist:
								if (DornenoApp.Config.DontShowHandleActivityAsCheckedInAnswer && !DornenoApp.Config.CanShowHandleActivityInAnswer)
								{
									break;
								}
								sColumnName = "'checklist'";
								sFormNameKey = "VERIFYCHECKLISTMANDATORY";
								sverifyCheckList = "true";
								break;
						}
					}
					if (sFormNameKey != null)
					{
						sCheckListNotAcceptedAlertMessage = DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString(sFormNameKey));
					}
					sOnClick = "javascript:" + ((string.IsNullOrEmpty(sScript)) ? string.Empty : sScript);
					sOnClick = sOnClick + " ValidateAndShowAnswer('Answer.aspx?WFLI=" + diItem.ItemKey +
						(string.IsNullOrEmpty(sTargetContainerKey) ? "" : "&TRG=" + DornenoGlobal.UrlEncode(sTargetContainerKey)) + "','AnswerWizard'" +
						", 2/3, 2/3, 'scrollbars=1,scrolling=auto' , true, " + sColumnName + ", " + sCheckListNotAcceptedAlertMessage + ", " + sverifyCheckList + "); return false;";
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sOnClick;
		}
		/// <summary>
		/// Gets the count of child items of type WORKFLOWLINKINSTANCE.
		/// </summary>
		/// <param name="sItemKey">The item key.</param>
		/// <returns></returns>
		public static int GetPendingItemCountFromCache(string sItemKey, bool bCheckUserRights = false)
		{
			int iResult = -1;
			try
			{
				if (!string.IsNullOrEmpty(sItemKey) && DornenoApp.Cache.ExpiringCache != null)
				{
					if (bCheckUserRights && !PendingItemContainerIsAccessible(sItemKey, DornenoApp))
						return iResult; // no access -> no count

					string sKey = "PENDINGITEMCOUNT_" + sItemKey;
					if (DornenoApp.Cache.ExpiringCache[sKey] == null)
					{
						if (sItemKey.StartsWith("AB_ACTIVE_"))
						{
							iResult = CommonWeb.GetActionBookCount(DornenoApp, sItemKey);
							if (iResult < 0)
							{
								var sItemKey2 = sItemKey.Replace("AB_ACTIVE_", "AB_ASSIGN_");
								string sSql = string.Format("SELECT COUNT(*) FROM ITEM I, ITEMREL R WHERE R.PARENT_KEY IN ({0},{1}) AND R.CHILD_TYPE='WORKFLOWLINKINSTANCE' AND I.ITEM_KEY=R.CHILD_KEY AND R.RELTYPE_KEY IN ('WFPENDINGITEM','WFASSIGNUSERITEM')  AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND I.NUM1 IS NOT NULL", DornenoApp.DataConn.SqlEncode(sItemKey), DornenoApp.DataConn.SqlEncode(sItemKey2));
								iResult = DornenoApp.DataConn.SqlFirstNum(sSql, Db.Index.ItemRel_Child_Type_Reltype_Key, "R");
								CommonWeb.SetActionBookCount(DornenoApp, sItemKey, iResult);
							}
						}
						else
						{
							iResult = DornenoApp.Item.CountChildren(sItemKey, "WORKFLOWLINKINSTANCE", string.Empty, string.Empty, true);
						}
						DornenoApp.Cache.ExpiringCache.Insert(sKey, iResult, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 0));
					}
					else
					{
						iResult = DornenoGlobal.ConvertNullToInt32(DornenoApp.Cache.ExpiringCache[sKey]);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return iResult;
		}

		public static bool PendingItemContainerIsAccessible(string sPendingItemContainerKey, App oApp)
		{
			bool bResult = false;
			try
			{
				if (!string.IsNullOrEmpty(sPendingItemContainerKey) && oApp.Cache.ExpiringCache != null)
				{
					string sKey = "PENDING_" + sPendingItemContainerKey + "_" + oApp.User.UserName;
					object oObj = oApp.Cache.ExpiringCache[sKey];
					if (oObj == null)
					{
						IGaltaNia oItem = GaltaNia.GetIGaltaNiaFromExpiringCache(sPendingItemContainerKey, oApp, GaltaNia.CONTAINER);
						oObj = (oItem != null && oItem.Rights.MayView);
						oApp.Cache.ExpiringCache.Insert(sKey, oObj, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 15, 0));
					}
					bResult = (bool)oObj;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bResult;
		}
		/// <summary>
		/// Gets the Item count from lock.
		/// </summary>
		/// <param name="sItemKey">The item key.</param>
		/// <param name="sChildType">Type of the child.</param>
		/// <returns></returns>
		public static int GeItemCountFromLock(string sItemKey, string sChildType)
		{
			int iResult = 0;
			try
			{
				if (!string.IsNullOrEmpty(sItemKey))
				{
					iResult = DornenoApp.Item.CountChildren(sItemKey, sChildType, string.Empty, string.Empty, true);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return iResult;
		}

		/// <summary>
		/// Get a list of the names of the exclusive document books of a folder, separated by |
		/// </summary>
		/// <param name="sFolderBookKey">The folder document container whose exclusively linked document containers' names are to be determined</param>
		/// <returns>A list of exclusively linked document containers separated by |</returns>
		public static string GetExclusiveDocumentBookNames(App app, string sFolderBookKey)
		{
			try
			{
				string sQuery = "SELECT DISTINCT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY=" + app.DataConn.SqlEncode(sFolderBookKey) + " AND RELTYPE_KEY='FOLDEXCLDOCBOOK' AND CHILD_TYPE='CONTAINER' AND ITEMREL_DELETED IS NULL";
				var dsdocs = new DataSet("RELITEMS");
				app.DataConn.SqlQuery(sQuery, dsdocs, "ITEMREL", Db.Index.ItemRel_Child_Type_Reltype_Key);
				if (dsdocs.Tables.Count > 0 && dsdocs.Tables[0].Rows.Count > 0)
				{
					List<string> lstDocumentKeys = new List<string>(dsdocs.Tables[0].Rows.Count);
					foreach (DataRow row in dsdocs.Tables[0].Rows)
					{
						lstDocumentKeys.Add(app.DataConn.SqlEncode(row[0]));
					}
					dsdocs.Dispose();
					sQuery = "SELECT DISTINCT TEXT1 FROM ITEM WHERE " + DornenoGlobal.GetFilterQueryFromKeyBatch(lstDocumentKeys, app.DataConn.DbType, false, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.AND, string.Empty) + " ORDER BY TEXT1";
					dsdocs = new DataSet("BOOKNAMES");
					app.DataConn.SqlQuery(sQuery, dsdocs, "ITEM");
					if (dsdocs.Tables.Count > 0 && dsdocs.Tables[0].Rows.Count > 0)
					{
						List<string> sDocumentBooks = new List<string>(dsdocs.Tables[0].Rows.Count);
						foreach (DataRow row in dsdocs.Tables[0].Rows)
						{
							string sTowAddBookName = DornenoGlobal.ConvertNullAndTrim(row[0]);
							if (sDocumentBooks.BinarySearch(sTowAddBookName, StringComparer.InvariantCultureIgnoreCase) < 0)
							{
								sDocumentBooks.Add(sTowAddBookName);
							}
						}
						dsdocs.Dispose();
						return string.Join("|", sDocumentBooks);
					}
				}
				dsdocs.Dispose();
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty;
		}

		/// <summary>
		/// Initializes the wapl user control.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="pg"></param>
		/// <returns></returns>
		public static T InitWaplUserControl<T>(Page pg) where T : class
		{
			try
			{
				Type t = typeof(T);
				string sWaplTypeName = t.Name;
				string url = "~/";

				switch (sWaplTypeName)
				{
					case "EditFormButton":
						sWaplTypeName = "EditFormButtonField";
						break;
					case "GMapCtl":
						sWaplTypeName = "DornenoGMapCtl";
						break;
					case "DateRangeCtl":
						sWaplTypeName = "DornenoDateRangeCtl";
						break;
					case "BookRangeCtl":
						sWaplTypeName = "DornenoBookRangeCtl";
						break;
				}
				
				url += sWaplTypeName + ".ascx";
				return pg.LoadControl(url) as T;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return default(T);
		}

		#region ADFS related functions
		/// <summary>
		/// On loading the page after authentication: check existing user or create new one and return redirect URL
		/// </summary>
		/// <param name="sRedirectUrl"></param>
		/// <returns></returns>
		public static string OnAdfsLoggedIn(string sRedirectUrl)
		{
			try
			{
				// called first time except when redirect URL is configured with an AppRelativeRedirect part
				// where the first call fails to externally authenticate the user
				App app = DornenoApp;
				app.IsAdminApp = IsAdminApp;
				sRedirectUrl = CorrectAdminRedirectUrl(app, sRedirectUrl);

				LoginResult lrResult = app.User.VerifyUserLogin(null, Config.IsJoinNow, false); // do no re-retrieve user identity, redirect to logout page when fails
				if (lrResult == LoginResult.NotDornenoDirectButAllowed && IsAdminAuthUrl(sRedirectUrl, true))
				{
					lrResult = LoginResult.Success;
				}
				if (lrResult == LoginResult.IdpKMSIUpdateRequired && !app.IsAdminApp)
				{
					// If tenant's privacy url is configured, redirect the page to accept keep me sign in policy for users.
					if (sRedirectUrl.IndexOf("DornenoAcceptPolicy.aspx", StringComparison.InvariantCultureIgnoreCase) < 0) // Avoid redirection to same page again and again.
						sRedirectUrl = "~/DornenoAcceptPolicy.aspx?ReturnUrl=" + HttpUtility.UrlEncode(sRedirectUrl);
				}
				else if (lrResult == LoginResult.DifferentSessionData || lrResult == LoginResult.NotDornenoDirect)
				{
					sRedirectUrl = $"~/LoggedOut.aspx?r={(int)lrResult}";
				}
				else if (lrResult != LoginResult.Success)
				{
					// write cookie to enable reading the reason in the target page after the redirection step
					DornenoGlobal.SetCookie("LR", ((int)lrResult).ToString(), true);

					string userName = app.User.UserName;
					if (string.IsNullOrEmpty(userName))
					{
						// occurs when off-premises authentication succeeds and join group has not been assigned
						userName = HttpContext.Current.User.Identity.Name;
					}
					else
					{
						// write cookie to help out ADFS retrieve the user name even in an unsucessful login attempt
						DornenoGlobal.SetCookie("D5LoggedOut", HttpContext.Current.Server.UrlEncode(userName), true);
					}
					string sTokenParams = "?r=" + ((int)lrResult).ToString() + "&u=" + userName;
					Trace.WriteLine(string.Format("ADFS login result {0} for user {1}", lrResult, HttpContext.Current.User.Identity.Name));
					if (app.Config.UseOidc && app.Config.OidcValidConfiguration)
					{
						sRedirectUrl = "~/OidcLogout.ashx" + sTokenParams;
					}
					else if (app.Config.UseSaml)
					{
						sRedirectUrl = Saml2.Config.GetLogoutRequestUrl(sTokenParams);
					}
					else
					{
						sRedirectUrl = "~/AdfsLogout.ashx" + sTokenParams;
					}
				}
				else if (Config.IsJoinNow || Config.IsMobileWebKit)
				{
					// keep the user logged on after closing the app
					JoinNowRememberLoggedInUser(HttpContext.Current.User.Identity.Name);
				}

				SetDornenoCookies(app, HttpContext.Current.User.Identity.Name, String.Empty, false);
				WriteAntiForgeryTokenCookies();
				app.ResetAppActive();
			}
			catch (ThreadAbortException)
			{
				// do nothing, thread abort is thrown when we wait for async operation.
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return sRedirectUrl;
		}

		private static string CorrectAdminRedirectUrl(App app, string sRedirectUrl)
		{
			// IIS7 messes up absolute redirect URL in Default.aspx
			if (IsAdminAuthUrl(sRedirectUrl) && !Uri.IsWellFormedUriString(sRedirectUrl, UriKind.Absolute) && !sRedirectUrl.StartsWith("~/"))
			{
				sRedirectUrl = CommonWeb.ToAdminAbsoluteUrl(app, "~/" + sRedirectUrl);
			}
			return sRedirectUrl;
		}

		private static bool IsAdminAuthUrl(string sRedirectUrl, bool bAllowNonAdminUser = false)
		{
			return IsAdminApp && !string.IsNullOrEmpty(sRedirectUrl) && sRedirectUrl.IndexOf(".aspx?auth=", System.StringComparison.OrdinalIgnoreCase) > 0 && (!bAllowNonAdminUser || sRedirectUrl.Contains("&ITEM_KEY="));
		}

		/// <summary>
		/// Returns the URL to redirect to from ADFS in AuthRedirect.aspx to register the new user
		/// in DORNENO
		/// </summary>
		public static string CreateAuthenticatedUser()
		{
			try
			{
				if (HttpContext.Current.User.Identity.IsAuthenticated)
				{
					App app = DornenoApp;
					if (app.Config.UseAdfsOrSamlOrOidc)
					{
						using (UserIdentity ui = new UserIdentity(app.Config.Aad))
						{
							using (AdfsSync sync = new AdfsSync(app, ui))
							{
								DornenoUser.DornenoUserType adfsCreateUserType = sync.CanCreateUser(ui.JoinUserName);
								string paramUser = "&u=" + HttpContext.Current.User.Identity.Name;
								if (adfsCreateUserType == DornenoUser.DornenoUserType.Null)
								{
									return "LoggedOut.aspx?r=" + ((int)LoginResult.UserDisabled).ToString() + paramUser;
								}
								else if (sync.CreateNewUser(ui, ui.JoinUserName, adfsCreateUserType))
								{
									if (!sync.UserItem.Enabled)
									{
										return "LoggedOut.aspx?r=" + ((int)LoginResult.AccountLocked).ToString() + paramUser;
									}
									if (app.IsAdminApp && !sync.UserItem.IsAdmin)
									{
										Trace.WriteLine(string.Format("CreateAuthenticatedUser LogoutUserNotAdmin {0} [{1}]",sync.UserItem.UserName, sync.UserItem.ItemKey));
										return "LoggedOut.aspx?r=" + ((int)LoginResult.NotDornenoDirectButAllowed).ToString()  ;
									}
									return "Default.aspx";
								}
								return "LoggedOut.aspx?r=" + ((int)LoginResult.SessionStateChanged).ToString();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return string.Empty; // redirect to login page
		}

		/// <summary>
		/// Writes the session ID cookie based on user name and remote IP address.
		/// Executing with FormsAuthentication.SetAuthCookie has a side effect, cancelling (deleting) persistent cookies.
		/// </summary>
		/// <param name="sUserName">Name of the s user.</param>
		/// <param name="sPassWord">The s pass word.</param>
		public static void SetDornenoCookies(App app, string sUserName, string sPassWord, bool bSetFormsAuthenticationCookie)
		{
			int iCrc = 0;
			string sEncPass = string.Empty;
			string sRemoteIP = string.Empty;
			try
			{
				sUserName = UserIdentity.NormalizeJoinLoginName(sUserName);
				sEncPass = DornenoGlobal.DornenoEncrypt(sPassWord);
				sRemoteIP = DornenoGlobal.GetRemoteIP(HttpContext.Current);
				iCrc = DornenoGlobal.DornenoCrc32(sEncPass);
				iCrc = DornenoGlobal.DornenoCrc32(iCrc, sRemoteIP);
				CommonWeb.SetCookie("D5SessionId", (sEncPass + Math.Abs(iCrc)));
				CommonWeb.SetSessionIdUserVar(app, sUserName, (sEncPass + sRemoteIP + " (" + DornenoGlobal.GetBrowser().Substring(0, 5) + ") " +
					DornenoGlobal.TimestampString())); 
				if (app.Config.AlwaysHasDDC)
					DornenoGlobal.SetCookie("HasDDC", "1", true);
				DornenoGlobal.SetCookie("D5UserName", HttpContext.Current.Server.UrlEncode(sUserName), false);
				DornenoGlobal.SetCookie("D5LoggedIn", "1", true);
				if (bSetFormsAuthenticationCookie)
				{
					DornenoGlobal.SetFormsAuthenticationCookie(sUserName);
					WriteAntiForgeryTokenCookies(sUserName);
					app.User.LogoutCheck.Login(sUserName);
				}
				app.User.ResetLoginNamePostfixCache(sUserName);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public static void WriteAntiForgeryTokenCookies(string sUserName = null)
		{
			try
			{
				if (DornenoApp != null)
				{
					System.Security.Principal.IPrincipal u = HttpContext.Current.User;
					bool bChanged = HttpContext.Current.User.Identity.AuthenticationType != "Federation";
					if (bChanged)
					{
						if (sUserName == null)
						{
							sUserName = u.Identity.Name;
						}
						// invoke AntiForgery.GetTokens in context to avoid "token meant for a different user" error
						HttpContext.Current.User = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(sUserName), null);
					}
					string cookieToken;
					string formToken;
					AntiForgery.GetTokens(null, out cookieToken, out formToken);
					CommonWeb.SetCookie("XSRF-TOKEN", formToken);
					CommonWeb.SetCookie("V-XSRF-TOKEN", cookieToken);
					if (bChanged)
					{
						HttpContext.Current.User = u;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}


		/// <summary>
		/// Called from the external logout page when it's noticed the application user must be logged out
		/// </summary>
		public static void OnAdfsLoggedOut()
		{
			try
			{
				if (HttpContext.Current.User != null && HttpContext.Current.User.Identity.IsAuthenticated)
				{
					Trace.WriteLine("Logging out ADFS user " + HttpContext.Current.User.Identity.Name);
					DornenoApp.User.LogOut(true);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public static bool OnUpdateAdfsCert()
		{
			try
			{
				if (DornenoGlobal.StartBackgroundProcess("UPDATEADFSCERT", "<PARAMETERS/>", DornenoApp))
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Makes the session token persistent for JoinNow or single logon users
		/// </summary>
		/// <param name="token"></param>
		public static void OnAdfsSessionTokenReceived(SessionSecurityToken token)
		{
			if (!token.IsPersistent)
			{
				// update the session token accordingly to prevent user being logged out after (default) 8h.
				if (Config.IsJoinNow || DornenoApp.Config.MayUseSingleLogon(DornenoGlobal.GetRemoteIP(HttpContext.Current), out string _))
				{
					token.IsPersistent = true;
					Trace.WriteLine("OnAdfsSessionTokenReceived made token persistent.");
				}
			}
		}

		/// <summary>
		/// Resolves the UPN to the user name as configured with the sUseIdentityProperty value
		/// </summary>
		/// <param name="sUserPrincipalName"></param>
		/// <returns></returns>
		public static string OnResolveJoinUserNameFromUPN(string sUserPrincipalName)
		{
			try
			{
				if (!string.IsNullOrEmpty(sUserPrincipalName))
				{
					return DornenoApp.User.ResolveJoinUserName(sUserPrincipalName);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}
		#endregion

		public static void WriteTopRedirect(string sPageUrl)
		{
			CommonWeb.WriteTopRedirect(sPageUrl , null,true,null);
		}
		/// <summary>
		/// User is remembered after closing the browser window
		/// </summary>
		/// <param name="sUserName">The user to remember</param>
		/// <param name="bCheckIfCookieExists"></param>
		public static void JoinNowRememberLoggedInUser(string sUserName, bool bCheckIfCookieExists = false)
		{
			try
			{
				if (!string.IsNullOrEmpty(sUserName))
				{
					sUserName = UserIdentity.NormalizeJoinLoginName(sUserName);
					if (bCheckIfCookieExists && !Config.IsJoinNow)
					{
						HttpCookie cookie = HttpContext.Current.Request.Cookies[FormsAuthentication.FormsCookieName];
						if (cookie != null && cookie.Expires > DateTime.UtcNow)
						{
							return; // remember cookie is still valid
						}
					}
					HttpContext.Current.Response.Cookies.Remove(FormsAuthentication.FormsCookieName);
					DateTime expirationDate = DateTime.UtcNow.AddDays(7);
					FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(2, sUserName, DateTime.Now, expirationDate, true, string.Empty);
					var encryptedTicket = FormsAuthentication.Encrypt(ticket);
					DornenoGlobal.SetCookie(FormsAuthentication.FormsCookieName, encryptedTicket, ticket.Expiration);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Redirect to default.aspx when the application root is requested by an unauthenticated user.
		/// </summary>
		/// <param name="Request"></param>
		/// <param name="Response"></param>
		/// <param name="User"></param>
		/// <param name="bApplicationError"></param>
		/// <returns></returns>
		public static bool ClassicPipelineRedirect(HttpRequest Request, HttpResponse Response, System.Security.Principal.IPrincipal User, bool bApplicationError = false)
		{
			if (bApplicationError || User == null || !User.Identity.IsAuthenticated)
			{
				if (string.Compare(Request.Url.AbsolutePath.TrimEnd('/'), Request.ApplicationPath, true) == 0 || Request.Url.AbsolutePath.TrimEnd('/').Length == 0)
				{
					// direct navigation to app root
					Response.Redirect("~/Default.aspx");
					HttpContext.Current.ApplicationInstance.CompleteRequest();
					return true;
				}
			}
			return false;
		}

		public static void InitializeAdfsGlobalConfig()
		{
			try
			{
				if (AdfsConfig.GlobalConfig == null && HttpContext.Current.Request != null)
				{
					App app = DornenoApp;

					// In Container: We can't use app.Config.MideTecSite because this includes DotRoot as virtual folder.

					string sMideTecSite = app.Config.GetMideTecsite();
					string sDornenoBaseUrl = sMideTecSite;
					bool bIsAdminUrl = WSFederationAuthenticationModule.SubRealm == "/admin";
					if (bIsAdminUrl && app.Config.AdminWebsite != null && app.Config.AdminWebsite.StartsWith("https://"))
						sDornenoBaseUrl = app.Config.AdminWebsite;
					if (string.IsNullOrEmpty(AdfsConfig.ConfigAppProxyUrl))
					{
						AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(sDornenoBaseUrl);
					}
					AdfsConfig.UseRegistry = false;
					RegisterPersistentTokenCache(app);
					
					if (DornenoGlobal.RunningInContainer())
					{
						AdfsConfig.DontUseCertificateStoreForAdfsIssuerCertificates = true;
					}
					AdfsConfig config = new AdfsConfig(sMideTecSite, null, app.Config.OnLoadAdfsConfigSetting);
					if (bIsAdminUrl && sDornenoBaseUrl != sMideTecSite)
					{
						config.RpRealm = sDornenoBaseUrl;
					}
					if (!config.Valid)
					{
						string sWarning = "Invalid ADFS configuration";
						if (!string.IsNullOrEmpty(config.AdfsSigningCertificateCheckResult))
						{
							sWarning += ": " + config.AdfsSigningCertificateCheckResult;
						}
						Trace.WriteLine(sWarning, "WARNING");
					}
					AdfsConfig.GlobalConfig = config;
					config.InitializeFederatedAuthentication();
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public static void HandleAdfsAuthenticateRequest(AdfsConfig AdfsConfig, HttpRequest Request, HttpResponse Response,
			System.Security.Principal.IPrincipal User)
		{
			if (AdfsConfig != null)
			{
				AdfsConfig.InitializeFederatedAuthentication();
				if (CookieHandler.CurrentCookieHandler != null)
				{
					CookieHandler.CurrentCookieHandler.ApplicationPath = Request.ApplicationPath;
				}		
			}
			ClassicPipelineRedirect(Request, Response, User, false);	
		}

		public static void AdfsApplicationStart()
		{
			App app = DornenoApp;
			if (app != null && app.DataConn.ValidConnection() && app.Config.InitializeAdfsAtApplicationStart)
			{
				string website = app.Config.MideTecSite;
				if (DornenoGlobal.RunningInContainer() && WSFederationAuthenticationModule.SubRealm == "/admin")
				{
					website = app.Config.AdminWebsite; // derived option from AdfsConfig.UserRegistryForFederationMetadata
				}
				
				if (!string.IsNullOrEmpty(website))
				{
					AdfsConfig ac = new AdfsConfig(website, null, app.Config.OnLoadAdfsConfigSetting);
					if (ac.Valid && WaitForAdfsServer(ac))
					{
						Trace.WriteLine("Initializing ADFS in Application_Start");
						ac.InitializeFederatedAuthentication();
						if (AdfsConfig.FederatedAuthenticationIsInitialized)
						{
							AdfsConfig.GlobalConfig = ac;
							if (string.IsNullOrEmpty(ac.AzureAppProxyUrl))
							{
								AdfsCommon.SiteRootUrl = AdfsCommon.GetUrlAuthority(website);
							}
							AdfsConfig.ReplaceSessionSecurityTokenHandler(Microsoft.IdentityModel.Web.FederatedAuthentication.ServiceConfiguration, true);
							Trace.WriteLine("Finished ADFS initialization in Application_Start");
						}
					}
				}
			}
		}

		private static bool WaitForAdfsServer(AdfsConfig ac)
		{
			try
			{
				for (int i = 0; i < 50; i++)
				{
					string xml = ac.GetAdfsFederationMetadataFromUrl(ac.AdfsFederationMetadataUrl);
					if (xml != null)
					{
						ac.AdfsFederationMetadataXml = xml;
						return true;
					}
					Thread.Sleep(500);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			Trace.WriteLine("Failed to get ADFS metadata from " + ac.AdfsFederationMetadataUrl);
			return false;
		}

		/// <summary>
		/// Gets the user item key from the context of the current page or the current session
		/// The value stored in the context reflects the actual value stored in the database
		/// </summary>
		/// <returns>An AB_ACTIVE_ string identifying the user item</returns>
		public static string GetUserItemKey()
		{
			string sBookKey = string.Empty;
			try
			{
				if (DornenoApp.Cache.InMemoryCache["USERITEMKEY"] != null)
				{
					sBookKey = DornenoApp.Cache.InMemoryCache["USERITEMKEY"].ToString();
				}
				else if (DornenoApp.User != null)
				{
					sBookKey = DornenoApp.User.GetUserVar("PENDINGITEMS_SELECTED_USER_BOOKKEY", string.Empty);
					if (sBookKey.Length == 0 || !DornenoApp.Item.ItemExists(sBookKey.Split('|')[0]))
					{
						sBookKey = "AB_ACTIVE_" + DornenoApp.User.UserKey18;
						if (DornenoApp.User != null)
							DornenoApp.User.SetUserVar("PENDINGITEMS_SELECTED_USER_BOOKKEY", sBookKey);
					}
					if (!string.IsNullOrEmpty(sBookKey))
						DornenoApp.Cache.InMemoryCache["USERITEMKEY"] = sBookKey;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sBookKey;
		}

		/// <summary>
		/// Determines whether files can be dragged and dropped on the item with sItemKey from sWindowName
		/// </summary>
		/// <param name="sItemKey">The item key of the item to check</param>
		/// <param name="sWindowName">The window name in which the page is displayed</param>
		/// <returns>True when dragging and dropping is allowed between the windows; otherwise false</returns>
		public static bool IsFileDragAndDropAllowed(string sItemKey, string sWindowName)
		{
			if (!string.IsNullOrEmpty(sItemKey))
			{
				try
				{
					App app = DornenoApp;
					if (app.IsSydaFen)
					{
						string sCacheKey = "IsFileDragAndDropAllowed|" + app.User.UserName + "|" + sItemKey;
						object oCacheValue = app.Cache.ExpiringCache[sCacheKey];
						if (oCacheValue == null)
						{
							oCacheValue = (bool)false;
							string sItemType = app.Item.GetItemType(sItemKey);
							if (app.FileMainItemTypes.IndexOf("|" + sItemType + "|") >= 0 && app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Upload) && ("|" + app.Config.GetConfiguredTabs(sItemType) + "|").IndexOf("|BLOB|") > -1)
							{
								IGaltaNia di = GaltaNia.GetIGaltaNiaFromKey(sItemKey, app, sItemType);
								if (di != null && di.Rights.MayEdit)
								{
									oCacheValue = (String.Compare(sItemType, GaltaNia.Document, true) == 0) ? (!di.Container.DecisionMakingDocumentBook) : true;
								}
							}
							app.Cache.ExpiringCache.Insert(sCacheKey, oCacheValue, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 0, 5));
						}
						return DornenoGlobal.ConvertNullToBool(oCacheValue);
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the symbolic link key.
		/// </summary>
		/// <param name="sBlobItemKey">The blob item key.</param>
		/// <returns></returns>
		public static string GetSymbolicLinkKey(string sBlobItemKey)
		{
			string sSymbolicLinkKey = string.Empty;
			try
			{
				IGaltaNiaBlob diBlob = GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobItemKey, DornenoApp, GaltaNia.Blob) as IGaltaNiaBlob;
				if (diBlob != null && diBlob.IsSymbolicBlob && diBlob.TargetBlob != null)
				{
					sSymbolicLinkKey = diBlob.TargetBlob.ItemKey;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sSymbolicLinkKey;
		}

		/// <summary>
		/// Handles the XSRF validation failed for the current Request
		/// </summary>
		/// <param name="hex">The anti-forgery validation error</param>
		/// <returns>True when the validation error can be ignored for the current request; otherwise false</returns>
		public static bool HandleXSRFValidationError(HttpAntiForgeryException hex, HttpRequest request)
		{
			if (hex == null) return false;
			if (hex.Message.IndexOf("The provided anti-forgery token was meant for user") < 0) return false;
			if (DornenoApp.Config.AcceptMatchingXsrfCookie)
			{
				// wrong user is from request header: XT-13329 ADFS user logout caused validation error if the subsequent request gets lost
				// wrong user causes 403 even on the login page
				string headerToken = request.Headers["X-XSRF-TOKEN"];
				HttpCookie userCookieToken = request.Cookies.Get("XSRF-TOKEN");
				if (userCookieToken != null && !string.IsNullOrEmpty(userCookieToken.Value) &&
					!string.IsNullOrEmpty(headerToken) && string.Compare(headerToken, userCookieToken.Value) == 0)
				{
					// tokens match, the removed user doesn't matter
					return !CommonWeb.IsLoggedOut;
				}
			}
			Trace.WriteLine(string.Format("Invalid XSRF token provided for {0}): {1}", request.Path, hex.Message), "ERROR");
			return false;
		}

		/// <summary>
		/// Verifies that the HTTP-only anti-forgery token matches the one in X-XSRF-TOKEN
		/// 
		/// Both Angular and MVC use the same header for the request token, but two separate 
		/// cookies for the anti-forgery tokens. The cookies contain the name of the current
		/// user. If the user has logged out, and another user has logged in, the SPA sends the 
		/// old anti-forgery token to the server. AntiForgery.Verify will check the tokens and 
		/// see that the new user doesn't match the old anti-forgery cookie's user name, and fail 
		/// with a 403.
		/// 
		/// Catch the HTTP 403 Invalid Token exception on Application_Error and respond with a 
		/// redirect to 'logout', which will force the SPA to do a full reload of the page, 
		/// creating new anti-forgery tokens and view state marker.
		/// </summary>	 
		public static bool VerifyXSRFTokens()
		{
			try
			{
				if (!RequestRequiresXsrfTokens())
				{
					return true;
				}
				if (HttpContext.Current.User == null || !HttpContext.Current.User.Identity.IsAuthenticated)
				{
					return true;
				}
				string headerToken = HttpContext.Current.Request.Headers["X-XSRF-TOKEN"];
				HttpCookie baseCookieToken = HttpContext.Current.Request.Cookies.Get("V-XSRF-TOKEN");
				if (string.IsNullOrEmpty(headerToken))
				{
					Trace.WriteLine(string.Format("No XSRF-TOKEN provided in request header for {0}", HttpContext.Current.Request.Path), "ERROR");
					return false;
				}
				if (baseCookieToken == null || string.IsNullOrEmpty(baseCookieToken.Value))
				{
					Trace.WriteLine(string.Format("No XSRF-TOKEN cookie found for {0}", HttpContext.Current.Request.Path), "ERROR");
					return false;
				}
				AntiForgery.Validate(baseCookieToken.Value, headerToken);
				return !CommonWeb.IsLoggedOut;
			}
			catch (HttpAntiForgeryException hex)
			{
				return HandleXSRFValidationError(hex, HttpContext.Current.Request);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return false;
		}

		/// <summary>
		/// Determines whether the current web request requires verification of anti-forgery token
		/// </summary>
		/// <returns>True when verification of anti-forgery token is required; otherwise false</returns>
		private static bool RequestRequiresXsrfTokens()
		{
			try
			{
				if (HttpContext.Current.Request != null)
				{
					if (string.Compare(HttpContext.Current.Request.HttpMethod, "POST", true) != 0)
					{
						return false;
					}
					string sPath = HttpContext.Current.Request.Path;
					if (string.IsNullOrEmpty(sPath))
					{
						return false;
					}
					sPath = sPath.ToLower();
					if (sPath.Contains("webservices") && sPath.Contains(".asmx"))
					{
						// XT-12105: allow POST when also an HTTP referrer exists on referrer's local (DORNENO) website when called from bag 
						if (sPath.Contains("bagservices"))
						{
							if (IsAllowedLocalReferrer("bag", true) || IsAllowedLocalReferrer("pdok", true))
							{
								return false;
							}
						}
						// no XSRF for services called anonymously from JoinNow
						if (Config.IsJoinNow)
						{
							if (IsAllowedLocalReferrer("joinnow", true) || IsAllowedLocalReferrer("item.aspx", true))
							{
								if (!CommonWeb.IsLoggedOut)
								{
									return false;
								}
							}
						}
						// XT-12863: Display XML data in ADD -> No XSRF for services called anonymously from ViewXmlData.aspx
						if (IsAllowedLocalReferrer("ViewXmlData.aspx", true))
						{
							return false;
						}
						// XT-14180: Mail merge -> No XSRF token for template editor service calls
						if (sPath.Contains("/templateeditorformservice.asmx"))
						{
							return false;
						}
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Checks whether Request.UrlReferer contains the "subpart" AND the actual ASPX page is at the same level than the subpart.
		/// NOTE: Following check contains XT-14649, to be used only from services.
		/// 
		/// </summary>
		/// <param name="sSubPath"></param>
		/// <param name="bUserMustBeAuthenticated"></param>
		/// <returns></returns>
		private static bool IsAllowedLocalReferrer(string sSubPath, bool bUserMustBeAuthenticated)
		{
			try
			{
				if (HttpContext.Current.Request.UrlReferrer != null)
				{
					string sReferrer = HttpContext.Current.Request.UrlReferrer.PathAndQuery;
					int i = sReferrer.IndexOf(sSubPath, StringComparison.InvariantCultureIgnoreCase);

					if (i > 0)
					{
						string sReferrerFolder = sReferrer.Substring(0, i);
						if (HttpContext.Current.Request.Url.PathAndQuery.StartsWith(sReferrerFolder, StringComparison.InvariantCultureIgnoreCase))
						{
							if (!bUserMustBeAuthenticated || HttpContext.Current.User.Identity.IsAuthenticated)
							{
								return true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Determines whether to show send digital in Popupactions on list page or not.
		/// </summary>
		/// <param name="sItemKey">Item Key</param>
		/// <param name="app">App</param>
		/// <param name="iAddressCount">Address count</param>
		/// <returns>Specifies whether the item has linked files and at least one linked address.</returns>
		public static bool ShowSendDigital(string sItemKey, App app, out int iAddressCount)
		{
			bool bShowSendDigital = false;
			iAddressCount = 0;
			try
			{
				string BlobItemType;
				int iTotalFilesCount;
				IGaltaNia diLinkDoc;
				int iFilesCount = app.Item.GetApproxLinkDocFileCount(sItemKey, out BlobItemType, out diLinkDoc, out iTotalFilesCount);
				if (iFilesCount > 0)
				{
					iAddressCount = app.Item.CountParents(sItemKey, GaltaNia.Address);
				}
				if (iFilesCount > 0 && iAddressCount > 0)
				{
					bShowSendDigital = true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bShowSendDigital;
		}
		#endregion
	}
}
