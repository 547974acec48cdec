namespace Dorneno.Kcs.Phone.Csta.Xml {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetPhysicalDeviceInformationCaps {
        
        private bool privateDataInReqField;

        private bool privateDataInReqFieldSpecified;

        private bool namedDeviceTypesInAckField;

        private bool namedDeviceTypesInAckFieldSpecified;

        private bool otherLogicalDeviceListInAckField;

        private bool otherLogicalDeviceListInAckFieldSpecified;

        private bool deviceModelNameInAckField;

        private bool deviceModelNameInAckFieldSpecified;

        private bool maxDisplaysInAckField;

        private bool maxDisplaysInAckFieldSpecified;

        private bool maxButtonsInAckField;

        private bool maxButtonsInAckFieldSpecified;

        private bool maxLampsInAckField;

        private bool maxLampsInAckFieldSpecified;

        private bool maxRingPatternsInAckField;

        private bool maxRingPatternsInAckFieldSpecified;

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

        public bool namedDeviceTypesInAck {
            get {
                return this.namedDeviceTypesInAckField;
            }
            set {
                this.namedDeviceTypesInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool namedDeviceTypesInAckSpecified {
            get {
                return this.namedDeviceTypesInAckFieldSpecified;
            }
            set {
                this.namedDeviceTypesInAckFieldSpecified = value;
            }
        }

        public bool otherLogicalDeviceListInAck {
            get {
                return this.otherLogicalDeviceListInAckField;
            }
            set {
                this.otherLogicalDeviceListInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherLogicalDeviceListInAckSpecified {
            get {
                return this.otherLogicalDeviceListInAckFieldSpecified;
            }
            set {
                this.otherLogicalDeviceListInAckFieldSpecified = value;
            }
        }

        public bool deviceModelNameInAck {
            get {
                return this.deviceModelNameInAckField;
            }
            set {
                this.deviceModelNameInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceModelNameInAckSpecified {
            get {
                return this.deviceModelNameInAckFieldSpecified;
            }
            set {
                this.deviceModelNameInAckFieldSpecified = value;
            }
        }

        public bool maxDisplaysInAck {
            get {
                return this.maxDisplaysInAckField;
            }
            set {
                this.maxDisplaysInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDisplaysInAckSpecified {
            get {
                return this.maxDisplaysInAckFieldSpecified;
            }
            set {
                this.maxDisplaysInAckFieldSpecified = value;
            }
        }

        public bool maxButtonsInAck {
            get {
                return this.maxButtonsInAckField;
            }
            set {
                this.maxButtonsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxButtonsInAckSpecified {
            get {
                return this.maxButtonsInAckFieldSpecified;
            }
            set {
                this.maxButtonsInAckFieldSpecified = value;
            }
        }

        public bool maxLampsInAck {
            get {
                return this.maxLampsInAckField;
            }
            set {
                this.maxLampsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxLampsInAckSpecified {
            get {
                return this.maxLampsInAckFieldSpecified;
            }
            set {
                this.maxLampsInAckFieldSpecified = value;
            }
        }

        public bool maxRingPatternsInAck {
            get {
                return this.maxRingPatternsInAckField;
            }
            set {
                this.maxRingPatternsInAckField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRingPatternsInAckSpecified {
            get {
                return this.maxRingPatternsInAckFieldSpecified;
            }
            set {
                this.maxRingPatternsInAckFieldSpecified = value;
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
