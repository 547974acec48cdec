using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Phone.Csta.Xml {
    /// <summary>
    /// Common value type for all API classes with snapshot support.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SnapshotServList {

        private SnapshotCallCaps snapshotCallField;

        private SnapshotDeviceCaps snapshotDeviceField;

        private SnapshotCallDataCaps snapshotCallDataField;

        private SnapshotDeviceDataCaps snapshotDeviceDataField;

        /// <summary>
        /// Snapshot call capabilities.
        /// </summary>
        public SnapshotCallCaps snapshotCall {
            get {
                return this.snapshotCallField;
            }
            set {
                this.snapshotCallField = value;
            }
        }

        /// <summary>
        /// Snapshot device capabilities.
        /// </summary>
        public SnapshotDeviceCaps snapshotDevice {
            get {
                return this.snapshotDeviceField;
            }
            set {
                this.snapshotDeviceField = value;
            }
        }

        /// <summary>
        /// Snapshot call data capabilities.
        /// </summary>
        public SnapshotCallDataCaps snapshotCallData {
            get {
                return this.snapshotCallDataField;
            }
            set {
                this.snapshotCallDataField = value;
            }
        }

        /// <summary>
        /// Snapshot device data capabilities.
        /// </summary>
        public SnapshotDeviceDataCaps snapshotDeviceData {
            get {
                return this.snapshotDeviceDataField;
            }
            set {
                this.snapshotDeviceDataField = value;
            }
        }
    }

    /// <summary>
    /// Common value type for all snapshot call API classes.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SnapshotCallCaps {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool locaConnectionStateInAckField;

        private bool locaConnectionStateInAckFieldSpecified;

        private bool mediaServiceInfoListInAckField;

        private bool mediaServiceInfoListInAckFieldSpecified;

        private bool mediaServiceVersionInAckField;

        private bool mediaServiceVersionInAckFieldSpecified;

        private bool mediaServiceInstanceInAckField;

        private bool mediaServiceInstanceInAckFieldSpecified;

        private bool mediaStreamIDField;

        private bool mediaStreamIDFieldSpecified;

        private bool connectionInformationField;

        private bool connectionInformationFieldSpecified;

        private bool mediaCallCharacteristicsInAckField;

        private bool mediaCallCharacteristicsInAckFieldSpecified;

        private bool callCharacteristicsInAckField;

        private bool callCharacteristicsInAckFieldSpecified;

        private bool callingDeviceInAckField;

        private bool callingDeviceInAckFieldSpecified;

        private bool calledDeviceInAckField;

        private bool calledDeviceInAckFieldSpecified;

        private bool subjectOfCallInAckField;

        private bool subjectOfCallInAckFieldSpecified;

        private bool messageInfoInAckField;

        private bool messageInfoInAckFieldSpecified;

        private bool languagePreferencesInAckField;

        private bool languagePreferencesInAckFieldSpecified;

        private bool deviceHistoryInAckField;

        private bool deviceHistoryInAckFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool callIDOnlyField;

        private bool callIDOnlyFieldSpecified;

        private bool reportsWithSnapsCallDataField;

        private bool reportsWithSnapsCallDataFieldSpecified;

        private bool locationInfoListField;

        private bool locationInfoListFieldSpecified;

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool locaConnectionStateInAck {
            get {
                return this.locaConnectionStateInAckField;
            }
            set {
                this.locaConnectionStateInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool locaConnectionStateInAckSpecified {
            get {
                return this.locaConnectionStateInAckFieldSpecified;
            }
            set {
                this.locaConnectionStateInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool mediaServiceInfoListInAck {
            get {
                return this.mediaServiceInfoListInAckField;
            }
            set {
                this.mediaServiceInfoListInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool mediaServiceInfoListInAckSpecified {
            get {
                return this.mediaServiceInfoListInAckFieldSpecified;
            }
            set {
                this.mediaServiceInfoListInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool mediaServiceVersionInAck {
            get {
                return this.mediaServiceVersionInAckField;
            }
            set {
                this.mediaServiceVersionInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool mediaServiceVersionInAckSpecified {
            get {
                return this.mediaServiceVersionInAckFieldSpecified;
            }
            set {
                this.mediaServiceVersionInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool mediaServiceInstanceInAck {
            get {
                return this.mediaServiceInstanceInAckField;
            }
            set {
                this.mediaServiceInstanceInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool mediaServiceInstanceInAckSpecified {
            get {
                return this.mediaServiceInstanceInAckFieldSpecified;
            }
            set {
                this.mediaServiceInstanceInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool mediaStreamID {
            get {
                return this.mediaStreamIDField;
            }
            set {
                this.mediaStreamIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool mediaStreamIDSpecified {
            get {
                return this.mediaStreamIDFieldSpecified;
            }
            set {
                this.mediaStreamIDFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for connection information.
        /// </summary>
        public bool connectionInformation {
            get {
                return this.connectionInformationField;
            }
            set {
                this.connectionInformationField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool connectionInformationSpecified {
            get {
                return this.connectionInformationFieldSpecified;
            }
            set {
                this.connectionInformationFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool mediaCallCharacteristicsInAck {
            get {
                return this.mediaCallCharacteristicsInAckField;
            }
            set {
                this.mediaCallCharacteristicsInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool mediaCallCharacteristicsInAckSpecified {
            get {
                return this.mediaCallCharacteristicsInAckFieldSpecified;
            }
            set {
                this.mediaCallCharacteristicsInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for call characteristics information.
        /// </summary>
        public bool callCharacteristicsInAck {
            get {
                return this.callCharacteristicsInAckField;
            }
            set {
                this.callCharacteristicsInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool callCharacteristicsInAckSpecified {
            get {
                return this.callCharacteristicsInAckFieldSpecified;
            }
            set {
                this.callCharacteristicsInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool callingDeviceInAck {
            get {
                return this.callingDeviceInAckField;
            }
            set {
                this.callingDeviceInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool callingDeviceInAckSpecified {
            get {
                return this.callingDeviceInAckFieldSpecified;
            }
            set {
                this.callingDeviceInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool calledDeviceInAck {
            get {
                return this.calledDeviceInAckField;
            }
            set {
                this.calledDeviceInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool calledDeviceInAckSpecified {
            get {
                return this.calledDeviceInAckFieldSpecified;
            }
            set {
                this.calledDeviceInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool subjectOfCallInAck {
            get {
                return this.subjectOfCallInAckField;
            }
            set {
                this.subjectOfCallInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool subjectOfCallInAckSpecified {
            get {
                return this.subjectOfCallInAckFieldSpecified;
            }
            set {
                this.subjectOfCallInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool messageInfoInAck {
            get {
                return this.messageInfoInAckField;
            }
            set {
                this.messageInfoInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool messageInfoInAckSpecified {
            get {
                return this.messageInfoInAckFieldSpecified;
            }
            set {
                this.messageInfoInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for language preferences in acknowledgements.
        /// </summary>
        public bool languagePreferencesInAck {
            get {
                return this.languagePreferencesInAckField;
            }
            set {
                this.languagePreferencesInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool languagePreferencesInAckSpecified {
            get {
                return this.languagePreferencesInAckFieldSpecified;
            }
            set {
                this.languagePreferencesInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool deviceHistoryInAck {
            get {
                return this.deviceHistoryInAckField;
            }
            set {
                this.deviceHistoryInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool deviceHistoryInAckSpecified {
            get {
                return this.deviceHistoryInAckFieldSpecified;
            }
            set {
                this.deviceHistoryInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicate if conditions as given in 20.2.2 and 20.3.2 are met such that the value of callID in Invoke is just a string.
        /// </summary>
        public bool callIDOnly {
            get {
                return this.callIDOnlyField;
            }
            set {
                this.callIDOnlyField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool callIDOnlySpecified {
            get {
                return this.callIDOnlyFieldSpecified;
            }
            set {
                this.callIDOnlyFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the activity is supported.
        /// </summary>
        public bool reportsWithSnapsCallData {
            get {
                return this.reportsWithSnapsCallDataField;
            }
            set {
                this.reportsWithSnapsCallDataField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool reportsWithSnapsCallDataSpecified {
            get {
                return this.reportsWithSnapsCallDataFieldSpecified;
            }
            set {
                this.reportsWithSnapsCallDataFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for location information.
        /// </summary>
        public bool locationInfoList {
            get {
                return this.locationInfoListField;
            }
            set {
                this.locationInfoListField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool locationInfoListSpecified {
            get {
                return this.locationInfoListFieldSpecified;
            }
            set {
                this.locationInfoListFieldSpecified = value;
            }
        }
    }
}
