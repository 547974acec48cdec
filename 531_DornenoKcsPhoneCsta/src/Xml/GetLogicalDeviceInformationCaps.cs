namespace Dorneno.Kcs.Phone.Csta.Xml {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetLogicalDeviceInformationCaps {
        
        private bool privateDataInReqField;

        private bool privateDataInReqFieldSpecified;

        private bool namedDeviceTypeInAckField;

        private bool namedDeviceTypeInAckFieldSpecified;

        private bool shortFormDeviceIDInAckField;

        private bool shortFormDeviceIDInAckFieldSpecified;

        private bool miscMonitorCapsInAckField;

        private bool miscMonitorCapsInAckFieldSpecified;

        private bool maxCallBacksInAckField;

        private bool maxCallBacksInAckFieldSpecified;

        private bool maxAutoAnswerRingsInAckField;

        private bool maxAutoAnswerRingsInAckFieldSpecified;

        private bool maxActiveCallsInAckField;

        private bool maxActiveCallsInAckFieldSpecified;

        private bool maxHeldCallsInAckField;

        private bool maxHeldCallsInAckFieldSpecified;

        private bool maxFwdSettingsInAckField;

        private bool maxFwdSettingsInAckFieldSpecified;

        private bool maxDevicesInConfInAckField;

        private bool maxDevicesInConfInAckFieldSpecified;

        private bool transAndConfSetupParameterField;

        private bool transAndConfSetupParameterFieldSpecified;

        private bool transAndConfSetupConsultationInAckField;

        private bool transAndConfSetupConsultationInAckFieldSpecified;

        private bool transAndConfSetupHoldMakeInAckField;

        private bool transAndConfSetupHoldMakeInAckFieldSpecified;

        private bool transAndConfSetupAlternateInAckField;

        private bool transAndConfSetupAlternateInAckFieldSpecified;

        private bool transAndConfSetupTwoCallsHoldInAckField;

        private bool transAndConfSetupTwoCallsHoldInAckFieldSpecified;

        private bool transAndConfSetupTwoCallsConnectedInAckField;

        private bool transAndConfSetupTwoCallsConnectedInAckFieldSpecified;

        private bool mediaClassSupportInAckField;

        private bool mediaClassSupportInAckFieldSpecified;

        private bool connectionRateListInAckField;

        private bool connectionRateListInAckFieldSpecified;

        private bool delayToleranceListInAckField;

        private bool delayToleranceListInAckFieldSpecified;

        private bool numberOfChannelsInAckField;

        private bool numberOfChannelsInAckFieldSpecified;

        private bool maxChannelBindInAckField;

        private bool maxChannelBindInAckFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        public bool privateDataInReq {
            get {
                return this.privateDataInReqField;
            }
            set {
                this.privateDataInReqField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInReqSpecified {
            get {
                return this.privateDataInReqFieldSpecified;
            }
            set {
                this.privateDataInReqFieldSpecified = value;
            }
        }

        public bool namedDeviceTypeInAck {
            get {
                return this.namedDeviceTypeInAckField;
            }
            set {
                this.namedDeviceTypeInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool namedDeviceTypeInAckSpecified {
            get {
                return this.namedDeviceTypeInAckFieldSpecified;
            }
            set {
                this.namedDeviceTypeInAckFieldSpecified = value;
            }
        }

        public bool shortFormDeviceIDInAck {
            get {
                return this.shortFormDeviceIDInAckField;
            }
            set {
                this.shortFormDeviceIDInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortFormDeviceIDInAckSpecified {
            get {
                return this.shortFormDeviceIDInAckFieldSpecified;
            }
            set {
                this.shortFormDeviceIDInAckFieldSpecified = value;
            }
        }

        public bool miscMonitorCapsInAck {
            get {
                return this.miscMonitorCapsInAckField;
            }
            set {
                this.miscMonitorCapsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool miscMonitorCapsInAckSpecified {
            get {
                return this.miscMonitorCapsInAckFieldSpecified;
            }
            set {
                this.miscMonitorCapsInAckFieldSpecified = value;
            }
        }

        public bool maxCallBacksInAck {
            get {
                return this.maxCallBacksInAckField;
            }
            set {
                this.maxCallBacksInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallBacksInAckSpecified {
            get {
                return this.maxCallBacksInAckFieldSpecified;
            }
            set {
                this.maxCallBacksInAckFieldSpecified = value;
            }
        }

        public bool maxAutoAnswerRingsInAck {
            get {
                return this.maxAutoAnswerRingsInAckField;
            }
            set {
                this.maxAutoAnswerRingsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxAutoAnswerRingsInAckSpecified {
            get {
                return this.maxAutoAnswerRingsInAckFieldSpecified;
            }
            set {
                this.maxAutoAnswerRingsInAckFieldSpecified = value;
            }
        }

        public bool maxActiveCallsInAck {
            get {
                return this.maxActiveCallsInAckField;
            }
            set {
                this.maxActiveCallsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsInAckSpecified {
            get {
                return this.maxActiveCallsInAckFieldSpecified;
            }
            set {
                this.maxActiveCallsInAckFieldSpecified = value;
            }
        }

        public bool maxHeldCallsInAck {
            get {
                return this.maxHeldCallsInAckField;
            }
            set {
                this.maxHeldCallsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxHeldCallsInAckSpecified {
            get {
                return this.maxHeldCallsInAckFieldSpecified;
            }
            set {
                this.maxHeldCallsInAckFieldSpecified = value;
            }
        }

        public bool maxFwdSettingsInAck {
            get {
                return this.maxFwdSettingsInAckField;
            }
            set {
                this.maxFwdSettingsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFwdSettingsInAckSpecified {
            get {
                return this.maxFwdSettingsInAckFieldSpecified;
            }
            set {
                this.maxFwdSettingsInAckFieldSpecified = value;
            }
        }

        public bool maxDevicesInConfInAck {
            get {
                return this.maxDevicesInConfInAckField;
            }
            set {
                this.maxDevicesInConfInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDevicesInConfInAckSpecified {
            get {
                return this.maxDevicesInConfInAckFieldSpecified;
            }
            set {
                this.maxDevicesInConfInAckFieldSpecified = value;
            }
        }

        public bool transAndConfSetupParameter {
            get {
                return this.transAndConfSetupParameterField;
            }
            set {
                this.transAndConfSetupParameterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupParameterSpecified {
            get {
                return this.transAndConfSetupParameterFieldSpecified;
            }
            set {
                this.transAndConfSetupParameterFieldSpecified = value;
            }
        }

        public bool transAndConfSetupConsultationInAck {
            get {
                return this.transAndConfSetupConsultationInAckField;
            }
            set {
                this.transAndConfSetupConsultationInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupConsultationInAckSpecified {
            get {
                return this.transAndConfSetupConsultationInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupConsultationInAckFieldSpecified = value;
            }
        }

        public bool transAndConfSetupHoldMakeInAck {
            get {
                return this.transAndConfSetupHoldMakeInAckField;
            }
            set {
                this.transAndConfSetupHoldMakeInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupHoldMakeInAckSpecified {
            get {
                return this.transAndConfSetupHoldMakeInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupHoldMakeInAckFieldSpecified = value;
            }
        }

        public bool transAndConfSetupAlternateInAck {
            get {
                return this.transAndConfSetupAlternateInAckField;
            }
            set {
                this.transAndConfSetupAlternateInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupAlternateInAckSpecified {
            get {
                return this.transAndConfSetupAlternateInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupAlternateInAckFieldSpecified = value;
            }
        }

        public bool transAndConfSetupTwoCallsHoldInAck {
            get {
                return this.transAndConfSetupTwoCallsHoldInAckField;
            }
            set {
                this.transAndConfSetupTwoCallsHoldInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupTwoCallsHoldInAckSpecified {
            get {
                return this.transAndConfSetupTwoCallsHoldInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupTwoCallsHoldInAckFieldSpecified = value;
            }
        }

        public bool transAndConfSetupTwoCallsConnectedInAck {
            get {
                return this.transAndConfSetupTwoCallsConnectedInAckField;
            }
            set {
                this.transAndConfSetupTwoCallsConnectedInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupTwoCallsConnectedInAckSpecified {
            get {
                return this.transAndConfSetupTwoCallsConnectedInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupTwoCallsConnectedInAckFieldSpecified = value;
            }
        }

        public bool mediaClassSupportInAck {
            get {
                return this.mediaClassSupportInAckField;
            }
            set {
                this.mediaClassSupportInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaClassSupportInAckSpecified {
            get {
                return this.mediaClassSupportInAckFieldSpecified;
            }
            set {
                this.mediaClassSupportInAckFieldSpecified = value;
            }
        }

        public bool connectionRateListInAck {
            get {
                return this.connectionRateListInAckField;
            }
            set {
                this.connectionRateListInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionRateListInAckSpecified {
            get {
                return this.connectionRateListInAckFieldSpecified;
            }
            set {
                this.connectionRateListInAckFieldSpecified = value;
            }
        }

        public bool delayToleranceListInAck {
            get {
                return this.delayToleranceListInAckField;
            }
            set {
                this.delayToleranceListInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayToleranceListInAckSpecified {
            get {
                return this.delayToleranceListInAckFieldSpecified;
            }
            set {
                this.delayToleranceListInAckFieldSpecified = value;
            }
        }

        public bool numberOfChannelsInAck {
            get {
                return this.numberOfChannelsInAckField;
            }
            set {
                this.numberOfChannelsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfChannelsInAckSpecified {
            get {
                return this.numberOfChannelsInAckFieldSpecified;
            }
            set {
                this.numberOfChannelsInAckFieldSpecified = value;
            }
        }

        public bool maxChannelBindInAck {
            get {
                return this.maxChannelBindInAckField;
            }
            set {
                this.maxChannelBindInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxChannelBindInAckSpecified {
            get {
                return this.maxChannelBindInAckFieldSpecified;
            }
            set {
                this.maxChannelBindInAckFieldSpecified = value;
            }
        }

        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }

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
