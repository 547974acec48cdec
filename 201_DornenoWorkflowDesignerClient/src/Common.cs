/*
 * Static helpers for the workflow designer client. The server helpers build one WCF proxy on first
 * use, with its address and binding taken from the hosting page. Each server helper creates its
 * RequestManager on its first call and hooks it to the proxy's matching Completed event, then
 * calls the service only when AddRequest accepts the request. Any exception caught here goes back
 * to the server through SendLogToServer, which uses the same proxy. The other helpers set up
 * property editors, copy objects by reflection, group automatic-decision conditions into headers
 * and drop-down lists, and parse or format numbers, timestamps and dates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Collections;
using System.Net;
using System.ServiceModel;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Reflection;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using Dorneno.Workflow.Designer.Client.Resources;
using Dorneno.Workflow.Designer.Client.Library;
using Dorneno.Silverlight.Utils;
using System.Windows.Data;
using System.Threading;


// Be aware : the appication is (fully) localized at runtime !!!

namespace Dorneno.Workflow.Designer.Client
{
    /// <summary>
    /// Every member is static and the class is abstract, so it is never instantiated and all state
    /// lives in the static fields below.
    /// </summary>
    public abstract class Common
    {
        /// <summary>
        /// Because Copy and Move share the value 2, comparing or switching on a DragStatus cannot
        /// tell the two apart, and a switch cannot list both as separate cases.
        /// </summary>
        public enum DragStatus
        {
            None = 0,
            Drag = 1,
            Copy = 2, // same value as 'Move'
            Move = 2, // same value as 'Copy'
            Click = 3
        }
        
        public const int ARROW_LENGTH = 5;

        /// <summary>
        /// Stays null until the ServiceProxy getter runs for the first time, and then holds the one
        /// client that every server helper and the error log use.
        /// </summary>
        private static WFDesignerServiceClient m_SvcProxy = null;
        
        /// <summary>
        /// Replaces the last path segment of the page address in GetServiceUrl to form the service
        /// endpoint.
        /// </summary>
        private const String SERVICENAME = "WFDesignerService.svc";
        
        // Holds the name of the workflow itemtype (e.g. WORKFLOW_15 or WORKFLOW_44)
        // for checks if a certain form is committed or not
        public static string WorkflowItemType;

        public static string ServiceToken = string.Empty;
        public static string Language = "en";

        public const int TWIPS = 15;

        // Fixed id names in ww_itemtype
        public const string ITEMPROFILES = "ITEMPROFILES";
        // -----------------------------------------------------------------------------

        public static Dispatcher Dispatcher = new Dispatcher();

        // -----------------------------------------------------------------------------
        #region 'Regio' with calls to server
        // -----------------------------------------------------------------------------

        private static readonly long m_lStartupTicks = DateTime.UtcNow.Ticks;

        /// <summary>
        /// Lazily created by GetListData and also read by GetCachedListData, which returns false
        /// until GetListData has been called at least once.
        /// </summary>
        private static RequestManager<ListData> m_GetListData = null;
        /// <summary>
        /// The completed handler is attached once, on first use, together with the manager. The
        /// service is called only when AddRequest returns true. sSenderId goes by ref because
        /// AddRequest may set it before it is passed to the service. The cache key goes as the
        /// call's user state, so that a failed call releases it.
        /// </summary>
        public static void GetListData(string sListType,RequestManager<ListData>.Callback callback, string sSenderId = null)
        {
            // The null check makes the event subscription happen once; subscribing on every call
            // would run OnRequestCompleted several times for one response.
            if (m_GetListData == null)
            {
                m_GetListData = new RequestManager<ListData>("ListType");
                ServiceProxy.GetListDataCompleted += new EventHandler<GetListDataCompletedEventArgs>(m_GetListData.OnRequestCompleted);
            }
            if (m_GetListData.AddRequest(callback, ref sSenderId, sListType))
            {
                ServiceProxy.GetListDataAsync(string.Empty, sListType, sSenderId, sListType);
            }
        }

        /// <summary>
        /// Get the cached listdata without calling the server
        /// </summary>
        /// <param name="sListType"></param>
        /// <param name="callback"></param>
        /// <param name="sSenderId"></param>
        /// <returns></returns>
        public static bool GetCachedListData(string sListType, RequestManager<ListData>.Callback callback, string sSenderId = null)
        {
            // Before the first GetListData call there is no manager, so no cache can exist and the
            // method reports false without calling the callback.
            if (m_GetListData != null)
                return m_GetListData.GetCached(callback, ref sSenderId, sListType);
            return false;
        }

        /// <summary>
        /// Created with a null argument, unlike the list-data manager, and AddRequest is given no
        /// cache key for this call.
        /// </summary>
        private static RequestManager<ListSelected> m_GetListSelected = null;
        public static void GetListSelected(string sListType, string sSelectedValue, RequestManager<ListSelected>.Callback callback, string sSenderId = null , bool bForceCall = false)
        {
            if (m_GetListSelected == null)
            {
                m_GetListSelected = new RequestManager<ListSelected>(null);
                ServiceProxy.GetListSelectedCompleted += new EventHandler<GetListSelectedCompletedEventArgs>(m_GetListSelected.OnRequestCompleted);
            }

            // An empty selection needs no lookup, so the callback runs at once on this thread with
            // empty value and display text; bForceCall sends even an empty value to the server.
            if (string.IsNullOrEmpty(sSelectedValue) && !bForceCall)
            {
                ListSelected o = new ListSelected();
                o.ListType = sListType;
                o.SelectedValue = string.Empty;
                o.SelectedDisplayMember = string.Empty;
                o.SenderId = sSenderId;

                callback(o);
                return;
            }


            // No cache key is passed here or as user state; the service receives only the list
            // type, the selected value and the sender id.
            if (m_GetListSelected.AddRequest( callback, ref sSenderId , null))
            {
                ServiceProxy.GetListSelectedAsync(string.Empty, sListType, sSelectedValue, sSenderId);
            }
        }

        private static RequestManager<DropDownFieldInfo> m_GetListDataWithFieldInfo = null;
        /// <summary>
        /// Follows the GetListData pattern: a manager keyed by list type, and the list type passed
        /// both as a service argument and as the call's user state.
        /// </summary>
        public static void GetListDataWithFieldInfo(string sListType, RequestManager<DropDownFieldInfo>.Callback callback, string sSenderId = null)
        {
            if (m_GetListDataWithFieldInfo == null)
            {
                m_GetListDataWithFieldInfo = new RequestManager<DropDownFieldInfo>("ListType");
                ServiceProxy.GetListDataWithFieldInfoCompleted += new EventHandler<GetListDataWithFieldInfoCompletedEventArgs>(m_GetListDataWithFieldInfo.OnRequestCompleted);
            }

            if (m_GetListDataWithFieldInfo.AddRequest(callback, ref sSenderId, sListType))
                ServiceProxy.GetListDataWithFieldInfoAsync(string.Empty, sListType, sSenderId, sListType);
        }

        private static RequestManager<ComputerActionProperties> m_GetComputerActionPropertiesData = null;
        public static void GetComputerActionPropertiesData(string sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, RequestManager<ComputerActionProperties>.Callback callback, string sSenderId = null)
        {
            // A null link key is turned into an empty string, so the service call never receives
            // null for it.
            if (sWFLinkItemKey == null)
                sWFLinkItemKey = string.Empty;

            if (m_GetComputerActionPropertiesData == null)
            {
                m_GetComputerActionPropertiesData = new RequestManager<ComputerActionProperties>(null);
                ServiceProxy.GetComputerActionPropertiesDataCompleted += new EventHandler<GetComputerActionPropertiesDataCompletedEventArgs>(m_GetComputerActionPropertiesData.OnRequestCompleted);
            }

            // The request is sent only when AddRequest returns true; the sender id may have been
            // changed by AddRequest before it is passed on.
            if (m_GetComputerActionPropertiesData.AddRequest(callback, ref sSenderId , null ))
                ServiceProxy.GetComputerActionPropertiesDataAsync(string.Empty, sWFLinkItemKey, CallMethod, StandardAction, sSenderId);
        }
        
        // We need to clean up the Automatic Conditions workflow link, if the conditions are stored the first time at the server side
        // We do it in such a way that possible unpredictable exceptions does not kill the automatic decision saving process.
        // An unvalid Workflow Link Object at the server side, that can not be serialized to CLR, will fail on serializing a response to client side !!
        // Which is excatly the reason to do this clean up of the Workflowlink Object
        private static RequestManager<SaveWorkflowLinkResult> m_LoadConditionsForAutomaticDecision = null;
        /// <summary>
        /// Returns the object from ClearWorkflowLinkPropertiesBeforeWcfCall only when a service
        /// call was actually started, and null in every other case, so the caller must check for
        /// null before using it.
        /// </summary>
        public static KeepWorkflowLinkDataDuringWcfCall LoadConditionsForAutomaticDecision(WorkflowAutomaticDecisionLink WFDecisionLink, RequestManager<SaveWorkflowLinkResult>.Callback callback, string sSenderId = null)
        {
            // A link with a key goes to the server; a null link or one with an empty ItemKey is
            // answered below at once with an empty condition list.
            if(WFDecisionLink != null && !string.IsNullOrEmpty(WFDecisionLink.ItemKey))
            {
                if (m_LoadConditionsForAutomaticDecision == null)
                {
                    m_LoadConditionsForAutomaticDecision = new RequestManager<SaveWorkflowLinkResult>(null);
                    ServiceProxy.LoadConditionsForAutomaticDecisionCompleted += new EventHandler<LoadConditionsForAutomaticDecisionCompletedEventArgs>(m_LoadConditionsForAutomaticDecision.OnRequestCompleted);
                }

                if (m_LoadConditionsForAutomaticDecision.AddRequest(callback, ref sSenderId, null))
                {
                    // The link properties are cleared only after AddRequest has accepted the
                    // request and right before the async call, so a rejected request leaves the
                    // link untouched.
                    KeepWorkflowLinkDataDuringWcfCall KeepData = KeepWorkflowLinkDataDuringWcfCall.ClearWorkflowLinkPropertiesBeforeWcfCall(WFDecisionLink);
                    ServiceProxy.LoadConditionsForAutomaticDecisionAsync(string.Empty, WFDecisionLink, sSenderId);
                    return KeepData;
                }
                // AddRequest declined, so nothing is sent, the callback is not run here and there
                // is no data to keep.
                return null;
            }

            // The callback gets an empty Conditions collection rather than null, so callers can
            // bind or loop over it without a null check.
            SaveWorkflowLinkResult o = new SaveWorkflowLinkResult();
            o.Conditions = new ObservableCollection<AutomaticCondition>();
            o.SenderId = sSenderId;
            if (WFDecisionLink != null)
                o.ItemKey = WFDecisionLink.ItemKey;
            callback(o);
            return null;
        }

        private static RequestManager<BookItemType> m_GetBookItemType = null;
        /// <summary>
        /// A null book key returns silently and the callback is never run. A null sender id becomes
        /// the book key, so requests for the same book share that id.
        /// </summary>
        public static void GetBookItemType(string sBookKey, RequestManager<BookItemType>.Callback callback, string sSenderId = null)
        {
            if (sBookKey == null) return;

            if (sSenderId == null) sSenderId = sBookKey;

            if (m_GetBookItemType == null)
            {
                m_GetBookItemType = new RequestManager<BookItemType>("BookKey");
                ServiceProxy.GetBookItemTypeCompleted += new EventHandler<GetBookItemTypeCompletedEventArgs>(m_GetBookItemType.OnRequestCompleted);
            }

            if (m_GetBookItemType.AddRequest(callback, ref sSenderId, sBookKey))
                ServiceProxy.GetBookItemTypeAsync(sBookKey,  sSenderId, sBookKey);
             
        }

        /// <summary>
        /// Like GetBookItemType: a null key is ignored, the sender id defaults to the key, and the
        /// key is passed as both the service argument and the user state.
        /// </summary>
        private static RequestManager<BookName> m_GetBookName = null;
        public static void GetBookName(string sBookKey, RequestManager<BookName>.Callback callback, string sSenderId = null)
        {
            if (sBookKey == null) return;
            
            if(sSenderId == null) sSenderId = sBookKey ;

            if (m_GetBookName == null)
            {
                m_GetBookName = new RequestManager<BookName>("BookKey");
                ServiceProxy.GetBookNameCompleted += new EventHandler<GetBookNameCompletedEventArgs>(m_GetBookName.OnRequestCompleted);
            }

            if (m_GetBookName.AddRequest(callback, ref sSenderId, sBookKey))  
                ServiceProxy.GetBookNameAsync(sBookKey , sSenderId, sBookKey);
        }
        
        private static RequestManager<WorkflowTableData> m_GetResultTableDataForWorkflow = null;
        /// <summary>
        /// A null workflow key returns without a callback; otherwise the key is the default sender
        /// id and is also passed as the user state for the "WorkflowKey" manager.
        /// </summary>
        public static void GetResultTableDataForWorkflow(string sWorkflowItemKey, RequestManager<WorkflowTableData>.Callback callback, string sSenderId = null)
        {
            if (sWorkflowItemKey == null) return;

            if (sSenderId == null) sSenderId = sWorkflowItemKey;

            if (m_GetResultTableDataForWorkflow == null)
            {
                m_GetResultTableDataForWorkflow = new RequestManager<WorkflowTableData>("WorkflowKey");
                ServiceProxy.GetResultTableDataForWorkflowCompleted += new EventHandler<GetResultTableDataForWorkflowCompletedEventArgs>(m_GetResultTableDataForWorkflow.OnRequestCompleted);
            }
            
            if (m_GetResultTableDataForWorkflow.AddRequest(callback, ref sSenderId, sWorkflowItemKey))  
                ServiceProxy.GetResultTableDataForWorkflowAsync(string.Empty , sWorkflowItemKey, sSenderId, sWorkflowItemKey);
      
        }

        // -----------------------------------------------------------------------------
        #endregion
        // -----------------------------------------------------------------------------

        public static WFDesignerServiceClient ServiceProxy
        {
            // Builds the client once. Later calls return the same instance, together with its
            // cookie container, so server cookies carry over from one call to the next.
            get
            {
                if (m_SvcProxy == null)
                {
                    // Registering the client HTTP stack for both schemes applies to every
                    // WebRequest in the application, and Silverlight needs that stack for the
                    // CookieContainer assigned below to work.
                    WebRequest.RegisterPrefix("https://", System.Net.Browser.WebRequestCreator.ClientHttp);
                    WebRequest.RegisterPrefix("http://", System.Net.Browser.WebRequestCreator.ClientHttp);

                    // If GetBindings fails it logs the error and returns null; the client is still
                    // built from whatever it returned.
                    System.ServiceModel.Channels.Binding b = GetBindings();
                    EndpointAddress e = new EndpointAddress(GetServiceUrl());

                    m_SvcProxy = new WFDesignerServiceClient(b, e);
                    // Matches EnableHttpCookieContainer = true in GetBindings; the binding flag
                    // and this container work together.
                    m_SvcProxy.CookieContainer = new System.Net.CookieContainer();
                }
                return m_SvcProxy;
            }
        }

        public static bool RunningInSimulator
        {
            get
            {
                return false;
            }
        }

        public static string GetServiceUrl()
        {
            string sUrl = string.Empty;
            // Outside a browser page, or without an HTML document, the result stays an empty
            // string.
            if (HtmlPage.IsEnabled && HtmlPage.Document != null)
            {
                sUrl = HtmlPage.Document.DocumentUri.GetComponents(UriComponents.AbsoluteUri, UriFormat.Unescaped);
                // The Query component comes without its leading '?', so after the replace the '?'
                // is still there and becomes part of the last token removed below.
                string sQuery = HtmlPage.Document.DocumentUri.GetComponents(UriComponents.Query, UriFormat.Unescaped);

                try
                {
                    if (!string.IsNullOrEmpty(sQuery))
                        sUrl = sUrl.Replace(sQuery, string.Empty);

                    // LastIndexOf returns -1 when there is no slash, so Substring(0) then takes
                    // the whole string as the last token.
                    string sLastToken = sUrl.Substring(sUrl.LastIndexOf("/") + 1);
                    // An address that ends in a slash has an empty last token, so the service name
                    // is appended; otherwise the page file name is swapped for it.
                    if (string.IsNullOrEmpty(sLastToken))
                        sUrl += SERVICENAME;
                    else
                        sUrl = sUrl.Replace(sLastToken, SERVICENAME);
                    // HTTPS callers get the extra /https path segment, and the lowercase copy
                    // makes the scheme check case-insensitive.
                    if (sUrl.ToLower().StartsWith("https://"))
                        sUrl += "/https";
                }
                catch (System.Exception ex)
                {
                    SendLogToServer(ex);
                }
            }
            return sUrl;
        }

        /// <summary>
        /// An https page gets Transport security and any other scheme gets plain HTTP. If reading
        /// the page scheme throws, the error is logged and null is returned.
        /// </summary>
        public static System.ServiceModel.Channels.Binding GetBindings()
        {
            BasicHttpBinding b = null;

            try
            {
                if (StringsAreEqual(HtmlPage.Document.DocumentUri.Scheme, "https"))
                    b = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                else
                    b = new BasicHttpBinding();

                // The buffer and message size limits are raised to int.MaxValue, so large workflow
                // replies are not rejected for size.
                b.MaxBufferSize = int.MaxValue;
                b.MaxReceivedMessageSize = int.MaxValue;
                b.EnableHttpCookieContainer = true;
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return b;
        }
       
        // Try to set an image to a system.windows.controls.image object
        public static void SetImageToControl(Image img, string sUrl)
        {
            // Does nothing when img is null or the URL is empty. A null sUrl throws at Length and
            // is logged, like a malformed URI or a failing BitmapImage.
            try
            {
                // In a old Chrome version it seems that the image are loaded (downloaded) twice
                // An fix we found out is to add a String to the url like : new Uri(sUrl + "              ", UriKind.Relative);                                                             
                // However ... then you get an extra space in the request. When you copy this (url) into explorer or firefox, you will not get any picture.
                if (img != null && sUrl.Length > 0)
                {
                    // RelativeOrAbsolute accepts both site-relative paths and full URLs.
                    Uri uri = new Uri(sUrl, UriKind.RelativeOrAbsolute);
                    ImageSource imgSource = new BitmapImage(uri);
                    img.SetValue(Image.SourceProperty, imgSource);
                }
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
        }

        // Get a string from our resource file depending on the UI language
        public static string GetResource(string sResourceKey)
        {
            // The text comes from the Strings resources for the current UI culture. If the lookup
            // throws, the error is logged and an empty string is returned.
            try
            {
                return Strings.ResourceManager.GetString(sResourceKey);
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the four decision link types count as decisions; a null link or any other type
        /// gives false.
        /// </summary>
        public static bool IsDecision(WorkflowLink oWFLink)
        {
            bool bIsDecision = false;

            try
            {
                if (oWFLink != null)
                {
                    if (oWFLink.LinkType == LinkTypes.ManualDecision || oWFLink.LinkType == LinkTypes.AutomaticDecision || oWFLink.LinkType == LinkTypes.ChecklistDecision ||
                        oWFLink.LinkType == LinkTypes.SubWorkflowDecision)
                        bIsDecision = true;
                }
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return bIsDecision;
        }


        /// <summary>
        /// Finds the last match of text and checks that it ends exactly at the end of str. Example:
        /// "ORDER_DATE" with "_DATE" finds index 5, and 10 - 5 = 5, so true. The match is
        /// case-sensitive, which is why ItemFieldType uppercases first.
        /// </summary>
        public static bool EndsWith(string str, string text)
        {
            // The CLR "endswith" (and "StartsWith") is case sensitive !!!!

            int length = str.LastIndexOf(text);
            return (length >= 0) && (length == str.Length - text.Length) ;
        }

        /// <summary>
        /// Guesses the field type from the field name alone; text is the default and is also
        /// returned if anything throws.
        /// </summary>
        public static FieldType ItemFieldType(string sFieldName)
        {
            FieldType FT = FieldType.FieldTypeText;

            try
            {
                // Uppercasing first makes every name check below case-insensitive.
                sFieldName = sFieldName.ToUpper();
                int iSep = sFieldName.IndexOf(".");
                // Only the part after the first dot is kept, so "T.NUM_AMOUNT" becomes
                // "NUM_AMOUNT". A dot at index 0 is left alone because iSep must be greater than
                // 0.
                if (iSep > 0) sFieldName = sFieldName.Substring(iSep + 1, sFieldName.Length - (iSep + 1));

                // The checks run in order and the first match wins. "NUM_DATE" is therefore
                // numeric and not a date, and any name containing SEQUENCE is numeric.
                if (sFieldName.StartsWith("NUM") || (sFieldName.IndexOf("SEQUENCE") >= 0))
                    FT = FieldType.FieldTypeNum;
                else if (sFieldName == "ITEM_CREATED"  || EndsWith(sFieldName, "_DELETED") || sFieldName.StartsWith("DATE") || EndsWith(sFieldName, "_DATE"))
                    FT = FieldType.FieldTypeDate;
                else if (sFieldName.StartsWith("BOL") || sFieldName.Equals("PROCESSED") || sFieldName.Equals("ARCHIVED"))
                    FT = FieldType.FieldTypeBoolean;
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return FT;
        }

        // This function is the replacement of the stored procedure GetPropertyEditor


        public static void EvaluateGridMetaData(WFDesignerService.Workflow WFObject, object objObject)
        {
            // Puts the grid editors of one workflow object in line with the workflow's current
            // tables. A Workflow passed as the object is replaced by its StartLink, so the start
            // link's grid is the one evaluated.
            if (WFObject == null) return;
            if (objObject == null) return;
            if (objObject is WFDesignerService.Workflow) objObject = WFObject.StartLink;

            // Anything other than a WorkflowLink falls through the cast as null, and then nothing
            // in this method runs.
            WorkflowLink oWFLink = objObject as WorkflowLink;
            if (oWFLink != null)
            {
                // Workflow item does not have a result table assigned
                // so table values can not be chosen (not filled)
                // Therefore : Set item to empty string.
                
                // Set status to empty if no table is given
                if (string.IsNullOrEmpty(WFObject.StatusTableKey))
                    oWFLink.StatusTableValue = oWFLink.StatusTableValueItemKey = string.Empty;

                // Set result value to empty if no table is given
                if (string.IsNullOrEmpty(WFObject.ResultTableKey))
                {
                    switch (oWFLink.LinkType)
                    {
                        case LinkTypes.EndPoint :
                            WorkflowEndPointLink EPLink = objObject as WorkflowEndPointLink;
                            if (EPLink != null)
                                EPLink.ResultValue = EPLink.ResultValueItemkey = string.Empty;
                            break;
                        case LinkTypes.SetProcessed :
                            WorkflowSetProcessedLink SPLink = objObject as WorkflowSetProcessedLink;
                            if (SPLink != null)
                                SPLink.ResultValue = SPLink.ResultValueItemkey = string.Empty;
                            break;
                        default :
                            break;
                    }
                }

                // Reflection finds GridMetaData on the runtime type, so any link type that has
                // such a property is handled without a case of its own.
                Type objType = objObject.GetType();
                PropertyInfo PID = objType.GetProperty("GridMetaData");

                if (PID != null)
                {
                    // A property of another type casts to null, and EvaluateEditorProperties skips
                    // a null collection.
                    ObservableCollection<PropertyEditorInfo> peiColl = PID.GetValue(objObject, null) as ObservableCollection<PropertyEditorInfo>;
                    EvaluateEditorProperties(WFObject,objObject,peiColl);

                    // The link-handling grid is evaluated as well, but only when that handling
                    // exists and reports Supported.
                    if (oWFLink != null && oWFLink.LinkHandling != null && oWFLink.LinkHandling.Supported)
                    {
                        peiColl = oWFLink.LinkHandling.GridMetaData;
                        EvaluateEditorProperties(WFObject, objObject, peiColl);
                    }
                }
            }
        }


        /// <summary>
        /// Runs EvaluateCustomEditorProperties for each editor in the collection. An exception from
        /// one editor is logged and ends the loop, so editors after it stay as they were.
        /// </summary>
        private static void EvaluateEditorProperties(WFDesignerService.Workflow WFObject, object objObject, ObservableCollection<PropertyEditorInfo> peiColl)
        {
            try
            {
                if (peiColl != null)
                {
                    foreach (PropertyEditorInfo PEInfo in peiColl)
                    {
                        if (PEInfo.Editor != null)  // Not interested in an null editor
                        {
                            EvaluateCustomEditorProperties(PEInfo, WFObject, objObject);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Adjusts one editor according to its runtime type. IsAssignableFrom also matches
        /// subclasses, and the else-if chain means only the first matching branch runs.
        /// </summary>
        private static void EvaluateCustomEditorProperties(PropertyEditorInfo peInfo , WFDesignerService.Workflow WFObject , object WFLinkObject)
        {
            DefaultEditor SelectedEditor = peInfo.Editor;
            if (SelectedEditor != null)
            {
                // Every custom editor must access it's TypeInfo
                Type oType = SelectedEditor.GetType();

                // Evaluation for the DropDownEditor
                if (typeof(DropDownEditor).IsAssignableFrom(oType))
                {
                    DropDownEditor DDEditor = SelectedEditor as DropDownEditor;
                    // "ACTION" becomes the workflow item type plus "ACTION", for example
                    // "WORKFLOW_15ACTION". The new value no longer equals "ACTION", so running
                    // this again does not extend it.
                    if (StringsAreEqual(DDEditor.ItemType, "ACTION"))
                        DDEditor.ItemType = WFObject.WorkflowItemType + "ACTION";

                    // Some workflows can store items (like WW_BOOK) items in ITEMPROFILES
                    // We store this in the ITEMTYPE table as : "ITEMPROFILES|{ITEMTYPE_PARENT}"
                    if (StringsAreEqual(DDEditor.ItemType, ITEMPROFILES))
                        DDEditor.ItemType="ITEMPROFILES|"  + WFObject.WorkflowItemType;

                    // setting the combobox for select a table value from the given table (could be setting a table to update, or check parameter)
                    if (DDEditor.ItemType.IndexOf("TABLEVALUES") >= 0)
                    { 
                        // ItemType becomes "TABLEVALUES|" + table key + "|1", or plain
                        // "TABLEVALUES" when the workflow has no such table. Because the check
                        // above looks for TABLEVALUES anywhere in the value, the key is worked out
                        // again from the current table on every run.
                        if (StringsAreEqual(peInfo.PropertyName , "STATUSTABLEVALUEITEMKEY"))
                        {
                            // Determine the result table
                            if (!string.IsNullOrEmpty(WFObject.StatusTableKey)) DDEditor.ItemType = "TABLEVALUES|" + WFObject.StatusTableKey + "|1"; 
                            else DDEditor.ItemType = "TABLEVALUES";
                        }
                        else if (StringsAreEqual(peInfo.PropertyName, "RESULTVALUEITEMKEY"))
                        {
                            // Determine the result table
                            if (!string.IsNullOrEmpty(WFObject.ResultTableKey)) DDEditor.ItemType = "TABLEVALUES|" + WFObject.ResultTableKey + "|1";
                            else DDEditor.ItemType = "TABLEVALUES";
                        }
                    }
                }

                // Evaluation for the DecisionGridEditor
                else if (typeof(DecisionGridEditor).IsAssignableFrom(oType))
                {
                    DecisionGridEditor DGEditor = SelectedEditor as DecisionGridEditor;
                    // Set on every run; when the object is not an automatic-decision link the cast
                    // gives null, and the editor's link is cleared.
                    DGEditor.DecisionLink = WFLinkObject as WorkflowAutomaticDecisionLink;
                }

                // Evaluation for the ComputerActionEditor
                else if (typeof(ComputerActionEditor).IsAssignableFrom(oType))
                {
                    ComputerActionEditor CAEditor = SelectedEditor as ComputerActionEditor;
                    // The link is assigned only for a computer-action link, so for any other
                    // object the editor keeps its previous LinkObject.
                    if (WFLinkObject != null && WFLinkObject is WorkflowComputerActionLink)
                        CAEditor.LinkObject = (WorkflowComputerActionLink)WFLinkObject;
                    if (WFObject != null && WFObject != null)
                        CAEditor.WFObject = WFObject;
                }

                    // Evaluation for the WaitingEditors
                else if (typeof(WaitingPointActionEditor).IsAssignableFrom(oType))
                {
                    // Same pattern as the computer-action editor, for wait links.
                    WaitingPointActionEditor CAEditor = SelectedEditor as WaitingPointActionEditor;
                    if (WFLinkObject != null && WFLinkObject is WorkflowWaitLink)
                        CAEditor.LinkObject = (WorkflowWaitLink)WFLinkObject;
                    if (WFObject != null && WFObject != null)
                        CAEditor.WFObject = WFObject;
                }
                else if (typeof(TreeViewEditor).IsAssignableFrom(oType))
                {
                    // We have to state the editor for the target book that no item is selected
                    // which would mean moving a item out of the original workflow
                    if (WFObject != null && WFLinkObject != null && StringsAreEqual(WFObject.WorkflowItemType, "FOLDER") && (WFLinkObject is CreateMergeFileProperies || WFLinkObject is CreateHTMLEmailProperties))
                    {
                        // This applies only to FOLDER workflows and only to merge-file or
                        // HTML-email property objects; other editors of this type keep their
                        // current setting.
                        TreeViewEditor TVEditor = SelectedEditor as TreeViewEditor;
                        TVEditor.ExclusiveDocumentFolderBooks = true;
                    }
                }
            }

        }

        /// <summary>
        /// Needs a parameterless constructor on the source's runtime type. Any failure, including a
        /// null source at GetType, is logged and gives a null result.
        /// </summary>
        public static T Clone<T>(T sourceObject)
        {
            object reflectCreatedObject = null;

            try
            {
                // The copy is made from the runtime type and not from T, so a subclass is copied
                // as that subclass.
                reflectCreatedObject = Activator.CreateInstance(sourceObject.GetType());
                CloneProperties<object>(sourceObject, reflectCreatedObject);
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return (T)reflectCreatedObject;
        }

        
        /// <summary>
        /// Copies public properties from source to target one by one. Strings and SOURCE, TARGET
        /// and GRIDMETADATA are assigned directly, collections are rebuilt with cloned items, value
        /// types, enums and properties whose name contains DateTime are copied as values, and
        /// everything else is deep-cloned through CloneCustomType.
        /// </summary>
        public static void CloneProperties<T>(T sourceObject, T targetObject)
        {
            try
            {
                if (sourceObject != null && targetObject != null)
                {
                    if (targetObject != null)
                    {
                        // The properties come from the source's type but are written through
                        // setters, so the target should be of the same type, as Clone guarantees.
                        PropertyInfo[] props = sourceObject.GetType().GetProperties();

                        foreach (PropertyInfo propInfo in props)
                        {
                            // We avoid setting the ITEMKEY
                            if (!(sourceObject is AutomaticCondition) && StringsAreEqual(propInfo.Name, "ITEMKEY"))
                                continue;

                            // The pipes around the name make this a whole-name match: "Source"
                            // matches, but "Sources" does not. These properties keep the same
                            // object reference in the copy.
                            if (EndsWith(propInfo.PropertyType.Name, "String") || (("|SOURCE|TARGET|GRIDMETADATA|".IndexOf("|" + propInfo.Name.ToUpper() + "|") >= 0)))
                            {
                                // The property is looked up on the target and written only if it
                                // has a setter, so read-only string properties are skipped without
                                // an error.
                                PropertyInfo PINew = targetObject.GetType().GetProperty(propInfo.Name, (BindingFlags.Instance | BindingFlags.Public));
                                if (PINew != null && PINew.CanWrite)
                                    PINew.SetValue(targetObject, propInfo.GetValue(sourceObject, null), null);
                            }
                            else if (propInfo.PropertyType.Name.Contains("Collection"))
                            {
                                // The new list has the same runtime type as the source list. A
                                // null collection throws at GetType, and that ends the copy for
                                // all remaining properties, with the error logged.
                                IList oSourceList = propInfo.GetValue(sourceObject,null) as IList;
                                IList targetList = Activator.CreateInstance(oSourceList.GetType()) as IList;
                                CloneList(oSourceList, targetList);
                                // This branch uses the source PropertyInfo directly, with no
                                // CanWrite check, so a read-only collection property throws here
                                // and stops the copy.
                                propInfo.SetValue(targetObject , targetList , null);
                            }
                            else if (propInfo.PropertyType.IsValueType || propInfo.PropertyType.IsEnum || propInfo.Name.Contains("DateTime")) // Patch date (assume that a date is a simple object value we also can read/write)
                            {
                                // Enums are value types already; the name check adds properties
                                // whose name contains DateTime, whatever their declared type.
                                PropertyInfo PIWrite = targetObject.GetType().GetProperty(propInfo.Name, (BindingFlags.Instance | BindingFlags.Public));
                                if(PIWrite != null && PIWrite.CanWrite)
                                    PIWrite.SetValue(targetObject, propInfo.GetValue(sourceObject, null), null);  
                            }
                            else
                            {
                                // Clone object (opnieuw)
                                propInfo.SetValue(targetObject, CloneCustomType(propInfo.GetValue(sourceObject, null)), null);
                            }
                        }
                    }
                }
            }
            catch(System.Exception ex)
            {
                SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Wraps Clone so that a null value stays null without an exception and without a log
        /// entry.
        /// </summary>
        private static T CloneCustomType<T>(T customObject)
        {
            object parameterValue = null;
            try
            {
                if (customObject != null)
                    parameterValue = Clone(customObject);
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return (T)parameterValue;
        }

        /// <summary>
        /// Each item is cloned through Clone. An item that cannot be cloned, such as a null item,
        /// is logged and left out, so the copy can be shorter than the source.
        /// </summary>
        private static void CloneList(IList sourceList, IList cloneList)
        {
            try
            {
                if (sourceList != null && cloneList != null)
                {
                    // Clonen object
                    IEnumerator enumerator = sourceList.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object itemToCopy = enumerator.Current;
                        object itemClone = Clone(itemToCopy);
                        if (itemClone != null)
                            cloneList.Add(itemClone);
                    }
                }
            }
            catch(System.Exception ex)
            {
                SendLogToServer(ex);
            }
        }

        #region Timestamp functions
        /// <summary>
        /// Gives fourteen digits: four for the year, then two each for month, day, hour (24-hour
        /// clock), minute and second. TimestampToDate reads the same layout back.
        /// </summary>
        public static string TimestampString(DateTime dt)
        {
            return dt.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// Any length other than 14 returns DateTime.MinValue with no log entry; a
        /// fourteen-character string that is not a valid date throws inside, is logged, and also
        /// returns MinValue.
        /// </summary>
        public static DateTime TimestampToDate(string sTimeStamp)
        {
            try
            {
                if (sTimeStamp.Length.Equals(14))
                {
                    // The fields are read at fixed offsets 0, 4, 6, 8, 10 and 12, matching the
                    // layout TimestampString writes.
                    int year = Convert.ToInt16(sTimeStamp.Substring(0, 4));
                    int month = Convert.ToInt16(sTimeStamp.Substring(4, 2));
                    int day = Convert.ToInt16(sTimeStamp.Substring(6, 2));
                    int hour = Convert.ToInt16(sTimeStamp.Substring(8, 2));
                    int minute = Convert.ToInt16(sTimeStamp.Substring(10, 2));
                    int second = Convert.ToInt16(sTimeStamp.Substring(12, 2));

                    return new DateTime(year, month, day, hour, minute, second);
                }
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Only plain digits pass; a sign, separator or '%' sign makes the value fail, as does any
        /// length other than 14.
        /// </summary>
        public static bool IsTimestamp(string sDateValue)
        {
            return (sDateValue != null && sDateValue.Length == 14 && IsNumeric(sDateValue, IsNumericCheck.AllowOnlyDigits));
        }

        public static bool IsNumeric(string sNumber)
        {
            return IsNumeric(sNumber, IsNumericCheck.Default);
        }

        /// <summary>
        /// Checks each character, and null or empty gives false. The flags in checkNumberStyle
        /// decide whether '-', ',', '.' or '%' may appear; any other non-digit fails. Example:
        /// "-12.5" passes only when both AllowSign and AllowDecimalSeparator are set.
        /// </summary>
        public static bool IsNumeric(string sNumber, IsNumericCheck checkNumberStyle)
        {
            
            if (sNumber == null || sNumber.Length == 0)
                return false;

            char[] cN = sNumber.ToCharArray();
            for(int i=0; i < cN .Length ;i++)
            {
                if(!char.IsDigit(cN[i]))
                {
                    switch(cN[i])
                    {
                        // A percent sign may only be the last character, and it is allowed by the
                        // same flag as the decimal separator.
                        case '%':
                            // received a '%' char : if it's not the last char then this is not a valid number
                            if (i < cN.Length - 1)
                                return false;
                            else
                            {
                                if ((checkNumberStyle & IsNumericCheck.AllowDecimalSeparator) != IsNumericCheck.AllowDecimalSeparator)
                                    return false;
                            }
                            break;
                        case ',' :
                        case '.' :
                            // received a decimal separator : is it allowed ?
                            if ((checkNumberStyle & IsNumericCheck.AllowDecimalSeparator) != IsNumericCheck.AllowDecimalSeparator)
                                return false;
                            break;
                        // A minus sign is accepted only at index 0 and only when AllowSign is set.
                        case '-' :
                            // received a '-' char : must be first char
                            if (i > 0)
                                return false;
                            else
                            {
                                if ((checkNumberStyle & IsNumericCheck.AllowSign) != IsNumericCheck.AllowSign)
                                    return false;
                            }
                            break;
                        default :
                            return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region Error log function
        /// <summary>
        /// Sends the message, stack trace and host name of the exception without waiting for a
        /// reply, and swallows any error while doing so, so logging can never throw back into the
        /// caller. A null exception sends nothing.
        /// </summary>
        public static void SendLogToServer(System.Exception ex)
        {
            try
            {
                // Reading ServiceProxy here builds the proxy if it does not exist yet, so the
                // first error logged can be what creates the client.
                if (ServiceProxy != null && ex != null)
                {
                    ServiceProxy.WriteLogAsync(new ClientLogMetaData() { Exception = ex.Message, StackTrace = ex.StackTrace, HostName = System.Windows.Application.Current.Host.Source.Host });
                }
            }
            catch
            {
            }
        }
        #endregion

        #region String comparison functions

        /// <summary>
        /// Returns "" for null and otherwise the trimmed ToString text. For anything that is not a
        /// string or a DateTime, trailing zeros after the current culture's decimal separator are
        /// removed. Example: 10.500 gives "10.5", and 10.000 gives "10".
        /// </summary>
        public static string ConvertNullAndTrim(object o)
        {
            if (o != null)
            {
                System.Type accessorType = o.GetType();
                string s = o.ToString().Trim();
                // Strings and dates are left as they are, because a separator character inside
                // them is not part of a number.
                if (!ReferenceEquals(accessorType, typeof(string)) && !ReferenceEquals(accessorType, typeof(DateTime)))
                {
                    // Clean up decimal numbers like 10.000000 (unwanted behaviour from C# framework)
                    int e = s.LastIndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    // e > 0 requires at least one character before the separator; with no
                    // separator, IndexOf gives -1 and nothing is removed.
                    if (e > 0)
                    {
                        for (int y = s.Length - 1; y >= e; y--)
                        {
                            // The loop walks from the end, removing zeros until it reaches a
                            // non-zero digit, which stops it. Once it gets back to the separator
                            // itself, the separator is removed too, leaving a whole number.
                            if (s[y] == '0' || y == e) s = s.Substring(0, y);
                            else break;
                        }
                    }
                }

                return s;
            }
            else
                return "";
        }

        /// <summary>
        /// Ordinal comparison ignoring case: two nulls count as equal, and null against any string
        /// counts as unequal.
        /// </summary>
        public static bool StringsAreEqual(string s1, string s2)
        {
            return (string.Compare(s1, s2, StringComparison.OrdinalIgnoreCase) == 0);
        }
        #endregion

        /// <summary>
        /// Any exception from setting SelectedValue is ignored and not logged, so the combo box may
        /// keep its previous selection.
        /// </summary>
        public static void TrySetSelectedValue(ComboBox cmb, object oSelectedValue)
        {
            try
            {
                cmb.SelectedValue = oSelectedValue;
            }
            catch
            { }
        }


        // Make groups without header for default display for automatic decision condition view
        public static void UpdateGroupHeaderForAutomaticDecisions(PagedCollectionView CollectionView)
        {
            // Works on a grouped view of conditions whose group names are ints. Group 0 holds the
            // default "new outcome" entry, and every other group gets one shared header text made
            // from its conditions.
            try
            {
                if (CollectionView != null)
                {
                    foreach (CollectionViewGroup ViewGroup in CollectionView.Groups)  
                    {
                        if (ViewGroup.Items != null)
                        {
                            // asume the condition is Default
                            int i = (int)ViewGroup.Name;
                            // Only the first item of group 0 gets the new-outcome header; other
                            // items in that group keep theirs.
                            if (i == 0)
                            {
                                (ViewGroup.Items[0] as AutomaticCondition).GroupHeader = GetResource("ENTERNEWOUTCOME");
                            }
                            else  // Multiple conditions combinaties or a single one
                            {
                                string sGroupHeader = string.Empty;
                                string sCondition = string.Empty;

                                // Deleted conditions add no text, but the second loop still gives
                                // them the header, so every item in the group shows the same text.
                                foreach (AutomaticCondition cond in ViewGroup.Items)
                                {
                                    if (cond.State != ConditionState.Deleted)
                                    {
                                        sCondition = cond.FieldDescription.Trim() + " " + cond.OperatorString.Trim() + " " + cond.Value;
                                        // A condition joined to the next one adds its text plus
                                        // the localized, lowercased ENUM_ word for its Composite,
                                        // for example "A > 1 and B = 2".
                                        if (cond.Composite != Composite.None)
                                            sGroupHeader += sCondition.Trim() + " " + GetResource("ENUM_" + cond.Composite.ToString().ToUpper()).ToLower() + " ";
                                        else
                                            sGroupHeader += sCondition;
                                    }
                                }

                                foreach (AutomaticCondition cond in ViewGroup.Items)
                                {
                                    cond.GroupHeader = sGroupHeader;
                                }
                            }
                        }
                    }
                }
            }
            catch(System.Exception ex)
            {
                SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Brings the drop-down list in line with the condition list. Conditions that share a
        /// GroupHeader and sit next to each other form one decision. An existing item whose
        /// AutomaticCondition key matches gets its display text refreshed, and a group with no
        /// match is added as a new item.
        /// </summary>
        public static void UpdateAutomaticItemInList(ObservableCollection<DropDownItem> List, ObservableCollection<AutomaticCondition> Conditions)
        {
            try
            {
                bool bFound = false;
                string sLastGroupHeader = null;
                AutomaticCondition acLastCond = null;

                foreach (AutomaticCondition cond in Conditions)
                {
                    // A header change ends the previous run of conditions, so that group is
                    // flushed before tracking the next one, which starts with this condition.
                    if (cond.GroupHeader != sLastGroupHeader )
                    {
                        AddPreviousDecisionToList(List,bFound,sLastGroupHeader,acLastCond);
                        sLastGroupHeader = cond.GroupHeader;
                        acLastCond = cond;
                        bFound = false;
                    }

                    // Every item in List is expected to hold an AutomaticCondition as its
                    // ValueMember; any other value throws, the error is logged, and the rest of
                    // the update stops.
                    if (cond.State != ConditionState.Empty && !string.IsNullOrEmpty(cond.GroupHeader))  //  not equal Conditionstate Empty
                    {
                        foreach (DropDownItem item in List)
                        {
                            if (cond.Itemkey == (item.ValueMember as AutomaticCondition).Itemkey)
                            {
                                bFound = true;
                                // The display text is taken from the item's own condition, not
                                // from cond; the two share an Itemkey but may be different
                                // objects.
                                item.DisplayMember = (item.ValueMember as AutomaticCondition).GroupHeader;
                                break;
                            }
                        }
                    }
                }
                // The last group gets an extra check so that, if its header text is already shown
                // in the list, it is not added a second time.
                AddPreviousDecisionToList(List, bFound, sLastGroupHeader, acLastCond, true);
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
          
        }

        /// <summary>
        /// Adds an item only for a group that matched nothing and has a header. The item shows the
        /// header and holds the group's first condition as its value.
        /// </summary>
        private static void AddPreviousDecisionToList(ObservableCollection<DropDownItem> List, bool bFound, string sLastGroupHeader, AutomaticCondition acLastCond, bool bCheckList = false)
        {
            if (!bFound && !string.IsNullOrEmpty(sLastGroupHeader))
            {
                if (bCheckList)
                {
                    foreach (DropDownItem di in List)
                        if (StringsAreEqual(di.DisplayMember, acLastCond.GroupHeader))
                            return;
                }

                DropDownItem ddiLastGroup = new DropDownItem();
                ddiLastGroup.DisplayMember = acLastCond.GroupHeader;
                ddiLastGroup.ValueMember = acLastCond;
                List.Add(ddiLastGroup);
            }
        }

        /// <summary>
        /// Builds a localized description from the link's waiting type. %1 and %2 in the resource
        /// text are replaced with values from the typed Properties object. An unknown type gives an
        /// empty string, and a Properties object of the wrong type throws, is logged, and also
        /// gives an empty string.
        /// </summary>
        public static string GetWaitingPointDescription(WorkflowWaitLink oWaitingPointLink)
        {
            string sWaitingPointDescription = string.Empty;

            try
            {
                if (oWaitingPointLink != null)
                {
                    switch (oWaitingPointLink.WaitingType)
                    {
                        case WaitingType.UntilDate:
                            sWaitingPointDescription = GetResource("MSGUNTILDATE").Replace("%1", DateToString(((UntilDateProperties)oWaitingPointLink.Properties).UntilDate));
                            break;
                        case WaitingType.UntilNumberOfDays:
                            // Zero parts are left out. Example: 2 days and 30 minutes gives the
                            // UNTIL text, then "2 ", the DAYS text, a space, "30 ", the MINUTES
                            // text and a trailing space. If all three parts are zero, only the
                            // UNTIL text and a space remain.
                            string PartOfString = string.Empty;
                            UntilNumberOfDaysProperties UNODP = (UntilNumberOfDaysProperties)oWaitingPointLink.Properties;
                            int iNumberOfDays = UNODP.NumberOfDays;
                            int iNumberOfHours = UNODP.NumberOfHours;
                            int iNumberOfMinutes = UNODP.NumberOfMinutes;

                            if (iNumberOfDays > 0) PartOfString = string.Format("{0} {1} ", iNumberOfDays.ToString(), GetResource("DAYS"));
                            if (iNumberOfHours > 0) PartOfString += string.Format("{0} {1} ", iNumberOfHours.ToString(), GetResource("HOURS"));
                            if (iNumberOfMinutes > 0) PartOfString += string.Format("{0} {1} ", iNumberOfMinutes.ToString(), GetResource("MINUTES"));

                            sWaitingPointDescription = GetResource("UNTIL") + " " + PartOfString;
                            break;
                        case WaitingType.UntilNextDayOfWeek:
                            sWaitingPointDescription = GetResource("MSGUNTILNEXTDAYOFWEEK").Replace("%1", GetResource("ENUM_" + ((UntilNextDayOfWeekProperties)oWaitingPointLink.Properties).UntilNextDay.ToString().ToUpper()).ToLower());
                            break;
                        case WaitingType.UntilDayNumber:
                            sWaitingPointDescription = GetResource("MSGUNTILDAYNUMBER").Replace("%1", ((UntilDayNumberProperies)oWaitingPointLink.Properties).UntilDayNumber.ToString());
                            break;

                        case WaitingType.UntilNextWeekOfDay:
                            UntilNextWeekOfDayProperties UNWODP = oWaitingPointLink.Properties as UntilNextWeekOfDayProperties;
                            // Week and day are both turned into ENUM_ resource keys and
                            // lowercased, filling %1 and %2 in turn.
                            sWaitingPointDescription = GetResource("MSGUNTILNEXTWEEKOFDAY").Replace("%1", GetResource("ENUM_" + UNWODP.Week.ToString().ToUpper()).ToLower()).Replace("%2", GetResource("ENUM_" + UNWODP.Day.ToString().ToUpper()).ToLower());
                            break;
                        case WaitingType.OnDate:
                            sWaitingPointDescription = GetResource("MSGUNTILLFIELDVALUE");
                            break;
                        case WaitingType.UntilStatus:
                            sWaitingPointDescription = GetResource("MSGUNTILVALUE") + " " + ((UntilStatusProperties)oWaitingPointLink.Properties).FieldValue;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return sWaitingPointDescription;
        }

        /// <summary>
        /// English UI cultures get month/day/year and all others day-month-year. Parts are not
        /// padded, so a single-digit day or month shows as one digit.
        /// </summary>
        public static string DateToString(DateTime dt)
        {
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en")
                return string.Format("{0}/{1}/{2}", dt.Month, dt.Day, dt.Year);
            else
                return string.Format("{0}-{1}-{2}", dt.Day, dt.Month, dt.Year);
        }

        // Get an update DropDownItem's of decisions if asked
        public static ObservableCollection<DropDownItem> GetUpdatedAutomaticDecisions(WorkflowAutomaticDecisionLink link)
        {
            // The list starts empty and is returned even when something fails, so callers always
            // get a collection.
            ObservableCollection<DropDownItem> decisions = new ObservableCollection<DropDownItem>();

            try
            {
                // The count is reset first, so a link without conditions reports zero decisions.
                link.AutomaticDecisions = 0;
                if (link.Conditions != null)
                    link.AutomaticDecisions = UpdateAutomaticConditions(link.Conditions, decisions);
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return decisions;
        }

        /// <summary>
        /// Renumbers the conditions, builds the header text of each decision, and optionally fills
        /// a drop-down list with the decisions. Example: A(And), B(None), C(None) gives sequences
        /// 1, 2 and 3 and the headers "A and B", "A and B" and "C". It returns 2, and the list gets
        /// those two texts plus the all-other-cases item.
        /// </summary>
        public static int UpdateAutomaticConditions(ObservableCollection<AutomaticCondition> conditions, ObservableCollection<DropDownItem> decisions = null)
        {
            int iDecisionCount = 0;
            string sCondition = string.Empty;
            string sOneCondition = string.Empty;
            List<int> lConditions = new List<int>();
            int iSequence = 1;
            // Conditions are handled in collection order, so the caller must sort them by Sequence
            // first for the groups to come out right.
            for (int i = 0; i < conditions.Count; i++)
            {
                AutomaticCondition cond = conditions[i];

                // Step 1 - Determine the new sequences, Default condition is always the last (highest) sequence
                
                if (i == 0 && cond.State == ConditionState.Empty)
                {
                    // An empty first condition is the "new outcome" placeholder: it gets only the
                    // header and is neither numbered nor counted.
                    cond.GroupHeader = GetResource("ENTERNEWOUTCOME");
                }
                else
                {
                    // A negative sequence, such as the -1 given to the default condition below,
                    // leaves the condition out of numbering, grouping and the count.
                    if (cond.Sequence >= 0)
                    {
                        // Sequences are renumbered from 1 with no gaps, in the order the
                        // conditions are met.
                        cond.Sequence = iSequence;
                        iSequence++;
                        lConditions.Add(i);

                        // Step 2 - Put the conditions together in a single string (groupheader), decisions are made where a NOT composite item is read (last item of a condition string).
                        sOneCondition = cond.FieldDescription.Trim() + " " + cond.OperatorString.Trim() + " " + cond.Value;
                        // When the last conditions all have a Composite other than None, no
                        // decision is ever closed for them, so they get no new header and are not
                        // counted.
                        if (cond.Composite != Composite.None)
                            sCondition = sCondition + sOneCondition.Trim() + " " + GetResource("ENUM_" + cond.Composite.ToString().ToUpper()).ToLower() + " ";
                        else // last condition of one whole condition clause
                        {
                            sCondition += sOneCondition;
                            if (decisions != null)
                            {
                                DropDownItem ddItem = new DropDownItem();
                                ddItem.DisplayMember = sCondition;
                                ddItem.ValueMember = cond;
                                decisions.Add(ddItem);
                            }
                            
                            // Every condition collected since the last decision ended, including
                            // this closing one, gets the same header text.
                            foreach(int iIndex in lConditions)
                                conditions[iIndex].GroupHeader = sCondition;
                                
                            iDecisionCount++;
                            sCondition = string.Empty;
                            lConditions.Clear();
                        }
                    }
                }
            }

            // Default condition is always the last item in the DropDownItem list
            if (decisions != null && decisions.Count > 0)
            {
                // The catch-all item is added only when at least one real decision exists, and it
                // always comes last.
                DropDownItem ddItem = new DropDownItem();
                string s = GetResource("WORKFLOW_DECISION_ALL_OTHER_CASES");
                ddItem.DisplayMember = s;

                AutomaticCondition DefaultCondition = new AutomaticCondition();
                DefaultCondition.State = ConditionState.Unchanged;
                DefaultCondition.Sequence = -1;
                // This fixed key and Sequence -1 mark the catch-all condition apart from stored
                // ones.
                DefaultCondition.Itemkey = "EVDABEX_ALL_OTHER_CASES";
                ddItem.ValueMember = DefaultCondition;
                // AddItemToList leaves this item out if the list already has one with the same
                // display text or key, so repeated runs do not add a second catch-all.
                AddItemToList(decisions, ddItem);
            }
            return iDecisionCount;
        }

        /// <summary>
        /// A condition value gives its trimmed Itemkey, and any other value gives its
        /// ConvertNullAndTrim text, so null yields "".
        /// </summary>
        public static string GetValueMemberOfDropDownitem(DropDownItem ddItem)
        {
            string sValueMember = string.Empty;

            try
            {
                if (ddItem != null)
                {
                    bool bValueIsCondition = ddItem.ValueMember is AutomaticCondition;
                    if (bValueIsCondition)
                        sValueMember = ConvertNullAndTrim(((AutomaticCondition)ddItem.ValueMember).Itemkey);
                    else
                        sValueMember = ConvertNullAndTrim(ddItem.ValueMember);
                }
            }
            catch(System.Exception ex)
            {
                SendLogToServer(ex);
            }
            return sValueMember;
        } 

        /// <summary>
        /// Adds NewItem unless an item in List has the same trimmed display text, ignoring case, or
        /// the same non-empty value key. A null DisplayMember on any item throws, is logged, and
        /// the item is not added.
        /// </summary>
        public static void AddItemToList(ObservableCollection<DropDownItem> List, DropDownItem NewItem)
        {
            try
            {
                if (List != null)
                {
                    bool ItemInLijst = false;
                    string sNewValueMember = GetValueMemberOfDropDownitem(NewItem);
                    string sNewDisplayMember = NewItem.DisplayMember.Trim();

                    foreach (DropDownItem ddItem in List)
                    {
                        string sValueMember = GetValueMemberOfDropDownitem(ddItem);

                        // Empty value keys never count as a match, so items without a key are
                        // compared by display text only.
                        if (StringsAreEqual(ddItem.DisplayMember.Trim(), sNewDisplayMember) || (sValueMember.Length > 0 && sNewValueMember.Length > 0 && StringsAreEqual(sValueMember, sNewValueMember)))
                        {
                            ItemInLijst = true;
                            break;
                        }
                    }
                    if (!ItemInLijst) List.Add(NewItem);
                }
            }
            catch (System.Exception ex)
            {
                SendLogToServer(ex);
            }
        }

        /// <summary>
        /// Sorts by ascending Sequence, so -1 comes before 1, 2 and so on. The same collection is
        /// refilled, not replaced, so bindings to it stay attached.
        /// </summary>
        public static void SortAutomaticConditions(ObservableCollection<AutomaticCondition> conditions)
        {
            List<AutomaticCondition> lAutomaticConditions = new List<AutomaticCondition>(conditions);
            // Subtracting the two sequences gives their order; List.Sort is not stable, so
            // conditions with equal sequences may swap places.
            lAutomaticConditions.Sort((a, b) => (a.Sequence - b.Sequence));
            conditions.Clear();
            foreach (AutomaticCondition cond in lAutomaticConditions)
                conditions.Add(cond);
        }


        /// <summary>
        /// Counts runs of equal GroupHeader text, ignoring case. Example: X, X, Y, X gives 3.
        /// Because the start value is null and two nulls compare equal, leading conditions without
        /// a header are not counted.
        /// </summary>
        internal static int CountAutomaticDecisions(ObservableCollection<AutomaticCondition> conditions)
        {
            int iDecisioncount = 0;
            string sGroupHeader = null;
            
            foreach (AutomaticCondition cond in conditions)
            {
                if (!StringsAreEqual(cond.GroupHeader, sGroupHeader))
                {
                    iDecisioncount++;
                    sGroupHeader = cond.GroupHeader;
                }
            }

            return iDecisioncount;
        }

        /// <summary>
        /// Accepts exactly 32 characters, each a digit or an uppercase A-F, so a lowercase hex
        /// string is rejected.
        /// </summary>
        public static bool IsItemKeyValue(string sValue)
        {
            if (sValue == null) return false;

            // An itemkey is 32 characters long and contains characters : 0-9 and A-F
            if (sValue.Length == 32)
            {
                for (int i = 0; i < 32; i++)
                {
                    if ("0123456789ABCDEF".IndexOf(sValue[i]) < 0)
                        return false;
                }
                return true;
            }
            return false;
        }

        // Time elapsing of minChange milliseconds since last lastMillisecondValue
        // Update last millisecond value and return true if time is over
        public static bool TimeChanged(ref int iMilliSecond, int iMinChange = 257)
        {
            // Dividing by 10000 turns the 100-nanosecond ticks into milliseconds, counted from
            // when the class first loaded rather than from the epoch, so the value fits the int
            // kept by the caller.
            long lTicksNow = (DateTime.UtcNow.Ticks - m_lStartupTicks) / 10000; 
            // Example: with a stored 1000 and 1300 ms elapsed, 300 > 257 is true, so 1300 is
            // stored and true is returned. At 1200 it would return false and leave the stored
            // value as it was.
            if (lTicksNow - iMilliSecond > iMinChange)
            {
                iMilliSecond = (int)lTicksNow;
                return true;
            }
            else
                return false;
        }

        public static bool IsFirefox()
        {
            return false;
        }

        public static bool IsIE()
        {
            return false;
        }
    }
}
