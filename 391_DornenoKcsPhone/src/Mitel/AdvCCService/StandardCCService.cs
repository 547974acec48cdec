namespace Dorneno.Kcs.Phone.Mitel.AdvCCService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="StandardCCServiceBinding", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
    public partial class StandardCCService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback advGetTdmTrunkIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetSipPeerIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetSipPeerDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACD2PathIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACD2PathDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACD2GroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACD2GroupDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACDAgentIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACDAgentDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACDXGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACDXGroupDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetRingGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetRingGroupDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetHuntGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetHuntGroupDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback advMonitorAllTrunkFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advStopMonitorAllTrunkFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advMonitorACD2AgentFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advStopMonitorACD2AgentFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advMonitorACDExpressOperationCompleted;
        
        private System.Threading.SendOrPostCallback advStopMonitorACDExpressObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback advMonitorConferencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advStopMonitorConferencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetACDAgentPresenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetGroupMemberPresenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback advAssignCallerIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetMsgWaitingIndOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetTrunkMakeBusyOperationCompleted;
        
        private System.Threading.SendOrPostCallback advCancelTrunkMakeBusyOperationCompleted;
        
        private System.Threading.SendOrPostCallback advIntrudeCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback advACDSilentMonitorOperationCompleted;
        
        private System.Threading.SendOrPostCallback advACDRequestHelpOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACDGroupStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback advTapCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetACDAgentMakeBusyWithCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetACDAgentMakeBusyOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetAutoAnswerOperationCompleted;
        
        private System.Threading.SendOrPostCallback advSetACD2AgentPresenceAllGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback advLoginACDAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback advLoginExternalACDAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback advLogoutExternalACDAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback advLogoutACDAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback advCancelACDWorkTimerOperationCompleted;
        
        private System.Threading.SendOrPostCallback advCancelACDResezeWorkTimerOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerEventHandlerOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDeviceConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPhoneNumberIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLineAppearanceIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIcpIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback monitorObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback monitorFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback monitorPRGPresenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback stopPRGPresenceMonitorOperationCompleted;
        
        private System.Threading.SendOrPostCallback stopFeatureMonitorOperationCompleted;
        
        private System.Threading.SendOrPostCallback stopMonitorOperationCompleted;
        
        private System.Threading.SendOrPostCallback makeCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback consultationCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback clearCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelConsCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback conferenceCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback splitConferenceCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback newCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback answerCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback holdCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback retrieveCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback transferCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback camponCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback alternateCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAccountCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPRGPresenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDeviceDNDOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginHotDeskUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginExtHotDeskUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoutHotDeskUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoutExtHotDeskUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHotDeskUserLoginDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHotDeskUserDnOperationCompleted;
        
        private System.Threading.SendOrPostCallback verifyHotDeskUserPinOperationCompleted;
        
        private System.Threading.SendOrPostCallback outPulseDigitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback pickupCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback redirectCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDeviceFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendCallMeBackMsgForCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendCallMeBackMsgNoCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCallMeBackOperationCompleted;
        
        private System.Threading.SendOrPostCallback clearCallMeBackMsgOperationCompleted;
        
        private System.Threading.SendOrPostCallback tradeCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCFNAExternalOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCFNAInternalOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCFBusyExternalOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCFBusyInternalOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCFAlwaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetCallStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginHotDeskUserNoPinOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetTdmTrunkStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetSipPeerStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACDAgentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetACDAgentStatusExOperationCompleted;
        
        private System.Threading.SendOrPostCallback advMonitorAllBridgesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advStopMonitorAllBridgesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advCoachCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback advClearCoachCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback advGetSystemConferencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback advACDSilentMonitorExOperationCompleted;
        
        private System.Threading.SendOrPostCallback getResilientStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDeviceConfigurationExOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDeviceMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLineInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback remoteRetrieveCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelGetEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNumberedEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerRestSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRestEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIcpConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDialableNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIncomingPhoneNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback handOffCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBluetoothStatusOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public StandardCCService() {
            this.Url = global::Dorneno.Kcs.Phone.Mitel.Properties.Settings.Default.Dorneno_Kcs_Phone_Mitel_AdvCCService_StandardCCService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event advGetTdmTrunkIdCompletedEventHandler advGetTdmTrunkIdCompleted;
        
        public event advGetSipPeerIdCompletedEventHandler advGetSipPeerIdCompleted;
        
        public event advGetSipPeerDescriptionCompletedEventHandler advGetSipPeerDescriptionCompleted;
        
        public event advGetACD2PathIdCompletedEventHandler advGetACD2PathIdCompleted;
        
        public event advGetACD2PathDescriptionCompletedEventHandler advGetACD2PathDescriptionCompleted;
        
        public event advGetACD2GroupIdCompletedEventHandler advGetACD2GroupIdCompleted;
        
        public event advGetACD2GroupDescriptionCompletedEventHandler advGetACD2GroupDescriptionCompleted;
        
        public event advGetACDAgentIdCompletedEventHandler advGetACDAgentIdCompleted;
        
        public event advGetACDAgentDescriptionCompletedEventHandler advGetACDAgentDescriptionCompleted;
        
        public event advGetACDXGroupIdCompletedEventHandler advGetACDXGroupIdCompleted;
        
        public event advGetACDXGroupDescriptionCompletedEventHandler advGetACDXGroupDescriptionCompleted;
        
        public event advGetRingGroupIdCompletedEventHandler advGetRingGroupIdCompleted;
        
        public event advGetRingGroupDescriptionCompletedEventHandler advGetRingGroupDescriptionCompleted;
        
        public event advGetHuntGroupIdCompletedEventHandler advGetHuntGroupIdCompleted;
        
        public event advGetHuntGroupDescriptionCompletedEventHandler advGetHuntGroupDescriptionCompleted;
        
        public event advMonitorAllTrunkFeaturesCompletedEventHandler advMonitorAllTrunkFeaturesCompleted;
        
        public event advStopMonitorAllTrunkFeaturesCompletedEventHandler advStopMonitorAllTrunkFeaturesCompleted;
        
        public event advMonitorACD2AgentFeaturesCompletedEventHandler advMonitorACD2AgentFeaturesCompleted;
        
        public event advStopMonitorACD2AgentFeaturesCompletedEventHandler advStopMonitorACD2AgentFeaturesCompleted;
        
        public event advMonitorACDExpressCompletedEventHandler advMonitorACDExpressCompleted;
        
        public event advStopMonitorACDExpressObjectsCompletedEventHandler advStopMonitorACDExpressObjectsCompleted;
        
        public event advMonitorConferencesCompletedEventHandler advMonitorConferencesCompleted;
        
        public event advStopMonitorConferencesCompletedEventHandler advStopMonitorConferencesCompleted;
        
        public event advSetACDAgentPresenceCompletedEventHandler advSetACDAgentPresenceCompleted;
        
        public event advSetGroupMemberPresenceCompletedEventHandler advSetGroupMemberPresenceCompleted;
        
        public event advAssignCallerIdCompletedEventHandler advAssignCallerIdCompleted;
        
        public event advSetMsgWaitingIndCompletedEventHandler advSetMsgWaitingIndCompleted;
        
        public event advSetTrunkMakeBusyCompletedEventHandler advSetTrunkMakeBusyCompleted;
        
        public event advCancelTrunkMakeBusyCompletedEventHandler advCancelTrunkMakeBusyCompleted;
        
        public event advIntrudeCallCompletedEventHandler advIntrudeCallCompleted;
        
        public event advACDSilentMonitorCompletedEventHandler advACDSilentMonitorCompleted;
        
        public event advACDRequestHelpCompletedEventHandler advACDRequestHelpCompleted;
        
        public event advGetACDGroupStatusCompletedEventHandler advGetACDGroupStatusCompleted;
        
        public event advTapCallCompletedEventHandler advTapCallCompleted;
        
        public event advSetACDAgentMakeBusyWithCodeCompletedEventHandler advSetACDAgentMakeBusyWithCodeCompleted;
        
        public event advSetACDAgentMakeBusyCompletedEventHandler advSetACDAgentMakeBusyCompleted;
        
        public event advSetAutoAnswerCompletedEventHandler advSetAutoAnswerCompleted;
        
        public event advSetACD2AgentPresenceAllGroupsCompletedEventHandler advSetACD2AgentPresenceAllGroupsCompleted;
        
        public event advLoginACDAgentCompletedEventHandler advLoginACDAgentCompleted;
        
        public event advLoginExternalACDAgentCompletedEventHandler advLoginExternalACDAgentCompleted;
        
        public event advLogoutExternalACDAgentCompletedEventHandler advLogoutExternalACDAgentCompleted;
        
        public event advLogoutACDAgentCompletedEventHandler advLogoutACDAgentCompleted;
        
        public event advCancelACDWorkTimerCompletedEventHandler advCancelACDWorkTimerCompleted;
        
        public event advCancelACDResezeWorkTimerCompletedEventHandler advCancelACDResezeWorkTimerCompleted;
        
        public event advGetEventCompletedEventHandler advGetEventCompleted;
        
        public event registerEventHandlerCompletedEventHandler registerEventHandlerCompleted;
        
        public event getCallStatusCompletedEventHandler getCallStatusCompleted;
        
        public event getDeviceConfigurationCompletedEventHandler getDeviceConfigurationCompleted;
        
        public event getPhoneNumberIdCompletedEventHandler getPhoneNumberIdCompleted;
        
        public event getLineAppearanceIdCompletedEventHandler getLineAppearanceIdCompleted;
        
        public event getIcpIdCompletedEventHandler getIcpIdCompleted;
        
        public event monitorObjectCompletedEventHandler monitorObjectCompleted;
        
        public event monitorFeaturesCompletedEventHandler monitorFeaturesCompleted;
        
        public event monitorPRGPresenceCompletedEventHandler monitorPRGPresenceCompleted;
        
        public event stopPRGPresenceMonitorCompletedEventHandler stopPRGPresenceMonitorCompleted;
        
        public event stopFeatureMonitorCompletedEventHandler stopFeatureMonitorCompleted;
        
        public event stopMonitorCompletedEventHandler stopMonitorCompleted;
        
        public event makeCallCompletedEventHandler makeCallCompleted;
        
        public event consultationCallCompletedEventHandler consultationCallCompleted;
        
        public event clearCallCompletedEventHandler clearCallCompleted;
        
        public event cancelConsCallCompletedEventHandler cancelConsCallCompleted;
        
        public event conferenceCallCompletedEventHandler conferenceCallCompleted;
        
        public event splitConferenceCallCompletedEventHandler splitConferenceCallCompleted;
        
        public event newCallCompletedEventHandler newCallCompleted;
        
        public event answerCallCompletedEventHandler answerCallCompleted;
        
        public event holdCallCompletedEventHandler holdCallCompleted;
        
        public event retrieveCallCompletedEventHandler retrieveCallCompleted;
        
        public event transferCallCompletedEventHandler transferCallCompleted;
        
        public event camponCallCompletedEventHandler camponCallCompleted;
        
        public event alternateCallCompletedEventHandler alternateCallCompleted;
        
        public event setAccountCodeCompletedEventHandler setAccountCodeCompleted;
        
        public event setPRGPresenceCompletedEventHandler setPRGPresenceCompleted;
        
        public event setDeviceDNDCompletedEventHandler setDeviceDNDCompleted;
        
        public event loginHotDeskUserCompletedEventHandler loginHotDeskUserCompleted;
        
        public event loginExtHotDeskUserCompletedEventHandler loginExtHotDeskUserCompleted;
        
        public event logoutHotDeskUserCompletedEventHandler logoutHotDeskUserCompleted;
        
        public event logoutExtHotDeskUserCompletedEventHandler logoutExtHotDeskUserCompleted;
        
        public event getHotDeskUserLoginDeviceCompletedEventHandler getHotDeskUserLoginDeviceCompleted;
        
        public event getHotDeskUserDnCompletedEventHandler getHotDeskUserDnCompleted;
        
        public event verifyHotDeskUserPinCompletedEventHandler verifyHotDeskUserPinCompleted;
        
        public event outPulseDigitsCompletedEventHandler outPulseDigitsCompleted;
        
        public event pickupCallCompletedEventHandler pickupCallCompleted;
        
        public event redirectCallCompletedEventHandler redirectCallCompleted;
        
        public event getDeviceFeaturesCompletedEventHandler getDeviceFeaturesCompleted;
        
        public event sendCallMeBackMsgForCallCompletedEventHandler sendCallMeBackMsgForCallCompleted;
        
        public event sendCallMeBackMsgNoCallCompletedEventHandler sendCallMeBackMsgNoCallCompleted;
        
        public event setCallMeBackCompletedEventHandler setCallMeBackCompleted;
        
        public event clearCallMeBackMsgCompletedEventHandler clearCallMeBackMsgCompleted;
        
        public event tradeCallCompletedEventHandler tradeCallCompleted;
        
        public event setCFNAExternalCompletedEventHandler setCFNAExternalCompleted;
        
        public event setCFNAInternalCompletedEventHandler setCFNAInternalCompleted;
        
        public event setCFBusyExternalCompletedEventHandler setCFBusyExternalCompleted;
        
        public event setCFBusyInternalCompletedEventHandler setCFBusyInternalCompleted;
        
        public event setCFAlwaysCompletedEventHandler setCFAlwaysCompleted;
        
        public event getEventCompletedEventHandler getEventCompleted;
        
        public event advGetCallStatusCompletedEventHandler advGetCallStatusCompleted;
        
        public event loginHotDeskUserNoPinCompletedEventHandler loginHotDeskUserNoPinCompleted;
        
        public event advGetTdmTrunkStatusCompletedEventHandler advGetTdmTrunkStatusCompleted;
        
        public event advGetSipPeerStatusCompletedEventHandler advGetSipPeerStatusCompleted;
        
        public event advGetACDAgentStatusCompletedEventHandler advGetACDAgentStatusCompleted;
        
        public event advGetACDAgentStatusExCompletedEventHandler advGetACDAgentStatusExCompleted;
        
        public event advMonitorAllBridgesCompletedEventHandler advMonitorAllBridgesCompleted;
        
        public event advStopMonitorAllBridgesCompletedEventHandler advStopMonitorAllBridgesCompleted;
        
        public event advCoachCallCompletedEventHandler advCoachCallCompleted;
        
        public event advClearCoachCallCompletedEventHandler advClearCoachCallCompleted;
        
        public event advGetSystemConferencesCompletedEventHandler advGetSystemConferencesCompleted;
        
        public event advACDSilentMonitorExCompletedEventHandler advACDSilentMonitorExCompleted;
        
        public event getResilientStatusCompletedEventHandler getResilientStatusCompleted;
        
        public event getDeviceConfigurationExCompletedEventHandler getDeviceConfigurationExCompleted;
        
        public event getDeviceMembersCompletedEventHandler getDeviceMembersCompleted;
        
        public event getLineInformationCompletedEventHandler getLineInformationCompleted;
        
        public event remoteRetrieveCallCompletedEventHandler remoteRetrieveCallCompleted;
        
        public event cancelGetEventCompletedEventHandler cancelGetEventCompleted;
        
        public event getNumberedEventCompletedEventHandler getNumberedEventCompleted;
        
        public event registerRestSessionCompletedEventHandler registerRestSessionCompleted;
        
        public event getRestEventCompletedEventHandler getRestEventCompleted;
        
        public event getIcpConfigCompletedEventHandler getIcpConfigCompleted;
        
        public event getDialableNumberCompletedEventHandler getDialableNumberCompleted;
        
        public event getIncomingPhoneNumberCompletedEventHandler getIncomingPhoneNumberCompleted;
        
        public event handOffCallCompletedEventHandler handOffCallCompleted;
        
        public event getBluetoothStatusCompletedEventHandler getBluetoothStatusCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetTdmTrunkId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advGetTdmTrunkIdResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advGetTdmTrunkIdResponse advGetTdmTrunkId([System.Xml.Serialization.XmlElementAttribute("advGetTdmTrunkId", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advGetTdmTrunkId advGetTdmTrunkId1) {
            object[] results = this.Invoke("advGetTdmTrunkId", new object[] {
                        advGetTdmTrunkId1});
            return ((advGetTdmTrunkIdResponse)(results[0]));
        }
        
        public void advGetTdmTrunkIdAsync(advGetTdmTrunkId advGetTdmTrunkId1) {
            this.advGetTdmTrunkIdAsync(advGetTdmTrunkId1, null);
        }
        
        public void advGetTdmTrunkIdAsync(advGetTdmTrunkId advGetTdmTrunkId1, object userState) {
            if ((this.advGetTdmTrunkIdOperationCompleted == null)) {
                this.advGetTdmTrunkIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvGetTdmTrunkIdOperationCompleted);
            }
            this.InvokeAsync("advGetTdmTrunkId", new object[] {
                        advGetTdmTrunkId1}, this.advGetTdmTrunkIdOperationCompleted, userState);
        }
        
        private void OnadvGetTdmTrunkIdOperationCompleted(object arg) {
            if ((this.advGetTdmTrunkIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.advGetTdmTrunkIdCompleted(this, new advGetTdmTrunkIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetSipPeerId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advGetSipPeerIdResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advGetSipPeerIdResponse advGetSipPeerId([System.Xml.Serialization.XmlElementAttribute("advGetSipPeerId", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advGetSipPeerId advGetSipPeerId1) {
            object[] results = this.Invoke("advGetSipPeerId", new object[] {
                        advGetSipPeerId1});
            return ((advGetSipPeerIdResponse)(results[0]));
        }
        
        public void advGetSipPeerIdAsync(advGetSipPeerId advGetSipPeerId1) {
            this.advGetSipPeerIdAsync(advGetSipPeerId1, null);
        }
        
        public void advGetSipPeerIdAsync(advGetSipPeerId advGetSipPeerId1, object userState) {
            if ((this.advGetSipPeerIdOperationCompleted == null)) {
                this.advGetSipPeerIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvGetSipPeerIdOperationCompleted);
            }
            this.InvokeAsync("advGetSipPeerId", new object[] {
                        advGetSipPeerId1}, this.advGetSipPeerIdOperationCompleted, userState);
        }
        
        private void OnadvGetSipPeerIdOperationCompleted(object arg) {
            if ((this.advGetSipPeerIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.advGetSipPeerIdCompleted(this, new advGetSipPeerIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetSipPeerDescription", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advGetSipPeerDescriptionResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advGetSipPeerDescriptionResponse advGetSipPeerDescription([System.Xml.Serialization.XmlElementAttribute("advGetSipPeerDescription", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advGetSipPeerDescription advGetSipPeerDescription1) {
            object[] results = this.Invoke("advGetSipPeerDescription", new object[] {
                        advGetSipPeerDescription1});
            return ((advGetSipPeerDescriptionResponse)(results[0]));
        }
        
        public void advGetSipPeerDescriptionAsync(advGetSipPeerDescription advGetSipPeerDescription1) {
            this.advGetSipPeerDescriptionAsync(advGetSipPeerDescription1, null);
        }
        
        public void advGetSipPeerDescriptionAsync(advGetSipPeerDescription advGetSipPeerDescription1, object userState) {
            if ((this.advGetSipPeerDescriptionOperationCompleted == null)) {
                this.advGetSipPeerDescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvGetSipPeerDescriptionOperationCompleted);
            }
            this.InvokeAsync("advGetSipPeerDescription", new object[] {
                        advGetSipPeerDescription1}, this.advGetSipPeerDescriptionOperationCompleted, userState);
        }
        
        private void OnadvGetSipPeerDescriptionOperationCompleted(object arg) {
            if ((this.advGetSipPeerDescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.advGetSipPeerDescriptionCompleted(this, new advGetSipPeerDescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetACD2PathId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advGetACD2PathIdResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advGetACD2PathIdResponse advGetACD2PathId([System.Xml.Serialization.XmlElementAttribute("advGetACD2PathId", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advGetACD2PathId advGetACD2PathId1) {
            object[] results = this.Invoke("advGetACD2PathId", new object[] {
                        advGetACD2PathId1});
            return ((advGetACD2PathIdResponse)(results[0]));
        }
        
        public void advGetACD2PathIdAsync(advGetACD2PathId advGetACD2PathId1) {
            this.advGetACD2PathIdAsync(advGetACD2PathId1, null);
        }
        
        public void advGetACD2PathIdAsync(advGetACD2PathId advGetACD2PathId1, object userState) {
            if ((this.advGetACD2PathIdOperationCompleted == null)) {
                this.advGetACD2PathIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvGetACD2PathIdOperationCompleted);
            }
            this.InvokeAsync("advGetACD2PathId", new object[] {
                        advGetACD2PathId1}, this.advGetACD2PathIdOperationCompleted, userState);
        }
        
        private void OnadvGetACD2PathIdOperationCompleted(object arg) {
            if ((this.advGetACD2PathIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.advGetACD2PathIdCompleted(this, new advGetACD2PathIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetACD2PathDescription", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advGetACD2PathDescriptionResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advGetACD2PathDescriptionResponse advGetACD2PathDescription([System.Xml.Serialization.XmlElementAttribute("advGetACD2PathDescription", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advGetACD2PathDescription advGetACD2PathDescription1) {
            object[] results = this.Invoke("advGetACD2PathDescription", new object[] {
                        advGetACD2PathDescription1});
            return ((advGetACD2PathDescriptionResponse)(results[0]));
        }
        
        public void advGetACD2PathDescriptionAsync(advGetACD2PathDescription advGetACD2PathDescription1) {
            this.advGetACD2PathDescriptionAsync(advGetACD2PathDescription1, null);
        }
    }
}
