/*
 * Decides where the JoinNow client starts and, for mail in Archive or ContentPartner mode,
 * classifies the mail item first. OnPreInit prepares add-in clients: it sets the UI language, the
 * page title and the scripts, and it can mark the page disabled. The m_bDisabled flag then makes
 * Page_Load stop early. On a first request Page_Load clears the session and rebuilds the start
 * step from the user's saved menu and step. It then redirects to JoinNowApp.aspx, unless
 * classification is needed, in which case it renders a loading panel instead. On postback it sends
 * the item metadata to the classification service, stores the proposed next step in the session
 * and redirects with a MailClassified flag.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using JoinNow.Entities;
using global::Dorneno.TorraDex;
using global::Dorneno.Office.AddIn;
using global::Dorneno.EvdaBex;
using global::Dorneno.GaltaNia;
using global::Dorneno.ADFS;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for JoinNowStartup
	/// </summary>
	public partial class JoinNowStartup : Dorneno.TorraDex.DornenoBasePage
	{
		/// <summary>
		/// Created only on a postback that has metadata, and handed to the response processor in
		/// SetNextJoinNowStepFromProcessor; it stays null on every other request.
		/// </summary>
		private MailClassificationService m_MailClassificationService = null;
		/// <summary>
		/// Set in OnPreInit when the add-in configuration is disabled, so that Page_Load returns
		/// before it can redirect away from the disabled message.
		/// </summary>
		private bool m_bDisabled = false;

		protected override void OnPreInit(EventArgs e)
		{
			// Desktop clients skip all add-in setup: language, cookies, title, disabled check and
			// add-in scripts.
			if (!Dorneno.DornenoApp.Config.IsJoinNowDesktopClient)
			{
				Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
				using (global::Dorneno.Office.AddIn.Config config = new global::Dorneno.Office.AddIn.Config(this.DornenoApp))
				{
					// Runs before the title is read, because GetAddInPageTitle takes
					// CurrentJoinNowAppMode, which this call sets from the query string.
					CommonShared.ParseJoinNowAppModeFromQueryParams(this.DornenoApp);
					string sUILanguage = config.UILanguage;
					this.DornenoApp.User.Language = sUILanguage;
					DornenoGlobal.SetCookie("D5UserLanguage", sUILanguage, false);
					CommonWeb.SetCookie("D5LanguageSet", sUILanguage);
					this.Page.Title = config.GetAddInPageTitle(this.DornenoApp.User.CurrentJoinNowAppMode);
					if (config.Disabled)
					{
						m_bDisabled = true;
						ShowOfficeAddInMarkup(config.DisabledReason, false);
						// Set before base.OnPreInit runs below, so the base page already sees that
						// the disabled message needs no login.
						NeedsAuthentication = false;
					}
					config.IncludeJs(this.Page);
				}
				Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "Join365.js");
			}
			// The base page runs only after the add-in setup has finished; the page's own script
			// is included after it on every client type.
			base.OnPreInit(e);
			Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "aspx.joinnowstartup.js");
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The logout check comes before the disabled and classification paths, so a user who
			// is not allowed never reaches them.
			if (CommonShared.JoinNowLogoutIfUserIsNotAllowed(this.DornenoApp))
				return;
			if (m_bDisabled)
				return;
			// Evaluated once and reused both for the loading panel and for the redirect decision
			// on first load.
			bool bNeedsMailClassification = NeedsMailClassification();
			if (jnBody != null)
			{
				jnBody.Attributes["onload"] = "onJoinNowStartupLoaded()";
			}
			if (!Dorneno.DornenoApp.Config.IsJoinNowDesktopClient)
			{
				if (bNeedsMailClassification)
				{
					// The panel reads LOADING on the first request and UPDATEPROGRESS on the
					// classification postback.
					ShowOfficeAddInMarkup(this.DornenoApp.LoadString(this.Page.IsPostBack ? "UPDATEPROGRESS" : "LOADING"), true);
				}
			}

			if (Page.IsPostBack)
			{
				bool bMailHasBeenClassified = false;
				// The standard ASP.NET postback argument carries the item metadata JSON from the
				// client, trimmed.
				string sItemMetadataJSON = DornenoGlobal.ConvertNullAndTrim(Page.Request.Params["__EVENTARGUMENT"]);
				if (string.IsNullOrEmpty(sItemMetadataJSON) && !Dorneno.DornenoApp.Config.IsJoinNowDesktopClient)
				{
					// Add-in clients that post back without an argument fall back to the first
					// metadata entry kept in the global memo.
					sItemMetadataJSON = GetOfficeAddInItemMetaDataJson();
				}
                // Normalized before the emptiness test, so a request that normalizes to empty
                // skips classification.
                sItemMetadataJSON = MailClassificationService.NormalizeRequestJson(sItemMetadataJSON);

				if (!string.IsNullOrEmpty(sItemMetadataJSON))
				{
					m_MailClassificationService = new MailClassificationService(this.DornenoApp,
						new MailClassificationPythonDataSource(this.DornenoApp));
					MailClassificationPredictionRequest mccPredictionRequest = m_MailClassificationService.CreatePredictionRequestFromJson(sItemMetadataJSON, "");
					MailClassificationResponse mcResponse = m_MailClassificationService.RequestMailClassification(mccPredictionRequest);
					// A null response leaves bMailHasBeenClassified false, so the redirect carries
					// MailClassified=False.
					if (mcResponse != null)
					{
						MailClassificationResponseProcessor mtrProcessor = new MailClassificationResponseProcessor(this.DornenoApp,
							mcResponse);
						SetNextJoinNowStepFromProcessor(sItemMetadataJSON, mtrProcessor);
						bMailHasBeenClassified = true;
					}
				}
				// Passing false avoids the thread abort that Redirect would otherwise raise;
				// CompleteRequest then skips the remaining pipeline events.
				Response.Redirect(CommonShared.PreserveJoinNowAppMode(this.DornenoApp,"JoinNowApp.aspx?MailClassified=" + bMailHasBeenClassified.ToString()), false);
				HttpContext.Current.ApplicationInstance.CompleteRequest();
			}
			else
			{
				// Wipes all earlier state, including a LoadNextStepFromSession left by an earlier
				// classification, before the start keys are written.
				Session.Clear();
				string sLastMenuVariable = this.DornenoApp.User.GetUserVar("JOINNOWLASTMENU", "DOCUMENT");
                // The step is stored under the join login name and defaults to 0; the rules below
                // override it in order, so later rules win.
                JoinNowStep nextJoinNowStep = (JoinNowStep)DornenoGlobal.ConvertNullToInt32(this.DornenoApp.User.GetUserVar(UserIdentity.GetJoinLoginName(User), "JOINNOWLASTSTEP", "0"));
                if (nextJoinNowStep == JoinNowStep.FileAndSave)
                {
                    if (string.Compare(this.DornenoApp.Item.GetItemType2(sLastMenuVariable), "CONTAINER", true) == 0)
						nextJoinNowStep = JoinNowStep.Yourenvironment;
				}
				if (sLastMenuVariable.StartsWith("PERSONAL_") && nextJoinNowStep == JoinNowStep.Yourenvironment)
				{
					nextJoinNowStep = JoinNowStep.FileAndSave;
				}
				if (string.Compare(sLastMenuVariable, "RECENT", true) == 0 && nextJoinNowStep != JoinNowStep.Recent)
				{
					nextJoinNowStep = JoinNowStep.Recent;
				}

				if (sLastMenuVariable.StartsWith("AB_") && nextJoinNowStep != JoinNowStep.FileAndSave)
				{
					nextJoinNowStep = JoinNowStep.FileAndSave;
				}
				string sPendingItemContainer = this.DornenoApp.User.GetUserVar("JOINNOWPENDINGITEMCONTAINER");
				// Also runs for desktop clients, which skip the same call in OnPreInit.
				CommonShared.ParseJoinNowAppModeFromQueryParams(this.DornenoApp);
				Session["JoinNowCurrentStep"] = (int)nextJoinNowStep;
				Session["JoinNowCurrentBookKey"] = sLastMenuVariable;
				Session["JoinNowCurrentPendingItemContainer"] = sPendingItemContainer;
				Session["FirstRedirect"] = true;
				Session["RegisterStatupScripts"] = true;
				// Defaults to the step name and is replaced for favorites and pending-item menus.
				Session["JOINNowStartupType"] = nextJoinNowStep.ToString();
				if (sLastMenuVariable.StartsWith("FAVORITES_"))
				{
					Session["JOINNowStartupType"] = "FAVORITES";
				}
				else if (sLastMenuVariable.StartsWith("AB_"))
				{
					Session["JOINNowStartupType"] = "PENDINGITEM";
				}
				

				// When classification is needed there is no redirect: the page renders the loading
				// panel and waits for the postback.
				if (bNeedsMailClassification == false)
				{
					Response.Redirect(CommonShared.PreserveJoinNowAppMode(this.DornenoApp,"JoinNowApp.aspx"), false);
					HttpContext.Current.ApplicationInstance.CompleteRequest();
				}
			}
		}

		private void ShowOfficeAddInMarkup(string sText, bool bShowAnimatedGif)
		{
			if (jnBody != null)
			{
				jnBody.Style["background"] = "white";
			}
			divJoinNowStartup.Visible = true;
			lblLoading.Text = sText;
			imgMailClassifierLoading.Visible = bShowAnimatedGif;
		}

		/// <summary>
		/// Returns an empty string when the memo holds no entries or reading it throws; only the
		/// first entry is serialized.
		/// </summary>
		private string GetOfficeAddInItemMetaDataJson()
		{
			string sItemMetaData = string.Empty;
			try
			{
				List<JoinNowItemMetadata> metaDataList = global::EvdaBex.JoinNowMetadata.GetFromGlobalMemo(this.DornenoApp, true);
				if (metaDataList != null && metaDataList.Count > 0)
				{
					sItemMetaData = JsonConvert.SerializeObject(metaDataList[0]);
				}
			}
			catch (System.Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return sItemMetaData;
		}

		/// <summary>
		/// All three conditions must hold: Archive or ContentPartner type, the classifier enabled
		/// for the user, and Mail mode.
		/// </summary>
		private bool NeedsMailClassification()
		{
            return ((this.DornenoApp.User.CurrentJoinNowAppType == JoinNowAppType.Archive) ||
                (this.DornenoApp.User.CurrentJoinNowAppType == JoinNowAppType.ContentPartner)) &&
                (this.DornenoApp.User.GetMailClassifierEnabled(true) == true) && (this.DornenoApp.User.CurrentJoinNowAppMode == JoinNowAppMode.Mail);
		}

		private void SetNextJoinNowStepFromProcessor(string sItemMetadataJSON, MailClassificationResponseProcessor mcrProcessor)
		{
			try
			{
				// Example: user U1 in Mail mode with type Archive gives the key
				// "U1_Mail_Archive_METADATA".
				string sMemoRef = this.DornenoApp.User.UserName + "_" + this.DornenoApp.User.CurrentJoinNowAppMode.ToString() + "_" + this.DornenoApp.User.CurrentJoinNowAppType.ToString() + "_METADATA";
				DornenoApp.Config.SetGlobalMemo(sMemoRef, sItemMetadataJSON, false);
				JoinNowStepChangedArgs stepArgs = mcrProcessor.GetNextStepFromMailResponse(m_MailClassificationService);
				if (stepArgs != null)
				{
					Session["LoadNextStepFromSession"] = JsonConvert.SerializeObject(stepArgs);
				}
			}
			catch (System.Exception ex)
			{
				// Exceptions are only traced, so the caller still redirects with
				// MailClassified=True even if no step was stored.
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}
	}
}
