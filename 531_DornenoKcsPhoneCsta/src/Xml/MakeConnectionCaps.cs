namespace Dorneno.Kcs.Phone.Csta.Xml {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MakeConnectionCaps {
        
        private bool nullField;

        private bool nullFieldSpecified;

        private bool accountCodeField;

        private bool accountCodeFieldSpecified;

        private bool authCodeField;

        private bool authCodeFieldSpecified;

        private bool autoOriginatePromptField;

        private bool autoOriginatePromptFieldSpecified;

        private bool autoOriginateDoNotPromptField;

        private bool autoOriginateDoNotPromptFieldSpecified;

        private bool correlatorDataField;

        private bool correlatorDataFieldSpecified;

        private bool callCharacteristicsField;

        private bool callCharacteristicsFieldSpecified;

        private bool callCharacteristicsACDCallField;

        private bool callCharacteristicsACDCallFieldSpecified;

        private bool callCharacteristicsLowPriorityCallField;

        private bool callCharacteristicsLowPriorityCallFieldSpecified;

        private bool callCharacteristicsPriorityCallField;

        private bool callCharacteristicsPriorityCallFieldSpecified;

        private bool callCharacteristicsHighPriorityCallField;

        private bool callCharacteristicsHighPriorityCallFieldSpecified;

        private bool callCharacteristicsMaintenanceCallField;

        private bool callCharacteristicsMaintenanceCallFieldSpecified;

        private bool callCharacteristicsDirectAgentField;

        private bool callCharacteristicsDirectAgentFieldSpecified;

        private bool callCharacteristicsAssistCallField;

        private bool callCharacteristicsAssistCallFieldSpecified;

        private bool callCharacteristicsVoiceUnitCallField;

        private bool callCharacteristicsVoiceUnitCallFieldSpecified;

        private bool callCharacteristicsPrivateCallField;

        private bool callCharacteristicsPrivateCallFieldSpecified;

        private bool callCharacteristicsPersonalCallField;

        private bool callCharacteristicsPersonalCallFieldSpecified;

        private bool callCharacteristicsSensitiveCallField;

        private bool callCharacteristicsSensitiveCallFieldSpecified;

        private bool callCharacteristicsConfidentialCallField;

        private bool callCharacteristicsConfidentialCallFieldSpecified;

        private bool callCharacteristicsEncryptedCallField;

        private bool callCharacteristicsEncryptedCallFieldSpecified;

        private bool mediaCallCharacteristicsField;

        private bool mediaCallCharacteristicsFieldSpecified;

        private bool connectionInfoField;

        private bool connectionInfoFieldSpecified;

        private bool subjectOfCallField;

        private bool subjectOfCallFieldSpecified;

        private bool languagePreferencesField;

        private bool languagePreferencesFieldSpecified;

        private bool reasonField;

        private bool reasonFieldSpecified;

        private bool maxDevicesField;

        private bool maxDevicesFieldSpecified;

        private bool startTimeField;

        private bool startTimeFieldSpecified;

        private bool durationField;

        private bool durationFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool mediaCharacteristicsinAckField;

        private bool mediaCharacteristicsinAckFieldSpecified;

        private bool initiatedCallInfoInAckField;

        private bool initiatedCallInfoInAckFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool supportsPromptingField;

        private bool supportsPromptingFieldSpecified;

        private bool promptingModeField;

        private bool promptingModeFieldSpecified;

        private bool mediaCharacteristicsAdjustedField;

        private bool mediaCharacteristicsAdjustedFieldSpecified;

        private bool ackModelMultiStepField;

        private bool ackModelMultiStepFieldSpecified;
        
        /// <remarks/>
        public bool @null {
            get {
                return this.nullField;
            }
            set {
                this.nullField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nullSpecified {
            get {
                return this.nullFieldSpecified;
            }
            set {
                this.nullFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool accountCode {
            get {
                return this.accountCodeField;
            }
            set {
                this.accountCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountCodeSpecified {
            get {
                return this.accountCodeFieldSpecified;
            }
            set {
                this.accountCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool authCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authCodeSpecified {
            get {
                return this.authCodeFieldSpecified;
            }
            set {
                this.authCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool autoOriginatePrompt {
            get {
                return this.autoOriginatePromptField;
            }
            set {
                this.autoOriginatePromptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginatePromptSpecified {
            get {
                return this.autoOriginatePromptFieldSpecified;
            }
            set {
                this.autoOriginatePromptFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool autoOriginateDoNotPrompt {
            get {
                return this.autoOriginateDoNotPromptField;
            }
            set {
                this.autoOriginateDoNotPromptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoOriginateDoNotPromptSpecified {
            get {
                return this.autoOriginateDoNotPromptFieldSpecified;
            }
            set {
                this.autoOriginateDoNotPromptFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool correlatorData {
            get {
                return this.correlatorDataField;
            }
            set {
                this.correlatorDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified {
            get {
                return this.correlatorDataFieldSpecified;
            }
            set {
                this.correlatorDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristics {
            get {
                return this.callCharacteristicsField;
            }
            set {
                this.callCharacteristicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified {
            get {
                return this.callCharacteristicsFieldSpecified;
            }
            set {
                this.callCharacteristicsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsACDCall {
            get {
                return this.callCharacteristicsACDCallField;
            }
            set {
                this.callCharacteristicsACDCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsACDCallSpecified {
            get {
                return this.callCharacteristicsACDCallFieldSpecified;
            }
            set {
                this.callCharacteristicsACDCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsLowPriorityCall {
            get {
                return this.callCharacteristicsLowPriorityCallField;
            }
            set {
                this.callCharacteristicsLowPriorityCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsLowPriorityCallSpecified {
            get {
                return this.callCharacteristicsLowPriorityCallFieldSpecified;
            }
            set {
                this.callCharacteristicsLowPriorityCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsPriorityCall {
            get {
                return this.callCharacteristicsPriorityCallField;
            }
            set {
                this.callCharacteristicsPriorityCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPriorityCallSpecified {
            get {
                return this.callCharacteristicsPriorityCallFieldSpecified;
            }
            set {
                this.callCharacteristicsPriorityCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsHighPriorityCall {
            get {
                return this.callCharacteristicsHighPriorityCallField;
            }
            set {
                this.callCharacteristicsHighPriorityCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsHighPriorityCallSpecified {
            get {
                return this.callCharacteristicsHighPriorityCallFieldSpecified;
            }
            set {
                this.callCharacteristicsHighPriorityCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsMaintenanceCall {
            get {
                return this.callCharacteristicsMaintenanceCallField;
            }
            set {
                this.callCharacteristicsMaintenanceCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsMaintenanceCallSpecified {
            get {
                return this.callCharacteristicsMaintenanceCallFieldSpecified;
            }
            set {
                this.callCharacteristicsMaintenanceCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsDirectAgent {
            get {
                return this.callCharacteristicsDirectAgentField;
            }
            set {
                this.callCharacteristicsDirectAgentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsDirectAgentSpecified {
            get {
                return this.callCharacteristicsDirectAgentFieldSpecified;
            }
            set {
                this.callCharacteristicsDirectAgentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsAssistCall {
            get {
                return this.callCharacteristicsAssistCallField;
            }
            set {
                this.callCharacteristicsAssistCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsAssistCallSpecified {
            get {
                return this.callCharacteristicsAssistCallFieldSpecified;
            }
            set {
                this.callCharacteristicsAssistCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsVoiceUnitCall {
            get {
                return this.callCharacteristicsVoiceUnitCallField;
            }
            set {
                this.callCharacteristicsVoiceUnitCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsVoiceUnitCallSpecified {
            get {
                return this.callCharacteristicsVoiceUnitCallFieldSpecified;
            }
            set {
                this.callCharacteristicsVoiceUnitCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsPrivateCall {
            get {
                return this.callCharacteristicsPrivateCallField;
            }
            set {
                this.callCharacteristicsPrivateCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPrivateCallSpecified {
            get {
                return this.callCharacteristicsPrivateCallFieldSpecified;
            }
            set {
                this.callCharacteristicsPrivateCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsPersonalCall {
            get {
                return this.callCharacteristicsPersonalCallField;
            }
            set {
                this.callCharacteristicsPersonalCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsPersonalCallSpecified {
            get {
                return this.callCharacteristicsPersonalCallFieldSpecified;
            }
            set {
                this.callCharacteristicsPersonalCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsSensitiveCall {
            get {
                return this.callCharacteristicsSensitiveCallField;
            }
            set {
                this.callCharacteristicsSensitiveCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSensitiveCallSpecified {
            get {
                return this.callCharacteristicsSensitiveCallFieldSpecified;
            }
            set {
                this.callCharacteristicsSensitiveCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsConfidentialCall {
            get {
                return this.callCharacteristicsConfidentialCallField;
            }
            set {
                this.callCharacteristicsConfidentialCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsConfidentialCallSpecified {
            get {
                return this.callCharacteristicsConfidentialCallFieldSpecified;
            }
            set {
                this.callCharacteristicsConfidentialCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callCharacteristicsEncryptedCall {
            get {
                return this.callCharacteristicsEncryptedCallField;
            }
            set {
                this.callCharacteristicsEncryptedCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsEncryptedCallSpecified {
            get {
                return this.callCharacteristicsEncryptedCallFieldSpecified;
            }
            set {
                this.callCharacteristicsEncryptedCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool mediaCallCharacteristics {
            get {
                return this.mediaCallCharacteristicsField;
            }
            set {
                this.mediaCallCharacteristicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified {
            get {
                return this.mediaCallCharacteristicsFieldSpecified;
            }
            set {
                this.mediaCallCharacteristicsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool connectionInfo {
            get {
                return this.connectionInfoField;
            }
            set {
                this.connectionInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionInfoSpecified {
            get {
                return this.connectionInfoFieldSpecified;
            }
            set {
                this.connectionInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool subjectOfCall {
            get {
                return this.subjectOfCallField;
            }
            set {
                this.subjectOfCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified {
            get {
                return this.subjectOfCallFieldSpecified;
            }
            set {
                this.subjectOfCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool languagePreferences {
            get {
                return this.languagePreferencesField;
            }
            set {
                this.languagePreferencesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified {
            get {
                return this.languagePreferencesFieldSpecified;
            }
            set {
                this.languagePreferencesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonSpecified {
            get {
                return this.reasonFieldSpecified;
            }
            set {
                this.reasonFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool maxDevices {
            get {
                return this.maxDevicesField;
            }
            set {
                this.maxDevicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDevicesSpecified {
            get {
                return this.maxDevicesFieldSpecified;
            }
            set {
                this.maxDevicesFieldSpecified = value;
            }
        }

        public MakeConnectionCaps() {
        }

        public bool startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
            }
        }

        public bool duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified {
            get {
                return this.durationFieldSpecified;
            }
            set {
                this.durationFieldSpecified = value;
            }
        }

        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }

        public bool mediaCharacteristicsinAck {
            get {
                return this.mediaCharacteristicsinAckField;
            }
            set {
                this.mediaCharacteristicsinAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCharacteristicsinAckSpecified {
            get {
                return this.mediaCharacteristicsinAckFieldSpecified;
            }
            set {
                this.mediaCharacteristicsinAckFieldSpecified = value;
            }
        }

        public bool initiatedCallInfoInAck {
            get {
                return this.initiatedCallInfoInAckField;
            }
            set {
                this.initiatedCallInfoInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initiatedCallInfoInAckSpecified {
            get {
                return this.initiatedCallInfoInAckFieldSpecified;
            }
            set {
                this.initiatedCallInfoInAckFieldSpecified = value;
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

        public bool supportsPrompting {
            get {
                return this.supportsPromptingField;
            }
            set {
                this.supportsPromptingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPromptingSpecified {
            get {
                return this.supportsPromptingFieldSpecified;
            }
            set {
                this.supportsPromptingFieldSpecified = value;
            }
        }

        public bool promptingMode {
            get {
                return this.promptingModeField;
            }
            set {
                this.promptingModeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptingModeSpecified {
            get {
                return this.promptingModeFieldSpecified;
            }
            set {
                this.promptingModeFieldSpecified = value;
            }
        }

        public bool mediaCharacteristicsAdjusted {
            get {
                return this.mediaCharacteristicsAdjustedField;
            }
            set {
                this.mediaCharacteristicsAdjustedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCharacteristicsAdjustedSpecified {
            get {
                return this.mediaCharacteristicsAdjustedFieldSpecified;
            }
            set {
                this.mediaCharacteristicsAdjustedFieldSpecified = value;
            }
        }

        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
    }
}
