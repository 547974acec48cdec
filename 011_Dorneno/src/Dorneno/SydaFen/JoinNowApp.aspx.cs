/*
 * Drives the JoinNow wizard page. Each step change goes through JoinNowStepChanged, whether it is
 * rebuilt from session on the first load after a redirect or read from a JSON postback argument.
 * That method stores the step, book key and title in session and sets the wizard's active step. It
 * mirrors the key and step into hidden fields on the master page, records metrics and the last
 * visited menu through SetMetricAndLastStep, and then loads data into the control for the new
 * step. The session keys written here are read back on the next first load, so both paths depend
 * on the same keys and meanings.
 */
using System;
using System.Xml.XPath;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.EvdaBex.Ztc;
using SydaFen.RestApi;
using static Dorneno.TorraDex.Common;
using Newtonsoft.Json;

namespace Dorneno.SydaFen
{
    public partial class JoinNowApp : DornenoBasePage
    {
        /// <summary>
        /// Runs before the base PreInit so the base page sees that no authentication is required;
        /// ASP.NET only lets the master page be chosen in PreInit or earlier.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            NeedsAuthentication = false;
            Common.SetWaplMasterPage(this, typeof(JoinNowMaster));
            base.OnPreInit(e);
        }

        /// <summary>
        /// The jQuery UI script is added at Init so it is part of the page before any control
        /// renders.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "jquery-ui-1.13.2.js");
        }

        /// <summary>
        /// Applies one step change; the wizard index is cast straight from the step enum, so the
        /// enum values must match the order of the wizard steps.
        /// </summary>
        private void JoinNowStepChanged(JoinNow.Entities.JoinNowStepChangedArgs args)
        {
            Session["JoinNowCurrentStep"] = wzJoinNow.ActiveStepIndex = (int)args.NewStep;
            Session["JoinNowCurrentBookKey"] = args.BookKey;
            Session["Title"] = args.Title;

            // The action is compared ignoring case, and the flag is stored per book key, so
            // showing linked documents for one book leaves the others as they are.
            if ((string.Compare(args.Action, "SHOWLINKEDDOCUMENTS", true) == 0))
            {
                Session["ShowLinkedDocuments" + args.BookKey] = true;
            }

            // Either hidden field may be absent from the master page, in which case it is simply
            // skipped.
            var hdnCurrentJoinNowBookKey = Page.Master.FindControl("hdnCurrentJoinNowBookKey") as HiddenField;
            var hdnCurrentJoinNowStep = Page.Master.FindControl("hdnCurrentJoinNowStep") as HiddenField;
            if (hdnCurrentJoinNowBookKey != null)
                hdnCurrentJoinNowBookKey.Value = args.BookKey;
            if (hdnCurrentJoinNowStep != null)
                hdnCurrentJoinNowStep.Value = ((int)args.NewStep).ToString();

            // Must run before the per-step loading below: for an ITEMLIST step on an AB_ACTIVE
            // book it can replace args.BookKey with the stored pending task, and the item list is
            // then loaded with that replaced key.
            SetMetricAndLastStep(args, base.DornenoApp);
            if (args.NewStep == JoinNow.Entities.JoinNowStep.BOOKLIST)
            {
                ctlBookList.SetBookListData(args);
            }
            else if (args.NewStep == JoinNow.Entities.JoinNowStep.ITEMLIST)
            {
                if (args.bExceededMaxFileCount)
                {
                    ctlItemList.bExceededMaxFileCount = true;
                }
                
                // Filter values are handed over only when the user has the mail classifier enabled
                // and values were sent; otherwise the control's filter is not assigned here.
                if (base.DornenoApp.User.MailClassifierEnabled && args.FilterFieldValues != null)
                {
                    ctlItemList.FilterFieldValues = args.FilterFieldValues;
                }

                ctlItemList.SetItemListData(args.BookKey, args.NewItemData);
            }
            else if (args.NewStep == JoinNow.Entities.JoinNowStep.RECENTLIST)
            {
                ctlRecentList.SetRecentListData();
            }
            else if (args.NewStep == JoinNow.Entities.JoinNowStep.NEWITEM)
            {
                ctlNewItem.LoadNewItemData(args);
                Session["JoinNowNewItemKey"] = args.NewItemKey;
                // NewItemData is read without a null check, so a NEWITEM step needs item data in
                // its arguments.
                Session["CurrentStep"] = args.NewItemData.CurrentStep;
            }
            else if (args.NewStep == JoinNow.Entities.JoinNowStep.FILEPREVIEW)
            {
                ctlOpenFile.LoadFileData(0, 0);
            }

            // The content panel is refreshed once every control has its data, which sends the new
            // step back in a partial postback.
            upContentPanel.Update();
        }

        /// <summary>
        /// Side effects of a step change that must not break navigation: any exception is written
        /// to trace and swallowed, which also skips every later part of this method.
        /// </summary>
        private void SetMetricAndLastStep(JoinNow.Entities.JoinNowStepChangedArgs args, App oApp)
        {
            try
            {
                //get metric
                if (!string.IsNullOrEmpty(args.MetricId))
                {
                    global::EvdaBex.Interfaces.IDornenoMetric dornenoMetric = new global::EvdaBex.DornenoMetric(oApp);
                    // MetricId is upper-cased, so matching ignores case, and any other id records
                    // nothing. BREADCRUM logs under a fixed id; LEFTMENU logs under the book key,
                    // and only when that key is non-empty.
                    switch (args.MetricId.ToUpper())
                    {
                        
                        case "BREADCRUM":
                            dornenoMetric.Id = "BREADCRUM";
                            dornenoMetric.InsertOrUpdate();
                            break;
                        case "LEFTMENU":
                            if (args.BookKey.Length > 0)
                            {
                                dornenoMetric.Id = args.BookKey;
                                dornenoMetric.InsertOrUpdate();
                            }
                            break;
                    }
                }

                //get last followed steps
                if (args.NewStep == JoinNow.Entities.JoinNowStep.ITEMLIST && args.BookKey.StartsWith("AB_ACTIVE"))
                {
                    // The pending task is kept per user, app mode and app type: user A in mode M
                    // and type T uses the session entry "A_M_T_PendingTask".
                    string strSessionKey = oApp.User.UserName + "_" + oApp.User.CurrentJoinNowAppMode + "_" + oApp.User.CurrentJoinNowAppType;
                    string strPendingTask = DornenoGlobal.ConvertNullAndTrim(Session[strSessionKey + "_PendingTask"]);
                    // A left-menu click on a different AB_ACTIVE book is redirected to the saved
                    // pending task, in both args and session. Any other case, including a first
                    // visit with nothing saved, makes the current book the pending task in session
                    // and in the user variable.
                    if (strPendingTask.Length > 0 && String.Compare(args.MetricId, "LEFTMENU", true) == 0 && String.Compare(strPendingTask, args.BookKey, true) != 0)
                    {
                        Session["JoinNowCurrentBookKey"] = args.BookKey = strPendingTask;
                    }
                    else
                    {
                        Session[strSessionKey + "_PendingTask"] = args.PendingItemContainerKey = args.BookKey;
                        Session["JoinNowCurrentPendingItemContainer"] = args.PendingItemContainerKey;
                        oApp.User.SetUserVar("JOINNOWPENDINGITEMCONTAINER", args.PendingItemContainerKey);
                    }
                }

                // The last menu and step are not recorded for file preview or new item steps, nor
                // when coming back from the recent list.
                if (args.NewStep != JoinNow.Entities.JoinNowStep.FILEPREVIEW && args.NewStep != JoinNow.Entities.JoinNowStep.NEWITEM)
                {
                    if (args.PreviousStep != JoinNow.Entities.JoinNowStep.RECENTLIST)
                    {
                        String strItemKey = args.BookKey;
                        Dorneno.GaltaNia.IGaltaNia oItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(args.BookKey, oApp);
                        if (oItem is Dorneno.GaltaNia.IGaltaNiaContainer)
                        {
                            Dorneno.GaltaNia.IGaltaNiaContainer oContainer = (Dorneno.GaltaNia.IGaltaNiaContainer)oItem;
                            // For hierarchical books the root key is stored instead of the current
                            // key, so reopening lands on the book root; items that are not
                            // containers record nothing.
                            if (oContainer.IsHierarchicalBook)
                            {
                                if (oContainer.IsExclusiveDocumentBook)
                                    strItemKey = oContainer.ExclusiveRootFolderBookKey;
                                else
                                    strItemKey = oContainer.HierarchicalRootBookKey;
                            }
                        
                            oApp.User.SetUserVar("JOINNOWLASTMENU", strItemKey);
                            // ActiveStepIndex was already set by JoinNowStepChanged before this
                            // call, so this stores the new step.
                            oApp.User.SetUserVar("JOINNOWLASTSTEP", wzJoinNow.ActiveStepIndex.ToString());

                        }
                    }
                    // The save button reset is a one-shot flag: the startup script is registered
                    // with JS-encoded localized strings and the flag is then removed.
                    if (DornenoGlobal.ConvertNullToBool(Session["ResetSaveButton"]))
                    {
                        ScriptManager.RegisterStartupScript(this.Page, GetType(), "EnableFinishWizard", "EnableFinishWizardButton('" + this.Page.Master.FindControl("btnSave").ClientID.ToString() + "', " + DornenoGlobal.JSEncodeQuoted(oApp.LoadString("JOINNOWSAVETODECOS")) + "," + DornenoGlobal.JSEncodeQuoted(oApp.LoadString("JOINNOWTITLE_SAVE")) + ");EnableDisableFinishWizardButton(false);", true);
                        Session.Remove("ResetSaveButton");
                    }

                }
               
            }
            catch (Exception ex )
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Unauthenticated requests only hide the content panel; an authenticated user who is not
        /// allowed is logged out by the shared check and nothing else runs.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (this.User.Identity.IsAuthenticated)
            {
                if (CommonShared.JoinNowLogoutIfUserIsNotAllowed(this.DornenoApp))
                {
                    return;
                }
                if (!Page.IsPostBack)
                {
                    // FirstRedirect marks the first load after a redirect. The step is rebuilt
                    // from the session keys that JoinNowStepChanged wrote, with PreviousStep set
                    // to FIRSTSTEP so the last-menu logic runs, and the flag is removed so it is
                    // used only once.
                    if (DornenoGlobal.ConvertNullToBool(Session["FirstRedirect"]))
                    {
                        JoinNow.Entities.JoinNowStepChangedArgs args = new JoinNow.Entities.JoinNowStepChangedArgs();
                        args.BookKey = DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentBookKey"]);
                        args.PendingItemContainerKey = DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentPendingItemContainer"]);
                        args.NewStep = (JoinNow.Entities.JoinNowStep)DornenoGlobal.ConvertNullToInt32(Session["JoinNowCurrentStep"]);
                        args.PreviousStep = JoinNow.Entities.JoinNowStep.FIRSTSTEP;

                        Session.Remove("FirstRedirect");

                        // A serialized argument set left in LoadNextStepFromSession replaces the
                        // rebuilt arguments entirely, including PreviousStep, and is consumed once
                        // as well.
                        if (Session["LoadNextStepFromSession"] != null)
                        {
                            args = JsonConvert.DeserializeObject<JoinNow.Entities.JoinNowStepChangedArgs>(DornenoGlobal.ConvertNullAndTrim(Session["LoadNextStepFromSession"]));
                            Session.Remove("LoadNextStepFromSession");
                        }

                        JoinNowStepChanged(args);
                    }

                    // The e-mail metadata script is registered on every first load except in the
                    // desktop client.
                    if (!Dorneno.DornenoApp.Config.IsJoinNowDesktopClient)
                    {
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "updateEmailMetaData", "updateEmailMetaData();", true);
                    }
                }
                else
                {
                    ProcessPagePostback();
                }
            }
            else
            {
                upContentPanel.Visible = false;
            }
        }

        /// <summary>
        /// Only postbacks whose target names one of the two update panels carry a step change, with
        /// a JoinNowStepChangedArgs JSON object as the event argument. Both target and argument
        /// must be present, and a malformed argument is traced and ignored, leaving the page
        /// unchanged.
        /// </summary>
        protected void ProcessPagePostback()
        {
            string eventTarget = Request.Params["__EVENTTARGET"];
            string eventArgument = Request.Params["__EVENTARGUMENT"];

            if ((eventTarget != null && eventArgument != null))
            {
                if (eventTarget.Contains("upMainJoinItems") || eventTarget.Contains("upContentPanel"))
                {
                    try
                    {
                        JoinNow.Entities.JoinNowStepChangedArgs args = JsonConvert.DeserializeObject<JoinNow.Entities.JoinNowStepChangedArgs>(eventArgument);
                        JoinNowStepChanged(args);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                    }
                }
                else
                {
                    // A postback from an HBDDL_ control inside dbtJoinItems only refreshes the
                    // content panel; it and every other target are still written to trace as
                    // unhandled.
                    if ((eventTarget.Contains("dbtJoinItems") && eventTarget.Contains("HBDDL_")))
                    {
                        upContentPanel.Update();
                    }                 
                    System.Diagnostics.Trace.WriteLine("Unhandled postback occur for JoinNow : Control name : " + eventTarget + " , Args : " + eventArgument);
                }
            }

        }
    }

}
