namespace Dorneno.Kcs.Availability.GroupWise {
    using System;
    using System.Web.Services;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GroupWiseBinding", Namespace="http://schemas.novell.com/2005/01/GroupWise/groupwise.wsdl")]
    public class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private @string sessionField;
        
        private boolean gwTraceField;
        
        private System.Threading.SendOrPostCallback acceptRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback acceptShareRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback addItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback addItemsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback addMembersRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback closeFreeBusySessionRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback completeRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback createCursorRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback createItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback createItemsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback createJunkEntryRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback createProxyAccessRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback createSignatureRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback declineRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback delegateRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback destroyCursorRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback executeRuleRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback forwardRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAccountListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAddressBookListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAttachmentRequestMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCategoryListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDeltasRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDeltaInfoRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDiskSpaceUsageRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentTypeListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFolderRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFolderListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFreeBusyRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getItemsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getJunkEntriesRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getJunkMailSettingsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLibraryItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLibraryListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getQuickMessagesRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProxyAccessListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProxyListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRuleListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSettingsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSignaturesRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStringRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTimestampRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTimezoneListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserListRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoutRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback markPrivateRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback markUnPrivateRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback markReadRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback markUnReadRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyItemsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyJunkEntryRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyJunkMailSettingsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyPasswordRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyProxyAccessRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifySettingsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifySignaturesRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback moveItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback positionCursorRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback purgeDeletedItemsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback purgeRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback readCursorRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeCustomDefinitionRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeItemsRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeJunkEntryRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeMembersRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeProxyAccessRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeProxyUserRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeSignatureRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback replyRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback resolveRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback restoreItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback retractRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback setTimestampRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback startFreeBusySessionRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback stubItemRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback unacceptRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback uncompleteRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateVersionStatusRequestOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public GroupWiseBinding() {
            this.Url = "http://localhost:7191";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public @string session {
            get {
                return this.sessionField;
            }
            set {
                this.sessionField = value;
            }
        }
        
        /// <remarks/>
        public boolean gwTrace {
            get {
                return this.gwTraceField;
            }
            set {
                this.gwTraceField = value;
            }
        }

        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event acceptRequestCompletedEventHandler acceptRequestCompleted;
        
        /// <remarks/>
        public event acceptShareRequestCompletedEventHandler acceptShareRequestCompleted;
        
        /// <remarks/>
        public event addItemRequestCompletedEventHandler addItemRequestCompleted;
        
        /// <remarks/>
        public event addItemsRequestCompletedEventHandler addItemsRequestCompleted;
        
        /// <remarks/>
        public event addMembersRequestCompletedEventHandler addMembersRequestCompleted;
        
        /// <remarks/>
        public event closeFreeBusySessionRequestCompletedEventHandler closeFreeBusySessionRequestCompleted;
        
        /// <remarks/>
        public event completeRequestCompletedEventHandler completeRequestCompleted;
        
        /// <remarks/>
        public event createCursorRequestCompletedEventHandler createCursorRequestCompleted;
        
        /// <remarks/>
        public event createItemRequestCompletedEventHandler createItemRequestCompleted;
        
        /// <remarks/>
        public event createItemsRequestCompletedEventHandler createItemsRequestCompleted;
        
        /// <remarks/>
        public event createJunkEntryRequestCompletedEventHandler createJunkEntryRequestCompleted;
        
        /// <remarks/>
        public event createProxyAccessRequestCompletedEventHandler createProxyAccessRequestCompleted;
        
        /// <remarks/>
        public event createSignatureRequestCompletedEventHandler createSignatureRequestCompleted;
        
        /// <remarks/>
        public event declineRequestCompletedEventHandler declineRequestCompleted;
        
        /// <remarks/>
        public event delegateRequestCompletedEventHandler delegateRequestCompleted;
        
        /// <remarks/>
        public event destroyCursorRequestCompletedEventHandler destroyCursorRequestCompleted;
        
        /// <remarks/>
        public event executeRuleRequestCompletedEventHandler executeRuleRequestCompleted;
        
        /// <remarks/>
        public event forwardRequestCompletedEventHandler forwardRequestCompleted;
        
        /// <remarks/>
        public event getAccountListRequestCompletedEventHandler getAccountListRequestCompleted;
        
        /// <remarks/>
        public event getAddressBookListRequestCompletedEventHandler getAddressBookListRequestCompleted;
        
        /// <remarks/>
        public event getAttachmentRequestMessageCompletedEventHandler getAttachmentRequestMessageCompleted;
        
        /// <remarks/>
        public event getCategoryListRequestCompletedEventHandler getCategoryListRequestCompleted;
        
        /// <remarks/>
        public event getCustomListRequestCompletedEventHandler getCustomListRequestCompleted;
        
        /// <remarks/>
        public event getDeltasRequestCompletedEventHandler getDeltasRequestCompleted;
        
        /// <remarks/>
        public event getDeltaInfoRequestCompletedEventHandler getDeltaInfoRequestCompleted;
        
        /// <remarks/>
        public event getDiskSpaceUsageRequestCompletedEventHandler getDiskSpaceUsageRequestCompleted;
        
        /// <remarks/>
        public event getDocumentTypeListRequestCompletedEventHandler getDocumentTypeListRequestCompleted;
        
        /// <remarks/>
        public event getFolderRequestCompletedEventHandler getFolderRequestCompleted;
        
        /// <remarks/>
        public event getFolderListRequestCompletedEventHandler getFolderListRequestCompleted;
        
        /// <remarks/>
        public event getFreeBusyRequestCompletedEventHandler getFreeBusyRequestCompleted;
        
        /// <remarks/>
        public event getItemRequestCompletedEventHandler getItemRequestCompleted;
        
        /// <remarks/>
        public event getItemsRequestCompletedEventHandler getItemsRequestCompleted;
        
        /// <remarks/>
        public event getJunkEntriesRequestCompletedEventHandler getJunkEntriesRequestCompleted;
        
        /// <remarks/>
        public event getJunkMailSettingsRequestCompletedEventHandler getJunkMailSettingsRequestCompleted;
        
        /// <remarks/>
        public event getLibraryItemRequestCompletedEventHandler getLibraryItemRequestCompleted;
        
        /// <remarks/>
        public event getLibraryListRequestCompletedEventHandler getLibraryListRequestCompleted;
        
        /// <remarks/>
        public event getQuickMessagesRequestCompletedEventHandler getQuickMessagesRequestCompleted;
        
        /// <remarks/>
        public event getProxyAccessListRequestCompletedEventHandler getProxyAccessListRequestCompleted;
        
        /// <remarks/>
        public event getProxyListRequestCompletedEventHandler getProxyListRequestCompleted;
        
        /// <remarks/>
        public event getRuleListRequestCompletedEventHandler getRuleListRequestCompleted;
        
        /// <remarks/>
        public event getSettingsRequestCompletedEventHandler getSettingsRequestCompleted;
        
        /// <remarks/>
        public event getSignaturesRequestCompletedEventHandler getSignaturesRequestCompleted;
        
        /// <remarks/>
        public event getStringRequestCompletedEventHandler getStringRequestCompleted;
        
        /// <remarks/>
        public event getTimestampRequestCompletedEventHandler getTimestampRequestCompleted;
        
        /// <remarks/>
        public event getTimezoneListRequestCompletedEventHandler getTimezoneListRequestCompleted;
        
        /// <remarks/>
        public event getUserListRequestCompletedEventHandler getUserListRequestCompleted;
        
        /// <remarks/>
        public event loginRequestCompletedEventHandler loginRequestCompleted;
        
        /// <remarks/>
        public event logoutRequestCompletedEventHandler logoutRequestCompleted;
        
        /// <remarks/>
        public event markPrivateRequestCompletedEventHandler markPrivateRequestCompleted;
        
        /// <remarks/>
        public event markUnPrivateRequestCompletedEventHandler markUnPrivateRequestCompleted;
        
        /// <remarks/>
        public event markReadRequestCompletedEventHandler markReadRequestCompleted;
        
        /// <remarks/>
        public event markUnReadRequestCompletedEventHandler markUnReadRequestCompleted;
        
        /// <remarks/>
        public event modifyItemRequestCompletedEventHandler modifyItemRequestCompleted;
        
        /// <remarks/>
        public event modifyItemsRequestCompletedEventHandler modifyItemsRequestCompleted;
        
        /// <remarks/>
        public event modifyJunkEntryRequestCompletedEventHandler modifyJunkEntryRequestCompleted;
        
        /// <remarks/>
        public event modifyJunkMailSettingsRequestCompletedEventHandler modifyJunkMailSettingsRequestCompleted;
        
        /// <remarks/>
        public event modifyPasswordRequestCompletedEventHandler modifyPasswordRequestCompleted;
        
        /// <remarks/>
        public event modifyProxyAccessRequestCompletedEventHandler modifyProxyAccessRequestCompleted;
        
        /// <remarks/>
        public event modifySettingsRequestCompletedEventHandler modifySettingsRequestCompleted;
        
        /// <remarks/>
        public event modifySignaturesRequestCompletedEventHandler modifySignaturesRequestCompleted;
        
        /// <remarks/>
        public event moveItemRequestCompletedEventHandler moveItemRequestCompleted;
        
        /// <remarks/>
        public event positionCursorRequestCompletedEventHandler positionCursorRequestCompleted;
        
        /// <remarks/>
        public event purgeDeletedItemsRequestCompletedEventHandler purgeDeletedItemsRequestCompleted;
        
        /// <remarks/>
        public event purgeRequestCompletedEventHandler purgeRequestCompleted;
        
        /// <remarks/>
        public event readCursorRequestCompletedEventHandler readCursorRequestCompleted;
        
        /// <remarks/>
        public event removeCustomDefinitionRequestCompletedEventHandler removeCustomDefinitionRequestCompleted;
        
        /// <remarks/>
        public event removeItemRequestCompletedEventHandler removeItemRequestCompleted;
        
        /// <remarks/>
        public event removeItemsRequestCompletedEventHandler removeItemsRequestCompleted;
        
        /// <remarks/>
        public event removeJunkEntryRequestCompletedEventHandler removeJunkEntryRequestCompleted;
        
        /// <remarks/>
        public event removeMembersRequestCompletedEventHandler removeMembersRequestCompleted;
        
        /// <remarks/>
        public event removeProxyAccessRequestCompletedEventHandler removeProxyAccessRequestCompleted;
        
        /// <remarks/>
        public event removeProxyUserRequestCompletedEventHandler removeProxyUserRequestCompleted;
        
        /// <remarks/>
        public event removeSignatureRequestCompletedEventHandler removeSignatureRequestCompleted;
        
        /// <remarks/>
        public event replyRequestCompletedEventHandler replyRequestCompleted;
        
        /// <remarks/>
        public event resolveRequestCompletedEventHandler resolveRequestCompleted;
        
        /// <remarks/>
        public event restoreItemRequestCompletedEventHandler restoreItemRequestCompleted;
        
        /// <remarks/>
        public event retractRequestCompletedEventHandler retractRequestCompleted;
        
        /// <remarks/>
        public event sendItemRequestCompletedEventHandler sendItemRequestCompleted;
        
        /// <remarks/>
        public event setTimestampRequestCompletedEventHandler setTimestampRequestCompleted;
        
        /// <remarks/>
        public event startFreeBusySessionRequestCompletedEventHandler startFreeBusySessionRequestCompleted;
        
        /// <remarks/>
        public event stubItemRequestCompletedEventHandler stubItemRequestCompleted;
        
        /// <remarks/>
        public event unacceptRequestCompletedEventHandler unacceptRequestCompleted;
        
        /// <remarks/>
        public event uncompleteRequestCompletedEventHandler uncompleteRequestCompleted;
        
        /// <remarks/>
        public event updateVersionStatusRequestCompletedEventHandler updateVersionStatusRequestCompleted;
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("acceptRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("acceptResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public acceptResponse acceptRequest([System.Xml.Serialization.XmlElementAttribute("acceptRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] acceptRequest acceptRequest1) {
            object[] results = this.Invoke("acceptRequest", new object[] {
                        acceptRequest1});
            return ((acceptResponse)(results[0]));
        }
        
        /// <remarks/>
        public void acceptRequestAsync(acceptRequest acceptRequest1) {
            this.acceptRequestAsync(acceptRequest1, null);
        }
        
        /// <remarks/>
        public void acceptRequestAsync(acceptRequest acceptRequest1, object userState) {
            if ((this.acceptRequestOperationCompleted == null)) {
                this.acceptRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnacceptRequestOperationCompleted);
            }
            this.InvokeAsync("acceptRequest", new object[] {
                        acceptRequest1}, this.acceptRequestOperationCompleted, userState);
        }
        
        private void OnacceptRequestOperationCompleted(object arg) {
            if ((this.acceptRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.acceptRequestCompleted(this, new acceptRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("acceptShareRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("acceptShareResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public acceptShareResponse acceptShareRequest([System.Xml.Serialization.XmlElementAttribute("acceptShareRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] acceptShareRequest acceptShareRequest1) {
            object[] results = this.Invoke("acceptShareRequest", new object[] {
                        acceptShareRequest1});
            return ((acceptShareResponse)(results[0]));
        }
        
        /// <remarks/>
        public void acceptShareRequestAsync(acceptShareRequest acceptShareRequest1) {
            this.acceptShareRequestAsync(acceptShareRequest1, null);
        }
        
        /// <remarks/>
        public void acceptShareRequestAsync(acceptShareRequest acceptShareRequest1, object userState) {
            if ((this.acceptShareRequestOperationCompleted == null)) {
                this.acceptShareRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnacceptShareRequestOperationCompleted);
            }
            this.InvokeAsync("acceptShareRequest", new object[] {
                        acceptShareRequest1}, this.acceptShareRequestOperationCompleted, userState);
        }
        
        private void OnacceptShareRequestOperationCompleted(object arg) {
            if ((this.acceptShareRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.acceptShareRequestCompleted(this, new acceptShareRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("addItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("addItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public addItemResponse addItemRequest([System.Xml.Serialization.XmlElementAttribute("addItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] addItemRequest addItemRequest1) {
            object[] results = this.Invoke("addItemRequest", new object[] {
                        addItemRequest1});
            return ((addItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void addItemRequestAsync(addItemRequest addItemRequest1) {
            this.addItemRequestAsync(addItemRequest1, null);
        }
        
        /// <remarks/>
        public void addItemRequestAsync(addItemRequest addItemRequest1, object userState) {
            if ((this.addItemRequestOperationCompleted == null)) {
                this.addItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddItemRequestOperationCompleted);
            }
            this.InvokeAsync("addItemRequest", new object[] {
                        addItemRequest1}, this.addItemRequestOperationCompleted, userState);
        }
        
        private void OnaddItemRequestOperationCompleted(object arg) {
            if ((this.addItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addItemRequestCompleted(this, new addItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("addItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("addItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public addItemsResponse addItemsRequest([System.Xml.Serialization.XmlElementAttribute("addItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] addItemsRequest addItemsRequest1) {
            object[] results = this.Invoke("addItemsRequest", new object[] {
                        addItemsRequest1});
            return ((addItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void addItemsRequestAsync(addItemsRequest addItemsRequest1) {
            this.addItemsRequestAsync(addItemsRequest1, null);
        }
        
        /// <remarks/>
        public void addItemsRequestAsync(addItemsRequest addItemsRequest1, object userState) {
            if ((this.addItemsRequestOperationCompleted == null)) {
                this.addItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddItemsRequestOperationCompleted);
            }
            this.InvokeAsync("addItemsRequest", new object[] {
                        addItemsRequest1}, this.addItemsRequestOperationCompleted, userState);
        }
        
        private void OnaddItemsRequestOperationCompleted(object arg) {
            if ((this.addItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addItemsRequestCompleted(this, new addItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("addMembersRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("addMembersResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public addMembersResponse addMembersRequest([System.Xml.Serialization.XmlElementAttribute("addMembersRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] addMembersRequest addMembersRequest1) {
            object[] results = this.Invoke("addMembersRequest", new object[] {
                        addMembersRequest1});
            return ((addMembersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void addMembersRequestAsync(addMembersRequest addMembersRequest1) {
            this.addMembersRequestAsync(addMembersRequest1, null);
        }
        
        /// <remarks/>
        public void addMembersRequestAsync(addMembersRequest addMembersRequest1, object userState) {
            if ((this.addMembersRequestOperationCompleted == null)) {
                this.addMembersRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddMembersRequestOperationCompleted);
            }
            this.InvokeAsync("addMembersRequest", new object[] {
                        addMembersRequest1}, this.addMembersRequestOperationCompleted, userState);
        }
        
        private void OnaddMembersRequestOperationCompleted(object arg) {
            if ((this.addMembersRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addMembersRequestCompleted(this, new addMembersRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("closeFreeBusySessionRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("closeFreeBusySessionResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public closeFreeBusySessionResponse closeFreeBusySessionRequest([System.Xml.Serialization.XmlElementAttribute("closeFreeBusySessionRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] closeFreeBusySessionRequest closeFreeBusySessionRequest1) {
            object[] results = this.Invoke("closeFreeBusySessionRequest", new object[] {
                        closeFreeBusySessionRequest1});
            return ((closeFreeBusySessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void closeFreeBusySessionRequestAsync(closeFreeBusySessionRequest closeFreeBusySessionRequest1) {
            this.closeFreeBusySessionRequestAsync(closeFreeBusySessionRequest1, null);
        }
        
        /// <remarks/>
        public void closeFreeBusySessionRequestAsync(closeFreeBusySessionRequest closeFreeBusySessionRequest1, object userState) {
            if ((this.closeFreeBusySessionRequestOperationCompleted == null)) {
                this.closeFreeBusySessionRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncloseFreeBusySessionRequestOperationCompleted);
            }
            this.InvokeAsync("closeFreeBusySessionRequest", new object[] {
                        closeFreeBusySessionRequest1}, this.closeFreeBusySessionRequestOperationCompleted, userState);
        }
        
        private void OncloseFreeBusySessionRequestOperationCompleted(object arg) {
            if ((this.closeFreeBusySessionRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.closeFreeBusySessionRequestCompleted(this, new closeFreeBusySessionRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("completeRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("completeResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public completeResponse completeRequest([System.Xml.Serialization.XmlElementAttribute("completeRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] completeRequest completeRequest1) {
            object[] results = this.Invoke("completeRequest", new object[] {
                        completeRequest1});
            return ((completeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void completeRequestAsync(completeRequest completeRequest1) {
            this.completeRequestAsync(completeRequest1, null);
        }
        
        /// <remarks/>
        public void completeRequestAsync(completeRequest completeRequest1, object userState) {
            if ((this.completeRequestOperationCompleted == null)) {
                this.completeRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncompleteRequestOperationCompleted);
            }
            this.InvokeAsync("completeRequest", new object[] {
                        completeRequest1}, this.completeRequestOperationCompleted, userState);
        }
        
        private void OncompleteRequestOperationCompleted(object arg) {
            if ((this.completeRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.completeRequestCompleted(this, new completeRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createCursorRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createCursorResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public createCursorResponse createCursorRequest([System.Xml.Serialization.XmlElementAttribute("createCursorRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] createCursorRequest createCursorRequest1) {
            object[] results = this.Invoke("createCursorRequest", new object[] {
                        createCursorRequest1});
            return ((createCursorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void createCursorRequestAsync(createCursorRequest createCursorRequest1) {
            this.createCursorRequestAsync(createCursorRequest1, null);
        }
        
        /// <remarks/>
        public void createCursorRequestAsync(createCursorRequest createCursorRequest1, object userState) {
            if ((this.createCursorRequestOperationCompleted == null)) {
                this.createCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateCursorRequestOperationCompleted);
            }
            this.InvokeAsync("createCursorRequest", new object[] {
                        createCursorRequest1}, this.createCursorRequestOperationCompleted, userState);
        }
        
        private void OncreateCursorRequestOperationCompleted(object arg) {
            if ((this.createCursorRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createCursorRequestCompleted(this, new createCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public createItemResponse createItemRequest([System.Xml.Serialization.XmlElementAttribute("createItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] createItemRequest createItemRequest1) {
            object[] results = this.Invoke("createItemRequest", new object[] {
                        createItemRequest1});
            return ((createItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void createItemRequestAsync(createItemRequest createItemRequest1) {
            this.createItemRequestAsync(createItemRequest1, null);
        }
        
        /// <remarks/>
        public void createItemRequestAsync(createItemRequest createItemRequest1, object userState) {
            if ((this.createItemRequestOperationCompleted == null)) {
                this.createItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateItemRequestOperationCompleted);
            }
            this.InvokeAsync("createItemRequest", new object[] {
                        createItemRequest1}, this.createItemRequestOperationCompleted, userState);
        }
        
        private void OncreateItemRequestOperationCompleted(object arg) {
            if ((this.createItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createItemRequestCompleted(this, new createItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public createItemsResponse createItemsRequest([System.Xml.Serialization.XmlArrayAttribute("createItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)] Item[] createItemsRequest1) {
            object[] results = this.Invoke("createItemsRequest", new object[] {
                        createItemsRequest1});
            return ((createItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void createItemsRequestAsync(Item[] createItemsRequest1) {
            this.createItemsRequestAsync(createItemsRequest1, null);
        }
        
        /// <remarks/>
        public void createItemsRequestAsync(Item[] createItemsRequest1, object userState) {
            if ((this.createItemsRequestOperationCompleted == null)) {
                this.createItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateItemsRequestOperationCompleted);
            }
            this.InvokeAsync("createItemsRequest", new object[] {
                        createItemsRequest1}, this.createItemsRequestOperationCompleted, userState);
        }
        
        private void OncreateItemsRequestOperationCompleted(object arg) {
            if ((this.createItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createItemsRequestCompleted(this, new createItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createJunkEntryRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createJunkEntryResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public createJunkEntryResponse createJunkEntryRequest([System.Xml.Serialization.XmlElementAttribute("createJunkEntryRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] createJunkEntryRequest createJunkEntryRequest1) {
            object[] results = this.Invoke("createJunkEntryRequest", new object[] {
                        createJunkEntryRequest1});
            return ((createJunkEntryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void createJunkEntryRequestAsync(createJunkEntryRequest createJunkEntryRequest1) {
            this.createJunkEntryRequestAsync(createJunkEntryRequest1, null);
        }
        
        /// <remarks/>
        public void createJunkEntryRequestAsync(createJunkEntryRequest createJunkEntryRequest1, object userState) {
            if ((this.createJunkEntryRequestOperationCompleted == null)) {
                this.createJunkEntryRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateJunkEntryRequestOperationCompleted);
            }
            this.InvokeAsync("createJunkEntryRequest", new object[] {
                        createJunkEntryRequest1}, this.createJunkEntryRequestOperationCompleted, userState);
        }
        
        private void OncreateJunkEntryRequestOperationCompleted(object arg) {
            if ((this.createJunkEntryRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createJunkEntryRequestCompleted(this, new createJunkEntryRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createProxyAccessRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createProxyAccessResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public createProxyAccessResponse createProxyAccessRequest([System.Xml.Serialization.XmlElementAttribute("createProxyAccessRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] createProxyAccessRequest createProxyAccessRequest1) {
            object[] results = this.Invoke("createProxyAccessRequest", new object[] {
                        createProxyAccessRequest1});
            return ((createProxyAccessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void createProxyAccessRequestAsync(createProxyAccessRequest createProxyAccessRequest1) {
            this.createProxyAccessRequestAsync(createProxyAccessRequest1, null);
        }
        
        /// <remarks/>
        public void createProxyAccessRequestAsync(createProxyAccessRequest createProxyAccessRequest1, object userState) {
            if ((this.createProxyAccessRequestOperationCompleted == null)) {
                this.createProxyAccessRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProxyAccessRequestOperationCompleted);
            }
            this.InvokeAsync("createProxyAccessRequest", new object[] {
                        createProxyAccessRequest1}, this.createProxyAccessRequestOperationCompleted, userState);
        }
        
        private void OncreateProxyAccessRequestOperationCompleted(object arg) {
            if ((this.createProxyAccessRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createProxyAccessRequestCompleted(this, new createProxyAccessRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSignatureRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("createSignatureResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public createSignatureResponse createSignatureRequest([System.Xml.Serialization.XmlElementAttribute("createSignatureRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] createSignatureRequest createSignatureRequest1) {
            object[] results = this.Invoke("createSignatureRequest", new object[] {
                        createSignatureRequest1});
            return ((createSignatureResponse)(results[0]));
        }
        
        /// <remarks/>
        public void createSignatureRequestAsync(createSignatureRequest createSignatureRequest1) {
            this.createSignatureRequestAsync(createSignatureRequest1, null);
        }
        
        /// <remarks/>
        public void createSignatureRequestAsync(createSignatureRequest createSignatureRequest1, object userState) {
            if ((this.createSignatureRequestOperationCompleted == null)) {
                this.createSignatureRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSignatureRequestOperationCompleted);
            }
            this.InvokeAsync("createSignatureRequest", new object[] {
                        createSignatureRequest1}, this.createSignatureRequestOperationCompleted, userState);
        }
        
        private void OncreateSignatureRequestOperationCompleted(object arg) {
            if ((this.createSignatureRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSignatureRequestCompleted(this, new createSignatureRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("declineRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("declineResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public declineResponse declineRequest([System.Xml.Serialization.XmlElementAttribute("declineRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] declineRequest declineRequest1) {
            object[] results = this.Invoke("declineRequest", new object[] {
                        declineRequest1});
            return ((declineResponse)(results[0]));
        }
        
        /// <remarks/>
        public void declineRequestAsync(declineRequest declineRequest1) {
            this.declineRequestAsync(declineRequest1, null);
        }
        
        /// <remarks/>
        public void declineRequestAsync(declineRequest declineRequest1, object userState) {
            if ((this.declineRequestOperationCompleted == null)) {
                this.declineRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeclineRequestOperationCompleted);
            }
            this.InvokeAsync("declineRequest", new object[] {
                        declineRequest1}, this.declineRequestOperationCompleted, userState);
        }
        
        private void OndeclineRequestOperationCompleted(object arg) {
            if ((this.declineRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.declineRequestCompleted(this, new declineRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("delegateRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("delegateResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public delegateResponse delegateRequest([System.Xml.Serialization.XmlElementAttribute("delegateRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] delegateRequest delegateRequest1) {
            object[] results = this.Invoke("delegateRequest", new object[] {
                        delegateRequest1});
            return ((delegateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void delegateRequestAsync(delegateRequest delegateRequest1) {
            this.delegateRequestAsync(delegateRequest1, null);
        }
        
        /// <remarks/>
        public void delegateRequestAsync(delegateRequest delegateRequest1, object userState) {
            if ((this.delegateRequestOperationCompleted == null)) {
                this.delegateRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OndelegateRequestOperationCompleted);
            }
            this.InvokeAsync("delegateRequest", new object[] {
                        delegateRequest1}, this.delegateRequestOperationCompleted, userState);
        }
        
        private void OndelegateRequestOperationCompleted(object arg) {
            if ((this.delegateRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.delegateRequestCompleted(this, new delegateRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("destroyCursorRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroyCursorResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public destroyCursorResponse destroyCursorRequest([System.Xml.Serialization.XmlElementAttribute("destroyCursorRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] destroyCursorRequest destroyCursorRequest1) {
            object[] results = this.Invoke("destroyCursorRequest", new object[] {
                        destroyCursorRequest1});
            return ((destroyCursorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void destroyCursorRequestAsync(destroyCursorRequest destroyCursorRequest1) {
            this.destroyCursorRequestAsync(destroyCursorRequest1, null);
        }
        
        /// <remarks/>
        public void destroyCursorRequestAsync(destroyCursorRequest destroyCursorRequest1, object userState) {
            if ((this.destroyCursorRequestOperationCompleted == null)) {
                this.destroyCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OndestroyCursorRequestOperationCompleted);
            }
            this.InvokeAsync("destroyCursorRequest", new object[] {
                        destroyCursorRequest1}, this.destroyCursorRequestOperationCompleted, userState);
        }
        
        private void OndestroyCursorRequestOperationCompleted(object arg) {
            if ((this.destroyCursorRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.destroyCursorRequestCompleted(this, new destroyCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("executeRuleRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("executeRuleResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public executeRuleResponse executeRuleRequest([System.Xml.Serialization.XmlElementAttribute("executeRuleRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] executeRuleRequest executeRuleRequest1) {
            object[] results = this.Invoke("executeRuleRequest", new object[] {
                        executeRuleRequest1});
            return ((executeRuleResponse)(results[0]));
        }
        
        /// <remarks/>
        public void executeRuleRequestAsync(executeRuleRequest executeRuleRequest1) {
            this.executeRuleRequestAsync(executeRuleRequest1, null);
        }
        
        /// <remarks/>
        public void executeRuleRequestAsync(executeRuleRequest executeRuleRequest1, object userState) {
            if ((this.executeRuleRequestOperationCompleted == null)) {
                this.executeRuleRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexecuteRuleRequestOperationCompleted);
            }
            this.InvokeAsync("executeRuleRequest", new object[] {
                        executeRuleRequest1}, this.executeRuleRequestOperationCompleted, userState);
        }
        
        private void OnexecuteRuleRequestOperationCompleted(object arg) {
            if ((this.executeRuleRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.executeRuleRequestCompleted(this, new executeRuleRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("forwardRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("forwardResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public forwardResponse forwardRequest([System.Xml.Serialization.XmlElementAttribute("forwardRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] forwardRequest forwardRequest1) {
            object[] results = this.Invoke("forwardRequest", new object[] {
                        forwardRequest1});
            return ((forwardResponse)(results[0]));
        }
        
        /// <remarks/>
        public void forwardRequestAsync(forwardRequest forwardRequest1) {
            this.forwardRequestAsync(forwardRequest1, null);
        }
        
        /// <remarks/>
        public void forwardRequestAsync(forwardRequest forwardRequest1, object userState) {
            if ((this.forwardRequestOperationCompleted == null)) {
                this.forwardRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforwardRequestOperationCompleted);
            }
            this.InvokeAsync("forwardRequest", new object[] {
                        forwardRequest1}, this.forwardRequestOperationCompleted, userState);
        }
        
        private void OnforwardRequestOperationCompleted(object arg) {
            if ((this.forwardRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.forwardRequestCompleted(this, new forwardRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAccountListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAccountListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getAccountListResponse getAccountListRequest([System.Xml.Serialization.XmlElementAttribute("getAccountListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getAccountListRequest getAccountListRequest1) {
            object[] results = this.Invoke("getAccountListRequest", new object[] {
                        getAccountListRequest1});
            return ((getAccountListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getAccountListRequestAsync(getAccountListRequest getAccountListRequest1) {
            this.getAccountListRequestAsync(getAccountListRequest1, null);
        }
        
        /// <remarks/>
        public void getAccountListRequestAsync(getAccountListRequest getAccountListRequest1, object userState) {
            if ((this.getAccountListRequestOperationCompleted == null)) {
                this.getAccountListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAccountListRequestOperationCompleted);
            }
            this.InvokeAsync("getAccountListRequest", new object[] {
                        getAccountListRequest1}, this.getAccountListRequestOperationCompleted, userState);
        }
        
        private void OngetAccountListRequestOperationCompleted(object arg) {
            if ((this.getAccountListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAccountListRequestCompleted(this, new getAccountListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAddressBookListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAddressBookListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getAddressBookListResponse getAddressBookListRequest([System.Xml.Serialization.XmlElementAttribute("getAddressBookListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getAddressBookListRequest getAddressBookListRequest1) {
            object[] results = this.Invoke("getAddressBookListRequest", new object[] {
                        getAddressBookListRequest1});
            return ((getAddressBookListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getAddressBookListRequestAsync(getAddressBookListRequest getAddressBookListRequest1) {
            this.getAddressBookListRequestAsync(getAddressBookListRequest1, null);
        }
        
        /// <remarks/>
        public void getAddressBookListRequestAsync(getAddressBookListRequest getAddressBookListRequest1, object userState) {
            if ((this.getAddressBookListRequestOperationCompleted == null)) {
                this.getAddressBookListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAddressBookListRequestOperationCompleted);
            }
            this.InvokeAsync("getAddressBookListRequest", new object[] {
                        getAddressBookListRequest1}, this.getAddressBookListRequestOperationCompleted, userState);
        }
        
        private void OngetAddressBookListRequestOperationCompleted(object arg) {
            if ((this.getAddressBookListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAddressBookListRequestCompleted(this, new getAddressBookListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAttachmentRequestMessage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAttachmentResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getAttachmentResponse getAttachmentRequestMessage([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getAttachmentRequest getAttachmentRequest) {
            object[] results = this.Invoke("getAttachmentRequestMessage", new object[] {
                        getAttachmentRequest});
            return ((getAttachmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getAttachmentRequestMessageAsync(getAttachmentRequest getAttachmentRequest) {
            this.getAttachmentRequestMessageAsync(getAttachmentRequest, null);
        }
        
        /// <remarks/>
        public void getAttachmentRequestMessageAsync(getAttachmentRequest getAttachmentRequest, object userState) {
            if ((this.getAttachmentRequestMessageOperationCompleted == null)) {
                this.getAttachmentRequestMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAttachmentRequestMessageOperationCompleted);
            }
            this.InvokeAsync("getAttachmentRequestMessage", new object[] {
                        getAttachmentRequest}, this.getAttachmentRequestMessageOperationCompleted, userState);
        }
        
        private void OngetAttachmentRequestMessageOperationCompleted(object arg) {
            if ((this.getAttachmentRequestMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAttachmentRequestMessageCompleted(this, new getAttachmentRequestMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getCategoryListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCategoryListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getCategoryListResponse getCategoryListRequest([System.Xml.Serialization.XmlElementAttribute("getCategoryListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getCategoryListRequest getCategoryListRequest1) {
            object[] results = this.Invoke("getCategoryListRequest", new object[] {
                        getCategoryListRequest1});
            return ((getCategoryListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getCategoryListRequestAsync(getCategoryListRequest getCategoryListRequest1) {
            this.getCategoryListRequestAsync(getCategoryListRequest1, null);
        }
        
        /// <remarks/>
        public void getCategoryListRequestAsync(getCategoryListRequest getCategoryListRequest1, object userState) {
            if ((this.getCategoryListRequestOperationCompleted == null)) {
                this.getCategoryListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCategoryListRequestOperationCompleted);
            }
            this.InvokeAsync("getCategoryListRequest", new object[] {
                        getCategoryListRequest1}, this.getCategoryListRequestOperationCompleted, userState);
        }
        
        private void OngetCategoryListRequestOperationCompleted(object arg) {
            if ((this.getCategoryListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCategoryListRequestCompleted(this, new getCategoryListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getCustomListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCustomListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getCustomListResponse getCustomListRequest([System.Xml.Serialization.XmlElementAttribute("getCustomListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getCustomListRequest getCustomListRequest1) {
            object[] results = this.Invoke("getCustomListRequest", new object[] {
                        getCustomListRequest1});
            return ((getCustomListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getCustomListRequestAsync(getCustomListRequest getCustomListRequest1) {
            this.getCustomListRequestAsync(getCustomListRequest1, null);
        }
        
        /// <remarks/>
        public void getCustomListRequestAsync(getCustomListRequest getCustomListRequest1, object userState) {
            if ((this.getCustomListRequestOperationCompleted == null)) {
                this.getCustomListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCustomListRequestOperationCompleted);
            }
            this.InvokeAsync("getCustomListRequest", new object[] {
                        getCustomListRequest1}, this.getCustomListRequestOperationCompleted, userState);
        }
        
        private void OngetCustomListRequestOperationCompleted(object arg) {
            if ((this.getCustomListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCustomListRequestCompleted(this, new getCustomListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDeltasRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDeltasResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDeltasResponse getDeltasRequest([System.Xml.Serialization.XmlElementAttribute("getDeltasRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDeltasRequest getDeltasRequest1) {
            object[] results = this.Invoke("getDeltasRequest", new object[] {
                        getDeltasRequest1});
            return ((getDeltasResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getDeltasRequestAsync(getDeltasRequest getDeltasRequest1) {
            this.getDeltasRequestAsync(getDeltasRequest1, null);
        }
        
        /// <remarks/>
        public void getDeltasRequestAsync(getDeltasRequest getDeltasRequest1, object userState) {
            if ((this.getDeltasRequestOperationCompleted == null)) {
                this.getDeltasRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDeltasRequestOperationCompleted);
            }
            this.InvokeAsync("getDeltasRequest", new object[] {
                        getDeltasRequest1}, this.getDeltasRequestOperationCompleted, userState);
        }
        
        private void OngetDeltasRequestOperationCompleted(object arg) {
            if ((this.getDeltasRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDeltasRequestCompleted(this, new getDeltasRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDeltaInfoRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDeltaInfoResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDeltaInfoResponse getDeltaInfoRequest([System.Xml.Serialization.XmlElementAttribute("getDeltaInfoRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDeltaInfoRequest getDeltaInfoRequest1) {
            object[] results = this.Invoke("getDeltaInfoRequest", new object[] {
                        getDeltaInfoRequest1});
            return ((getDeltaInfoResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getDeltaInfoRequestAsync(getDeltaInfoRequest getDeltaInfoRequest1) {
            this.getDeltaInfoRequestAsync(getDeltaInfoRequest1, null);
        }
        
        /// <remarks/>
        public void getDeltaInfoRequestAsync(getDeltaInfoRequest getDeltaInfoRequest1, object userState) {
            if ((this.getDeltaInfoRequestOperationCompleted == null)) {
                this.getDeltaInfoRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDeltaInfoRequestOperationCompleted);
            }
            this.InvokeAsync("getDeltaInfoRequest", new object[] {
                        getDeltaInfoRequest1}, this.getDeltaInfoRequestOperationCompleted, userState);
        }
        
        private void OngetDeltaInfoRequestOperationCompleted(object arg) {
            if ((this.getDeltaInfoRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDeltaInfoRequestCompleted(this, new getDeltaInfoRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDiskSpaceUsageRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDiskSpaceUsageResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDiskSpaceUsageResponse getDiskSpaceUsageRequest([System.Xml.Serialization.XmlElementAttribute("getDiskSpaceUsageRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDiskSpaceUsageRequest getDiskSpaceUsageRequest1) {
            object[] results = this.Invoke("getDiskSpaceUsageRequest", new object[] {
                        getDiskSpaceUsageRequest1});
            return ((getDiskSpaceUsageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getDiskSpaceUsageRequestAsync(getDiskSpaceUsageRequest getDiskSpaceUsageRequest1) {
            this.getDiskSpaceUsageRequestAsync(getDiskSpaceUsageRequest1, null);
        }
        
        /// <remarks/>
        public void getDiskSpaceUsageRequestAsync(getDiskSpaceUsageRequest getDiskSpaceUsageRequest1, object userState) {
            if ((this.getDiskSpaceUsageRequestOperationCompleted == null)) {
                this.getDiskSpaceUsageRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDiskSpaceUsageRequestOperationCompleted);
            }
            this.InvokeAsync("getDiskSpaceUsageRequest", new object[] {
                        getDiskSpaceUsageRequest1}, this.getDiskSpaceUsageRequestOperationCompleted, userState);
        }
        
        private void OngetDiskSpaceUsageRequestOperationCompleted(object arg) {
            if ((this.getDiskSpaceUsageRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDiskSpaceUsageRequestCompleted(this, new getDiskSpaceUsageRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDocumentTypeListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDocumentTypeListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDocumentTypeListResponse getDocumentTypeListRequest([System.Xml.Serialization.XmlElementAttribute("getDocumentTypeListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDocumentTypeListRequest getDocumentTypeListRequest1) {
            object[] results = this.Invoke("getDocumentTypeListRequest", new object[] {
                        getDocumentTypeListRequest1});
            return ((getDocumentTypeListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getDocumentTypeListRequestAsync(getDocumentTypeListRequest getDocumentTypeListRequest1) {
            this.getDocumentTypeListRequestAsync(getDocumentTypeListRequest1, null);
        }
        
        /// <remarks/>
        public void getDocumentTypeListRequestAsync(getDocumentTypeListRequest getDocumentTypeListRequest1, object userState) {
            if ((this.getDocumentTypeListRequestOperationCompleted == null)) {
                this.getDocumentTypeListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentTypeListRequestOperationCompleted);
            }
            this.InvokeAsync("getDocumentTypeListRequest", new object[] {
                        getDocumentTypeListRequest1}, this.getDocumentTypeListRequestOperationCompleted, userState);
        }
        
        private void OngetDocumentTypeListRequestOperationCompleted(object arg) {
            if ((this.getDocumentTypeListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDocumentTypeListRequestCompleted(this, new getDocumentTypeListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getFolderRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFolderResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getFolderResponse getFolderRequest([System.Xml.Serialization.XmlElementAttribute("getFolderRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getFolderRequest getFolderRequest1) {
            object[] results = this.Invoke("getFolderRequest", new object[] {
                        getFolderRequest1});
            return ((getFolderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getFolderRequestAsync(getFolderRequest getFolderRequest1) {
            this.getFolderRequestAsync(getFolderRequest1, null);
        }
        
        /// <remarks/>
        public void getFolderRequestAsync(getFolderRequest getFolderRequest1, object userState) {
            if ((this.getFolderRequestOperationCompleted == null)) {
                this.getFolderRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFolderRequestOperationCompleted);
            }
            this.InvokeAsync("getFolderRequest", new object[] {
                        getFolderRequest1}, this.getFolderRequestOperationCompleted, userState);
        }
        
        private void OngetFolderRequestOperationCompleted(object arg) {
            if ((this.getFolderRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFolderRequestCompleted(this, new getFolderRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getFolderListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFolderListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getFolderListResponse getFolderListRequest([System.Xml.Serialization.XmlElementAttribute("getFolderListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getFolderListRequest getFolderListRequest1) {
            object[] results = this.Invoke("getFolderListRequest", new object[] {
                        getFolderListRequest1});
            return ((getFolderListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getFolderListRequestAsync(getFolderListRequest getFolderListRequest1) {
            this.getFolderListRequestAsync(getFolderListRequest1, null);
        }
        
        /// <remarks/>
        public void getFolderListRequestAsync(getFolderListRequest getFolderListRequest1, object userState) {
            if ((this.getFolderListRequestOperationCompleted == null)) {
                this.getFolderListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFolderListRequestOperationCompleted);
            }
            this.InvokeAsync("getFolderListRequest", new object[] {
                        getFolderListRequest1}, this.getFolderListRequestOperationCompleted, userState);
        }
        
        private void OngetFolderListRequestOperationCompleted(object arg) {
            if ((this.getFolderListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFolderListRequestCompleted(this, new getFolderListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getFreeBusyRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFreeBusyResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getFreeBusyResponse getFreeBusyRequest([System.Xml.Serialization.XmlElementAttribute("getFreeBusyRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getFreeBusyRequest getFreeBusyRequest1) {
            object[] results = this.Invoke("getFreeBusyRequest", new object[] {
                        getFreeBusyRequest1});
            return ((getFreeBusyResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getFreeBusyRequestAsync(getFreeBusyRequest getFreeBusyRequest1) {
            this.getFreeBusyRequestAsync(getFreeBusyRequest1, null);
        }
        
        /// <remarks/>
        public void getFreeBusyRequestAsync(getFreeBusyRequest getFreeBusyRequest1, object userState) {
            if ((this.getFreeBusyRequestOperationCompleted == null)) {
                this.getFreeBusyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFreeBusyRequestOperationCompleted);
            }
            this.InvokeAsync("getFreeBusyRequest", new object[] {
                        getFreeBusyRequest1}, this.getFreeBusyRequestOperationCompleted, userState);
        }
        
        private void OngetFreeBusyRequestOperationCompleted(object arg) {
            if ((this.getFreeBusyRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFreeBusyRequestCompleted(this, new getFreeBusyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getItemResponse getItemRequest([System.Xml.Serialization.XmlElementAttribute("getItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getItemRequest getItemRequest1) {
            object[] results = this.Invoke("getItemRequest", new object[] {
                        getItemRequest1});
            return ((getItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getItemRequestAsync(getItemRequest getItemRequest1) {
            this.getItemRequestAsync(getItemRequest1, null);
        }
        
        /// <remarks/>
        public void getItemRequestAsync(getItemRequest getItemRequest1, object userState) {
            if ((this.getItemRequestOperationCompleted == null)) {
                this.getItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetItemRequestOperationCompleted);
            }
            this.InvokeAsync("getItemRequest", new object[] {
                        getItemRequest1}, this.getItemRequestOperationCompleted, userState);
        }
        
        private void OngetItemRequestOperationCompleted(object arg) {
            if ((this.getItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getItemRequestCompleted(this, new getItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getItemsResponse getItemsRequest([System.Xml.Serialization.XmlElementAttribute("getItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getItemsRequest getItemsRequest1) {
            object[] results = this.Invoke("getItemsRequest", new object[] {
                        getItemsRequest1});
            return ((getItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getItemsRequestAsync(getItemsRequest getItemsRequest1) {
            this.getItemsRequestAsync(getItemsRequest1, null);
        }
        
        /// <remarks/>
        public void getItemsRequestAsync(getItemsRequest getItemsRequest1, object userState) {
            if ((this.getItemsRequestOperationCompleted == null)) {
                this.getItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetItemsRequestOperationCompleted);
            }
            this.InvokeAsync("getItemsRequest", new object[] {
                        getItemsRequest1}, this.getItemsRequestOperationCompleted, userState);
        }
        
        private void OngetItemsRequestOperationCompleted(object arg) {
            if ((this.getItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getItemsRequestCompleted(this, new getItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getJunkEntriesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getJunkEntriesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getJunkEntriesResponse getJunkEntriesRequest([System.Xml.Serialization.XmlElementAttribute("getJunkEntriesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getJunkEntriesRequest getJunkEntriesRequest1) {
            object[] results = this.Invoke("getJunkEntriesRequest", new object[] {
                        getJunkEntriesRequest1});
            return ((getJunkEntriesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getJunkEntriesRequestAsync(getJunkEntriesRequest getJunkEntriesRequest1) {
            this.getJunkEntriesRequestAsync(getJunkEntriesRequest1, null);
        }
        
        /// <remarks/>
        public void getJunkEntriesRequestAsync(getJunkEntriesRequest getJunkEntriesRequest1, object userState) {
            if ((this.getJunkEntriesRequestOperationCompleted == null)) {
                this.getJunkEntriesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJunkEntriesRequestOperationCompleted);
            }
            this.InvokeAsync("getJunkEntriesRequest", new object[] {
                        getJunkEntriesRequest1}, this.getJunkEntriesRequestOperationCompleted, userState);
        }
        
        private void OngetJunkEntriesRequestOperationCompleted(object arg) {
            if ((this.getJunkEntriesRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getJunkEntriesRequestCompleted(this, new getJunkEntriesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getJunkMailSettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getJunkMailSettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getJunkMailSettingsResponse getJunkMailSettingsRequest([System.Xml.Serialization.XmlElementAttribute("getJunkMailSettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getJunkMailSettingsRequest getJunkMailSettingsRequest1) {
            object[] results = this.Invoke("getJunkMailSettingsRequest", new object[] {
                        getJunkMailSettingsRequest1});
            return ((getJunkMailSettingsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getJunkMailSettingsRequestAsync(getJunkMailSettingsRequest getJunkMailSettingsRequest1) {
            this.getJunkMailSettingsRequestAsync(getJunkMailSettingsRequest1, null);
        }
        
        /// <remarks/>
        public void getJunkMailSettingsRequestAsync(getJunkMailSettingsRequest getJunkMailSettingsRequest1, object userState) {
            if ((this.getJunkMailSettingsRequestOperationCompleted == null)) {
                this.getJunkMailSettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJunkMailSettingsRequestOperationCompleted);
            }
            this.InvokeAsync("getJunkMailSettingsRequest", new object[] {
                        getJunkMailSettingsRequest1}, this.getJunkMailSettingsRequestOperationCompleted, userState);
        }
        
        private void OngetJunkMailSettingsRequestOperationCompleted(object arg) {
            if ((this.getJunkMailSettingsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getJunkMailSettingsRequestCompleted(this, new getJunkMailSettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getLibraryItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getLibraryItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getLibraryItemResponse getLibraryItemRequest([System.Xml.Serialization.XmlElementAttribute("getLibraryItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getLibraryItemRequest getLibraryItemRequest1) {
            object[] results = this.Invoke("getLibraryItemRequest", new object[] {
                        getLibraryItemRequest1});
            return ((getLibraryItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getLibraryItemRequestAsync(getLibraryItemRequest getLibraryItemRequest1) {
            this.getLibraryItemRequestAsync(getLibraryItemRequest1, null);
        }
        
        /// <remarks/>
        public void getLibraryItemRequestAsync(getLibraryItemRequest getLibraryItemRequest1, object userState) {
            if ((this.getLibraryItemRequestOperationCompleted == null)) {
                this.getLibraryItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLibraryItemRequestOperationCompleted);
            }
            this.InvokeAsync("getLibraryItemRequest", new object[] {
                        getLibraryItemRequest1}, this.getLibraryItemRequestOperationCompleted, userState);
        }
        
        private void OngetLibraryItemRequestOperationCompleted(object arg) {
            if ((this.getLibraryItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLibraryItemRequestCompleted(this, new getLibraryItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getLibraryListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getLibraryListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getLibraryListResponse getLibraryListRequest([System.Xml.Serialization.XmlElementAttribute("getLibraryListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getLibraryListRequest getLibraryListRequest1) {
            object[] results = this.Invoke("getLibraryListRequest", new object[] {
                        getLibraryListRequest1});
            return ((getLibraryListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getLibraryListRequestAsync(getLibraryListRequest getLibraryListRequest1) {
            this.getLibraryListRequestAsync(getLibraryListRequest1, null);
        }
        
        /// <remarks/>
        public void getLibraryListRequestAsync(getLibraryListRequest getLibraryListRequest1, object userState) {
            if ((this.getLibraryListRequestOperationCompleted == null)) {
                this.getLibraryListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLibraryListRequestOperationCompleted);
            }
            this.InvokeAsync("getLibraryListRequest", new object[] {
                        getLibraryListRequest1}, this.getLibraryListRequestOperationCompleted, userState);
        }
        
        private void OngetLibraryListRequestOperationCompleted(object arg) {
            if ((this.getLibraryListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLibraryListRequestCompleted(this, new getLibraryListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getQuickMessagesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getQuickMessagesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getQuickMessagesResponse getQuickMessagesRequest([System.Xml.Serialization.XmlElementAttribute("getQuickMessagesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getQuickMessagesRequest getQuickMessagesRequest1) {
            object[] results = this.Invoke("getQuickMessagesRequest", new object[] {
                        getQuickMessagesRequest1});
            return ((getQuickMessagesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getQuickMessagesRequestAsync(getQuickMessagesRequest getQuickMessagesRequest1) {
            this.getQuickMessagesRequestAsync(getQuickMessagesRequest1, null);
        }
        
        /// <remarks/>
        public void getQuickMessagesRequestAsync(getQuickMessagesRequest getQuickMessagesRequest1, object userState) {
            if ((this.getQuickMessagesRequestOperationCompleted == null)) {
                this.getQuickMessagesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetQuickMessagesRequestOperationCompleted);
            }
            this.InvokeAsync("getQuickMessagesRequest", new object[] {
                        getQuickMessagesRequest1}, this.getQuickMessagesRequestOperationCompleted, userState);
        }
        
        private void OngetQuickMessagesRequestOperationCompleted(object arg) {
            if ((this.getQuickMessagesRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getQuickMessagesRequestCompleted(this, new getQuickMessagesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getProxyAccessListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getProxyAccessListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getProxyAccessListResponse getProxyAccessListRequest([System.Xml.Serialization.XmlElementAttribute("getProxyAccessListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getProxyAccessListRequest getProxyAccessListRequest1) {
            object[] results = this.Invoke("getProxyAccessListRequest", new object[] {
                        getProxyAccessListRequest1});
            return ((getProxyAccessListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getProxyAccessListRequestAsync(getProxyAccessListRequest getProxyAccessListRequest1) {
            this.getProxyAccessListRequestAsync(getProxyAccessListRequest1, null);
        }
        
        /// <remarks/>
        public void getProxyAccessListRequestAsync(getProxyAccessListRequest getProxyAccessListRequest1, object userState) {
            if ((this.getProxyAccessListRequestOperationCompleted == null)) {
                this.getProxyAccessListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProxyAccessListRequestOperationCompleted);
            }
            this.InvokeAsync("getProxyAccessListRequest", new object[] {
                        getProxyAccessListRequest1}, this.getProxyAccessListRequestOperationCompleted, userState);
        }
        
        private void OngetProxyAccessListRequestOperationCompleted(object arg) {
            if ((this.getProxyAccessListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProxyAccessListRequestCompleted(this, new getProxyAccessListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getProxyListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getProxyListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getProxyListResponse getProxyListRequest([System.Xml.Serialization.XmlElementAttribute("getProxyListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getProxyListRequest getProxyListRequest1) {
            object[] results = this.Invoke("getProxyListRequest", new object[] {
                        getProxyListRequest1});
            return ((getProxyListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getProxyListRequestAsync(getProxyListRequest getProxyListRequest1) {
            this.getProxyListRequestAsync(getProxyListRequest1, null);
        }
        
        /// <remarks/>
        public void getProxyListRequestAsync(getProxyListRequest getProxyListRequest1, object userState) {
            if ((this.getProxyListRequestOperationCompleted == null)) {
                this.getProxyListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProxyListRequestOperationCompleted);
            }
            this.InvokeAsync("getProxyListRequest", new object[] {
                        getProxyListRequest1}, this.getProxyListRequestOperationCompleted, userState);
        }
        
        private void OngetProxyListRequestOperationCompleted(object arg) {
            if ((this.getProxyListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProxyListRequestCompleted(this, new getProxyListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getRuleListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getRuleListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getRuleListResponse getRuleListRequest([System.Xml.Serialization.XmlElementAttribute("getRuleListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getRuleListRequest getRuleListRequest1) {
            object[] results = this.Invoke("getRuleListRequest", new object[] {
                        getRuleListRequest1});
            return ((getRuleListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getRuleListRequestAsync(getRuleListRequest getRuleListRequest1) {
            this.getRuleListRequestAsync(getRuleListRequest1, null);
        }
        
        /// <remarks/>
        public void getRuleListRequestAsync(getRuleListRequest getRuleListRequest1, object userState) {
            if ((this.getRuleListRequestOperationCompleted == null)) {
                this.getRuleListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRuleListRequestOperationCompleted);
            }
            this.InvokeAsync("getRuleListRequest", new object[] {
                        getRuleListRequest1}, this.getRuleListRequestOperationCompleted, userState);
        }
        
        private void OngetRuleListRequestOperationCompleted(object arg) {
            if ((this.getRuleListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRuleListRequestCompleted(this, new getRuleListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getSettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getSettingsResponse getSettingsRequest([System.Xml.Serialization.XmlElementAttribute("getSettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getSettingsRequest getSettingsRequest1) {
            object[] results = this.Invoke("getSettingsRequest", new object[] {
                        getSettingsRequest1});
            return ((getSettingsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getSettingsRequestAsync(getSettingsRequest getSettingsRequest1) {
            this.getSettingsRequestAsync(getSettingsRequest1, null);
        }
        
        /// <remarks/>
        public void getSettingsRequestAsync(getSettingsRequest getSettingsRequest1, object userState) {
            if ((this.getSettingsRequestOperationCompleted == null)) {
                this.getSettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSettingsRequestOperationCompleted);
            }
            this.InvokeAsync("getSettingsRequest", new object[] {
                        getSettingsRequest1}, this.getSettingsRequestOperationCompleted, userState);
        }
        
        private void OngetSettingsRequestOperationCompleted(object arg) {
            if ((this.getSettingsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSettingsRequestCompleted(this, new getSettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getSignaturesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSignaturesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getSignaturesResponse getSignaturesRequest([System.Xml.Serialization.XmlElementAttribute("getSignaturesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getSignaturesRequest getSignaturesRequest1) {
            object[] results = this.Invoke("getSignaturesRequest", new object[] {
                        getSignaturesRequest1});
            return ((getSignaturesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getSignaturesRequestAsync(getSignaturesRequest getSignaturesRequest1) {
            this.getSignaturesRequestAsync(getSignaturesRequest1, null);
        }
        
        /// <remarks/>
        public void getSignaturesRequestAsync(getSignaturesRequest getSignaturesRequest1, object userState) {
            if ((this.getSignaturesRequestOperationCompleted == null)) {
                this.getSignaturesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSignaturesRequestOperationCompleted);
            }
            this.InvokeAsync("getSignaturesRequest", new object[] {
                        getSignaturesRequest1}, this.getSignaturesRequestOperationCompleted, userState);
        }
        
        private void OngetSignaturesRequestOperationCompleted(object arg) {
            if ((this.getSignaturesRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSignaturesRequestCompleted(this, new getSignaturesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getStringRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getStringResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getStringResponse getStringRequest([System.Xml.Serialization.XmlElementAttribute("getStringRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getStringRequest getStringRequest1) {
            object[] results = this.Invoke("getStringRequest", new object[] {
                        getStringRequest1});
            return ((getStringResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getStringRequestAsync(getStringRequest getStringRequest1) {
            this.getStringRequestAsync(getStringRequest1, null);
        }
        
        /// <remarks/>
        public void getStringRequestAsync(getStringRequest getStringRequest1, object userState) {
            if ((this.getStringRequestOperationCompleted == null)) {
                this.getStringRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStringRequestOperationCompleted);
            }
            this.InvokeAsync("getStringRequest", new object[] {
                        getStringRequest1}, this.getStringRequestOperationCompleted, userState);
        }
        
        private void OngetStringRequestOperationCompleted(object arg) {
            if ((this.getStringRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStringRequestCompleted(this, new getStringRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTimestampRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getTimestampResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getTimestampResponse getTimestampRequest([System.Xml.Serialization.XmlElementAttribute("getTimestampRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getTimestampRequest getTimestampRequest1) {
            object[] results = this.Invoke("getTimestampRequest", new object[] {
                        getTimestampRequest1});
            return ((getTimestampResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getTimestampRequestAsync(getTimestampRequest getTimestampRequest1) {
            this.getTimestampRequestAsync(getTimestampRequest1, null);
        }
        
        /// <remarks/>
        public void getTimestampRequestAsync(getTimestampRequest getTimestampRequest1, object userState) {
            if ((this.getTimestampRequestOperationCompleted == null)) {
                this.getTimestampRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTimestampRequestOperationCompleted);
            }
            this.InvokeAsync("getTimestampRequest", new object[] {
                        getTimestampRequest1}, this.getTimestampRequestOperationCompleted, userState);
        }
        
        private void OngetTimestampRequestOperationCompleted(object arg) {
            if ((this.getTimestampRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTimestampRequestCompleted(this, new getTimestampRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTimezoneListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getTimezoneListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getTimezoneListResponse getTimezoneListRequest([System.Xml.Serialization.XmlElementAttribute("getTimezoneListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getTimezoneListRequest getTimezoneListRequest1) {
            object[] results = this.Invoke("getTimezoneListRequest", new object[] {
                        getTimezoneListRequest1});
            return ((getTimezoneListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getTimezoneListRequestAsync(getTimezoneListRequest getTimezoneListRequest1) {
            this.getTimezoneListRequestAsync(getTimezoneListRequest1, null);
        }
        
        /// <remarks/>
        public void getTimezoneListRequestAsync(getTimezoneListRequest getTimezoneListRequest1, object userState) {
            if ((this.getTimezoneListRequestOperationCompleted == null)) {
                this.getTimezoneListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTimezoneListRequestOperationCompleted);
            }
            this.InvokeAsync("getTimezoneListRequest", new object[] {
                        getTimezoneListRequest1}, this.getTimezoneListRequestOperationCompleted, userState);
        }
        
        private void OngetTimezoneListRequestOperationCompleted(object arg) {
            if ((this.getTimezoneListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTimezoneListRequestCompleted(this, new getTimezoneListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getUserListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getUserListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getUserListResponse getUserListRequest([System.Xml.Serialization.XmlElementAttribute("getUserListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getUserListRequest getUserListRequest1) {
            object[] results = this.Invoke("getUserListRequest", new object[] {
                        getUserListRequest1});
            return ((getUserListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getUserListRequestAsync(getUserListRequest getUserListRequest1) {
            this.getUserListRequestAsync(getUserListRequest1, null);
        }
        
        /// <remarks/>
        public void getUserListRequestAsync(getUserListRequest getUserListRequest1, object userState) {
            if ((this.getUserListRequestOperationCompleted == null)) {
                this.getUserListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUserListRequestOperationCompleted);
            }
            this.InvokeAsync("getUserListRequest", new object[] {
                        getUserListRequest1}, this.getUserListRequestOperationCompleted, userState);
        }
        
        private void OngetUserListRequestOperationCompleted(object arg) {
            if ((this.getUserListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUserListRequestCompleted(this, new getUserListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("loginRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("loginResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public loginResponse loginRequest([System.Xml.Serialization.XmlElementAttribute("loginRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] loginRequest loginRequest1) {
            object[] results = this.Invoke("loginRequest", new object[] {
                        loginRequest1});
            return ((loginResponse)(results[0]));
        }
        
        /// <remarks/>
        public void loginRequestAsync(loginRequest loginRequest1) {
            this.loginRequestAsync(loginRequest1, null);
        }
        
        /// <remarks/>
        public void loginRequestAsync(loginRequest loginRequest1, object userState) {
            if ((this.loginRequestOperationCompleted == null)) {
                this.loginRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginRequestOperationCompleted);
            }
            this.InvokeAsync("loginRequest", new object[] {
                        loginRequest1}, this.loginRequestOperationCompleted, userState);
        }
        
        private void OnloginRequestOperationCompleted(object arg) {
            if ((this.loginRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loginRequestCompleted(this, new loginRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("logoutRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logoutResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public logoutResponse logoutRequest([System.Xml.Serialization.XmlElementAttribute("logoutRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] logoutRequest logoutRequest1) {
            object[] results = this.Invoke("logoutRequest", new object[] {
                        logoutRequest1});
            return ((logoutResponse)(results[0]));
        }
        
        /// <remarks/>
        public void logoutRequestAsync(logoutRequest logoutRequest1) {
            this.logoutRequestAsync(logoutRequest1, null);
        }
        
        /// <remarks/>
        public void logoutRequestAsync(logoutRequest logoutRequest1, object userState) {
            if ((this.logoutRequestOperationCompleted == null)) {
                this.logoutRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutRequestOperationCompleted);
            }
            this.InvokeAsync("logoutRequest", new object[] {
                        logoutRequest1}, this.logoutRequestOperationCompleted, userState);
        }
        
        private void OnlogoutRequestOperationCompleted(object arg) {
            if ((this.logoutRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.logoutRequestCompleted(this, new logoutRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markPrivateRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markPrivateResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public markPrivateResponse markPrivateRequest([System.Xml.Serialization.XmlElementAttribute("markPrivateRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markPrivateRequest markPrivateRequest1) {
            object[] results = this.Invoke("markPrivateRequest", new object[] {
                        markPrivateRequest1});
            return ((markPrivateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markPrivateRequestAsync(markPrivateRequest markPrivateRequest1) {
            this.markPrivateRequestAsync(markPrivateRequest1, null);
        }
        
        /// <remarks/>
        public void markPrivateRequestAsync(markPrivateRequest markPrivateRequest1, object userState) {
            if ((this.markPrivateRequestOperationCompleted == null)) {
                this.markPrivateRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkPrivateRequestOperationCompleted);
            }
            this.InvokeAsync("markPrivateRequest", new object[] {
                        markPrivateRequest1}, this.markPrivateRequestOperationCompleted, userState);
        }
        
        private void OnmarkPrivateRequestOperationCompleted(object arg) {
            if ((this.markPrivateRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markPrivateRequestCompleted(this, new markPrivateRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markUnPrivateRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markUnPrivateResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public markUnPrivateResponse markUnPrivateRequest([System.Xml.Serialization.XmlElementAttribute("markUnPrivateRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markUnPrivateRequest markUnPrivateRequest1) {
            object[] results = this.Invoke("markUnPrivateRequest", new object[] {
                        markUnPrivateRequest1});
            return ((markUnPrivateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markUnPrivateRequestAsync(markUnPrivateRequest markUnPrivateRequest1) {
            this.markUnPrivateRequestAsync(markUnPrivateRequest1, null);
        }
        
        /// <remarks/>
        public void markUnPrivateRequestAsync(markUnPrivateRequest markUnPrivateRequest1, object userState) {
            if ((this.markUnPrivateRequestOperationCompleted == null)) {
                this.markUnPrivateRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkUnPrivateRequestOperationCompleted);
            }
            this.InvokeAsync("markUnPrivateRequest", new object[] {
                        markUnPrivateRequest1}, this.markUnPrivateRequestOperationCompleted, userState);
        }
        
        private void OnmarkUnPrivateRequestOperationCompleted(object arg) {
            if ((this.markUnPrivateRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markUnPrivateRequestCompleted(this, new markUnPrivateRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markReadRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markReadResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public markReadResponse markReadRequest([System.Xml.Serialization.XmlElementAttribute("markReadRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markReadRequest markReadRequest1) {
            object[] results = this.Invoke("markReadRequest", new object[] {
                        markReadRequest1});
            return ((markReadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markReadRequestAsync(markReadRequest markReadRequest1) {
            this.markReadRequestAsync(markReadRequest1, null);
        }
        
        /// <remarks/>
        public void markReadRequestAsync(markReadRequest markReadRequest1, object userState) {
            if ((this.markReadRequestOperationCompleted == null)) {
                this.markReadRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkReadRequestOperationCompleted);
            }
            this.InvokeAsync("markReadRequest", new object[] {
                        markReadRequest1}, this.markReadRequestOperationCompleted, userState);
        }
        
        private void OnmarkReadRequestOperationCompleted(object arg) {
            if ((this.markReadRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markReadRequestCompleted(this, new markReadRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markUnReadRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markUnReadResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public markUnReadResponse markUnReadRequest([System.Xml.Serialization.XmlElementAttribute("markUnReadRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markUnReadRequest markUnReadRequest1) {
            object[] results = this.Invoke("markUnReadRequest", new object[] {
                        markUnReadRequest1});
            return ((markUnReadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markUnReadRequestAsync(markUnReadRequest markUnReadRequest1) {
            this.markUnReadRequestAsync(markUnReadRequest1, null);
        }
        
        /// <remarks/>
        public void markUnReadRequestAsync(markUnReadRequest markUnReadRequest1, object userState) {
            if ((this.markUnReadRequestOperationCompleted == null)) {
                this.markUnReadRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkUnReadRequestOperationCompleted);
            }
            this.InvokeAsync("markUnReadRequest", new object[] {
                        markUnReadRequest1}, this.markUnReadRequestOperationCompleted, userState);
        }
        
        private void OnmarkUnReadRequestOperationCompleted(object arg) {
            if ((this.markUnReadRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markUnReadRequestCompleted(this, new markUnReadRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyItemResponse modifyItemRequest([System.Xml.Serialization.XmlElementAttribute("modifyItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyItemRequest modifyItemRequest1) {
            object[] results = this.Invoke("modifyItemRequest", new object[] {
                        modifyItemRequest1});
            return ((modifyItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyItemRequestAsync(modifyItemRequest modifyItemRequest1) {
            this.modifyItemRequestAsync(modifyItemRequest1, null);
        }
        
        /// <remarks/>
        public void modifyItemRequestAsync(modifyItemRequest modifyItemRequest1, object userState) {
            if ((this.modifyItemRequestOperationCompleted == null)) {
                this.modifyItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyItemRequestOperationCompleted);
            }
            this.InvokeAsync("modifyItemRequest", new object[] {
                        modifyItemRequest1}, this.modifyItemRequestOperationCompleted, userState);
        }
        
        private void OnmodifyItemRequestOperationCompleted(object arg) {
            if ((this.modifyItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyItemRequestCompleted(this, new modifyItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyItemsResponse modifyItemsRequest([System.Xml.Serialization.XmlArrayAttribute("modifyItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)] ModifyItem[] modifyItemsRequest1) {
            object[] results = this.Invoke("modifyItemsRequest", new object[] {
                        modifyItemsRequest1});
            return ((modifyItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyItemsRequestAsync(ModifyItem[] modifyItemsRequest1) {
            this.modifyItemsRequestAsync(modifyItemsRequest1, null);
        }
        
        /// <remarks/>
        public void modifyItemsRequestAsync(ModifyItem[] modifyItemsRequest1, object userState) {
            if ((this.modifyItemsRequestOperationCompleted == null)) {
                this.modifyItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyItemsRequestOperationCompleted);
            }
            this.InvokeAsync("modifyItemsRequest", new object[] {
                        modifyItemsRequest1}, this.modifyItemsRequestOperationCompleted, userState);
        }
        
        private void OnmodifyItemsRequestOperationCompleted(object arg) {
            if ((this.modifyItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyItemsRequestCompleted(this, new modifyItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyJunkEntryRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyJunkEntryResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyJunkEntryResponse modifyJunkEntryRequest([System.Xml.Serialization.XmlElementAttribute("modifyJunkEntryRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyJunkEntryRequest modifyJunkEntryRequest1) {
            object[] results = this.Invoke("modifyJunkEntryRequest", new object[] {
                        modifyJunkEntryRequest1});
            return ((modifyJunkEntryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyJunkEntryRequestAsync(modifyJunkEntryRequest modifyJunkEntryRequest1) {
            this.modifyJunkEntryRequestAsync(modifyJunkEntryRequest1, null);
        }
        
        /// <remarks/>
        public void modifyJunkEntryRequestAsync(modifyJunkEntryRequest modifyJunkEntryRequest1, object userState) {
            if ((this.modifyJunkEntryRequestOperationCompleted == null)) {
                this.modifyJunkEntryRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyJunkEntryRequestOperationCompleted);
            }
            this.InvokeAsync("modifyJunkEntryRequest", new object[] {
                        modifyJunkEntryRequest1}, this.modifyJunkEntryRequestOperationCompleted, userState);
        }
        
        private void OnmodifyJunkEntryRequestOperationCompleted(object arg) {
            if ((this.modifyJunkEntryRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyJunkEntryRequestCompleted(this, new modifyJunkEntryRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyJunkMailSettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyJunkMailSettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyJunkMailSettingsResponse modifyJunkMailSettingsRequest([System.Xml.Serialization.XmlElementAttribute("modifyJunkMailSettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyJunkMailSettingsRequest modifyJunkMailSettingsRequest1) {
            object[] results = this.Invoke("modifyJunkMailSettingsRequest", new object[] {
                        modifyJunkMailSettingsRequest1});
            return ((modifyJunkMailSettingsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyJunkMailSettingsRequestAsync(modifyJunkMailSettingsRequest modifyJunkMailSettingsRequest1) {
            this.modifyJunkMailSettingsRequestAsync(modifyJunkMailSettingsRequest1, null);
        }
        
        /// <remarks/>
        public void modifyJunkMailSettingsRequestAsync(modifyJunkMailSettingsRequest modifyJunkMailSettingsRequest1, object userState) {
            if ((this.modifyJunkMailSettingsRequestOperationCompleted == null)) {
                this.modifyJunkMailSettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyJunkMailSettingsRequestOperationCompleted);
            }
            this.InvokeAsync("modifyJunkMailSettingsRequest", new object[] {
                        modifyJunkMailSettingsRequest1}, this.modifyJunkMailSettingsRequestOperationCompleted, userState);
        }
        
        private void OnmodifyJunkMailSettingsRequestOperationCompleted(object arg) {
            if ((this.modifyJunkMailSettingsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyJunkMailSettingsRequestCompleted(this, new modifyJunkMailSettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyPasswordRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyPasswordResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyPasswordResponse modifyPasswordRequest([System.Xml.Serialization.XmlElementAttribute("modifyPasswordRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyPasswordRequest modifyPasswordRequest1) {
            object[] results = this.Invoke("modifyPasswordRequest", new object[] {
                        modifyPasswordRequest1});
            return ((modifyPasswordResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyPasswordRequestAsync(modifyPasswordRequest modifyPasswordRequest1) {
            this.modifyPasswordRequestAsync(modifyPasswordRequest1, null);
        }
        
        /// <remarks/>
        public void modifyPasswordRequestAsync(modifyPasswordRequest modifyPasswordRequest1, object userState) {
            if ((this.modifyPasswordRequestOperationCompleted == null)) {
                this.modifyPasswordRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyPasswordRequestOperationCompleted);
            }
            this.InvokeAsync("modifyPasswordRequest", new object[] {
                        modifyPasswordRequest1}, this.modifyPasswordRequestOperationCompleted, userState);
        }
        
        private void OnmodifyPasswordRequestOperationCompleted(object arg) {
            if ((this.modifyPasswordRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyPasswordRequestCompleted(this, new modifyPasswordRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyProxyAccessRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyProxyAccessResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyProxyAccessResponse modifyProxyAccessRequest([System.Xml.Serialization.XmlElementAttribute("modifyProxyAccessRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyProxyAccessRequest modifyProxyAccessRequest1) {
            object[] results = this.Invoke("modifyProxyAccessRequest", new object[] {
                        modifyProxyAccessRequest1});
            return ((modifyProxyAccessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyProxyAccessRequestAsync(modifyProxyAccessRequest modifyProxyAccessRequest1) {
            this.modifyProxyAccessRequestAsync(modifyProxyAccessRequest1, null);
        }
        
        /// <remarks/>
        public void modifyProxyAccessRequestAsync(modifyProxyAccessRequest modifyProxyAccessRequest1, object userState) {
            if ((this.modifyProxyAccessRequestOperationCompleted == null)) {
                this.modifyProxyAccessRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyProxyAccessRequestOperationCompleted);
            }
            this.InvokeAsync("modifyProxyAccessRequest", new object[] {
                        modifyProxyAccessRequest1}, this.modifyProxyAccessRequestOperationCompleted, userState);
        }
        
        private void OnmodifyProxyAccessRequestOperationCompleted(object arg) {
            if ((this.modifyProxyAccessRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyProxyAccessRequestCompleted(this, new modifyProxyAccessRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifySettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifySettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifySettingsResponse modifySettingsRequest([System.Xml.Serialization.XmlElementAttribute("modifySettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifySettingsRequest modifySettingsRequest1) {
            object[] results = this.Invoke("modifySettingsRequest", new object[] {
                        modifySettingsRequest1});
            return ((modifySettingsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifySettingsRequestAsync(modifySettingsRequest modifySettingsRequest1) {
            this.modifySettingsRequestAsync(modifySettingsRequest1, null);
        }
        
        /// <remarks/>
        public void modifySettingsRequestAsync(modifySettingsRequest modifySettingsRequest1, object userState) {
            if ((this.modifySettingsRequestOperationCompleted == null)) {
                this.modifySettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifySettingsRequestOperationCompleted);
            }
            this.InvokeAsync("modifySettingsRequest", new object[] {
                        modifySettingsRequest1}, this.modifySettingsRequestOperationCompleted, userState);
        }
        
        private void OnmodifySettingsRequestOperationCompleted(object arg) {
            if ((this.modifySettingsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifySettingsRequestCompleted(this, new modifySettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifySignaturesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifySignaturesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifySignaturesResponse modifySignaturesRequest([System.Xml.Serialization.XmlElementAttribute("modifySignaturesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifySignaturesRequest modifySignaturesRequest1) {
            object[] results = this.Invoke("modifySignaturesRequest", new object[] {
                        modifySignaturesRequest1});
            return ((modifySignaturesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifySignaturesRequestAsync(modifySignaturesRequest modifySignaturesRequest1) {
            this.modifySignaturesRequestAsync(modifySignaturesRequest1, null);
        }
        
        /// <remarks/>
        public void modifySignaturesRequestAsync(modifySignaturesRequest modifySignaturesRequest1, object userState) {
            if ((this.modifySignaturesRequestOperationCompleted == null)) {
                this.modifySignaturesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifySignaturesRequestOperationCompleted);
            }
            this.InvokeAsync("modifySignaturesRequest", new object[] {
                        modifySignaturesRequest1}, this.modifySignaturesRequestOperationCompleted, userState);
        }
        
        private void OnmodifySignaturesRequestOperationCompleted(object arg) {
            if ((this.modifySignaturesRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifySignaturesRequestCompleted(this, new modifySignaturesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("moveItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("moveItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public moveItemResponse moveItemRequest([System.Xml.Serialization.XmlElementAttribute("moveItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] moveItemRequest moveItemRequest1) {
            object[] results = this.Invoke("moveItemRequest", new object[] {
                        moveItemRequest1});
            return ((moveItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void moveItemRequestAsync(moveItemRequest moveItemRequest1) {
            this.moveItemRequestAsync(moveItemRequest1, null);
        }
        
        /// <remarks/>
        public void moveItemRequestAsync(moveItemRequest moveItemRequest1, object userState) {
            if ((this.moveItemRequestOperationCompleted == null)) {
                this.moveItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmoveItemRequestOperationCompleted);
            }
            this.InvokeAsync("moveItemRequest", new object[] {
                        moveItemRequest1}, this.moveItemRequestOperationCompleted, userState);
        }
        
        private void OnmoveItemRequestOperationCompleted(object arg) {
            if ((this.moveItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.moveItemRequestCompleted(this, new moveItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("positionCursorRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("positionCursorResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public positionCursorResponse positionCursorRequest([System.Xml.Serialization.XmlElementAttribute("positionCursorRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] positionCursorRequest positionCursorRequest1) {
            object[] results = this.Invoke("positionCursorRequest", new object[] {
                        positionCursorRequest1});
            return ((positionCursorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void positionCursorRequestAsync(positionCursorRequest positionCursorRequest1) {
            this.positionCursorRequestAsync(positionCursorRequest1, null);
        }
        
        /// <remarks/>
        public void positionCursorRequestAsync(positionCursorRequest positionCursorRequest1, object userState) {
            if ((this.positionCursorRequestOperationCompleted == null)) {
                this.positionCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpositionCursorRequestOperationCompleted);
            }
            this.InvokeAsync("positionCursorRequest", new object[] {
                        positionCursorRequest1}, this.positionCursorRequestOperationCompleted, userState);
        }
        
        private void OnpositionCursorRequestOperationCompleted(object arg) {
            if ((this.positionCursorRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.positionCursorRequestCompleted(this, new positionCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("purgeDeletedItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("purgeDeletedItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public purgeDeletedItemsResponse purgeDeletedItemsRequest([System.Xml.Serialization.XmlElementAttribute("purgeDeletedItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] purgeDeletedItemsRequest purgeDeletedItemsRequest1) {
            object[] results = this.Invoke("purgeDeletedItemsRequest", new object[] {
                        purgeDeletedItemsRequest1});
            return ((purgeDeletedItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void purgeDeletedItemsRequestAsync(purgeDeletedItemsRequest purgeDeletedItemsRequest1) {
            this.purgeDeletedItemsRequestAsync(purgeDeletedItemsRequest1, null);
        }
        
        /// <remarks/>
        public void purgeDeletedItemsRequestAsync(purgeDeletedItemsRequest purgeDeletedItemsRequest1, object userState) {
            if ((this.purgeDeletedItemsRequestOperationCompleted == null)) {
                this.purgeDeletedItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpurgeDeletedItemsRequestOperationCompleted);
            }
            this.InvokeAsync("purgeDeletedItemsRequest", new object[] {
                        purgeDeletedItemsRequest1}, this.purgeDeletedItemsRequestOperationCompleted, userState);
        }
        
        private void OnpurgeDeletedItemsRequestOperationCompleted(object arg) {
            if ((this.purgeDeletedItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.purgeDeletedItemsRequestCompleted(this, new purgeDeletedItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("purgeRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("purgeResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public purgeResponse purgeRequest([System.Xml.Serialization.XmlElementAttribute("purgeRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] purgeRequest purgeRequest1) {
            object[] results = this.Invoke("purgeRequest", new object[] {
                        purgeRequest1});
            return ((purgeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void purgeRequestAsync(purgeRequest purgeRequest1) {
            this.purgeRequestAsync(purgeRequest1, null);
        }
        
        /// <remarks/>
        public void purgeRequestAsync(purgeRequest purgeRequest1, object userState) {
            if ((this.purgeRequestOperationCompleted == null)) {
                this.purgeRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpurgeRequestOperationCompleted);
            }
            this.InvokeAsync("purgeRequest", new object[] {
                        purgeRequest1}, this.purgeRequestOperationCompleted, userState);
        }
        
        private void OnpurgeRequestOperationCompleted(object arg) {
            if ((this.purgeRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.purgeRequestCompleted(this, new purgeRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("readCursorRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("readCursorResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public readCursorResponse readCursorRequest([System.Xml.Serialization.XmlElementAttribute("readCursorRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] readCursorRequest readCursorRequest1) {
            object[] results = this.Invoke("readCursorRequest", new object[] {
                        readCursorRequest1});
            return ((readCursorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void readCursorRequestAsync(readCursorRequest readCursorRequest1) {
            this.readCursorRequestAsync(readCursorRequest1, null);
        }
        
        /// <remarks/>
        public void readCursorRequestAsync(readCursorRequest readCursorRequest1, object userState) {
            if ((this.readCursorRequestOperationCompleted == null)) {
                this.readCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreadCursorRequestOperationCompleted);
            }
            this.InvokeAsync("readCursorRequest", new object[] {
                        readCursorRequest1}, this.readCursorRequestOperationCompleted, userState);
        }
        
        private void OnreadCursorRequestOperationCompleted(object arg) {
            if ((this.readCursorRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.readCursorRequestCompleted(this, new readCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeCustomDefinitionRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeCustomDefinitionResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeCustomDefinitionResponse removeCustomDefinitionRequest([System.Xml.Serialization.XmlElementAttribute("removeCustomDefinitionRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeCustomDefinitionRequest removeCustomDefinitionRequest1) {
            object[] results = this.Invoke("removeCustomDefinitionRequest", new object[] {
                        removeCustomDefinitionRequest1});
            return ((removeCustomDefinitionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeCustomDefinitionRequestAsync(removeCustomDefinitionRequest removeCustomDefinitionRequest1) {
            this.removeCustomDefinitionRequestAsync(removeCustomDefinitionRequest1, null);
        }
        
        /// <remarks/>
        public void removeCustomDefinitionRequestAsync(removeCustomDefinitionRequest removeCustomDefinitionRequest1, object userState) {
            if ((this.removeCustomDefinitionRequestOperationCompleted == null)) {
                this.removeCustomDefinitionRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveCustomDefinitionRequestOperationCompleted);
            }
            this.InvokeAsync("removeCustomDefinitionRequest", new object[] {
                        removeCustomDefinitionRequest1}, this.removeCustomDefinitionRequestOperationCompleted, userState);
        }
        
        private void OnremoveCustomDefinitionRequestOperationCompleted(object arg) {
            if ((this.removeCustomDefinitionRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeCustomDefinitionRequestCompleted(this, new removeCustomDefinitionRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeItemResponse removeItemRequest([System.Xml.Serialization.XmlElementAttribute("removeItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeItemRequest removeItemRequest1) {
            object[] results = this.Invoke("removeItemRequest", new object[] {
                        removeItemRequest1});
            return ((removeItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeItemRequestAsync(removeItemRequest removeItemRequest1) {
            this.removeItemRequestAsync(removeItemRequest1, null);
        }
        
        /// <remarks/>
        public void removeItemRequestAsync(removeItemRequest removeItemRequest1, object userState) {
            if ((this.removeItemRequestOperationCompleted == null)) {
                this.removeItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveItemRequestOperationCompleted);
            }
            this.InvokeAsync("removeItemRequest", new object[] {
                        removeItemRequest1}, this.removeItemRequestOperationCompleted, userState);
        }
        
        private void OnremoveItemRequestOperationCompleted(object arg) {
            if ((this.removeItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeItemRequestCompleted(this, new removeItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeItemsResponse removeItemsRequest([System.Xml.Serialization.XmlElementAttribute("removeItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeItemsRequest removeItemsRequest1) {
            object[] results = this.Invoke("removeItemsRequest", new object[] {
                        removeItemsRequest1});
            return ((removeItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeItemsRequestAsync(removeItemsRequest removeItemsRequest1) {
            this.removeItemsRequestAsync(removeItemsRequest1, null);
        }
        
        /// <remarks/>
        public void removeItemsRequestAsync(removeItemsRequest removeItemsRequest1, object userState) {
            if ((this.removeItemsRequestOperationCompleted == null)) {
                this.removeItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveItemsRequestOperationCompleted);
            }
            this.InvokeAsync("removeItemsRequest", new object[] {
                        removeItemsRequest1}, this.removeItemsRequestOperationCompleted, userState);
        }
        
        private void OnremoveItemsRequestOperationCompleted(object arg) {
            if ((this.removeItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeItemsRequestCompleted(this, new removeItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeJunkEntryRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeJunkEntryResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeJunkEntryResponse removeJunkEntryRequest([System.Xml.Serialization.XmlElementAttribute("removeJunkEntryRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeJunkEntryRequest removeJunkEntryRequest1) {
            object[] results = this.Invoke("removeJunkEntryRequest", new object[] {
                        removeJunkEntryRequest1});
            return ((removeJunkEntryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeJunkEntryRequestAsync(removeJunkEntryRequest removeJunkEntryRequest1) {
            this.removeJunkEntryRequestAsync(removeJunkEntryRequest1, null);
        }
        
        /// <remarks/>
        public void removeJunkEntryRequestAsync(removeJunkEntryRequest removeJunkEntryRequest1, object userState) {
            if ((this.removeJunkEntryRequestOperationCompleted == null)) {
                this.removeJunkEntryRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveJunkEntryRequestOperationCompleted);
            }
            this.InvokeAsync("removeJunkEntryRequest", new object[] {
                        removeJunkEntryRequest1}, this.removeJunkEntryRequestOperationCompleted, userState);
        }
        
        private void OnremoveJunkEntryRequestOperationCompleted(object arg) {
            if ((this.removeJunkEntryRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeJunkEntryRequestCompleted(this, new removeJunkEntryRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeMembersRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeMembersResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeMembersResponse removeMembersRequest([System.Xml.Serialization.XmlElementAttribute("removeMembersRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeMembersRequest removeMembersRequest1) {
            object[] results = this.Invoke("removeMembersRequest", new object[] {
                        removeMembersRequest1});
            return ((removeMembersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeMembersRequestAsync(removeMembersRequest removeMembersRequest1) {
            this.removeMembersRequestAsync(removeMembersRequest1, null);
        }
        
        /// <remarks/>
        public void removeMembersRequestAsync(removeMembersRequest removeMembersRequest1, object userState) {
            if ((this.removeMembersRequestOperationCompleted == null)) {
                this.removeMembersRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveMembersRequestOperationCompleted);
            }
            this.InvokeAsync("removeMembersRequest", new object[] {
                        removeMembersRequest1}, this.removeMembersRequestOperationCompleted, userState);
        }
        
        private void OnremoveMembersRequestOperationCompleted(object arg) {
            if ((this.removeMembersRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeMembersRequestCompleted(this, new removeMembersRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeProxyAccessRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeProxyAccessResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeProxyAccessResponse removeProxyAccessRequest([System.Xml.Serialization.XmlElementAttribute("removeProxyAccessRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeProxyAccessRequest removeProxyAccessRequest1) {
            object[] results = this.Invoke("removeProxyAccessRequest", new object[] {
                        removeProxyAccessRequest1});
            return ((removeProxyAccessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeProxyAccessRequestAsync(removeProxyAccessRequest removeProxyAccessRequest1) {
            this.removeProxyAccessRequestAsync(removeProxyAccessRequest1, null);
        }
        
        /// <remarks/>
        public void removeProxyAccessRequestAsync(removeProxyAccessRequest removeProxyAccessRequest1, object userState) {
            if ((this.removeProxyAccessRequestOperationCompleted == null)) {
                this.removeProxyAccessRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveProxyAccessRequestOperationCompleted);
            }
            this.InvokeAsync("removeProxyAccessRequest", new object[] {
                        removeProxyAccessRequest1}, this.removeProxyAccessRequestOperationCompleted, userState);
        }
        
        private void OnremoveProxyAccessRequestOperationCompleted(object arg) {
            if ((this.removeProxyAccessRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeProxyAccessRequestCompleted(this, new removeProxyAccessRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeProxyUserRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeProxyUserResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeProxyUserResponse removeProxyUserRequest([System.Xml.Serialization.XmlElementAttribute("removeProxyUserRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeProxyUserRequest removeProxyUserRequest1) {
            object[] results = this.Invoke("removeProxyUserRequest", new object[] {
                        removeProxyUserRequest1});
            return ((removeProxyUserResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeProxyUserRequestAsync(removeProxyUserRequest removeProxyUserRequest1) {
            this.removeProxyUserRequestAsync(removeProxyUserRequest1, null);
        }
        
        /// <remarks/>
        public void removeProxyUserRequestAsync(removeProxyUserRequest removeProxyUserRequest1, object userState) {
            if ((this.removeProxyUserRequestOperationCompleted == null)) {
                this.removeProxyUserRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveProxyUserRequestOperationCompleted);
            }
            this.InvokeAsync("removeProxyUserRequest", new object[] {
                        removeProxyUserRequest1}, this.removeProxyUserRequestOperationCompleted, userState);
        }
        
        private void OnremoveProxyUserRequestOperationCompleted(object arg) {
            if ((this.removeProxyUserRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeProxyUserRequestCompleted(this, new removeProxyUserRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeSignatureRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeSignatureResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeSignatureResponse removeSignatureRequest([System.Xml.Serialization.XmlElementAttribute("removeSignatureRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeSignatureRequest removeSignatureRequest1) {
            object[] results = this.Invoke("removeSignatureRequest", new object[] {
                        removeSignatureRequest1});
            return ((removeSignatureResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeSignatureRequestAsync(removeSignatureRequest removeSignatureRequest1) {
            this.removeSignatureRequestAsync(removeSignatureRequest1, null);
        }
        
        /// <remarks/>
        public void removeSignatureRequestAsync(removeSignatureRequest removeSignatureRequest1, object userState) {
            if ((this.removeSignatureRequestOperationCompleted == null)) {
                this.removeSignatureRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSignatureRequestOperationCompleted);
            }
            this.InvokeAsync("removeSignatureRequest", new object[] {
                        removeSignatureRequest1}, this.removeSignatureRequestOperationCompleted, userState);
        }
        
        private void OnremoveSignatureRequestOperationCompleted(object arg) {
            if ((this.removeSignatureRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeSignatureRequestCompleted(this, new removeSignatureRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("replyRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("replyResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public replyResponse replyRequest([System.Xml.Serialization.XmlElementAttribute("replyRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] replyRequest replyRequest1) {
            object[] results = this.Invoke("replyRequest", new object[] {
                        replyRequest1});
            return ((replyResponse)(results[0]));
        }
        
        /// <remarks/>
        public void replyRequestAsync(replyRequest replyRequest1) {
            this.replyRequestAsync(replyRequest1, null);
        }
        
        /// <remarks/>
        public void replyRequestAsync(replyRequest replyRequest1, object userState) {
            if ((this.replyRequestOperationCompleted == null)) {
                this.replyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreplyRequestOperationCompleted);
            }
            this.InvokeAsync("replyRequest", new object[] {
                        replyRequest1}, this.replyRequestOperationCompleted, userState);
        }
        
        private void OnreplyRequestOperationCompleted(object arg) {
            if ((this.replyRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.replyRequestCompleted(this, new replyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("resolveRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("resolveResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public resolveResponse resolveRequest([System.Xml.Serialization.XmlElementAttribute("resolveRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] resolveRequest resolveRequest1) {
            object[] results = this.Invoke("resolveRequest", new object[] {
                        resolveRequest1});
            return ((resolveResponse)(results[0]));
        }
        
        /// <remarks/>
        public void resolveRequestAsync(resolveRequest resolveRequest1) {
            this.resolveRequestAsync(resolveRequest1, null);
        }
        
        /// <remarks/>
        public void resolveRequestAsync(resolveRequest resolveRequest1, object userState) {
            if ((this.resolveRequestOperationCompleted == null)) {
                this.resolveRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresolveRequestOperationCompleted);
            }
            this.InvokeAsync("resolveRequest", new object[] {
                        resolveRequest1}, this.resolveRequestOperationCompleted, userState);
        }
        
        private void OnresolveRequestOperationCompleted(object arg) {
            if ((this.resolveRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resolveRequestCompleted(this, new resolveRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("restoreItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("restoreItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public restoreItemResponse restoreItemRequest([System.Xml.Serialization.XmlElementAttribute("restoreItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] restoreItemRequest restoreItemRequest1) {
            object[] results = this.Invoke("restoreItemRequest", new object[] {
                        restoreItemRequest1});
            return ((restoreItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void restoreItemRequestAsync(restoreItemRequest restoreItemRequest1) {
            this.restoreItemRequestAsync(restoreItemRequest1, null);
        }
        
        /// <remarks/>
        public void restoreItemRequestAsync(restoreItemRequest restoreItemRequest1, object userState) {
            if ((this.restoreItemRequestOperationCompleted == null)) {
                this.restoreItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreItemRequestOperationCompleted);
            }
            this.InvokeAsync("restoreItemRequest", new object[] {
                        restoreItemRequest1}, this.restoreItemRequestOperationCompleted, userState);
        }
        
        private void OnrestoreItemRequestOperationCompleted(object arg) {
            if ((this.restoreItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.restoreItemRequestCompleted(this, new restoreItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("retractRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("retractResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public retractResponse retractRequest([System.Xml.Serialization.XmlElementAttribute("retractRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] retractRequest retractRequest1) {
            object[] results = this.Invoke("retractRequest", new object[] {
                        retractRequest1});
            return ((retractResponse)(results[0]));
        }
        
        /// <remarks/>
        public void retractRequestAsync(retractRequest retractRequest1) {
            this.retractRequestAsync(retractRequest1, null);
        }
        
        /// <remarks/>
        public void retractRequestAsync(retractRequest retractRequest1, object userState) {
            if ((this.retractRequestOperationCompleted == null)) {
                this.retractRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretractRequestOperationCompleted);
            }
            this.InvokeAsync("retractRequest", new object[] {
                        retractRequest1}, this.retractRequestOperationCompleted, userState);
        }
        
        private void OnretractRequestOperationCompleted(object arg) {
            if ((this.retractRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retractRequestCompleted(this, new retractRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("sendItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("sendItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public sendItemResponse sendItemRequest([System.Xml.Serialization.XmlElementAttribute("sendItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] sendItemRequest sendItemRequest1) {
            object[] results = this.Invoke("sendItemRequest", new object[] {
                        sendItemRequest1});
            return ((sendItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void sendItemRequestAsync(sendItemRequest sendItemRequest1) {
            this.sendItemRequestAsync(sendItemRequest1, null);
        }
        
        /// <remarks/>
        public void sendItemRequestAsync(sendItemRequest sendItemRequest1, object userState) {
            if ((this.sendItemRequestOperationCompleted == null)) {
                this.sendItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendItemRequestOperationCompleted);
            }
            this.InvokeAsync("sendItemRequest", new object[] {
                        sendItemRequest1}, this.sendItemRequestOperationCompleted, userState);
        }
        
        private void OnsendItemRequestOperationCompleted(object arg) {
            if ((this.sendItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendItemRequestCompleted(this, new sendItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("setTimestampRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("setTimestampResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public setTimestampResponse setTimestampRequest([System.Xml.Serialization.XmlElementAttribute("setTimestampRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] setTimestampRequest setTimestampRequest1) {
            object[] results = this.Invoke("setTimestampRequest", new object[] {
                        setTimestampRequest1});
            return ((setTimestampResponse)(results[0]));
        }
        
        /// <remarks/>
        public void setTimestampRequestAsync(setTimestampRequest setTimestampRequest1) {
            this.setTimestampRequestAsync(setTimestampRequest1, null);
        }
        
        /// <remarks/>
        public void setTimestampRequestAsync(setTimestampRequest setTimestampRequest1, object userState) {
            if ((this.setTimestampRequestOperationCompleted == null)) {
                this.setTimestampRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetTimestampRequestOperationCompleted);
            }
            this.InvokeAsync("setTimestampRequest", new object[] {
                        setTimestampRequest1}, this.setTimestampRequestOperationCompleted, userState);
        }
        
        private void OnsetTimestampRequestOperationCompleted(object arg) {
            if ((this.setTimestampRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setTimestampRequestCompleted(this, new setTimestampRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("startFreeBusySessionRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("startFreeBusySessionResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public startFreeBusySessionResponse startFreeBusySessionRequest([System.Xml.Serialization.XmlElementAttribute("startFreeBusySessionRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] startFreeBusySessionRequest startFreeBusySessionRequest1) {
            object[] results = this.Invoke("startFreeBusySessionRequest", new object[] {
                        startFreeBusySessionRequest1});
            return ((startFreeBusySessionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void startFreeBusySessionRequestAsync(startFreeBusySessionRequest startFreeBusySessionRequest1) {
            this.startFreeBusySessionRequestAsync(startFreeBusySessionRequest1, null);
        }
        
        /// <remarks/>
        public void startFreeBusySessionRequestAsync(startFreeBusySessionRequest startFreeBusySessionRequest1, object userState) {
            if ((this.startFreeBusySessionRequestOperationCompleted == null)) {
                this.startFreeBusySessionRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstartFreeBusySessionRequestOperationCompleted);
            }
            this.InvokeAsync("startFreeBusySessionRequest", new object[] {
                        startFreeBusySessionRequest1}, this.startFreeBusySessionRequestOperationCompleted, userState);
        }
        
        private void OnstartFreeBusySessionRequestOperationCompleted(object arg) {
            if ((this.startFreeBusySessionRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.startFreeBusySessionRequestCompleted(this, new startFreeBusySessionRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("stubItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("stubItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public stubItemResponse stubItemRequest([System.Xml.Serialization.XmlElementAttribute("stubItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] stubItemRequest stubItemRequest1) {
            object[] results = this.Invoke("stubItemRequest", new object[] {
                        stubItemRequest1});
            return ((stubItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void stubItemRequestAsync(stubItemRequest stubItemRequest1) {
            this.stubItemRequestAsync(stubItemRequest1, null);
        }
        
        /// <remarks/>
        public void stubItemRequestAsync(stubItemRequest stubItemRequest1, object userState) {
            if ((this.stubItemRequestOperationCompleted == null)) {
                this.stubItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstubItemRequestOperationCompleted);
            }
            this.InvokeAsync("stubItemRequest", new object[] {
                        stubItemRequest1}, this.stubItemRequestOperationCompleted, userState);
        }
        
        private void OnstubItemRequestOperationCompleted(object arg) {
            if ((this.stubItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.stubItemRequestCompleted(this, new stubItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("unacceptRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("unacceptResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public unacceptResponse unacceptRequest([System.Xml.Serialization.XmlElementAttribute("unacceptRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] unacceptRequest unacceptRequest1) {
            object[] results = this.Invoke("unacceptRequest", new object[] {
                        unacceptRequest1});
            return ((unacceptResponse)(results[0]));
        }
        
        /// <remarks/>
        public void unacceptRequestAsync(unacceptRequest unacceptRequest1) {
            this.unacceptRequestAsync(unacceptRequest1, null);
        }
        
        /// <remarks/>
        public void unacceptRequestAsync(unacceptRequest unacceptRequest1, object userState) {
            if ((this.unacceptRequestOperationCompleted == null)) {
                this.unacceptRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunacceptRequestOperationCompleted);
            }
            this.InvokeAsync("unacceptRequest", new object[] {
                        unacceptRequest1}, this.unacceptRequestOperationCompleted, userState);
        }
        
        private void OnunacceptRequestOperationCompleted(object arg) {
            if ((this.unacceptRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unacceptRequestCompleted(this, new unacceptRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("uncompleteRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("uncompleteResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public uncompleteResponse uncompleteRequest([System.Xml.Serialization.XmlElementAttribute("uncompleteRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] uncompleteRequest uncompleteRequest1) {
            object[] results = this.Invoke("uncompleteRequest", new object[] {
                        uncompleteRequest1});
            return ((uncompleteResponse)(results[0]));
        }
        
        /// <remarks/>
        public void uncompleteRequestAsync(uncompleteRequest uncompleteRequest1) {
            this.uncompleteRequestAsync(uncompleteRequest1, null);
        }
        
        /// <remarks/>
        public void uncompleteRequestAsync(uncompleteRequest uncompleteRequest1, object userState) {
            if ((this.uncompleteRequestOperationCompleted == null)) {
                this.uncompleteRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuncompleteRequestOperationCompleted);
            }
            this.InvokeAsync("uncompleteRequest", new object[] {
                        uncompleteRequest1}, this.uncompleteRequestOperationCompleted, userState);
        }
        
        private void OnuncompleteRequestOperationCompleted(object arg) {
            if ((this.uncompleteRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uncompleteRequestCompleted(this, new uncompleteRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("updateVersionStatusRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateVersionStatusResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public updateVersionStatusResponse updateVersionStatusRequest([System.Xml.Serialization.XmlElementAttribute("updateVersionStatusRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] updateVersionStatusRequest updateVersionStatusRequest1) {
            object[] results = this.Invoke("updateVersionStatusRequest", new object[] {
                        updateVersionStatusRequest1});
            return ((updateVersionStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void updateVersionStatusRequestAsync(updateVersionStatusRequest updateVersionStatusRequest1) {
            this.updateVersionStatusRequestAsync(updateVersionStatusRequest1, null);
        }
        
        /// <remarks/>
        public void updateVersionStatusRequestAsync(updateVersionStatusRequest updateVersionStatusRequest1, object userState) {
            if ((this.updateVersionStatusRequestOperationCompleted == null)) {
                this.updateVersionStatusRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateVersionStatusRequestOperationCompleted);
            }
            this.InvokeAsync("updateVersionStatusRequest", new object[] {
                        updateVersionStatusRequest1}, this.updateVersionStatusRequestOperationCompleted, userState);
        }
        
        private void OnupdateVersionStatusRequestOperationCompleted(object arg) {
            if ((this.updateVersionStatusRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateVersionStatusRequestCompleted(this, new updateVersionStatusRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
