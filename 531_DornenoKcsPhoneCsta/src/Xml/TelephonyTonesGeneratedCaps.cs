#pragma warning disable 1591
namespace Dorneno.Kcs.Phone.Csta.Xml {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class TelephonyTonesGeneratedCaps {
        private bool toneToSendBeepField;
        private bool toneToSendBeepFieldSpecified;
        private bool toneToSendBillingField;
        private bool toneToSendBillingFieldSpecified;
        private bool toneToSendBusyField;
        private bool toneToSendBusyFieldSpecified;
        private bool toneToSendCarrierField;
        private bool toneToSendCarrierFieldSpecified;
        private bool toneToSendConfirmationField;
        private bool toneToSendConfirmationFieldSpecified;
        private bool toneToSendDialField;
        private bool toneToSendDialFieldSpecified;
        private bool toneToSendFaxCNGField;
        private bool toneToSendFaxCNGFieldSpecified;
        private bool toneToSendHoldField;
        private bool toneToSendHoldFieldSpecified;
        private bool toneToSendHowlerField;
        private bool toneToSendHowlerFieldSpecified;
        private bool toneToSendIntrusionField;
        private bool toneToSendIntrusionFieldSpecified;
        private bool toneToSendModemCNGField;
        private bool toneToSendModemCNGFieldSpecified;
        private bool toneToSendParkField;
        private bool toneToSendParkFieldSpecified;
        private bool toneToSendRecordWarningField;
        private bool toneToSendRecordWarningFieldSpecified;
        private bool toneToSendReorderField;
        private bool toneToSendReorderFieldSpecified;
        private bool toneToSendRingbackField;
        private bool toneToSendRingbackFieldSpecified;
        private bool toneToSendSilenceField;
        private bool toneToSendSilenceFieldSpecified;
        private bool toneToSendSitVCField;
        private bool toneToSendSitVCFieldSpecified;
        private bool toneToSendSitICField;
        private bool toneToSendSitICFieldSpecified;
        private bool toneToSendSitROField;
        private bool toneToSendSitROFieldSpecified;
        private bool toneToSendSitNCField;
        private bool toneToSendSitNCFieldSpecified;
        private bool toneToSendSf0Field;
        private bool toneToSendSf0FieldSpecified;
        private bool toneToSendSf1Field;
        private bool toneToSendSf1FieldSpecified;
        private bool toneToSendSf2Field;
        private bool toneToSendSf2FieldSpecified;
        private bool toneToSendSf3Field;
        private bool toneToSendSf3FieldSpecified;
        private bool toneToSendSf4Field;
        private bool toneToSendSf4FieldSpecified;
        private bool toneToSendSf5Field;
        private bool toneToSendSf5FieldSpecified;
        private bool toneToSendSf6Field;
        private bool toneToSendSf6FieldSpecified;
        private bool toneToSendSf7Field;
        private bool toneToSendSf7FieldSpecified;
        private bool toneToSendSf8Field;
        private bool toneToSendSf8FieldSpecified;
        private bool toneToSendSf9Field;
        private bool toneToSendSf9FieldSpecified;
        private bool toneToSendSf10Field;
        private bool toneToSendSf10FieldSpecified;
        private bool toneToSendSf11Field;
        private bool toneToSendSf11FieldSpecified;
        private bool toneToSendSf12Field;
        private bool toneToSendSf12FieldSpecified;
        private bool toneToSendSf13Field;
        private bool toneToSendSf13FieldSpecified;
        private bool toneToSendSf14Field;
        private bool toneToSendSf14FieldSpecified;
        private bool toneToSendSf15Field;
        private bool toneToSendSf15FieldSpecified;
        private bool toneToSendSf16Field;
        private bool toneToSendSf16FieldSpecified;
        private bool toneToSendSf17Field;
        private bool toneToSendSf17FieldSpecified;
        private bool toneToSendSf18Field;
        private bool toneToSendSf18FieldSpecified;
        private bool toneToSendSf19Field;
        private bool toneToSendSf19FieldSpecified;
        private bool toneToSendSf20Field;
        private bool toneToSendSf20FieldSpecified;
        private bool toneToSendSf21Field;
        private bool toneToSendSf21FieldSpecified;
        private bool toneToSendSf22Field;
        private bool toneToSendSf22FieldSpecified;
        private bool toneToSendSf23Field;
        private bool toneToSendSf23FieldSpecified;
        private bool toneToSendSf24Field;
        private bool toneToSendSf24FieldSpecified;
        private bool toneToSendSf25Field;
        private bool toneToSendSf25FieldSpecified;
        private bool toneToSendSf26Field;
        private bool toneToSendSf26FieldSpecified;
        private bool toneToSendSf27Field;
        private bool toneToSendSf27FieldSpecified;
        private bool toneToSendSf28Field;
        private bool toneToSendSf28FieldSpecified;
        private bool toneToSendSf29Field;
        private bool toneToSendSf29FieldSpecified;
        private bool toneToSendSf30Field;
        private bool toneToSendSf30FieldSpecified;
        private bool toneToSendSf31Field;
        private bool toneToSendSf31FieldSpecified;
        private bool toneToSendSf32Field;
        private bool toneToSendSf32FieldSpecified;
        private bool toneToSendSf33Field;
        private bool toneToSendSf33FieldSpecified;
        private bool toneToSendSf34Field;
        private bool toneToSendSf34FieldSpecified;
        private bool toneToSendSf35Field;
        private bool toneToSendSf35FieldSpecified;
        private bool toneToSendSf36Field;
        private bool toneToSendSf36FieldSpecified;
        private bool toneToSendSf37Field;
        private bool toneToSendSf37FieldSpecified;
        private bool toneToSendSf38Field;
        private bool toneToSendSf38FieldSpecified;
        private bool toneToSendSf39Field;
        private bool toneToSendSf39FieldSpecified;
        private bool toneToSendSf40Field;
        private bool toneToSendSf40FieldSpecified;
        private bool toneToSendSf41Field;
        private bool toneToSendSf41FieldSpecified;
        private bool toneToSendSf42Field;
        private bool toneToSendSf42FieldSpecified;
        private bool toneToSendSf43Field;
        private bool toneToSendSf43FieldSpecified;
        private bool toneToSendSf44Field;
        private bool toneToSendSf44FieldSpecified;
        private bool toneToSendSf45Field;
        private bool toneToSendSf45FieldSpecified;
        private bool toneToSendSf46Field;
        private bool toneToSendSf46FieldSpecified;
        private bool toneToSendSf47Field;
        private bool toneToSendSf47FieldSpecified;
        private bool toneToSendSf48Field;
        private bool toneToSendSf48FieldSpecified;
        private bool toneToSendSf49Field;
        private bool toneToSendSf49FieldSpecified;
        private bool toneToSendSf50Field;
        private bool toneToSendSf50FieldSpecified;
        private bool toneToSendSf51Field;
        private bool toneToSendSf51FieldSpecified;
        private bool toneToSendSf52Field;
        private bool toneToSendSf52FieldSpecified;
        private bool toneToSendSf53Field;
        private bool toneToSendSf53FieldSpecified;
        private bool toneToSendSf54Field;
        private bool toneToSendSf54FieldSpecified;
        private bool toneToSendSf55Field;
        private bool toneToSendSf55FieldSpecified;
        private bool toneToSendSf56Field;
        private bool toneToSendSf56FieldSpecified;
        private bool toneToSendSf57Field;
        private bool toneToSendSf57FieldSpecified;
        private bool toneToSendSf58Field;
        private bool toneToSendSf58FieldSpecified;
        private bool toneToSendSf59Field;
        private bool toneToSendSf59FieldSpecified;
        private bool toneToSendSf60Field;
        private bool toneToSendSf60FieldSpecified;
        private bool toneToSendSf61Field;
        private bool toneToSendSf61FieldSpecified;
        private bool toneToSendSf62Field;
        private bool toneToSendSf62FieldSpecified;
        private bool toneToSendSf63Field;
        private bool toneToSendSf63FieldSpecified;
        private bool toneToSendSf64Field;
        private bool toneToSendSf64FieldSpecified;
        private bool toneToSendSf65Field;
        private bool toneToSendSf65FieldSpecified;
        private bool toneToSendSf66Field;
        private bool toneToSendSf66FieldSpecified;
        private bool toneToSendSf67Field;
        private bool toneToSendSf67FieldSpecified;
        private bool toneToSendSf68Field;
        private bool toneToSendSf68FieldSpecified;
        private bool toneToSendSf69Field;
        private bool toneToSendSf69FieldSpecified;
        private bool toneToSendSf70Field;
        private bool toneToSendSf70FieldSpecified;
        private bool toneToSendSf71Field;
        private bool toneToSendSf71FieldSpecified;
        private bool toneToSendSf72Field;
        private bool toneToSendSf72FieldSpecified;
        private bool toneToSendSf73Field;
        private bool toneToSendSf73FieldSpecified;
        private bool toneToSendSf74Field;
        private bool toneToSendSf74FieldSpecified;
        private bool toneToSendSf75Field;
        private bool toneToSendSf75FieldSpecified;
        private bool toneToSendSf76Field;
        private bool toneToSendSf76FieldSpecified;
        private bool toneToSendSf77Field;
        private bool toneToSendSf77FieldSpecified;
        private bool toneToSendSf78Field;
        private bool toneToSendSf78FieldSpecified;
        private bool toneToSendSf79Field;
        private bool toneToSendSf79FieldSpecified;
        private bool toneToSendSf80Field;
        private bool toneToSendSf80FieldSpecified;
        private bool toneToSendSf81Field;
        private bool toneToSendSf81FieldSpecified;
        private bool toneToSendSf82Field;
        private bool toneToSendSf82FieldSpecified;
        private bool toneToSendSf83Field;
        private bool toneToSendSf83FieldSpecified;
        private bool toneToSendSf84Field;
        private bool toneToSendSf84FieldSpecified;
        private bool toneToSendSf85Field;
        private bool toneToSendSf85FieldSpecified;
        private bool toneToSendSf86Field;
        private bool toneToSendSf86FieldSpecified;
        private bool toneToSendSf87Field;
        private bool toneToSendSf87FieldSpecified;
        private bool toneToSendSf88Field;
        private bool toneToSendSf88FieldSpecified;
        private bool toneToSendSf89Field;
        private bool toneToSendSf89FieldSpecified;
        private bool toneToSendSf90Field;
        private bool toneToSendSf90FieldSpecified;
        private bool toneToSendSf91Field;
        private bool toneToSendSf91FieldSpecified;
        private bool toneToSendSf92Field;
        private bool toneToSendSf92FieldSpecified;
        private bool toneToSendSf93Field;
        private bool toneToSendSf93FieldSpecified;
        private bool toneToSendSf94Field;
        private bool toneToSendSf94FieldSpecified;
        private bool toneToSendSf95Field;
        private bool toneToSendSf95FieldSpecified;
        private bool toneToSendSf96Field;
        private bool toneToSendSf96FieldSpecified;
        private bool toneToSendSf97Field;
        private bool toneToSendSf97FieldSpecified;
        private bool toneToSendSf98Field;
        private bool toneToSendSf98FieldSpecified;
        private bool toneToSendSf99Field;
        private bool toneToSendSf99FieldSpecified;
        private bool toneToSendSf100Field;
        private bool toneToSendSf100FieldSpecified;
        private bool toneFrequencyField;
        private bool toneFrequencyFieldSpecified;
        private bool toneDurationField;
        private bool toneDurationFieldSpecified;
        private bool pauseDurationListField;
        private bool pauseDurationListFieldSpecified;
        private bool connectionInfoField;
        private bool connectionInfoFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;
        
