namespace Dorneno.Workflow.Designer.Client.WFDesignerService {
    using System;
    
    
    /// <summary>
    ///Service client for the Designer.
    ///</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WFDesignerServiceClient : System.ServiceModel.ClientBase<IWFDesignerService>, IWFDesignerService {
        
        private BeginOperationDelegate onBeginGetTokenDelegate;
        
        private EndOperationDelegate onEndGetTokenDelegate;
        
        private System.Threading.SendOrPostCallback onGetTokenCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWorkflowDelegate;
        
        private EndOperationDelegate onEndGetWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onGetWorkflowCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWorkflowLinkFromTypeDelegate;
        
        private EndOperationDelegate onEndGetWorkflowLinkFromTypeDelegate;
        
        private System.Threading.SendOrPostCallback onGetWorkflowLinkFromTypeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWorkflowLinkFromKeyDelegate;
        
        private EndOperationDelegate onEndGetWorkflowLinkFromKeyDelegate;
        
        private System.Threading.SendOrPostCallback onGetWorkflowLinkFromKeyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWorkflowLinksDelegate;
        
        private EndOperationDelegate onEndGetWorkflowLinksDelegate;
        
        private System.Threading.SendOrPostCallback onGetWorkflowLinksCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWFLinkPathsForWorkflowLinkDelegate;
        
        private EndOperationDelegate onEndGetWFLinkPathsForWorkflowLinkDelegate;
        
        private System.Threading.SendOrPostCallback onGetWFLinkPathsForWorkflowLinkCompletedDelegate;
        
        private BeginOperationDelegate onBeginBeginSaveWorkflowDelegate;
        
        private EndOperationDelegate onEndBeginSaveWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onBeginSaveWorkflowCompletedDelegate;
        
        private BeginOperationDelegate onBeginBeginSaveDelegate;
        
        private EndOperationDelegate onEndBeginSaveDelegate;
        
        private System.Threading.SendOrPostCallback onBeginSaveCompletedDelegate;
        
        private BeginOperationDelegate onBeginCommitLinkedPathDelegate;
        
        private EndOperationDelegate onEndCommitLinkedPathDelegate;
        
        private System.Threading.SendOrPostCallback onCommitLinkedPathCompletedDelegate;
        
        private BeginOperationDelegate onBeginCommitWorkflowLinkDelegate;
        
        private EndOperationDelegate onEndCommitWorkflowLinkDelegate;
        
        private System.Threading.SendOrPostCallback onCommitWorkflowLinkCompletedDelegate;
        
        private BeginOperationDelegate onBeginSaveWorkflowLinkDelegate;
        
        private EndOperationDelegate onEndSaveWorkflowLinkDelegate;
        
        private System.Threading.SendOrPostCallback onSaveWorkflowLinkCompletedDelegate;
        
        private BeginOperationDelegate onBeginSaveUnchangedWorkflowLinkDelegate;
        
        private EndOperationDelegate onEndSaveUnchangedWorkflowLinkDelegate;
        
        private System.Threading.SendOrPostCallback onSaveUnchangedWorkflowLinkCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetListDataTableDelegate;
        
        private EndOperationDelegate onEndGetListDataTableDelegate;
        
        private System.Threading.SendOrPostCallback onGetListDataTableCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetListDataDelegate;
        
        private EndOperationDelegate onEndGetListDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetListDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetListSelectedDelegate;
        
        private EndOperationDelegate onEndGetListSelectedDelegate;
        
        private System.Threading.SendOrPostCallback onGetListSelectedCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBookItemTypeDelegate;
        
        private EndOperationDelegate onEndGetBookItemTypeDelegate;
        
        private System.Threading.SendOrPostCallback onGetBookItemTypeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBookNameDelegate;
        
        private EndOperationDelegate onEndGetBookNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetBookNameCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoadConditionsForAutomaticDecisionDelegate;
        
        private EndOperationDelegate onEndLoadConditionsForAutomaticDecisionDelegate;
        
        private System.Threading.SendOrPostCallback onLoadConditionsForAutomaticDecisionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetComputerActionPropertiesDelegate;
        
        private EndOperationDelegate onEndGetComputerActionPropertiesDelegate;
        
        private System.Threading.SendOrPostCallback onGetComputerActionPropertiesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetComputerActionPropertiesDataDelegate;
        
        private EndOperationDelegate onEndGetComputerActionPropertiesDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetComputerActionPropertiesDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetListDataWithFieldInfoDelegate;
        
        private EndOperationDelegate onEndGetListDataWithFieldInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetListDataWithFieldInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetTreeViewItemsDelegate;
        
        private EndOperationDelegate onEndGetTreeViewItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTreeViewItemsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDecisionTableFromWorkflowDelegate;
        
        private EndOperationDelegate onEndGetDecisionTableFromWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onGetDecisionTableFromWorkflowCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetResultTableDataForWorkflowDelegate;
        
        private EndOperationDelegate onEndGetResultTableDataForWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onGetResultTableDataForWorkflowCompletedDelegate;
        
        private BeginOperationDelegate onBeginWriteLogDelegate;
        
        private EndOperationDelegate onEndWriteLogDelegate;
        
        private System.Threading.SendOrPostCallback onWriteLogCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAppContextForStorageDelegate;
        
        private EndOperationDelegate onEndSetAppContextForStorageDelegate;
        
        private System.Threading.SendOrPostCallback onSetAppContextForStorageCompletedDelegate;
        
        private BeginOperationDelegate onBeginResetAppContextForStorageDelegate;
        
        private EndOperationDelegate onEndResetAppContextForStorageDelegate;
        
        private System.Threading.SendOrPostCallback onResetAppContextForStorageCompletedDelegate;
        
        private BeginOperationDelegate onBeginEndSaveWorkflowDelegate;
        
        private EndOperationDelegate onEndEndSaveWorkflowDelegate;
        
        private System.Threading.SendOrPostCallback onEndSaveWorkflowCompletedDelegate;
        
        private BeginOperationDelegate onBeginAuthenticateDelegate;
        
        private EndOperationDelegate onEndAuthenticateDelegate;
        
        private System.Threading.SendOrPostCallback onAuthenticateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetActionTypePropertiesDelegate;
        
        private EndOperationDelegate onEndGetActionTypePropertiesDelegate;
        
        private System.Threading.SendOrPostCallback onGetActionTypePropertiesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCaseTypeTreeViewItemsDelegate;
        
        private EndOperationDelegate onEndGetCaseTypeTreeViewItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCaseTypeTreeViewItemsCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public WFDesignerServiceClient() {
        }
        
