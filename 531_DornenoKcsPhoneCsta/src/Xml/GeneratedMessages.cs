namespace Dorneno.Kcs.Phone.Csta.Xml {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetAgentStateCaps {
        
        private bool acdGroupField;
        
        private bool acdGroupFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool agentStateListAgentIDInAckField;
        
        private bool agentStateListAgentIDInAckFieldSpecified;
        
        private bool agentGroupInAckField;
        
        private bool agentGroupInAckFieldSpecified;
        
        private bool pendingAgentStateInAckField;
        
        private bool pendingAgentStateInAckFieldSpecified;
        
        private bool agentStateConditionForcedPauseInAckField;
        
        private bool agentStateConditionForcedPauseInAckFieldSpecified;
        
        private bool agentStateConditionPauseInAckField;
        
        private bool agentStateConditionPauseInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool acdGroup {
            get {
                return this.acdGroupField;
            }
            set {
                this.acdGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdGroupSpecified {
            get {
                return this.acdGroupFieldSpecified;
            }
            set {
                this.acdGroupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool agentStateListAgentIDInAck {
            get {
                return this.agentStateListAgentIDInAckField;
            }
            set {
                this.agentStateListAgentIDInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateListAgentIDInAckSpecified {
            get {
                return this.agentStateListAgentIDInAckFieldSpecified;
            }
            set {
                this.agentStateListAgentIDInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool agentGroupInAck {
            get {
                return this.agentGroupInAckField;
            }
            set {
                this.agentGroupInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentGroupInAckSpecified {
            get {
                return this.agentGroupInAckFieldSpecified;
            }
            set {
                this.agentGroupInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool pendingAgentStateInAck {
            get {
                return this.pendingAgentStateInAckField;
            }
            set {
                this.pendingAgentStateInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateInAckSpecified {
            get {
                return this.pendingAgentStateInAckFieldSpecified;
            }
            set {
                this.pendingAgentStateInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool agentStateConditionForcedPauseInAck {
            get {
                return this.agentStateConditionForcedPauseInAckField;
            }
            set {
                this.agentStateConditionForcedPauseInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateConditionForcedPauseInAckSpecified {
            get {
                return this.agentStateConditionForcedPauseInAckFieldSpecified;
            }
            set {
                this.agentStateConditionForcedPauseInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool agentStateConditionPauseInAck {
            get {
                return this.agentStateConditionPauseInAckField;
            }
            set {
                this.agentStateConditionPauseInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateConditionPauseInAckSpecified {
            get {
                return this.agentStateConditionPauseInAckFieldSpecified;
            }
            set {
                this.agentStateConditionPauseInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetAutoAnswerCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool numberOfRingsInAckField;
        
        private bool numberOfRingsInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool numberOfRingsInAck {
            get {
                return this.numberOfRingsInAckField;
            }
            set {
                this.numberOfRingsInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRingsInAckSpecified {
            get {
                return this.numberOfRingsInAckFieldSpecified;
            }
            set {
                this.numberOfRingsInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetAutoWorkModeCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool autoWorkIntervalInAckField;
        
        private bool autoWorkIntervalInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool autoWorkIntervalInAck {
            get {
                return this.autoWorkIntervalInAckField;
            }
            set {
                this.autoWorkIntervalInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoWorkIntervalInAckSpecified {
            get {
                return this.autoWorkIntervalInAckFieldSpecified;
            }
            set {
                this.autoWorkIntervalInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetCallBackCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetCallerIDStatusCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetDoNotDisturbCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool callOriginParameterInAckField;
        
        private bool callOriginParameterInAckFieldSpecified;
        
        private bool callOriginInternInAckField;
        
        private bool callOriginInternInAckFieldSpecified;
        
        private bool callOriginExternInAckField;
        
        private bool callOriginExternInAckFieldSpecified;
        
        private bool callingDeviceListInAckField;
        
        private bool callingDeviceListInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callOriginParameterInAck {
            get {
                return this.callOriginParameterInAckField;
            }
            set {
                this.callOriginParameterInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginParameterInAckSpecified {
            get {
                return this.callOriginParameterInAckFieldSpecified;
            }
            set {
                this.callOriginParameterInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callOriginInternInAck {
            get {
                return this.callOriginInternInAckField;
            }
            set {
                this.callOriginInternInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginInternInAckSpecified {
            get {
                return this.callOriginInternInAckFieldSpecified;
            }
            set {
                this.callOriginInternInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callOriginExternInAck {
            get {
                return this.callOriginExternInAckField;
            }
            set {
                this.callOriginExternInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginExternInAckSpecified {
            get {
                return this.callOriginExternInAckFieldSpecified;
            }
            set {
                this.callOriginExternInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callingDeviceListInAck {
            get {
                return this.callingDeviceListInAckField;
            }
            set {
                this.callingDeviceListInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingDeviceListInAckSpecified {
            get {
                return this.callingDeviceListInAckFieldSpecified;
            }
            set {
                this.callingDeviceListInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetForwardingCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool forwardListInAckField;
        
        private bool forwardListInAckFieldSpecified;
        
        private bool forwardListImmediateInAckField;
        
        private bool forwardListImmediateInAckFieldSpecified;
        
        private bool forwardListBusyInAckField;
        
        private bool forwardListBusyInAckFieldSpecified;
        
        private bool forwardListDNDInAckField;
        
        private bool forwardListDNDInAckFieldSpecified;
        
        private bool forwardListNoAnsInAckField;
        
        private bool forwardListNoAnsInAckFieldSpecified;
        
        private bool forwardListBusyIntInAckField;
        
        private bool forwardListBusyIntInAckFieldSpecified;
        
        private bool forwardListBusyExtInAckField;
        
        private bool forwardListBusyExtInAckFieldSpecified;
        
        private bool forwardListDNDIntInAckField;
        
        private bool forwardListDNDIntInAckFieldSpecified;
        
        private bool forwardListDNDExtInAckField;
        
        private bool forwardListDNDExtInAckFieldSpecified;
        
        private bool forwardListNoAnsIntInAckField;
        
        private bool forwardListNoAnsIntInAckFieldSpecified;
        
        private bool forwardListNoAnsExtInAckField;
        
        private bool forwardListNoAnsExtInAckFieldSpecified;
        
        private bool forwardListImmIntInAckField;
        
        private bool forwardListImmIntInAckFieldSpecified;
        
        private bool forwardListImmExtInAckField;
        
        private bool forwardListImmExtInAckFieldSpecified;
        
        private bool forwardDNInAckField;
        
        private bool forwardDNInAckFieldSpecified;
        
        private bool forwardDefaultInAckField;
        
        private bool forwardDefaultInAckFieldSpecified;
        
        private bool forwardDefaultTypeAndDNInAckField;
        
        private bool forwardDefaultTypeAndDNInAckFieldSpecified;
        
        private bool forwardDefaultTypeInAckField;
        
        private bool forwardDefaultTypeInAckFieldSpecified;
        
        private bool forwardDefaultDNInAckField;
        
        private bool forwardDefaultDNInAckFieldSpecified;
        
        private bool ringCountInAckField;
        
        private bool ringCountInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListInAck {
            get {
                return this.forwardListInAckField;
            }
            set {
                this.forwardListInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListInAckSpecified {
            get {
                return this.forwardListInAckFieldSpecified;
            }
            set {
                this.forwardListInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListImmediateInAck {
            get {
                return this.forwardListImmediateInAckField;
            }
            set {
                this.forwardListImmediateInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListImmediateInAckSpecified {
            get {
                return this.forwardListImmediateInAckFieldSpecified;
            }
            set {
                this.forwardListImmediateInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListBusyInAck {
            get {
                return this.forwardListBusyInAckField;
            }
            set {
                this.forwardListBusyInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListBusyInAckSpecified {
            get {
                return this.forwardListBusyInAckFieldSpecified;
            }
            set {
                this.forwardListBusyInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListDNDInAck {
            get {
                return this.forwardListDNDInAckField;
            }
            set {
                this.forwardListDNDInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListDNDInAckSpecified {
            get {
                return this.forwardListDNDInAckFieldSpecified;
            }
            set {
                this.forwardListDNDInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListNoAnsInAck {
            get {
                return this.forwardListNoAnsInAckField;
            }
            set {
                this.forwardListNoAnsInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListNoAnsInAckSpecified {
            get {
                return this.forwardListNoAnsInAckFieldSpecified;
            }
            set {
                this.forwardListNoAnsInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListBusyIntInAck {
            get {
                return this.forwardListBusyIntInAckField;
            }
            set {
                this.forwardListBusyIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListBusyIntInAckSpecified {
            get {
                return this.forwardListBusyIntInAckFieldSpecified;
            }
            set {
                this.forwardListBusyIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListBusyExtInAck {
            get {
                return this.forwardListBusyExtInAckField;
            }
            set {
                this.forwardListBusyExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListBusyExtInAckSpecified {
            get {
                return this.forwardListBusyExtInAckFieldSpecified;
            }
            set {
                this.forwardListBusyExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListDNDIntInAck {
            get {
                return this.forwardListDNDIntInAckField;
            }
            set {
                this.forwardListDNDIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListDNDIntInAckSpecified {
            get {
                return this.forwardListDNDIntInAckFieldSpecified;
            }
            set {
                this.forwardListDNDIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListDNDExtInAck {
            get {
                return this.forwardListDNDExtInAckField;
            }
            set {
                this.forwardListDNDExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListDNDExtInAckSpecified {
            get {
                return this.forwardListDNDExtInAckFieldSpecified;
            }
            set {
                this.forwardListDNDExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListNoAnsIntInAck {
            get {
                return this.forwardListNoAnsIntInAckField;
            }
            set {
                this.forwardListNoAnsIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListNoAnsIntInAckSpecified {
            get {
                return this.forwardListNoAnsIntInAckFieldSpecified;
            }
            set {
                this.forwardListNoAnsIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListNoAnsExtInAck {
            get {
                return this.forwardListNoAnsExtInAckField;
            }
            set {
                this.forwardListNoAnsExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListNoAnsExtInAckSpecified {
            get {
                return this.forwardListNoAnsExtInAckFieldSpecified;
            }
            set {
                this.forwardListNoAnsExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListImmIntInAck {
            get {
                return this.forwardListImmIntInAckField;
            }
            set {
                this.forwardListImmIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListImmIntInAckSpecified {
            get {
                return this.forwardListImmIntInAckFieldSpecified;
            }
            set {
                this.forwardListImmIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListImmExtInAck {
            get {
                return this.forwardListImmExtInAckField;
            }
            set {
                this.forwardListImmExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListImmExtInAckSpecified {
            get {
                return this.forwardListImmExtInAckFieldSpecified;
            }
            set {
                this.forwardListImmExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDNInAck {
            get {
                return this.forwardDNInAckField;
            }
            set {
                this.forwardDNInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDNInAckSpecified {
            get {
                return this.forwardDNInAckFieldSpecified;
            }
            set {
                this.forwardDNInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultInAck {
            get {
                return this.forwardDefaultInAckField;
            }
            set {
                this.forwardDefaultInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultInAckSpecified {
            get {
                return this.forwardDefaultInAckFieldSpecified;
            }
            set {
                this.forwardDefaultInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultTypeAndDNInAck {
            get {
                return this.forwardDefaultTypeAndDNInAckField;
            }
            set {
                this.forwardDefaultTypeAndDNInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultTypeAndDNInAckSpecified {
            get {
                return this.forwardDefaultTypeAndDNInAckFieldSpecified;
            }
            set {
                this.forwardDefaultTypeAndDNInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultTypeInAck {
            get {
                return this.forwardDefaultTypeInAckField;
            }
            set {
                this.forwardDefaultTypeInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultTypeInAckSpecified {
            get {
                return this.forwardDefaultTypeInAckFieldSpecified;
            }
            set {
                this.forwardDefaultTypeInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultDNInAck {
            get {
                return this.forwardDefaultDNInAckField;
            }
            set {
                this.forwardDefaultDNInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultDNInAckSpecified {
            get {
                return this.forwardDefaultDNInAckFieldSpecified;
            }
            set {
                this.forwardDefaultDNInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ringCountInAck {
            get {
                return this.ringCountInAckField;
            }
            set {
                this.ringCountInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringCountInAckSpecified {
            get {
                return this.ringCountInAckFieldSpecified;
            }
            set {
                this.ringCountInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetLastNumberDialedCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetPresenceStateCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool fromTimeInAckField;
        
        private bool fromTimeInAckFieldSpecified;
        
        private bool untilTimeInAckField;
        
        private bool untilTimeInAckFieldSpecified;
        
        private bool placeInAckField;
        
        private bool placeInAckFieldSpecified;
        
        private bool moodInAckField;
        
        private bool moodInAckFieldSpecified;
        
        private bool namedPresenceStateInAckField;
        
        private bool namedPresenceStateInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool fromTimeInAck {
            get {
                return this.fromTimeInAckField;
            }
            set {
                this.fromTimeInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromTimeInAckSpecified {
            get {
                return this.fromTimeInAckFieldSpecified;
            }
            set {
                this.fromTimeInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool untilTimeInAck {
            get {
                return this.untilTimeInAckField;
            }
            set {
                this.untilTimeInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool untilTimeInAckSpecified {
            get {
                return this.untilTimeInAckFieldSpecified;
            }
            set {
                this.untilTimeInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool placeInAck {
            get {
                return this.placeInAckField;
            }
            set {
                this.placeInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placeInAckSpecified {
            get {
                return this.placeInAckFieldSpecified;
            }
            set {
                this.placeInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool moodInAck {
            get {
                return this.moodInAckField;
            }
            set {
                this.moodInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moodInAckSpecified {
            get {
                return this.moodInAckFieldSpecified;
            }
            set {
                this.moodInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool namedPresenceStateInAck {
            get {
                return this.namedPresenceStateInAckField;
            }
            set {
                this.namedPresenceStateInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool namedPresenceStateInAckSpecified {
            get {
                return this.namedPresenceStateInAckFieldSpecified;
            }
            set {
                this.namedPresenceStateInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetRouteingModeCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }
}