        /// <remarks/>
        public bool toneToSendBeep {
            get {
                return this.toneToSendBeepField;
            }
            set {
                this.toneToSendBeepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendBeepSpecified {
            get {
                return this.toneToSendBeepFieldSpecified;
            }
            set {
                this.toneToSendBeepFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendBilling {
            get {
                return this.toneToSendBillingField;
            }
            set {
                this.toneToSendBillingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendBillingSpecified {
            get {
                return this.toneToSendBillingFieldSpecified;
            }
            set {
                this.toneToSendBillingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendBusy {
            get {
                return this.toneToSendBusyField;
            }
            set {
                this.toneToSendBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendBusySpecified {
            get {
                return this.toneToSendBusyFieldSpecified;
            }
            set {
                this.toneToSendBusyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendCarrier {
            get {
                return this.toneToSendCarrierField;
            }
            set {
                this.toneToSendCarrierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendCarrierSpecified {
            get {
                return this.toneToSendCarrierFieldSpecified;
            }
            set {
                this.toneToSendCarrierFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendConfirmation {
            get {
                return this.toneToSendConfirmationField;
            }
            set {
                this.toneToSendConfirmationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendConfirmationSpecified {
            get {
                return this.toneToSendConfirmationFieldSpecified;
            }
            set {
                this.toneToSendConfirmationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendDial {
            get {
                return this.toneToSendDialField;
            }
            set {
                this.toneToSendDialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendDialSpecified {
            get {
                return this.toneToSendDialFieldSpecified;
            }
            set {
                this.toneToSendDialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendFaxCNG {
            get {
                return this.toneToSendFaxCNGField;
            }
            set {
                this.toneToSendFaxCNGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendFaxCNGSpecified {
            get {
                return this.toneToSendFaxCNGFieldSpecified;
            }
            set {
                this.toneToSendFaxCNGFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendHold {
            get {
                return this.toneToSendHoldField;
            }
            set {
                this.toneToSendHoldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendHoldSpecified {
            get {
                return this.toneToSendHoldFieldSpecified;
            }
            set {
                this.toneToSendHoldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendHowler {
            get {
                return this.toneToSendHowlerField;
            }
            set {
                this.toneToSendHowlerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendHowlerSpecified {
            get {
                return this.toneToSendHowlerFieldSpecified;
            }
            set {
                this.toneToSendHowlerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendIntrusion {
            get {
                return this.toneToSendIntrusionField;
            }
            set {
                this.toneToSendIntrusionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendIntrusionSpecified {
            get {
                return this.toneToSendIntrusionFieldSpecified;
            }
            set {
                this.toneToSendIntrusionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendModemCNG {
            get {
                return this.toneToSendModemCNGField;
            }
            set {
                this.toneToSendModemCNGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendModemCNGSpecified {
            get {
                return this.toneToSendModemCNGFieldSpecified;
            }
            set {
                this.toneToSendModemCNGFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendPark {
            get {
                return this.toneToSendParkField;
            }
            set {
                this.toneToSendParkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendParkSpecified {
            get {
                return this.toneToSendParkFieldSpecified;
            }
            set {
                this.toneToSendParkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendRecordWarning {
            get {
                return this.toneToSendRecordWarningField;
            }
            set {
                this.toneToSendRecordWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendRecordWarningSpecified {
            get {
                return this.toneToSendRecordWarningFieldSpecified;
            }
            set {
                this.toneToSendRecordWarningFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendReorder {
            get {
                return this.toneToSendReorderField;
            }
            set {
                this.toneToSendReorderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendReorderSpecified {
            get {
                return this.toneToSendReorderFieldSpecified;
            }
            set {
                this.toneToSendReorderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendRingback {
            get {
                return this.toneToSendRingbackField;
            }
            set {
                this.toneToSendRingbackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendRingbackSpecified {
            get {
                return this.toneToSendRingbackFieldSpecified;
            }
            set {
                this.toneToSendRingbackFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSilence {
            get {
                return this.toneToSendSilenceField;
            }
            set {
                this.toneToSendSilenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSilenceSpecified {
            get {
                return this.toneToSendSilenceFieldSpecified;
            }
            set {
                this.toneToSendSilenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSitVC {
            get {
                return this.toneToSendSitVCField;
            }
            set {
                this.toneToSendSitVCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitVCSpecified {
            get {
                return this.toneToSendSitVCFieldSpecified;
            }
            set {
                this.toneToSendSitVCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSitIC {
            get {
                return this.toneToSendSitICField;
            }
            set {
                this.toneToSendSitICField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitICSpecified {
            get {
                return this.toneToSendSitICFieldSpecified;
            }
            set {
                this.toneToSendSitICFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSitRO {
            get {
                return this.toneToSendSitROField;
            }
            set {
                this.toneToSendSitROField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitROSpecified {
            get {
                return this.toneToSendSitROFieldSpecified;
            }
            set {
                this.toneToSendSitROFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSitNC {
            get {
                return this.toneToSendSitNCField;
            }
            set {
                this.toneToSendSitNCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSitNCSpecified {
            get {
                return this.toneToSendSitNCFieldSpecified;
            }
            set {
                this.toneToSendSitNCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf0 {
            get {
                return this.toneToSendSf0Field;
            }
            set {
                this.toneToSendSf0Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf0Specified {
            get {
                return this.toneToSendSf0FieldSpecified;
            }
            set {
                this.toneToSendSf0FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf1 {
            get {
                return this.toneToSendSf1Field;
            }
            set {
                this.toneToSendSf1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf1Specified {
            get {
                return this.toneToSendSf1FieldSpecified;
            }
            set {
                this.toneToSendSf1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf2 {
            get {
                return this.toneToSendSf2Field;
            }
            set {
                this.toneToSendSf2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf2Specified {
            get {
                return this.toneToSendSf2FieldSpecified;
            }
            set {
                this.toneToSendSf2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf3 {
            get {
                return this.toneToSendSf3Field;
            }
            set {
                this.toneToSendSf3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf3Specified {
            get {
                return this.toneToSendSf3FieldSpecified;
            }
            set {
                this.toneToSendSf3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf4 {
            get {
                return this.toneToSendSf4Field;
            }
            set {
                this.toneToSendSf4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf4Specified {
            get {
                return this.toneToSendSf4FieldSpecified;
            }
            set {
                this.toneToSendSf4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf5 {
            get {
                return this.toneToSendSf5Field;
            }
            set {
                this.toneToSendSf5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf5Specified {
            get {
                return this.toneToSendSf5FieldSpecified;
            }
            set {
                this.toneToSendSf5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf6 {
            get {
                return this.toneToSendSf6Field;
            }
            set {
                this.toneToSendSf6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf6Specified {
            get {
                return this.toneToSendSf6FieldSpecified;
            }
            set {
                this.toneToSendSf6FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf7 {
            get {
                return this.toneToSendSf7Field;
            }
            set {
                this.toneToSendSf7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf7Specified {
            get {
                return this.toneToSendSf7FieldSpecified;
            }
            set {
                this.toneToSendSf7FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf8 {
            get {
                return this.toneToSendSf8Field;
            }
            set {
                this.toneToSendSf8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf8Specified {
            get {
                return this.toneToSendSf8FieldSpecified;
            }
            set {
                this.toneToSendSf8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf9 {
            get {
                return this.toneToSendSf9Field;
            }
            set {
                this.toneToSendSf9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf9Specified {
            get {
                return this.toneToSendSf9FieldSpecified;
            }
            set {
                this.toneToSendSf9FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf10 {
            get {
                return this.toneToSendSf10Field;
            }
            set {
                this.toneToSendSf10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf10Specified {
            get {
                return this.toneToSendSf10FieldSpecified;
            }
            set {
                this.toneToSendSf10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf11 {
            get {
                return this.toneToSendSf11Field;
            }
            set {
                this.toneToSendSf11Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf11Specified {
            get {
                return this.toneToSendSf11FieldSpecified;
            }
            set {
                this.toneToSendSf11FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf12 {
            get {
                return this.toneToSendSf12Field;
            }
            set {
                this.toneToSendSf12Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf12Specified {
            get {
                return this.toneToSendSf12FieldSpecified;
            }
            set {
                this.toneToSendSf12FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf13 {
            get {
                return this.toneToSendSf13Field;
            }
            set {
                this.toneToSendSf13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf13Specified {
            get {
                return this.toneToSendSf13FieldSpecified;
            }
            set {
                this.toneToSendSf13FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf14 {
            get {
                return this.toneToSendSf14Field;
            }
            set {
                this.toneToSendSf14Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf14Specified {
            get {
                return this.toneToSendSf14FieldSpecified;
            }
            set {
                this.toneToSendSf14FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf15 {
            get {
                return this.toneToSendSf15Field;
            }
            set {
                this.toneToSendSf15Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf15Specified {
            get {
                return this.toneToSendSf15FieldSpecified;
            }
            set {
                this.toneToSendSf15FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf16 {
            get {
                return this.toneToSendSf16Field;
            }
            set {
                this.toneToSendSf16Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf16Specified {
            get {
                return this.toneToSendSf16FieldSpecified;
            }
            set {
                this.toneToSendSf16FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf17 {
            get {
                return this.toneToSendSf17Field;
            }
            set {
                this.toneToSendSf17Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf17Specified {
            get {
                return this.toneToSendSf17FieldSpecified;
            }
            set {
                this.toneToSendSf17FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf18 {
            get {
                return this.toneToSendSf18Field;
            }
            set {
                this.toneToSendSf18Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf18Specified {
            get {
                return this.toneToSendSf18FieldSpecified;
            }
            set {
                this.toneToSendSf18FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf19 {
            get {
                return this.toneToSendSf19Field;
            }
            set {
                this.toneToSendSf19Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf19Specified {
            get {
                return this.toneToSendSf19FieldSpecified;
            }
            set {
                this.toneToSendSf19FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf20 {
            get {
                return this.toneToSendSf20Field;
            }
            set {
                this.toneToSendSf20Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf20Specified {
            get {
                return this.toneToSendSf20FieldSpecified;
            }
            set {
                this.toneToSendSf20FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf21 {
            get {
                return this.toneToSendSf21Field;
            }
            set {
                this.toneToSendSf21Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf21Specified {
            get {
                return this.toneToSendSf21FieldSpecified;
            }
            set {
                this.toneToSendSf21FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf22 {
            get {
                return this.toneToSendSf22Field;
            }
            set {
                this.toneToSendSf22Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf22Specified {
            get {
                return this.toneToSendSf22FieldSpecified;
            }
            set {
                this.toneToSendSf22FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf23 {
            get {
                return this.toneToSendSf23Field;
            }
            set {
                this.toneToSendSf23Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf23Specified {
            get {
                return this.toneToSendSf23FieldSpecified;
            }
            set {
                this.toneToSendSf23FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf24 {
            get {
                return this.toneToSendSf24Field;
            }
            set {
                this.toneToSendSf24Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf24Specified {
            get {
                return this.toneToSendSf24FieldSpecified;
            }
            set {
                this.toneToSendSf24FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf25 {
            get {
                return this.toneToSendSf25Field;
            }
            set {
                this.toneToSendSf25Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf25Specified {
            get {
                return this.toneToSendSf25FieldSpecified;
            }
            set {
                this.toneToSendSf25FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf26 {
            get {
                return this.toneToSendSf26Field;
            }
            set {
                this.toneToSendSf26Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf26Specified {
            get {
                return this.toneToSendSf26FieldSpecified;
            }
            set {
                this.toneToSendSf26FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf27 {
            get {
                return this.toneToSendSf27Field;
            }
            set {
                this.toneToSendSf27Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf27Specified {
            get {
                return this.toneToSendSf27FieldSpecified;
            }
            set {
                this.toneToSendSf27FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf28 {
            get {
                return this.toneToSendSf28Field;
            }
            set {
                this.toneToSendSf28Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf28Specified {
            get {
                return this.toneToSendSf28FieldSpecified;
            }
            set {
                this.toneToSendSf28FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf29 {
            get {
                return this.toneToSendSf29Field;
            }
            set {
                this.toneToSendSf29Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf29Specified {
            get {
                return this.toneToSendSf29FieldSpecified;
            }
            set {
                this.toneToSendSf29FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf30 {
            get {
                return this.toneToSendSf30Field;
            }
            set {
                this.toneToSendSf30Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf30Specified {
            get {
                return this.toneToSendSf30FieldSpecified;
            }
            set {
                this.toneToSendSf30FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf31 {
            get {
                return this.toneToSendSf31Field;
            }
            set {
                this.toneToSendSf31Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf31Specified {
            get {
                return this.toneToSendSf31FieldSpecified;
            }
            set {
                this.toneToSendSf31FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf32 {
            get {
                return this.toneToSendSf32Field;
            }
            set {
                this.toneToSendSf32Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf32Specified {
            get {
                return this.toneToSendSf32FieldSpecified;
            }
            set {
                this.toneToSendSf32FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf33 {
            get {
                return this.toneToSendSf33Field;
            }
            set {
                this.toneToSendSf33Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf33Specified {
            get {
                return this.toneToSendSf33FieldSpecified;
            }
            set {
                this.toneToSendSf33FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf34 {
            get {
                return this.toneToSendSf34Field;
            }
            set {
                this.toneToSendSf34Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf34Specified {
            get {
                return this.toneToSendSf34FieldSpecified;
            }
            set {
                this.toneToSendSf34FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf35 {
            get {
                return this.toneToSendSf35Field;
            }
            set {
                this.toneToSendSf35Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf35Specified {
            get {
                return this.toneToSendSf35FieldSpecified;
            }
            set {
                this.toneToSendSf35FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf36 {
            get {
                return this.toneToSendSf36Field;
            }
            set {
                this.toneToSendSf36Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf36Specified {
            get {
                return this.toneToSendSf36FieldSpecified;
            }
            set {
                this.toneToSendSf36FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf37 {
            get {
                return this.toneToSendSf37Field;
            }
            set {
                this.toneToSendSf37Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf37Specified {
            get {
                return this.toneToSendSf37FieldSpecified;
            }
            set {
                this.toneToSendSf37FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf38 {
            get {
                return this.toneToSendSf38Field;
            }
            set {
                this.toneToSendSf38Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf38Specified {
            get {
                return this.toneToSendSf38FieldSpecified;
            }
            set {
                this.toneToSendSf38FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf39 {
            get {
                return this.toneToSendSf39Field;
            }
            set {
                this.toneToSendSf39Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf39Specified {
            get {
                return this.toneToSendSf39FieldSpecified;
            }
            set {
                this.toneToSendSf39FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf40 {
            get {
                return this.toneToSendSf40Field;
            }
            set {
                this.toneToSendSf40Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf40Specified {
            get {
                return this.toneToSendSf40FieldSpecified;
            }
            set {
                this.toneToSendSf40FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf41 {
            get {
                return this.toneToSendSf41Field;
            }
            set {
                this.toneToSendSf41Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf41Specified {
            get {
                return this.toneToSendSf41FieldSpecified;
            }
            set {
                this.toneToSendSf41FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf42 {
            get {
                return this.toneToSendSf42Field;
            }
            set {
                this.toneToSendSf42Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf42Specified {
            get {
                return this.toneToSendSf42FieldSpecified;
            }
            set {
                this.toneToSendSf42FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf43 {
            get {
                return this.toneToSendSf43Field;
            }
            set {
                this.toneToSendSf43Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf43Specified {
            get {
                return this.toneToSendSf43FieldSpecified;
            }
            set {
                this.toneToSendSf43FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf44 {
            get {
                return this.toneToSendSf44Field;
            }
            set {
                this.toneToSendSf44Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf44Specified {
            get {
                return this.toneToSendSf44FieldSpecified;
            }
            set {
                this.toneToSendSf44FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf45 {
            get {
                return this.toneToSendSf45Field;
            }
            set {
                this.toneToSendSf45Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf45Specified {
            get {
                return this.toneToSendSf45FieldSpecified;
            }
            set {
                this.toneToSendSf45FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf46 {
            get {
                return this.toneToSendSf46Field;
            }
            set {
                this.toneToSendSf46Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf46Specified {
            get {
                return this.toneToSendSf46FieldSpecified;
            }
            set {
                this.toneToSendSf46FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf47 {
            get {
                return this.toneToSendSf47Field;
            }
            set {
                this.toneToSendSf47Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf47Specified {
            get {
                return this.toneToSendSf47FieldSpecified;
            }
            set {
                this.toneToSendSf47FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf48 {
            get {
                return this.toneToSendSf48Field;
            }
            set {
                this.toneToSendSf48Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf48Specified {
            get {
                return this.toneToSendSf48FieldSpecified;
            }
            set {
                this.toneToSendSf48FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf49 {
            get {
                return this.toneToSendSf49Field;
            }
            set {
                this.toneToSendSf49Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf49Specified {
            get {
                return this.toneToSendSf49FieldSpecified;
            }
            set {
                this.toneToSendSf49FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf50 {
            get {
                return this.toneToSendSf50Field;
            }
            set {
                this.toneToSendSf50Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf50Specified {
            get {
                return this.toneToSendSf50FieldSpecified;
            }
            set {
                this.toneToSendSf50FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf51 {
            get {
                return this.toneToSendSf51Field;
            }
            set {
                this.toneToSendSf51Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf51Specified {
            get {
                return this.toneToSendSf51FieldSpecified;
            }
            set {
                this.toneToSendSf51FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf52 {
            get {
                return this.toneToSendSf52Field;
            }
            set {
                this.toneToSendSf52Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf52Specified {
            get {
                return this.toneToSendSf52FieldSpecified;
            }
            set {
                this.toneToSendSf52FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf53 {
            get {
                return this.toneToSendSf53Field;
            }
            set {
                this.toneToSendSf53Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf53Specified {
            get {
                return this.toneToSendSf53FieldSpecified;
            }
            set {
                this.toneToSendSf53FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf54 {
            get {
                return this.toneToSendSf54Field;
            }
            set {
                this.toneToSendSf54Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf54Specified {
            get {
                return this.toneToSendSf54FieldSpecified;
            }
            set {
                this.toneToSendSf54FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf55 {
            get {
                return this.toneToSendSf55Field;
            }
            set {
                this.toneToSendSf55Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf55Specified {
            get {
                return this.toneToSendSf55FieldSpecified;
            }
            set {
                this.toneToSendSf55FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf56 {
            get {
                return this.toneToSendSf56Field;
            }
            set {
                this.toneToSendSf56Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf56Specified {
            get {
                return this.toneToSendSf56FieldSpecified;
            }
            set {
                this.toneToSendSf56FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf57 {
            get {
                return this.toneToSendSf57Field;
            }
            set {
                this.toneToSendSf57Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf57Specified {
            get {
                return this.toneToSendSf57FieldSpecified;
            }
            set {
                this.toneToSendSf57FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf58 {
            get {
                return this.toneToSendSf58Field;
            }
            set {
                this.toneToSendSf58Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf58Specified {
            get {
                return this.toneToSendSf58FieldSpecified;
            }
            set {
                this.toneToSendSf58FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf59 {
            get {
                return this.toneToSendSf59Field;
            }
            set {
                this.toneToSendSf59Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf59Specified {
            get {
                return this.toneToSendSf59FieldSpecified;
            }
            set {
                this.toneToSendSf59FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf60 {
            get {
                return this.toneToSendSf60Field;
            }
            set {
                this.toneToSendSf60Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf60Specified {
            get {
                return this.toneToSendSf60FieldSpecified;
            }
            set {
                this.toneToSendSf60FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf61 {
            get {
                return this.toneToSendSf61Field;
            }
            set {
                this.toneToSendSf61Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf61Specified {
            get {
                return this.toneToSendSf61FieldSpecified;
            }
            set {
                this.toneToSendSf61FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf62 {
            get {
                return this.toneToSendSf62Field;
            }
            set {
                this.toneToSendSf62Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf62Specified {
            get {
                return this.toneToSendSf62FieldSpecified;
            }
            set {
                this.toneToSendSf62FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf63 {
            get {
                return this.toneToSendSf63Field;
            }
            set {
                this.toneToSendSf63Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf63Specified {
            get {
                return this.toneToSendSf63FieldSpecified;
            }
            set {
                this.toneToSendSf63FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf64 {
            get {
                return this.toneToSendSf64Field;
            }
            set {
                this.toneToSendSf64Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf64Specified {
            get {
                return this.toneToSendSf64FieldSpecified;
            }
            set {
                this.toneToSendSf64FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf65 {
            get {
                return this.toneToSendSf65Field;
            }
            set {
                this.toneToSendSf65Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf65Specified {
            get {
                return this.toneToSendSf65FieldSpecified;
            }
            set {
                this.toneToSendSf65FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf66 {
            get {
                return this.toneToSendSf66Field;
            }
            set {
                this.toneToSendSf66Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf66Specified {
            get {
                return this.toneToSendSf66FieldSpecified;
            }
            set {
                this.toneToSendSf66FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf67 {
            get {
                return this.toneToSendSf67Field;
            }
            set {
                this.toneToSendSf67Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf67Specified {
            get {
                return this.toneToSendSf67FieldSpecified;
            }
            set {
                this.toneToSendSf67FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf68 {
            get {
                return this.toneToSendSf68Field;
            }
            set {
                this.toneToSendSf68Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf68Specified {
            get {
                return this.toneToSendSf68FieldSpecified;
            }
            set {
                this.toneToSendSf68FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf69 {
            get {
                return this.toneToSendSf69Field;
            }
            set {
                this.toneToSendSf69Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf69Specified {
            get {
                return this.toneToSendSf69FieldSpecified;
            }
            set {
                this.toneToSendSf69FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf70 {
            get {
                return this.toneToSendSf70Field;
            }
            set {
                this.toneToSendSf70Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf70Specified {
            get {
                return this.toneToSendSf70FieldSpecified;
            }
            set {
                this.toneToSendSf70FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf71 {
            get {
                return this.toneToSendSf71Field;
            }
            set {
                this.toneToSendSf71Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf71Specified {
            get {
                return this.toneToSendSf71FieldSpecified;
            }
            set {
                this.toneToSendSf71FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf72 {
            get {
                return this.toneToSendSf72Field;
            }
            set {
                this.toneToSendSf72Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf72Specified {
            get {
                return this.toneToSendSf72FieldSpecified;
            }
            set {
                this.toneToSendSf72FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf73 {
            get {
                return this.toneToSendSf73Field;
            }
            set {
                this.toneToSendSf73Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf73Specified {
            get {
                return this.toneToSendSf73FieldSpecified;
            }
            set {
                this.toneToSendSf73FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf74 {
            get {
                return this.toneToSendSf74Field;
            }
            set {
                this.toneToSendSf74Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf74Specified {
            get {
                return this.toneToSendSf74FieldSpecified;
            }
            set {
                this.toneToSendSf74FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf75 {
            get {
                return this.toneToSendSf75Field;
            }
            set {
                this.toneToSendSf75Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf75Specified {
            get {
                return this.toneToSendSf75FieldSpecified;
            }
            set {
                this.toneToSendSf75FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf76 {
            get {
                return this.toneToSendSf76Field;
            }
            set {
                this.toneToSendSf76Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf76Specified {
            get {
                return this.toneToSendSf76FieldSpecified;
            }
            set {
                this.toneToSendSf76FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf77 {
            get {
                return this.toneToSendSf77Field;
            }
            set {
                this.toneToSendSf77Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf77Specified {
            get {
                return this.toneToSendSf77FieldSpecified;
            }
            set {
                this.toneToSendSf77FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf78 {
            get {
                return this.toneToSendSf78Field;
            }
            set {
                this.toneToSendSf78Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf78Specified {
            get {
                return this.toneToSendSf78FieldSpecified;
            }
            set {
                this.toneToSendSf78FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf79 {
            get {
                return this.toneToSendSf79Field;
            }
            set {
                this.toneToSendSf79Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf79Specified {
            get {
                return this.toneToSendSf79FieldSpecified;
            }
            set {
                this.toneToSendSf79FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf80 {
            get {
                return this.toneToSendSf80Field;
            }
            set {
                this.toneToSendSf80Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf80Specified {
            get {
                return this.toneToSendSf80FieldSpecified;
            }
            set {
                this.toneToSendSf80FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf81 {
            get {
                return this.toneToSendSf81Field;
            }
            set {
                this.toneToSendSf81Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf81Specified {
            get {
                return this.toneToSendSf81FieldSpecified;
            }
            set {
                this.toneToSendSf81FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf82 {
            get {
                return this.toneToSendSf82Field;
            }
            set {
                this.toneToSendSf82Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf82Specified {
            get {
                return this.toneToSendSf82FieldSpecified;
            }
            set {
                this.toneToSendSf82FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf83 {
            get {
                return this.toneToSendSf83Field;
            }
            set {
                this.toneToSendSf83Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf83Specified {
            get {
                return this.toneToSendSf83FieldSpecified;
            }
            set {
                this.toneToSendSf83FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf84 {
            get {
                return this.toneToSendSf84Field;
            }
            set {
                this.toneToSendSf84Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf84Specified {
            get {
                return this.toneToSendSf84FieldSpecified;
            }
            set {
                this.toneToSendSf84FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf85 {
            get {
                return this.toneToSendSf85Field;
            }
            set {
                this.toneToSendSf85Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf85Specified {
            get {
                return this.toneToSendSf85FieldSpecified;
            }
            set {
                this.toneToSendSf85FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf86 {
            get {
                return this.toneToSendSf86Field;
            }
            set {
                this.toneToSendSf86Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf86Specified {
            get {
                return this.toneToSendSf86FieldSpecified;
            }
            set {
                this.toneToSendSf86FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf87 {
            get {
                return this.toneToSendSf87Field;
            }
            set {
                this.toneToSendSf87Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf87Specified {
            get {
                return this.toneToSendSf87FieldSpecified;
            }
            set {
                this.toneToSendSf87FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf88 {
            get {
                return this.toneToSendSf88Field;
            }
            set {
                this.toneToSendSf88Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf88Specified {
            get {
                return this.toneToSendSf88FieldSpecified;
            }
            set {
                this.toneToSendSf88FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf89 {
            get {
                return this.toneToSendSf89Field;
            }
            set {
                this.toneToSendSf89Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf89Specified {
            get {
                return this.toneToSendSf89FieldSpecified;
            }
            set {
                this.toneToSendSf89FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf90 {
            get {
                return this.toneToSendSf90Field;
            }
            set {
                this.toneToSendSf90Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf90Specified {
            get {
                return this.toneToSendSf90FieldSpecified;
            }
            set {
                this.toneToSendSf90FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf91 {
            get {
                return this.toneToSendSf91Field;
            }
            set {
                this.toneToSendSf91Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf91Specified {
            get {
                return this.toneToSendSf91FieldSpecified;
            }
            set {
                this.toneToSendSf91FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf92 {
            get {
                return this.toneToSendSf92Field;
            }
            set {
                this.toneToSendSf92Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf92Specified {
            get {
                return this.toneToSendSf92FieldSpecified;
            }
            set {
                this.toneToSendSf92FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf93 {
            get {
                return this.toneToSendSf93Field;
            }
            set {
                this.toneToSendSf93Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf93Specified {
            get {
                return this.toneToSendSf93FieldSpecified;
            }
            set {
                this.toneToSendSf93FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf94 {
            get {
                return this.toneToSendSf94Field;
            }
            set {
                this.toneToSendSf94Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf94Specified {
            get {
                return this.toneToSendSf94FieldSpecified;
            }
            set {
                this.toneToSendSf94FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf95 {
            get {
                return this.toneToSendSf95Field;
            }
            set {
                this.toneToSendSf95Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf95Specified {
            get {
                return this.toneToSendSf95FieldSpecified;
            }
            set {
                this.toneToSendSf95FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf96 {
            get {
                return this.toneToSendSf96Field;
            }
            set {
                this.toneToSendSf96Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf96Specified {
            get {
                return this.toneToSendSf96FieldSpecified;
            }
            set {
                this.toneToSendSf96FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf97 {
            get {
                return this.toneToSendSf97Field;
            }
            set {
                this.toneToSendSf97Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf97Specified {
            get {
                return this.toneToSendSf97FieldSpecified;
            }
            set {
                this.toneToSendSf97FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf98 {
            get {
                return this.toneToSendSf98Field;
            }
            set {
                this.toneToSendSf98Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf98Specified {
            get {
                return this.toneToSendSf98FieldSpecified;
            }
            set {
                this.toneToSendSf98FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf99 {
            get {
                return this.toneToSendSf99Field;
            }
            set {
                this.toneToSendSf99Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf99Specified {
            get {
                return this.toneToSendSf99FieldSpecified;
            }
            set {
                this.toneToSendSf99FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneToSendSf100 {
            get {
                return this.toneToSendSf100Field;
            }
            set {
                this.toneToSendSf100Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneToSendSf100Specified {
            get {
                return this.toneToSendSf100FieldSpecified;
            }
            set {
                this.toneToSendSf100FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneFrequency {
            get {
                return this.toneFrequencyField;
            }
            set {
                this.toneFrequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneFrequencySpecified {
            get {
                return this.toneFrequencyFieldSpecified;
            }
            set {
                this.toneFrequencyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDuration {
            get {
                return this.toneDurationField;
            }
            set {
                this.toneDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDurationSpecified {
            get {
                return this.toneDurationFieldSpecified;
            }
            set {
                this.toneDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool pauseDurationList {
            get {
                return this.pauseDurationListField;
            }
            set {
                this.pauseDurationListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseDurationListSpecified {
            get {
                return this.pauseDurationListFieldSpecified;
            }
            set {
                this.pauseDurationListFieldSpecified = value;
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
    }
}
#pragma warning restore 1591