        public WFDesignerServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WFDesignerServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WFDesignerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WFDesignerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        ///Gets or sets the cookie container. Setting this property to null will cause the ClientBase to internally manages its own cookies, generally resulting in better performance over setting this to an explicit cookie container.
        ///</summary>
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieConta" +
                            "inerBindingElement.");
                }
            }
        }
        
        /// <summary>
        ///This event fires when the web service method GetToken has completed.
        ///</summary>
        public event System.EventHandler<GetTokenCompletedEventArgs> GetTokenCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetWorkflow has completed.
        ///</summary>
        public event System.EventHandler<GetWorkflowCompletedEventArgs> GetWorkflowCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetWorkflowLinkFromType has completed.
        ///</summary>
        public event System.EventHandler<GetWorkflowLinkFromTypeCompletedEventArgs> GetWorkflowLinkFromTypeCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetWorkflowLinkFromKey has completed.
        ///</summary>
        public event System.EventHandler<GetWorkflowLinkFromKeyCompletedEventArgs> GetWorkflowLinkFromKeyCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetWorkflowLinks has completed.
        ///</summary>
        public event System.EventHandler<GetWorkflowLinksCompletedEventArgs> GetWorkflowLinksCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetWFLinkPathsForWorkflowLink has completed.
        ///</summary>
        public event System.EventHandler<GetWFLinkPathsForWorkflowLinkCompletedEventArgs> GetWFLinkPathsForWorkflowLinkCompleted;
        
        /// <summary>
        ///This event fires when the web service method BeginSaveWorkflow has completed.
        ///</summary>
        public event System.EventHandler<BeginSaveWorkflowCompletedEventArgs> BeginSaveWorkflowCompleted;
        
        /// <summary>
        ///This event fires when the web service method BeginSave has completed.
        ///</summary>
        public event System.EventHandler<BeginSaveCompletedEventArgs> BeginSaveCompleted;
        
        /// <summary>
        ///This event fires when the web service method CommitLinkedPath has completed.
        ///</summary>
        public event System.EventHandler<CommitLinkedPathCompletedEventArgs> CommitLinkedPathCompleted;
        
        /// <summary>
        ///This event fires when the web service method CommitWorkflowLink has completed.
        ///</summary>
        public event System.EventHandler<CommitWorkflowLinkCompletedEventArgs> CommitWorkflowLinkCompleted;
        
        /// <summary>
        ///This event fires when the web service method SaveWorkflowLink has completed.
        ///</summary>
        public event System.EventHandler<SaveWorkflowLinkCompletedEventArgs> SaveWorkflowLinkCompleted;
        
        /// <summary>
        ///This event fires when the web service method SaveUnchangedWorkflowLink has completed.
        ///</summary>
        public event System.EventHandler<SaveUnchangedWorkflowLinkCompletedEventArgs> SaveUnchangedWorkflowLinkCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetListDataTable has completed.
        ///</summary>
        public event System.EventHandler<GetListDataTableCompletedEventArgs> GetListDataTableCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetListData has completed.
        ///</summary>
        public event System.EventHandler<GetListDataCompletedEventArgs> GetListDataCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetListSelected has completed.
        ///</summary>
        public event System.EventHandler<GetListSelectedCompletedEventArgs> GetListSelectedCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetBookItemType has completed.
        ///</summary>
        public event System.EventHandler<GetBookItemTypeCompletedEventArgs> GetBookItemTypeCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetBookName has completed.
        ///</summary>
        public event System.EventHandler<GetBookNameCompletedEventArgs> GetBookNameCompleted;
        
        /// <summary>
        ///This event fires when the web service method LoadConditionsForAutomaticDecision has completed.
        ///</summary>
        public event System.EventHandler<LoadConditionsForAutomaticDecisionCompletedEventArgs> LoadConditionsForAutomaticDecisionCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetComputerActionProperties has completed.
        ///</summary>
        public event System.EventHandler<GetComputerActionPropertiesCompletedEventArgs> GetComputerActionPropertiesCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetComputerActionPropertiesData has completed.
        ///</summary>
        public event System.EventHandler<GetComputerActionPropertiesDataCompletedEventArgs> GetComputerActionPropertiesDataCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetListDataWithFieldInfo has completed.
        ///</summary>
        public event System.EventHandler<GetListDataWithFieldInfoCompletedEventArgs> GetListDataWithFieldInfoCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetTreeViewItems has completed.
        ///</summary>
        public event System.EventHandler<GetTreeViewItemsCompletedEventArgs> GetTreeViewItemsCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetDecisionTableFromWorkflow has completed.
        ///</summary>
        public event System.EventHandler<GetDecisionTableFromWorkflowCompletedEventArgs> GetDecisionTableFromWorkflowCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetResultTableDataForWorkflow has completed.
        ///</summary>
        public event System.EventHandler<GetResultTableDataForWorkflowCompletedEventArgs> GetResultTableDataForWorkflowCompleted;
        
        /// <summary>
        ///This event fires when the web service method WriteLog has completed.
        ///</summary>
        public event System.EventHandler<WriteLogCompletedEventArgs> WriteLogCompleted;
        
        /// <summary>
        ///This event fires when the web service method SetAppContextForStorage has completed.
        ///</summary>
        public event System.EventHandler<SetAppContextForStorageCompletedEventArgs> SetAppContextForStorageCompleted;
        
        /// <summary>
        ///This event fires when the web service method ResetAppContextForStorage has completed.
        ///</summary>
        public event System.EventHandler<ResetAppContextForStorageCompletedEventArgs> ResetAppContextForStorageCompleted;
        
        /// <summary>
        ///This event fires when the web service method EndSaveWorkflow has completed.
        ///</summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndSaveWorkflowCompleted;
        
        /// <summary>
        ///This event fires when the web service method Authenticate has completed.
        ///</summary>
        public event System.EventHandler<AuthenticateCompletedEventArgs> AuthenticateCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetActionTypeProperties has completed.
        ///</summary>
        public event System.EventHandler<GetActionTypePropertiesCompletedEventArgs> GetActionTypePropertiesCompleted;
        
        /// <summary>
        ///This event fires when the web service method GetCaseTypeTreeViewItems has completed.
        ///</summary>
        public event System.EventHandler<GetCaseTypeTreeViewItemsCompletedEventArgs> GetCaseTypeTreeViewItemsCompleted;
        
        /// <summary>
        ///This event fires when the Open method has completed.
        ///</summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <summary>
        ///This event fires when the Close method has completed.
        ///</summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetToken(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetToken(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetToken(System.IAsyncResult result) {
            return base.Channel.EndGetToken(result);
        }
        
        private System.IAsyncResult OnBeginGetToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetToken(callback, asyncState);
        }
        
        private object[] OnEndGetToken(System.IAsyncResult result) {
            string retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetToken(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTokenCompleted(object state) {
            if ((this.GetTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTokenCompleted(this, new GetTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTokenAsync() {
            this.GetTokenAsync(null);
        }
        
        public void GetTokenAsync(object userState) {
            if ((this.onBeginGetTokenDelegate == null)) {
                this.onBeginGetTokenDelegate = new BeginOperationDelegate(this.OnBeginGetToken);
            }
            if ((this.onEndGetTokenDelegate == null)) {
                this.onEndGetTokenDelegate = new EndOperationDelegate(this.OnEndGetToken);
            }
            if ((this.onGetTokenCompletedDelegate == null)) {
                this.onGetTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTokenCompleted);
            }
            base.InvokeAsync(this.onBeginGetTokenDelegate, null, this.onEndGetTokenDelegate, this.onGetTokenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetWorkflow(string sToken, string sWFItemKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkflow(sToken, sWFItemKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Workflow Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetWorkflow(System.IAsyncResult result) {
            return base.Channel.EndGetWorkflow(result);
        }
        
        private System.IAsyncResult OnBeginGetWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sWFItemKey = ((string)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetWorkflow(sToken, sWFItemKey, callback, asyncState);
        }
        
        private object[] OnEndGetWorkflow(System.IAsyncResult result) {
            Workflow retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetWorkflow(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWorkflowCompleted(object state) {
            if ((this.GetWorkflowCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkflowCompleted(this, new GetWorkflowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkflowAsync(string sToken, string sWFItemKey) {
            this.GetWorkflowAsync(sToken, sWFItemKey, null);
        }
        
        public void GetWorkflowAsync(string sToken, string sWFItemKey, object userState) {
            if ((this.onBeginGetWorkflowDelegate == null)) {
                this.onBeginGetWorkflowDelegate = new BeginOperationDelegate(this.OnBeginGetWorkflow);
            }
            if ((this.onEndGetWorkflowDelegate == null)) {
                this.onEndGetWorkflowDelegate = new EndOperationDelegate(this.OnEndGetWorkflow);
            }
            if ((this.onGetWorkflowCompletedDelegate == null)) {
                this.onGetWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkflowCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkflowDelegate, new object[] {
                        sToken,
                        sWFItemKey}, this.onEndGetWorkflowDelegate, this.onGetWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetWorkflowLinkFromType(string sToken, LinkTypes LinkType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkflowLinkFromType(sToken, LinkType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowLink Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetWorkflowLinkFromType(System.IAsyncResult result) {
            return base.Channel.EndGetWorkflowLinkFromType(result);
        }
        
        private System.IAsyncResult OnBeginGetWorkflowLinkFromType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            LinkTypes LinkType = ((LinkTypes)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetWorkflowLinkFromType(sToken, LinkType, callback, asyncState);
        }
        
        private object[] OnEndGetWorkflowLinkFromType(System.IAsyncResult result) {
            WorkflowLink retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetWorkflowLinkFromType(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWorkflowLinkFromTypeCompleted(object state) {
            if ((this.GetWorkflowLinkFromTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkflowLinkFromTypeCompleted(this, new GetWorkflowLinkFromTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkflowLinkFromTypeAsync(string sToken, LinkTypes LinkType) {
            this.GetWorkflowLinkFromTypeAsync(sToken, LinkType, null);
        }
        
        public void GetWorkflowLinkFromTypeAsync(string sToken, LinkTypes LinkType, object userState) {
            if ((this.onBeginGetWorkflowLinkFromTypeDelegate == null)) {
                this.onBeginGetWorkflowLinkFromTypeDelegate = new BeginOperationDelegate(this.OnBeginGetWorkflowLinkFromType);
            }
            if ((this.onEndGetWorkflowLinkFromTypeDelegate == null)) {
                this.onEndGetWorkflowLinkFromTypeDelegate = new EndOperationDelegate(this.OnEndGetWorkflowLinkFromType);
            }
            if ((this.onGetWorkflowLinkFromTypeCompletedDelegate == null)) {
                this.onGetWorkflowLinkFromTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkflowLinkFromTypeCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkflowLinkFromTypeDelegate, new object[] {
                        sToken,
                        LinkType}, this.onEndGetWorkflowLinkFromTypeDelegate, this.onGetWorkflowLinkFromTypeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetWorkflowLinkFromKey(string sToken, string sLinkkey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkflowLinkFromKey(sToken, sLinkkey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowLink Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetWorkflowLinkFromKey(System.IAsyncResult result) {
            return base.Channel.EndGetWorkflowLinkFromKey(result);
        }
        
        private System.IAsyncResult OnBeginGetWorkflowLinkFromKey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sLinkkey = ((string)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetWorkflowLinkFromKey(sToken, sLinkkey, callback, asyncState);
        }
        
        private object[] OnEndGetWorkflowLinkFromKey(System.IAsyncResult result) {
            WorkflowLink retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetWorkflowLinkFromKey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWorkflowLinkFromKeyCompleted(object state) {
            if ((this.GetWorkflowLinkFromKeyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkflowLinkFromKeyCompleted(this, new GetWorkflowLinkFromKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkflowLinkFromKeyAsync(string sToken, string sLinkkey) {
            this.GetWorkflowLinkFromKeyAsync(sToken, sLinkkey, null);
        }
        
        public void GetWorkflowLinkFromKeyAsync(string sToken, string sLinkkey, object userState) {
            if ((this.onBeginGetWorkflowLinkFromKeyDelegate == null)) {
                this.onBeginGetWorkflowLinkFromKeyDelegate = new BeginOperationDelegate(this.OnBeginGetWorkflowLinkFromKey);
            }
            if ((this.onEndGetWorkflowLinkFromKeyDelegate == null)) {
                this.onEndGetWorkflowLinkFromKeyDelegate = new EndOperationDelegate(this.OnEndGetWorkflowLinkFromKey);
            }
            if ((this.onGetWorkflowLinkFromKeyCompletedDelegate == null)) {
                this.onGetWorkflowLinkFromKeyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkflowLinkFromKeyCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkflowLinkFromKeyDelegate, new object[] {
                        sToken,
                        sLinkkey}, this.onEndGetWorkflowLinkFromKeyDelegate, this.onGetWorkflowLinkFromKeyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetWorkflowLinks(string sToken, System.Collections.ObjectModel.ObservableCollection<string> asLinkKeys, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkflowLinks(sToken, asLinkKeys, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<WorkflowLink> Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetWorkflowLinks(System.IAsyncResult result) {
            return base.Channel.EndGetWorkflowLinks(result);
        }
        
        private System.IAsyncResult OnBeginGetWorkflowLinks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<string> asLinkKeys = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetWorkflowLinks(sToken, asLinkKeys, callback, asyncState);
        }
        
        private object[] OnEndGetWorkflowLinks(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WorkflowLink> retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetWorkflowLinks(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWorkflowLinksCompleted(object state) {
            if ((this.GetWorkflowLinksCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkflowLinksCompleted(this, new GetWorkflowLinksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkflowLinksAsync(string sToken, System.Collections.ObjectModel.ObservableCollection<string> asLinkKeys) {
            this.GetWorkflowLinksAsync(sToken, asLinkKeys, null);
        }
        
        public void GetWorkflowLinksAsync(string sToken, System.Collections.ObjectModel.ObservableCollection<string> asLinkKeys, object userState) {
            if ((this.onBeginGetWorkflowLinksDelegate == null)) {
                this.onBeginGetWorkflowLinksDelegate = new BeginOperationDelegate(this.OnBeginGetWorkflowLinks);
            }
            if ((this.onEndGetWorkflowLinksDelegate == null)) {
                this.onEndGetWorkflowLinksDelegate = new EndOperationDelegate(this.OnEndGetWorkflowLinks);
            }
            if ((this.onGetWorkflowLinksCompletedDelegate == null)) {
                this.onGetWorkflowLinksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkflowLinksCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkflowLinksDelegate, new object[] {
                        sToken,
                        asLinkKeys}, this.onEndGetWorkflowLinksDelegate, this.onGetWorkflowLinksCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetWFLinkPathsForWorkflowLink(WorkflowLink SourceLink, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWFLinkPathsForWorkflowLink(SourceLink, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<WFLinkPath> Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetWFLinkPathsForWorkflowLink(System.IAsyncResult result) {
            return base.Channel.EndGetWFLinkPathsForWorkflowLink(result);
        }
        
        private System.IAsyncResult OnBeginGetWFLinkPathsForWorkflowLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WorkflowLink SourceLink = ((WorkflowLink)(inValues[0]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetWFLinkPathsForWorkflowLink(SourceLink, callback, asyncState);
        }
        
        private object[] OnEndGetWFLinkPathsForWorkflowLink(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<WFLinkPath> retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetWFLinkPathsForWorkflowLink(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWFLinkPathsForWorkflowLinkCompleted(object state) {
            if ((this.GetWFLinkPathsForWorkflowLinkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWFLinkPathsForWorkflowLinkCompleted(this, new GetWFLinkPathsForWorkflowLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWFLinkPathsForWorkflowLinkAsync(WorkflowLink SourceLink) {
            this.GetWFLinkPathsForWorkflowLinkAsync(SourceLink, null);
        }
        
        public void GetWFLinkPathsForWorkflowLinkAsync(WorkflowLink SourceLink, object userState) {
            if ((this.onBeginGetWFLinkPathsForWorkflowLinkDelegate == null)) {
                this.onBeginGetWFLinkPathsForWorkflowLinkDelegate = new BeginOperationDelegate(this.OnBeginGetWFLinkPathsForWorkflowLink);
            }
            if ((this.onEndGetWFLinkPathsForWorkflowLinkDelegate == null)) {
                this.onEndGetWFLinkPathsForWorkflowLinkDelegate = new EndOperationDelegate(this.OnEndGetWFLinkPathsForWorkflowLink);
            }
            if ((this.onGetWFLinkPathsForWorkflowLinkCompletedDelegate == null)) {
                this.onGetWFLinkPathsForWorkflowLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWFLinkPathsForWorkflowLinkCompleted);
            }
            base.InvokeAsync(this.onBeginGetWFLinkPathsForWorkflowLinkDelegate, new object[] {
                        SourceLink}, this.onEndGetWFLinkPathsForWorkflowLinkDelegate, this.onGetWFLinkPathsForWorkflowLinkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginBeginSaveWorkflow(string sToken, Workflow oWorkflow, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginSaveWorkflow(sToken, oWorkflow, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndBeginSaveWorkflow(System.IAsyncResult result) {
            return base.Channel.EndBeginSaveWorkflow(result);
        }
        
        private System.IAsyncResult OnBeginBeginSaveWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            Workflow oWorkflow = ((Workflow)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginBeginSaveWorkflow(sToken, oWorkflow, callback, asyncState);
        }
        
        private object[] OnEndBeginSaveWorkflow(System.IAsyncResult result) {
            string retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndBeginSaveWorkflow(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBeginSaveWorkflowCompleted(object state) {
            if ((this.BeginSaveWorkflowCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginSaveWorkflowCompleted(this, new BeginSaveWorkflowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BeginSaveWorkflowAsync(string sToken, Workflow oWorkflow) {
            this.BeginSaveWorkflowAsync(sToken, oWorkflow, null);
        }
        
        public void BeginSaveWorkflowAsync(string sToken, Workflow oWorkflow, object userState) {
            if ((this.onBeginBeginSaveWorkflowDelegate == null)) {
                this.onBeginBeginSaveWorkflowDelegate = new BeginOperationDelegate(this.OnBeginBeginSaveWorkflow);
            }
            if ((this.onEndBeginSaveWorkflowDelegate == null)) {
                this.onEndBeginSaveWorkflowDelegate = new EndOperationDelegate(this.OnEndBeginSaveWorkflow);
            }
            if ((this.onBeginSaveWorkflowCompletedDelegate == null)) {
                this.onBeginSaveWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginSaveWorkflowCompleted);
            }
            base.InvokeAsync(this.onBeginBeginSaveWorkflowDelegate, new object[] {
                        sToken,
                        oWorkflow}, this.onEndBeginSaveWorkflowDelegate, this.onBeginSaveWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginBeginSave(string sToken, WorkflowBeginSaveData data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginSave(sToken, data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndBeginSave(System.IAsyncResult result) {
            return base.Channel.EndBeginSave(result);
        }
        
        private System.IAsyncResult OnBeginBeginSave(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            WorkflowBeginSaveData data = ((WorkflowBeginSaveData)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginBeginSave(sToken, data, callback, asyncState);
        }
        
        private object[] OnEndBeginSave(System.IAsyncResult result) {
            string retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndBeginSave(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBeginSaveCompleted(object state) {
            if ((this.BeginSaveCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginSaveCompleted(this, new BeginSaveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BeginSaveAsync(string sToken, WorkflowBeginSaveData data) {
            this.BeginSaveAsync(sToken, data, null);
        }
        
        public void BeginSaveAsync(string sToken, WorkflowBeginSaveData data, object userState) {
            if ((this.onBeginBeginSaveDelegate == null)) {
                this.onBeginBeginSaveDelegate = new BeginOperationDelegate(this.OnBeginBeginSave);
            }
            if ((this.onEndBeginSaveDelegate == null)) {
                this.onEndBeginSaveDelegate = new EndOperationDelegate(this.OnEndBeginSave);
            }
            if ((this.onBeginSaveCompletedDelegate == null)) {
                this.onBeginSaveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginSaveCompleted);
            }
            base.InvokeAsync(this.onBeginBeginSaveDelegate, new object[] {
                        sToken,
                        data}, this.onEndBeginSaveDelegate, this.onBeginSaveCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginCommitLinkedPath(string sToken, System.Collections.ObjectModel.ObservableCollection<WFLinkPath> WFLinkPathsToSave, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCommitLinkedPath(sToken, WFLinkPathsToSave, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndCommitLinkedPath(System.IAsyncResult result) {
            return base.Channel.EndCommitLinkedPath(result);
        }
        
        private System.IAsyncResult OnBeginCommitLinkedPath(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<WFLinkPath> WFLinkPathsToSave = ((System.Collections.ObjectModel.ObservableCollection<WFLinkPath>)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginCommitLinkedPath(sToken, WFLinkPathsToSave, callback, asyncState);
        }
        
        private object[] OnEndCommitLinkedPath(System.IAsyncResult result) {
            bool retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndCommitLinkedPath(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCommitLinkedPathCompleted(object state) {
            if ((this.CommitLinkedPathCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CommitLinkedPathCompleted(this, new CommitLinkedPathCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CommitLinkedPathAsync(string sToken, System.Collections.ObjectModel.ObservableCollection<WFLinkPath> WFLinkPathsToSave) {
            this.CommitLinkedPathAsync(sToken, WFLinkPathsToSave, null);
        }
        
        public void CommitLinkedPathAsync(string sToken, System.Collections.ObjectModel.ObservableCollection<WFLinkPath> WFLinkPathsToSave, object userState) {
            if ((this.onBeginCommitLinkedPathDelegate == null)) {
                this.onBeginCommitLinkedPathDelegate = new BeginOperationDelegate(this.OnBeginCommitLinkedPath);
            }
            if ((this.onEndCommitLinkedPathDelegate == null)) {
                this.onEndCommitLinkedPathDelegate = new EndOperationDelegate(this.OnEndCommitLinkedPath);
            }
            if ((this.onCommitLinkedPathCompletedDelegate == null)) {
                this.onCommitLinkedPathCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCommitLinkedPathCompleted);
            }
            base.InvokeAsync(this.onBeginCommitLinkedPathDelegate, new object[] {
                        sToken,
                        WFLinkPathsToSave}, this.onEndCommitLinkedPathDelegate, this.onCommitLinkedPathCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginCommitWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCommitWorkflowLink(sToken, WFLinkToSave, iWFLinkSequence, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowLink Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndCommitWorkflowLink(System.IAsyncResult result) {
            return base.Channel.EndCommitWorkflowLink(result);
        }
        
        private System.IAsyncResult OnBeginCommitWorkflowLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            WorkflowLink WFLinkToSave = ((WorkflowLink)(inValues[1]));
            int iWFLinkSequence = ((int)(inValues[2]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginCommitWorkflowLink(sToken, WFLinkToSave, iWFLinkSequence, callback, asyncState);
        }
        
        private object[] OnEndCommitWorkflowLink(System.IAsyncResult result) {
            WorkflowLink retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndCommitWorkflowLink(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCommitWorkflowLinkCompleted(object state) {
            if ((this.CommitWorkflowLinkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CommitWorkflowLinkCompleted(this, new CommitWorkflowLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CommitWorkflowLinkAsync(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence) {
            this.CommitWorkflowLinkAsync(sToken, WFLinkToSave, iWFLinkSequence, null);
        }
        
        public void CommitWorkflowLinkAsync(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, object userState) {
            if ((this.onBeginCommitWorkflowLinkDelegate == null)) {
                this.onBeginCommitWorkflowLinkDelegate = new BeginOperationDelegate(this.OnBeginCommitWorkflowLink);
            }
            if ((this.onEndCommitWorkflowLinkDelegate == null)) {
                this.onEndCommitWorkflowLinkDelegate = new EndOperationDelegate(this.OnEndCommitWorkflowLink);
            }
            if ((this.onCommitWorkflowLinkCompletedDelegate == null)) {
                this.onCommitWorkflowLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCommitWorkflowLinkCompleted);
            }
            base.InvokeAsync(this.onBeginCommitWorkflowLinkDelegate, new object[] {
                        sToken,
                        WFLinkToSave,
                        iWFLinkSequence}, this.onEndCommitWorkflowLinkDelegate, this.onCommitWorkflowLinkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginSaveWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveWorkflowLink(sToken, WFLinkToSave, iWFLinkSequence, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveWorkflowLinkResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndSaveWorkflowLink(System.IAsyncResult result) {
            return base.Channel.EndSaveWorkflowLink(result);
        }
        
        private System.IAsyncResult OnBeginSaveWorkflowLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            WorkflowLink WFLinkToSave = ((WorkflowLink)(inValues[1]));
            int iWFLinkSequence = ((int)(inValues[2]));
            string sSenderId = ((string)(inValues[3]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginSaveWorkflowLink(sToken, WFLinkToSave, iWFLinkSequence, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndSaveWorkflowLink(System.IAsyncResult result) {
            SaveWorkflowLinkResult retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndSaveWorkflowLink(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveWorkflowLinkCompleted(object state) {
            if ((this.SaveWorkflowLinkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveWorkflowLinkCompleted(this, new SaveWorkflowLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveWorkflowLinkAsync(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, string sSenderId) {
            this.SaveWorkflowLinkAsync(sToken, WFLinkToSave, iWFLinkSequence, sSenderId, null);
        }
        
        public void SaveWorkflowLinkAsync(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, string sSenderId, object userState) {
            if ((this.onBeginSaveWorkflowLinkDelegate == null)) {
                this.onBeginSaveWorkflowLinkDelegate = new BeginOperationDelegate(this.OnBeginSaveWorkflowLink);
            }
            if ((this.onEndSaveWorkflowLinkDelegate == null)) {
                this.onEndSaveWorkflowLinkDelegate = new EndOperationDelegate(this.OnEndSaveWorkflowLink);
            }
            if ((this.onSaveWorkflowLinkCompletedDelegate == null)) {
                this.onSaveWorkflowLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveWorkflowLinkCompleted);
            }
            base.InvokeAsync(this.onBeginSaveWorkflowLinkDelegate, new object[] {
                        sToken,
                        WFLinkToSave,
                        iWFLinkSequence,
                        sSenderId}, this.onEndSaveWorkflowLinkDelegate, this.onSaveWorkflowLinkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginSaveUnchangedWorkflowLink(string sToken, UnchangedWorkflowLinkData data, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveUnchangedWorkflowLink(sToken, data, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveWorkflowLinkResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndSaveUnchangedWorkflowLink(System.IAsyncResult result) {
            return base.Channel.EndSaveUnchangedWorkflowLink(result);
        }
        
        private System.IAsyncResult OnBeginSaveUnchangedWorkflowLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            UnchangedWorkflowLinkData data = ((UnchangedWorkflowLinkData)(inValues[1]));
            string sSenderId = ((string)(inValues[2]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginSaveUnchangedWorkflowLink(sToken, data, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndSaveUnchangedWorkflowLink(System.IAsyncResult result) {
            SaveWorkflowLinkResult retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndSaveUnchangedWorkflowLink(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveUnchangedWorkflowLinkCompleted(object state) {
            if ((this.SaveUnchangedWorkflowLinkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveUnchangedWorkflowLinkCompleted(this, new SaveUnchangedWorkflowLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveUnchangedWorkflowLinkAsync(string sToken, UnchangedWorkflowLinkData data, string sSenderId) {
            this.SaveUnchangedWorkflowLinkAsync(sToken, data, sSenderId, null);
        }
        
        public void SaveUnchangedWorkflowLinkAsync(string sToken, UnchangedWorkflowLinkData data, string sSenderId, object userState) {
            if ((this.onBeginSaveUnchangedWorkflowLinkDelegate == null)) {
                this.onBeginSaveUnchangedWorkflowLinkDelegate = new BeginOperationDelegate(this.OnBeginSaveUnchangedWorkflowLink);
            }
            if ((this.onEndSaveUnchangedWorkflowLinkDelegate == null)) {
                this.onEndSaveUnchangedWorkflowLinkDelegate = new EndOperationDelegate(this.OnEndSaveUnchangedWorkflowLink);
            }
            if ((this.onSaveUnchangedWorkflowLinkCompletedDelegate == null)) {
                this.onSaveUnchangedWorkflowLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUnchangedWorkflowLinkCompleted);
            }
            base.InvokeAsync(this.onBeginSaveUnchangedWorkflowLinkDelegate, new object[] {
                        sToken,
                        data,
                        sSenderId}, this.onEndSaveUnchangedWorkflowLinkDelegate, this.onSaveUnchangedWorkflowLinkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetListDataTable(string sToken, string sListType, string sSortField, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListDataTable(sToken, sListType, sSortField, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<DropDownItem> Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetListDataTable(System.IAsyncResult result) {
            return base.Channel.EndGetListDataTable(result);
        }
        
        private System.IAsyncResult OnBeginGetListDataTable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sListType = ((string)(inValues[1]));
            string sSortField = ((string)(inValues[2]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetListDataTable(sToken, sListType, sSortField, callback, asyncState);
        }
        
        private object[] OnEndGetListDataTable(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<DropDownItem> retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetListDataTable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetListDataTableCompleted(object state) {
            if ((this.GetListDataTableCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetListDataTableCompleted(this, new GetListDataTableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetListDataTableAsync(string sToken, string sListType, string sSortField) {
            this.GetListDataTableAsync(sToken, sListType, sSortField, null);
        }
        
        public void GetListDataTableAsync(string sToken, string sListType, string sSortField, object userState) {
            if ((this.onBeginGetListDataTableDelegate == null)) {
                this.onBeginGetListDataTableDelegate = new BeginOperationDelegate(this.OnBeginGetListDataTable);
            }
            if ((this.onEndGetListDataTableDelegate == null)) {
                this.onEndGetListDataTableDelegate = new EndOperationDelegate(this.OnEndGetListDataTable);
            }
            if ((this.onGetListDataTableCompletedDelegate == null)) {
                this.onGetListDataTableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListDataTableCompleted);
            }
            base.InvokeAsync(this.onBeginGetListDataTableDelegate, new object[] {
                        sToken,
                        sListType,
                        sSortField}, this.onEndGetListDataTableDelegate, this.onGetListDataTableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetListData(string sToken, string sListType, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListData(sToken, sListType, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListData Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetListData(System.IAsyncResult result) {
            return base.Channel.EndGetListData(result);
        }
        
        private System.IAsyncResult OnBeginGetListData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sListType = ((string)(inValues[1]));
            string sSenderId = ((string)(inValues[2]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetListData(sToken, sListType, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndGetListData(System.IAsyncResult result) {
            ListData retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetListData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetListDataCompleted(object state) {
            if ((this.GetListDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetListDataCompleted(this, new GetListDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetListDataAsync(string sToken, string sListType, string sSenderId) {
            this.GetListDataAsync(sToken, sListType, sSenderId, null);
        }
        
        public void GetListDataAsync(string sToken, string sListType, string sSenderId, object userState) {
            if ((this.onBeginGetListDataDelegate == null)) {
                this.onBeginGetListDataDelegate = new BeginOperationDelegate(this.OnBeginGetListData);
            }
            if ((this.onEndGetListDataDelegate == null)) {
                this.onEndGetListDataDelegate = new EndOperationDelegate(this.OnEndGetListData);
            }
            if ((this.onGetListDataCompletedDelegate == null)) {
                this.onGetListDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetListDataDelegate, new object[] {
                        sToken,
                        sListType,
                        sSenderId}, this.onEndGetListDataDelegate, this.onGetListDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetListSelected(string sToken, string sListType, string sSelectedValue, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListSelected(sToken, sListType, sSelectedValue, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSelected Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetListSelected(System.IAsyncResult result) {
            return base.Channel.EndGetListSelected(result);
        }
        
        private System.IAsyncResult OnBeginGetListSelected(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sListType = ((string)(inValues[1]));
            string sSelectedValue = ((string)(inValues[2]));
            string sSenderId = ((string)(inValues[3]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetListSelected(sToken, sListType, sSelectedValue, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndGetListSelected(System.IAsyncResult result) {
            ListSelected retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetListSelected(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetListSelectedCompleted(object state) {
            if ((this.GetListSelectedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetListSelectedCompleted(this, new GetListSelectedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetListSelectedAsync(string sToken, string sListType, string sSelectedValue, string sSenderId) {
            this.GetListSelectedAsync(sToken, sListType, sSelectedValue, sSenderId, null);
        }
        
        public void GetListSelectedAsync(string sToken, string sListType, string sSelectedValue, string sSenderId, object userState) {
            if ((this.onBeginGetListSelectedDelegate == null)) {
                this.onBeginGetListSelectedDelegate = new BeginOperationDelegate(this.OnBeginGetListSelected);
            }
            if ((this.onEndGetListSelectedDelegate == null)) {
                this.onEndGetListSelectedDelegate = new EndOperationDelegate(this.OnEndGetListSelected);
            }
            if ((this.onGetListSelectedCompletedDelegate == null)) {
                this.onGetListSelectedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListSelectedCompleted);
            }
            base.InvokeAsync(this.onBeginGetListSelectedDelegate, new object[] {
                        sToken,
                        sListType,
                        sSelectedValue,
                        sSenderId}, this.onEndGetListSelectedDelegate, this.onGetListSelectedCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetBookItemType(string sBookKey, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBookItemType(sBookKey, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BookItemType Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetBookItemType(System.IAsyncResult result) {
            return base.Channel.EndGetBookItemType(result);
        }
        
        private System.IAsyncResult OnBeginGetBookItemType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sBookKey = ((string)(inValues[0]));
            string sSenderId = ((string)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetBookItemType(sBookKey, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndGetBookItemType(System.IAsyncResult result) {
            BookItemType retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetBookItemType(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBookItemTypeCompleted(object state) {
            if ((this.GetBookItemTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetBookItemTypeCompleted(this, new GetBookItemTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBookItemTypeAsync(string sBookKey, string sSenderId) {
            this.GetBookItemTypeAsync(sBookKey, sSenderId, null);
        }
        
        public void GetBookItemTypeAsync(string sBookKey, string sSenderId, object userState) {
            if ((this.onBeginGetBookItemTypeDelegate == null)) {
                this.onBeginGetBookItemTypeDelegate = new BeginOperationDelegate(this.OnBeginGetBookItemType);
            }
            if ((this.onEndGetBookItemTypeDelegate == null)) {
                this.onEndGetBookItemTypeDelegate = new EndOperationDelegate(this.OnEndGetBookItemType);
            }
            if ((this.onGetBookItemTypeCompletedDelegate == null)) {
                this.onGetBookItemTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBookItemTypeCompleted);
            }
            base.InvokeAsync(this.onBeginGetBookItemTypeDelegate, new object[] {
                        sBookKey,
                        sSenderId}, this.onEndGetBookItemTypeDelegate, this.onGetBookItemTypeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetBookName(string sBookKey, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBookName(sBookKey, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BookName Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetBookName(System.IAsyncResult result) {
            return base.Channel.EndGetBookName(result);
        }
        
        private System.IAsyncResult OnBeginGetBookName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sBookKey = ((string)(inValues[0]));
            string sSenderId = ((string)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetBookName(sBookKey, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndGetBookName(System.IAsyncResult result) {
            BookName retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetBookName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBookNameCompleted(object state) {
            if ((this.GetBookNameCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetBookNameCompleted(this, new GetBookNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBookNameAsync(string sBookKey, string sSenderId) {
            this.GetBookNameAsync(sBookKey, sSenderId, null);
        }
        
        public void GetBookNameAsync(string sBookKey, string sSenderId, object userState) {
            if ((this.onBeginGetBookNameDelegate == null)) {
                this.onBeginGetBookNameDelegate = new BeginOperationDelegate(this.OnBeginGetBookName);
            }
            if ((this.onEndGetBookNameDelegate == null)) {
                this.onEndGetBookNameDelegate = new EndOperationDelegate(this.OnEndGetBookName);
            }
            if ((this.onGetBookNameCompletedDelegate == null)) {
                this.onGetBookNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBookNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetBookNameDelegate, new object[] {
                        sBookKey,
                        sSenderId}, this.onEndGetBookNameDelegate, this.onGetBookNameCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginLoadConditionsForAutomaticDecision(string sToken, WorkflowAutomaticDecisionLink wfLink, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadConditionsForAutomaticDecision(sToken, wfLink, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveWorkflowLinkResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndLoadConditionsForAutomaticDecision(System.IAsyncResult result) {
            return base.Channel.EndLoadConditionsForAutomaticDecision(result);
        }
        
        private System.IAsyncResult OnBeginLoadConditionsForAutomaticDecision(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            WorkflowAutomaticDecisionLink wfLink = ((WorkflowAutomaticDecisionLink)(inValues[1]));
            string sSenderId = ((string)(inValues[2]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginLoadConditionsForAutomaticDecision(sToken, wfLink, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndLoadConditionsForAutomaticDecision(System.IAsyncResult result) {
            SaveWorkflowLinkResult retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndLoadConditionsForAutomaticDecision(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoadConditionsForAutomaticDecisionCompleted(object state) {
            if ((this.LoadConditionsForAutomaticDecisionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadConditionsForAutomaticDecisionCompleted(this, new LoadConditionsForAutomaticDecisionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadConditionsForAutomaticDecisionAsync(string sToken, WorkflowAutomaticDecisionLink wfLink, string sSenderId) {
            this.LoadConditionsForAutomaticDecisionAsync(sToken, wfLink, sSenderId, null);
        }
        
        public void LoadConditionsForAutomaticDecisionAsync(string sToken, WorkflowAutomaticDecisionLink wfLink, string sSenderId, object userState) {
            if ((this.onBeginLoadConditionsForAutomaticDecisionDelegate == null)) {
                this.onBeginLoadConditionsForAutomaticDecisionDelegate = new BeginOperationDelegate(this.OnBeginLoadConditionsForAutomaticDecision);
            }
            if ((this.onEndLoadConditionsForAutomaticDecisionDelegate == null)) {
                this.onEndLoadConditionsForAutomaticDecisionDelegate = new EndOperationDelegate(this.OnEndLoadConditionsForAutomaticDecision);
            }
            if ((this.onLoadConditionsForAutomaticDecisionCompletedDelegate == null)) {
                this.onLoadConditionsForAutomaticDecisionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadConditionsForAutomaticDecisionCompleted);
            }
            base.InvokeAsync(this.onBeginLoadConditionsForAutomaticDecisionDelegate, new object[] {
                        sToken,
                        wfLink,
                        sSenderId}, this.onEndLoadConditionsForAutomaticDecisionDelegate, this.onLoadConditionsForAutomaticDecisionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetComputerActionProperties(string sToken, WorkflowComputerActionLink WFComputerLink, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetComputerActionProperties(sToken, WFComputerLink, CallMethod, StandardAction, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ComputerActionProperties Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetComputerActionProperties(System.IAsyncResult result) {
            return base.Channel.EndGetComputerActionProperties(result);
        }
        
        private System.IAsyncResult OnBeginGetComputerActionProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            WorkflowComputerActionLink WFComputerLink = ((WorkflowComputerActionLink)(inValues[1]));
            ComputerActionCallMethods CallMethod = ((ComputerActionCallMethods)(inValues[2]));
            StandardActionTypes StandardAction = ((StandardActionTypes)(inValues[3]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetComputerActionProperties(sToken, WFComputerLink, CallMethod, StandardAction, callback, asyncState);
        }
        
        private object[] OnEndGetComputerActionProperties(System.IAsyncResult result) {
            ComputerActionProperties retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetComputerActionProperties(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetComputerActionPropertiesCompleted(object state) {
            if ((this.GetComputerActionPropertiesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetComputerActionPropertiesCompleted(this, new GetComputerActionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetComputerActionPropertiesAsync(string sToken, WorkflowComputerActionLink WFComputerLink, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction) {
            this.GetComputerActionPropertiesAsync(sToken, WFComputerLink, CallMethod, StandardAction, null);
        }
        
        public void GetComputerActionPropertiesAsync(string sToken, WorkflowComputerActionLink WFComputerLink, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, object userState) {
            if ((this.onBeginGetComputerActionPropertiesDelegate == null)) {
                this.onBeginGetComputerActionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetComputerActionProperties);
            }
            if ((this.onEndGetComputerActionPropertiesDelegate == null)) {
                this.onEndGetComputerActionPropertiesDelegate = new EndOperationDelegate(this.OnEndGetComputerActionProperties);
            }
            if ((this.onGetComputerActionPropertiesCompletedDelegate == null)) {
                this.onGetComputerActionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetComputerActionPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetComputerActionPropertiesDelegate, new object[] {
                        sToken,
                        WFComputerLink,
                        CallMethod,
                        StandardAction}, this.onEndGetComputerActionPropertiesDelegate, this.onGetComputerActionPropertiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetComputerActionPropertiesData(string sToken, string sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetComputerActionPropertiesData(sToken, sWFLinkItemKey, CallMethod, StandardAction, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ComputerActionProperties Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetComputerActionPropertiesData(System.IAsyncResult result) {
            return base.Channel.EndGetComputerActionPropertiesData(result);
        }
        
        private System.IAsyncResult OnBeginGetComputerActionPropertiesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sWFLinkItemKey = ((string)(inValues[1]));
            ComputerActionCallMethods CallMethod = ((ComputerActionCallMethods)(inValues[2]));
            StandardActionTypes StandardAction = ((StandardActionTypes)(inValues[3]));
            string sSenderId = ((string)(inValues[4]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetComputerActionPropertiesData(sToken, sWFLinkItemKey, CallMethod, StandardAction, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndGetComputerActionPropertiesData(System.IAsyncResult result) {
            ComputerActionProperties retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetComputerActionPropertiesData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetComputerActionPropertiesDataCompleted(object state) {
            if ((this.GetComputerActionPropertiesDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetComputerActionPropertiesDataCompleted(this, new GetComputerActionPropertiesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetComputerActionPropertiesDataAsync(string sToken, string sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, string sSenderId) {
            this.GetComputerActionPropertiesDataAsync(sToken, sWFLinkItemKey, CallMethod, StandardAction, sSenderId, null);
        }
        
        public void GetComputerActionPropertiesDataAsync(string sToken, string sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, string sSenderId, object userState) {
            if ((this.onBeginGetComputerActionPropertiesDataDelegate == null)) {
                this.onBeginGetComputerActionPropertiesDataDelegate = new BeginOperationDelegate(this.OnBeginGetComputerActionPropertiesData);
            }
            if ((this.onEndGetComputerActionPropertiesDataDelegate == null)) {
                this.onEndGetComputerActionPropertiesDataDelegate = new EndOperationDelegate(this.OnEndGetComputerActionPropertiesData);
            }
            if ((this.onGetComputerActionPropertiesDataCompletedDelegate == null)) {
                this.onGetComputerActionPropertiesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetComputerActionPropertiesDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetComputerActionPropertiesDataDelegate, new object[] {
                        sToken,
                        sWFLinkItemKey,
                        CallMethod,
                        StandardAction,
                        sSenderId}, this.onEndGetComputerActionPropertiesDataDelegate, this.onGetComputerActionPropertiesDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetListDataWithFieldInfo(string sToken, string sListType, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetListDataWithFieldInfo(sToken, sListType, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DropDownFieldInfo Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetListDataWithFieldInfo(System.IAsyncResult result) {
            return base.Channel.EndGetListDataWithFieldInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetListDataWithFieldInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sListType = ((string)(inValues[1]));
            string sSenderId = ((string)(inValues[2]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetListDataWithFieldInfo(sToken, sListType, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndGetListDataWithFieldInfo(System.IAsyncResult result) {
            DropDownFieldInfo retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetListDataWithFieldInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetListDataWithFieldInfoCompleted(object state) {
            if ((this.GetListDataWithFieldInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetListDataWithFieldInfoCompleted(this, new GetListDataWithFieldInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetListDataWithFieldInfoAsync(string sToken, string sListType, string sSenderId) {
            this.GetListDataWithFieldInfoAsync(sToken, sListType, sSenderId, null);
        }
        
        public void GetListDataWithFieldInfoAsync(string sToken, string sListType, string sSenderId, object userState) {
            if ((this.onBeginGetListDataWithFieldInfoDelegate == null)) {
                this.onBeginGetListDataWithFieldInfoDelegate = new BeginOperationDelegate(this.OnBeginGetListDataWithFieldInfo);
            }
            if ((this.onEndGetListDataWithFieldInfoDelegate == null)) {
                this.onEndGetListDataWithFieldInfoDelegate = new EndOperationDelegate(this.OnEndGetListDataWithFieldInfo);
            }
            if ((this.onGetListDataWithFieldInfoCompletedDelegate == null)) {
                this.onGetListDataWithFieldInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetListDataWithFieldInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetListDataWithFieldInfoDelegate, new object[] {
                        sToken,
                        sListType,
                        sSenderId}, this.onEndGetListDataWithFieldInfoDelegate, this.onGetListDataWithFieldInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetTreeViewItems(string sToken, string sParentKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTreeViewItems(sToken, sParentKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetTreeViewItems(System.IAsyncResult result) {
            return base.Channel.EndGetTreeViewItems(result);
        }
        
        private System.IAsyncResult OnBeginGetTreeViewItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sParentKey = ((string)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetTreeViewItems(sToken, sParentKey, callback, asyncState);
        }
        
        private object[] OnEndGetTreeViewItems(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetTreeViewItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTreeViewItemsCompleted(object state) {
            if ((this.GetTreeViewItemsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTreeViewItemsCompleted(this, new GetTreeViewItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTreeViewItemsAsync(string sToken, string sParentKey) {
            this.GetTreeViewItemsAsync(sToken, sParentKey, null);
        }
        
        public void GetTreeViewItemsAsync(string sToken, string sParentKey, object userState) {
            if ((this.onBeginGetTreeViewItemsDelegate == null)) {
                this.onBeginGetTreeViewItemsDelegate = new BeginOperationDelegate(this.OnBeginGetTreeViewItems);
            }
            if ((this.onEndGetTreeViewItemsDelegate == null)) {
                this.onEndGetTreeViewItemsDelegate = new EndOperationDelegate(this.OnEndGetTreeViewItems);
            }
            if ((this.onGetTreeViewItemsCompletedDelegate == null)) {
                this.onGetTreeViewItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTreeViewItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTreeViewItemsDelegate, new object[] {
                        sToken,
                        sParentKey}, this.onEndGetTreeViewItemsDelegate, this.onGetTreeViewItemsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetDecisionTableFromWorkflow(string sToken, string sSubworkflowKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDecisionTableFromWorkflow(sToken, sSubworkflowKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<DropDownItem> Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetDecisionTableFromWorkflow(System.IAsyncResult result) {
            return base.Channel.EndGetDecisionTableFromWorkflow(result);
        }
        
        private System.IAsyncResult OnBeginGetDecisionTableFromWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sSubworkflowKey = ((string)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetDecisionTableFromWorkflow(sToken, sSubworkflowKey, callback, asyncState);
        }
        
        private object[] OnEndGetDecisionTableFromWorkflow(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<DropDownItem> retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetDecisionTableFromWorkflow(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDecisionTableFromWorkflowCompleted(object state) {
            if ((this.GetDecisionTableFromWorkflowCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDecisionTableFromWorkflowCompleted(this, new GetDecisionTableFromWorkflowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDecisionTableFromWorkflowAsync(string sToken, string sSubworkflowKey) {
            this.GetDecisionTableFromWorkflowAsync(sToken, sSubworkflowKey, null);
        }
        
        public void GetDecisionTableFromWorkflowAsync(string sToken, string sSubworkflowKey, object userState) {
            if ((this.onBeginGetDecisionTableFromWorkflowDelegate == null)) {
                this.onBeginGetDecisionTableFromWorkflowDelegate = new BeginOperationDelegate(this.OnBeginGetDecisionTableFromWorkflow);
            }
            if ((this.onEndGetDecisionTableFromWorkflowDelegate == null)) {
                this.onEndGetDecisionTableFromWorkflowDelegate = new EndOperationDelegate(this.OnEndGetDecisionTableFromWorkflow);
            }
            if ((this.onGetDecisionTableFromWorkflowCompletedDelegate == null)) {
                this.onGetDecisionTableFromWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDecisionTableFromWorkflowCompleted);
            }
            base.InvokeAsync(this.onBeginGetDecisionTableFromWorkflowDelegate, new object[] {
                        sToken,
                        sSubworkflowKey}, this.onEndGetDecisionTableFromWorkflowDelegate, this.onGetDecisionTableFromWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetResultTableDataForWorkflow(string sToken, string sWorkflowItemKey, string sSenderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetResultTableDataForWorkflow(sToken, sWorkflowItemKey, sSenderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowTableData Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetResultTableDataForWorkflow(System.IAsyncResult result) {
            return base.Channel.EndGetResultTableDataForWorkflow(result);
        }
        
        private System.IAsyncResult OnBeginGetResultTableDataForWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            string sWorkflowItemKey = ((string)(inValues[1]));
            string sSenderId = ((string)(inValues[2]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetResultTableDataForWorkflow(sToken, sWorkflowItemKey, sSenderId, callback, asyncState);
        }
        
        private object[] OnEndGetResultTableDataForWorkflow(System.IAsyncResult result) {
            WorkflowTableData retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetResultTableDataForWorkflow(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetResultTableDataForWorkflowCompleted(object state) {
            if ((this.GetResultTableDataForWorkflowCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetResultTableDataForWorkflowCompleted(this, new GetResultTableDataForWorkflowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetResultTableDataForWorkflowAsync(string sToken, string sWorkflowItemKey, string sSenderId) {
            this.GetResultTableDataForWorkflowAsync(sToken, sWorkflowItemKey, sSenderId, null);
        }
        
        public void GetResultTableDataForWorkflowAsync(string sToken, string sWorkflowItemKey, string sSenderId, object userState) {
            if ((this.onBeginGetResultTableDataForWorkflowDelegate == null)) {
                this.onBeginGetResultTableDataForWorkflowDelegate = new BeginOperationDelegate(this.OnBeginGetResultTableDataForWorkflow);
            }
            if ((this.onEndGetResultTableDataForWorkflowDelegate == null)) {
                this.onEndGetResultTableDataForWorkflowDelegate = new EndOperationDelegate(this.OnEndGetResultTableDataForWorkflow);
            }
            if ((this.onGetResultTableDataForWorkflowCompletedDelegate == null)) {
                this.onGetResultTableDataForWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetResultTableDataForWorkflowCompleted);
            }
            base.InvokeAsync(this.onBeginGetResultTableDataForWorkflowDelegate, new object[] {
                        sToken,
                        sWorkflowItemKey,
                        sSenderId}, this.onEndGetResultTableDataForWorkflowDelegate, this.onGetResultTableDataForWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginWriteLog(ClientLogMetaData ClientLog, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWriteLog(ClientLog, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndWriteLog(System.IAsyncResult result) {
            return base.Channel.EndWriteLog(result);
        }
        
        private System.IAsyncResult OnBeginWriteLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ClientLogMetaData ClientLog = ((ClientLogMetaData)(inValues[0]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginWriteLog(ClientLog, callback, asyncState);
        }
        
        private object[] OnEndWriteLog(System.IAsyncResult result) {
            bool retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndWriteLog(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWriteLogCompleted(object state) {
            if ((this.WriteLogCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.WriteLogCompleted(this, new WriteLogCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void WriteLogAsync(ClientLogMetaData ClientLog) {
            this.WriteLogAsync(ClientLog, null);
        }
        
        public void WriteLogAsync(ClientLogMetaData ClientLog, object userState) {
            if ((this.onBeginWriteLogDelegate == null)) {
                this.onBeginWriteLogDelegate = new BeginOperationDelegate(this.OnBeginWriteLog);
            }
            if ((this.onEndWriteLogDelegate == null)) {
                this.onEndWriteLogDelegate = new EndOperationDelegate(this.OnEndWriteLog);
            }
            if ((this.onWriteLogCompletedDelegate == null)) {
                this.onWriteLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWriteLogCompleted);
            }
            base.InvokeAsync(this.onBeginWriteLogDelegate, new object[] {
                        ClientLog}, this.onEndWriteLogDelegate, this.onWriteLogCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginSetAppContextForStorage(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAppContextForStorage(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowStorageContext Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndSetAppContextForStorage(System.IAsyncResult result) {
            return base.Channel.EndSetAppContextForStorage(result);
        }
        
        private System.IAsyncResult OnBeginSetAppContextForStorage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginSetAppContextForStorage(callback, asyncState);
        }
        
        private object[] OnEndSetAppContextForStorage(System.IAsyncResult result) {
            WorkflowStorageContext retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndSetAppContextForStorage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetAppContextForStorageCompleted(object state) {
            if ((this.SetAppContextForStorageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetAppContextForStorageCompleted(this, new SetAppContextForStorageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAppContextForStorageAsync() {
            this.SetAppContextForStorageAsync(null);
        }
        
        public void SetAppContextForStorageAsync(object userState) {
            if ((this.onBeginSetAppContextForStorageDelegate == null)) {
                this.onBeginSetAppContextForStorageDelegate = new BeginOperationDelegate(this.OnBeginSetAppContextForStorage);
            }
            if ((this.onEndSetAppContextForStorageDelegate == null)) {
                this.onEndSetAppContextForStorageDelegate = new EndOperationDelegate(this.OnEndSetAppContextForStorage);
            }
            if ((this.onSetAppContextForStorageCompletedDelegate == null)) {
                this.onSetAppContextForStorageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAppContextForStorageCompleted);
            }
            base.InvokeAsync(this.onBeginSetAppContextForStorageDelegate, null, this.onEndSetAppContextForStorageDelegate, this.onSetAppContextForStorageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginResetAppContextForStorage(WorkflowStorageContext WFContext, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetAppContextForStorage(WFContext, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndResetAppContextForStorage(System.IAsyncResult result) {
            return base.Channel.EndResetAppContextForStorage(result);
        }
        
        private System.IAsyncResult OnBeginResetAppContextForStorage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WorkflowStorageContext WFContext = ((WorkflowStorageContext)(inValues[0]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginResetAppContextForStorage(WFContext, callback, asyncState);
        }
        
        private object[] OnEndResetAppContextForStorage(System.IAsyncResult result) {
            bool retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndResetAppContextForStorage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResetAppContextForStorageCompleted(object state) {
            if ((this.ResetAppContextForStorageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResetAppContextForStorageCompleted(this, new ResetAppContextForStorageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetAppContextForStorageAsync(WorkflowStorageContext WFContext) {
            this.ResetAppContextForStorageAsync(WFContext, null);
        }
        
        public void ResetAppContextForStorageAsync(WorkflowStorageContext WFContext, object userState) {
            if ((this.onBeginResetAppContextForStorageDelegate == null)) {
                this.onBeginResetAppContextForStorageDelegate = new BeginOperationDelegate(this.OnBeginResetAppContextForStorage);
            }
            if ((this.onEndResetAppContextForStorageDelegate == null)) {
                this.onEndResetAppContextForStorageDelegate = new EndOperationDelegate(this.OnEndResetAppContextForStorage);
            }
            if ((this.onResetAppContextForStorageCompletedDelegate == null)) {
                this.onResetAppContextForStorageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetAppContextForStorageCompleted);
            }
            base.InvokeAsync(this.onBeginResetAppContextForStorageDelegate, new object[] {
                        WFContext}, this.onEndResetAppContextForStorageDelegate, this.onResetAppContextForStorageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginEndSaveWorkflow(string sOldWFKey, string sNewWFKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndSaveWorkflow(sOldWFKey, sNewWFKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndEndSaveWorkflow(System.IAsyncResult result) {
            base.Channel.EndEndSaveWorkflow(result);
        }
        
        private System.IAsyncResult OnBeginEndSaveWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sOldWFKey = ((string)(inValues[0]));
            string sNewWFKey = ((string)(inValues[1]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginEndSaveWorkflow(sOldWFKey, sNewWFKey, callback, asyncState);
        }
        
        private object[] OnEndEndSaveWorkflow(System.IAsyncResult result) {
            ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndEndSaveWorkflow(result);
            return null;
        }
        
        private void OnEndSaveWorkflowCompleted(object state) {
            if ((this.EndSaveWorkflowCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndSaveWorkflowCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EndSaveWorkflowAsync(string sOldWFKey, string sNewWFKey) {
            this.EndSaveWorkflowAsync(sOldWFKey, sNewWFKey, null);
        }
        
        public void EndSaveWorkflowAsync(string sOldWFKey, string sNewWFKey, object userState) {
            if ((this.onBeginEndSaveWorkflowDelegate == null)) {
                this.onBeginEndSaveWorkflowDelegate = new BeginOperationDelegate(this.OnBeginEndSaveWorkflow);
            }
            if ((this.onEndEndSaveWorkflowDelegate == null)) {
                this.onEndEndSaveWorkflowDelegate = new EndOperationDelegate(this.OnEndEndSaveWorkflow);
            }
            if ((this.onEndSaveWorkflowCompletedDelegate == null)) {
                this.onEndSaveWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndSaveWorkflowCompleted);
            }
            base.InvokeAsync(this.onBeginEndSaveWorkflowDelegate, new object[] {
                        sOldWFKey,
                        sNewWFKey}, this.onEndEndSaveWorkflowDelegate, this.onEndSaveWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginAuthenticate(string sToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticate(sToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndAuthenticate(System.IAsyncResult result) {
            return base.Channel.EndAuthenticate(result);
        }
        
        private System.IAsyncResult OnBeginAuthenticate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sToken = ((string)(inValues[0]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginAuthenticate(sToken, callback, asyncState);
        }
        
        private object[] OnEndAuthenticate(System.IAsyncResult result) {
            bool retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndAuthenticate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticateCompleted(object state) {
            if ((this.AuthenticateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateCompleted(this, new AuthenticateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticateAsync(string sToken) {
            this.AuthenticateAsync(sToken, null);
        }
        
        public void AuthenticateAsync(string sToken, object userState) {
            if ((this.onBeginAuthenticateDelegate == null)) {
                this.onBeginAuthenticateDelegate = new BeginOperationDelegate(this.OnBeginAuthenticate);
            }
            if ((this.onEndAuthenticateDelegate == null)) {
                this.onEndAuthenticateDelegate = new EndOperationDelegate(this.OnEndAuthenticate);
            }
            if ((this.onAuthenticateCompletedDelegate == null)) {
                this.onAuthenticateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateDelegate, new object[] {
                        sToken}, this.onEndAuthenticateDelegate, this.onAuthenticateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetActionTypeProperties(string sActionCodeKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetActionTypeProperties(sActionCodeKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActionTypeProperties Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetActionTypeProperties(System.IAsyncResult result) {
            return base.Channel.EndGetActionTypeProperties(result);
        }
        
        private System.IAsyncResult OnBeginGetActionTypeProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sActionCodeKey = ((string)(inValues[0]));
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetActionTypeProperties(sActionCodeKey, callback, asyncState);
        }
        
        private object[] OnEndGetActionTypeProperties(System.IAsyncResult result) {
            ActionTypeProperties retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetActionTypeProperties(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetActionTypePropertiesCompleted(object state) {
            if ((this.GetActionTypePropertiesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetActionTypePropertiesCompleted(this, new GetActionTypePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetActionTypePropertiesAsync(string sActionCodeKey) {
            this.GetActionTypePropertiesAsync(sActionCodeKey, null);
        }
        
        public void GetActionTypePropertiesAsync(string sActionCodeKey, object userState) {
            if ((this.onBeginGetActionTypePropertiesDelegate == null)) {
                this.onBeginGetActionTypePropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetActionTypeProperties);
            }
            if ((this.onEndGetActionTypePropertiesDelegate == null)) {
                this.onEndGetActionTypePropertiesDelegate = new EndOperationDelegate(this.OnEndGetActionTypeProperties);
            }
            if ((this.onGetActionTypePropertiesCompletedDelegate == null)) {
                this.onGetActionTypePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetActionTypePropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetActionTypePropertiesDelegate, new object[] {
                        sActionCodeKey}, this.onEndGetActionTypePropertiesDelegate, this.onGetActionTypePropertiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.BeginGetCaseTypeTreeViewItems(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCaseTypeTreeViewItems(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService.EndGetCaseTypeTreeViewItems(System.IAsyncResult result) {
            return base.Channel.EndGetCaseTypeTreeViewItems(result);
        }
        
        private System.IAsyncResult OnBeginGetCaseTypeTreeViewItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).BeginGetCaseTypeTreeViewItems(callback, asyncState);
        }
        
        private object[] OnEndGetCaseTypeTreeViewItems(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> retVal = ((Dorneno.Workflow.Designer.Client.WFDesignerService.IWFDesignerService)(this)).EndGetCaseTypeTreeViewItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCaseTypeTreeViewItemsCompleted(object state) {
            if ((this.GetCaseTypeTreeViewItemsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCaseTypeTreeViewItemsCompleted(this, new GetCaseTypeTreeViewItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCaseTypeTreeViewItemsAsync() {
            this.GetCaseTypeTreeViewItemsAsync(null);
        }
        
        public void GetCaseTypeTreeViewItemsAsync(object userState) {
            if ((this.onBeginGetCaseTypeTreeViewItemsDelegate == null)) {
                this.onBeginGetCaseTypeTreeViewItemsDelegate = new BeginOperationDelegate(this.OnBeginGetCaseTypeTreeViewItems);
            }
            if ((this.onEndGetCaseTypeTreeViewItemsDelegate == null)) {
                this.onEndGetCaseTypeTreeViewItemsDelegate = new EndOperationDelegate(this.OnEndGetCaseTypeTreeViewItems);
            }
            if ((this.onGetCaseTypeTreeViewItemsCompletedDelegate == null)) {
                this.onGetCaseTypeTreeViewItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCaseTypeTreeViewItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCaseTypeTreeViewItemsDelegate, null, this.onEndGetCaseTypeTreeViewItemsDelegate, this.onGetCaseTypeTreeViewItemsCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        ///Begins an asynchronous operation to open the <see cref="T:System.ServiceModel.ICommunicationObject" />.
        ///</summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        ///Begins an asynchronous operation to open the <see cref="T:System.ServiceModel.ICommunicationObject" />.
        ///</summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        ///Begins an asynchronous operations to close a <see cref="T:System.ServiceModel.ICommunicationObject" />.
        ///</summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        ///Begins an asynchronous operations to close a <see cref="T:System.ServiceModel.ICommunicationObject" />.
        ///</summary>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IWFDesignerService CreateChannel() {
            return new WFDesignerServiceClientChannel(this);
        }
        
        private class WFDesignerServiceClientChannel : ChannelBase<IWFDesignerService>, IWFDesignerService {
            
            public WFDesignerServiceClientChannel(System.ServiceModel.ClientBase<IWFDesignerService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetToken(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetToken", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetToken", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWorkflow(string sToken, string sWFItemKey, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = sWFItemKey;
                System.IAsyncResult _result = base.BeginInvoke("GetWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public Workflow EndGetWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                Workflow _result = ((Workflow)(base.EndInvoke("GetWorkflow", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWorkflowLinkFromType(string sToken, LinkTypes LinkType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = LinkType;
                System.IAsyncResult _result = base.BeginInvoke("GetWorkflowLinkFromType", _args, callback, asyncState);
                return _result;
            }
            
            public WorkflowLink EndGetWorkflowLinkFromType(System.IAsyncResult result) {
                object[] _args = new object[0];
                WorkflowLink _result = ((WorkflowLink)(base.EndInvoke("GetWorkflowLinkFromType", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWorkflowLinkFromKey(string sToken, string sLinkkey, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = sLinkkey;
                System.IAsyncResult _result = base.BeginInvoke("GetWorkflowLinkFromKey", _args, callback, asyncState);
                return _result;
            }
            
            public WorkflowLink EndGetWorkflowLinkFromKey(System.IAsyncResult result) {
                object[] _args = new object[0];
                WorkflowLink _result = ((WorkflowLink)(base.EndInvoke("GetWorkflowLinkFromKey", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWorkflowLinks(string sToken, System.Collections.ObjectModel.ObservableCollection<string> asLinkKeys, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = asLinkKeys;
                System.IAsyncResult _result = base.BeginInvoke("GetWorkflowLinks", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<WorkflowLink> EndGetWorkflowLinks(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<WorkflowLink> _result = ((System.Collections.ObjectModel.ObservableCollection<WorkflowLink>)(base.EndInvoke("GetWorkflowLinks", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWFLinkPathsForWorkflowLink(WorkflowLink SourceLink, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = SourceLink;
                System.IAsyncResult _result = base.BeginInvoke("GetWFLinkPathsForWorkflowLink", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<WFLinkPath> EndGetWFLinkPathsForWorkflowLink(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<WFLinkPath> _result = ((System.Collections.ObjectModel.ObservableCollection<WFLinkPath>)(base.EndInvoke("GetWFLinkPathsForWorkflowLink", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginBeginSaveWorkflow(string sToken, Workflow oWorkflow, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = oWorkflow;
                System.IAsyncResult _result = base.BeginInvoke("BeginSaveWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public string EndBeginSaveWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("BeginSaveWorkflow", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginBeginSave(string sToken, WorkflowBeginSaveData data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = data;
                System.IAsyncResult _result = base.BeginInvoke("BeginSave", _args, callback, asyncState);
                return _result;
            }
            
            public string EndBeginSave(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("BeginSave", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCommitLinkedPath(string sToken, System.Collections.ObjectModel.ObservableCollection<WFLinkPath> WFLinkPathsToSave, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = WFLinkPathsToSave;
                System.IAsyncResult _result = base.BeginInvoke("CommitLinkedPath", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndCommitLinkedPath(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("CommitLinkedPath", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCommitWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sToken;
                _args[1] = WFLinkToSave;
                _args[2] = iWFLinkSequence;
                System.IAsyncResult _result = base.BeginInvoke("CommitWorkflowLink", _args, callback, asyncState);
                return _result;
            }
            
            public WorkflowLink EndCommitWorkflowLink(System.IAsyncResult result) {
                object[] _args = new object[0];
                WorkflowLink _result = ((WorkflowLink)(base.EndInvoke("CommitWorkflowLink", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveWorkflowLink(string sToken, WorkflowLink WFLinkToSave, int iWFLinkSequence, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = sToken;
                _args[1] = WFLinkToSave;
                _args[2] = iWFLinkSequence;
                _args[3] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("SaveWorkflowLink", _args, callback, asyncState);
                return _result;
            }
            
            public SaveWorkflowLinkResult EndSaveWorkflowLink(System.IAsyncResult result) {
                object[] _args = new object[0];
                SaveWorkflowLinkResult _result = ((SaveWorkflowLinkResult)(base.EndInvoke("SaveWorkflowLink", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveUnchangedWorkflowLink(string sToken, UnchangedWorkflowLinkData data, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sToken;
                _args[1] = data;
                _args[2] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("SaveUnchangedWorkflowLink", _args, callback, asyncState);
                return _result;
            }
            
            public SaveWorkflowLinkResult EndSaveUnchangedWorkflowLink(System.IAsyncResult result) {
                object[] _args = new object[0];
                SaveWorkflowLinkResult _result = ((SaveWorkflowLinkResult)(base.EndInvoke("SaveUnchangedWorkflowLink", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetListDataTable(string sToken, string sListType, string sSortField, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sToken;
                _args[1] = sListType;
                _args[2] = sSortField;
                System.IAsyncResult _result = base.BeginInvoke("GetListDataTable", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<DropDownItem> EndGetListDataTable(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<DropDownItem> _result = ((System.Collections.ObjectModel.ObservableCollection<DropDownItem>)(base.EndInvoke("GetListDataTable", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetListData(string sToken, string sListType, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sToken;
                _args[1] = sListType;
                _args[2] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("GetListData", _args, callback, asyncState);
                return _result;
            }
            
            public ListData EndGetListData(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListData _result = ((ListData)(base.EndInvoke("GetListData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetListSelected(string sToken, string sListType, string sSelectedValue, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = sToken;
                _args[1] = sListType;
                _args[2] = sSelectedValue;
                _args[3] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("GetListSelected", _args, callback, asyncState);
                return _result;
            }
            
            public ListSelected EndGetListSelected(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListSelected _result = ((ListSelected)(base.EndInvoke("GetListSelected", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetBookItemType(string sBookKey, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sBookKey;
                _args[1] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("GetBookItemType", _args, callback, asyncState);
                return _result;
            }
            
            public BookItemType EndGetBookItemType(System.IAsyncResult result) {
                object[] _args = new object[0];
                BookItemType _result = ((BookItemType)(base.EndInvoke("GetBookItemType", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetBookName(string sBookKey, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sBookKey;
                _args[1] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("GetBookName", _args, callback, asyncState);
                return _result;
            }
            
            public BookName EndGetBookName(System.IAsyncResult result) {
                object[] _args = new object[0];
                BookName _result = ((BookName)(base.EndInvoke("GetBookName", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLoadConditionsForAutomaticDecision(string sToken, WorkflowAutomaticDecisionLink wfLink, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sToken;
                _args[1] = wfLink;
                _args[2] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("LoadConditionsForAutomaticDecision", _args, callback, asyncState);
                return _result;
            }
            
            public SaveWorkflowLinkResult EndLoadConditionsForAutomaticDecision(System.IAsyncResult result) {
                object[] _args = new object[0];
                SaveWorkflowLinkResult _result = ((SaveWorkflowLinkResult)(base.EndInvoke("LoadConditionsForAutomaticDecision", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetComputerActionProperties(string sToken, WorkflowComputerActionLink WFComputerLink, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = sToken;
                _args[1] = WFComputerLink;
                _args[2] = CallMethod;
                _args[3] = StandardAction;
                System.IAsyncResult _result = base.BeginInvoke("GetComputerActionProperties", _args, callback, asyncState);
                return _result;
            }
            
            public ComputerActionProperties EndGetComputerActionProperties(System.IAsyncResult result) {
                object[] _args = new object[0];
                ComputerActionProperties _result = ((ComputerActionProperties)(base.EndInvoke("GetComputerActionProperties", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetComputerActionPropertiesData(string sToken, string sWFLinkItemKey, ComputerActionCallMethods CallMethod, StandardActionTypes StandardAction, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = sToken;
                _args[1] = sWFLinkItemKey;
                _args[2] = CallMethod;
                _args[3] = StandardAction;
                _args[4] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("GetComputerActionPropertiesData", _args, callback, asyncState);
                return _result;
            }
            
            public ComputerActionProperties EndGetComputerActionPropertiesData(System.IAsyncResult result) {
                object[] _args = new object[0];
                ComputerActionProperties _result = ((ComputerActionProperties)(base.EndInvoke("GetComputerActionPropertiesData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetListDataWithFieldInfo(string sToken, string sListType, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sToken;
                _args[1] = sListType;
                _args[2] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("GetListDataWithFieldInfo", _args, callback, asyncState);
                return _result;
            }
            
            public DropDownFieldInfo EndGetListDataWithFieldInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                DropDownFieldInfo _result = ((DropDownFieldInfo)(base.EndInvoke("GetListDataWithFieldInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetTreeViewItems(string sToken, string sParentKey, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = sParentKey;
                System.IAsyncResult _result = base.BeginInvoke("GetTreeViewItems", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> EndGetTreeViewItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> _result = ((System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem>)(base.EndInvoke("GetTreeViewItems", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDecisionTableFromWorkflow(string sToken, string sSubworkflowKey, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sToken;
                _args[1] = sSubworkflowKey;
                System.IAsyncResult _result = base.BeginInvoke("GetDecisionTableFromWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<DropDownItem> EndGetDecisionTableFromWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<DropDownItem> _result = ((System.Collections.ObjectModel.ObservableCollection<DropDownItem>)(base.EndInvoke("GetDecisionTableFromWorkflow", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetResultTableDataForWorkflow(string sToken, string sWorkflowItemKey, string sSenderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sToken;
                _args[1] = sWorkflowItemKey;
                _args[2] = sSenderId;
                System.IAsyncResult _result = base.BeginInvoke("GetResultTableDataForWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public WorkflowTableData EndGetResultTableDataForWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                WorkflowTableData _result = ((WorkflowTableData)(base.EndInvoke("GetResultTableDataForWorkflow", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWriteLog(ClientLogMetaData ClientLog, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ClientLog;
                System.IAsyncResult _result = base.BeginInvoke("WriteLog", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndWriteLog(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("WriteLog", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetAppContextForStorage(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("SetAppContextForStorage", _args, callback, asyncState);
                return _result;
            }
            
            public WorkflowStorageContext EndSetAppContextForStorage(System.IAsyncResult result) {
                object[] _args = new object[0];
                WorkflowStorageContext _result = ((WorkflowStorageContext)(base.EndInvoke("SetAppContextForStorage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginResetAppContextForStorage(WorkflowStorageContext WFContext, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = WFContext;
                System.IAsyncResult _result = base.BeginInvoke("ResetAppContextForStorage", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndResetAppContextForStorage(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ResetAppContextForStorage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginEndSaveWorkflow(string sOldWFKey, string sNewWFKey, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sOldWFKey;
                _args[1] = sNewWFKey;
                System.IAsyncResult _result = base.BeginInvoke("EndSaveWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public void EndEndSaveWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndSaveWorkflow", _args, result);
            }
            
            public System.IAsyncResult BeginAuthenticate(string sToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sToken;
                System.IAsyncResult _result = base.BeginInvoke("Authenticate", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndAuthenticate(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("Authenticate", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetActionTypeProperties(string sActionCodeKey, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sActionCodeKey;
                System.IAsyncResult _result = base.BeginInvoke("GetActionTypeProperties", _args, callback, asyncState);
                return _result;
            }
            
            public ActionTypeProperties EndGetActionTypeProperties(System.IAsyncResult result) {
                object[] _args = new object[0];
                ActionTypeProperties _result = ((ActionTypeProperties)(base.EndInvoke("GetActionTypeProperties", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCaseTypeTreeViewItems(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetCaseTypeTreeViewItems", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> EndGetCaseTypeTreeViewItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem> _result = ((System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem>)(base.EndInvoke("GetCaseTypeTreeViewItems", _args, result)));
                return _result;
            }
        }
    }
}
