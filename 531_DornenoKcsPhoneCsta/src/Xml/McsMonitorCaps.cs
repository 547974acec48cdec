using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Phone.Csta.Xml {
    /// <summary>
    /// Common value type for all monitor start API classes.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MonitorStartCaps {

        private bool monitorObjectDeviceField;

        private bool monitorObjectDeviceFieldSpecified;

        private bool monitorObjectCallField;

        private bool monitorObjectCallFieldSpecified;

        private bool requestedMonitorFilterField;

        private bool requestedMonitorFilterFieldSpecified;

        private bool monitorTypeCallField;

        private bool monitorTypeCallFieldSpecified;

        private bool monitorTypeDeviceField;

        private bool monitorTypeDeviceFieldSpecified;

        private bool monitorMediaClassParameterField;

        private bool monitorMediaClassParameterFieldSpecified;

        private bool monitorMediaClassAudioField;

        private bool monitorMediaClassAudioFieldSpecified;

        private bool monitorMediaClassDataField;

        private bool monitorMediaClassDataFieldSpecified;

        private bool monitorMediaClassImageField;

        private bool monitorMediaClassImageFieldSpecified;

        private bool monitorMediaClassVoiceField;

        private bool monitorMediaClassVoiceFieldSpecified;

        private bool monitorMediaClassChatField;

        private bool monitorMediaClassChatFieldSpecified;

        private bool monitorMediaClassEmailField;

        private bool monitorMediaClassEmailFieldSpecified;

        private bool monitorMediaClassMessageField;

        private bool monitorMediaClassMessageFieldSpecified;

        private bool monitorMediaClassIMField;

        private bool monitorMediaClassIMFieldSpecified;

        private bool monitorMediaClassSMSField;

        private bool monitorMediaClassSMSFieldSpecified;

        private bool monitorMediaClassMMSField;

        private bool monitorMediaClassMMSFieldSpecified;

        private bool monitorExistingCallsInAckField;

        private bool monitorExistingCallsInAckFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool callIDOnlyField;

        private bool callIDOnlyFieldSpecified;

        private bool swDomainDefaultForMonitorTypeIsDeviceField;

        private bool swDomainDefaultForMonitorTypeIsDeviceFieldSpecified;

        private bool acceptsMonitorStartWhileOOSField;

        private bool acceptsMonitorStartWhileOOSFieldSpecified;

        /// <summary>
        /// Indicates support for monitoring device-specific events (monitorObject is device).
        /// </summary>
        public bool monitorObjectDevice {
            get {
                return this.monitorObjectDeviceField;
            }
            set {
                this.monitorObjectDeviceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorObjectDeviceSpecified {
            get {
                return this.monitorObjectDeviceFieldSpecified;
            }
            set {
                this.monitorObjectDeviceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring call-specific events (monitorObject is call).
        /// </summary>
        public bool monitorObjectCall {
            get {
                return this.monitorObjectCallField;
            }
            set {
                this.monitorObjectCallField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorObjectCallSpecified {
            get {
                return this.monitorObjectCallFieldSpecified;
            }
            set {
                this.monitorObjectCallFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for filtering on events.
        /// </summary>
        public bool requestedMonitorFilter {
            get {
                return this.requestedMonitorFilterField;
            }
            set {
                this.requestedMonitorFilterField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool requestedMonitorFilterSpecified {
            get {
                return this.requestedMonitorFilterFieldSpecified;
            }
            set {
                this.requestedMonitorFilterFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for switching functions on calls (monitorType is call)
        /// </summary>
        public bool monitorTypeCall {
            get {
                return this.monitorTypeCallField;
            }
            set {
                this.monitorTypeCallField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorTypeCallSpecified {
            get {
                return this.monitorTypeCallFieldSpecified;
            }
            set {
                this.monitorTypeCallFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for switching functions on devices (monitorType is device)
        /// </summary>
        public bool monitorTypeDevice {
            get {
                return this.monitorTypeDeviceField;
            }
            set {
                this.monitorTypeDeviceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorTypeDeviceSpecified {
            get {
                return this.monitorTypeDeviceFieldSpecified;
            }
            set {
                this.monitorTypeDeviceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for media class monitoring.
        ///&lt;p&gt;
        ///  Used when monitorObjectCall or monitorObjectDevice monitorMediaClass monitoring.
        /// &lt;/p&gt;
        ///&lt;p&gt;
        ///  Event files enable specific class monitoring within these classes.
        /// &lt;/p&gt;
        /// </summary>
        public bool monitorMediaClassParameter {
            get {
                return this.monitorMediaClassParameterField;
            }
            set {
                this.monitorMediaClassParameterField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassParameterSpecified {
            get {
                return this.monitorMediaClassParameterFieldSpecified;
            }
            set {
                this.monitorMediaClassParameterFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring audio type media in general.
        /// </summary>
        public bool monitorMediaClassAudio {
            get {
                return this.monitorMediaClassAudioField;
            }
            set {
                this.monitorMediaClassAudioField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassAudioSpecified {
            get {
                return this.monitorMediaClassAudioFieldSpecified;
            }
            set {
                this.monitorMediaClassAudioFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring data type media in general.
        /// </summary>
        public bool monitorMediaClassData {
            get {
                return this.monitorMediaClassDataField;
            }
            set {
                this.monitorMediaClassDataField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassDataSpecified {
            get {
                return this.monitorMediaClassDataFieldSpecified;
            }
            set {
                this.monitorMediaClassDataFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring image type media in general.
        /// </summary>
        public bool monitorMediaClassImage {
            get {
                return this.monitorMediaClassImageField;
            }
            set {
                this.monitorMediaClassImageField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassImageSpecified {
            get {
                return this.monitorMediaClassImageFieldSpecified;
            }
            set {
                this.monitorMediaClassImageFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring audio type media which shall be transmitted in real-time mode in general
        ///(including file transfer over voice lines).
        /// </summary>
        public bool monitorMediaClassVoice {
            get {
                return this.monitorMediaClassVoiceField;
            }
            set {
                this.monitorMediaClassVoiceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassVoiceSpecified {
            get {
                return this.monitorMediaClassVoiceFieldSpecified;
            }
            set {
                this.monitorMediaClassVoiceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring audio type media subclass chat in general.
        /// </summary>
        public bool monitorMediaClassChat {
            get {
                return this.monitorMediaClassChatField;
            }
            set {
                this.monitorMediaClassChatField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassChatSpecified {
            get {
                return this.monitorMediaClassChatFieldSpecified;
            }
            set {
                this.monitorMediaClassChatFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring data type media subclass email in general.
        /// </summary>
        public bool monitorMediaClassEmail {
            get {
                return this.monitorMediaClassEmailField;
            }
            set {
                this.monitorMediaClassEmailField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassEmailSpecified {
            get {
                return this.monitorMediaClassEmailFieldSpecified;
            }
            set {
                this.monitorMediaClassEmailFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring data type media subclass message in general.
        /// </summary>
        public bool monitorMediaClassMessage {
            get {
                return this.monitorMediaClassMessageField;
            }
            set {
                this.monitorMediaClassMessageField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassMessageSpecified {
            get {
                return this.monitorMediaClassMessageFieldSpecified;
            }
            set {
                this.monitorMediaClassMessageFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring data type media subclass instant message in general.
        /// </summary>
        public bool monitorMediaClassIM {
            get {
                return this.monitorMediaClassIMField;
            }
            set {
                this.monitorMediaClassIMField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassIMSpecified {
            get {
                return this.monitorMediaClassIMFieldSpecified;
            }
            set {
                this.monitorMediaClassIMFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring data type media subclass short message service in general.
        /// </summary>
        public bool monitorMediaClassSMS {
            get {
                return this.monitorMediaClassSMSField;
            }
            set {
                this.monitorMediaClassSMSField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassSMSSpecified {
            get {
                return this.monitorMediaClassSMSFieldSpecified;
            }
            set {
                this.monitorMediaClassSMSFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring data type media subclass multi-media message service in general.
        /// </summary>
        public bool monitorMediaClassMMS {
            get {
                return this.monitorMediaClassMMSField;
            }
            set {
                this.monitorMediaClassMMSField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorMediaClassMMSSpecified {
            get {
                return this.monitorMediaClassMMSFieldSpecified;
            }
            set {
                this.monitorMediaClassMMSFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for monitoring of existing calls at start.
        ///&lt;p&gt;
        ///  Used when monitorObjectDevice.
        /// &lt;/p&gt;
        /// </summary>
        public bool monitorExistingCallsInAck {
            get {
                return this.monitorExistingCallsInAckField;
            }
            set {
                this.monitorExistingCallsInAckField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool monitorExistingCallsInAckSpecified {
            get {
                return this.monitorExistingCallsInAckFieldSpecified;
            }
            set {
                this.monitorExistingCallsInAckFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for use of private data in message acknowledge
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
        /// Indicate whether support exists for the callID passed in the monitoredObject
        ///                    to be a string containing only the callID value.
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
        /// UpdLev680 clarifies that monitorType shall be device If not present and monitorObject is device or emitted 
        ///events are device originated (session 2009-10-08).
        /// </summary>
        public bool swDomainDefaultForMonitorTypeIsDevice {
            get {
                return this.swDomainDefaultForMonitorTypeIsDeviceField;
            }
            set {
                this.swDomainDefaultForMonitorTypeIsDeviceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool swDomainDefaultForMonitorTypeIsDeviceSpecified {
            get {
                return this.swDomainDefaultForMonitorTypeIsDeviceFieldSpecified;
            }
            set {
                this.swDomainDefaultForMonitorTypeIsDeviceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the switching function accepts monitor start while out of service.
        /// </summary>
        public bool acceptsMonitorStartWhileOOS {
            get {
                return this.acceptsMonitorStartWhileOOSField;
            }
            set {
                this.acceptsMonitorStartWhileOOSField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool acceptsMonitorStartWhileOOSSpecified {
            get {
                return this.acceptsMonitorStartWhileOOSFieldSpecified;
            }
            set {
                this.acceptsMonitorStartWhileOOSFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Common value type for all monitor stop API classes.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MonitorStopCaps {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool switchingFunctionSupportsSendingField;

        private bool switchingFunctionSupportsSendingFieldSpecified;

        private bool switchingFunctionSupportsReceivingField;

        private bool switchingFunctionSupportsReceivingFieldSpecified;

        /// <summary>
        /// Indicates support for use of private data in requests for monitor stop.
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
        /// Indicates support for use of private data in monitor stop acknowledgements.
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
        /// Indicates if the switching function accepts monitor stop for connections it is sending information.
        /// </summary>
        public bool switchingFunctionSupportsSending {
            get {
                return this.switchingFunctionSupportsSendingField;
            }
            set {
                this.switchingFunctionSupportsSendingField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool switchingFunctionSupportsSendingSpecified {
            get {
                return this.switchingFunctionSupportsSendingFieldSpecified;
            }
            set {
                this.switchingFunctionSupportsSendingFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates if the switching function accepts monitor stop for connections it is receiving information.
        /// </summary>
        public bool switchingFunctionSupportsReceiving {
            get {
                return this.switchingFunctionSupportsReceivingField;
            }
            set {
                this.switchingFunctionSupportsReceivingField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool switchingFunctionSupportsReceivingSpecified {
            get {
                return this.switchingFunctionSupportsReceivingFieldSpecified;
            }
            set {
                this.switchingFunctionSupportsReceivingFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Common value type for all monitor API classes.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class GetMonitorsCaps {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool segmentedResponseProvidedField;

        private bool segmentedResponseProvidedFieldSpecified;

        /// <summary>
        /// Indicates support for use of private data in requests containing the "invoke" value.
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
        /// Indicates support for use of private data in responses (above the Segment data).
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
        /// Indicates if the switching function provides segmented responses when needed.
        /// </summary>
        public bool segmentedResponseProvided {
            get {
                return this.segmentedResponseProvidedField;
            }
            set {
                this.segmentedResponseProvidedField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool segmentedResponseProvidedSpecified {
            get {
                return this.segmentedResponseProvidedFieldSpecified;
            }
            set {
                this.segmentedResponseProvidedFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Common value type for all monitor data API classes.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MonitorInfoCaps {

        private bool segmentIDField;

        private bool segmentIDFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        /// <summary>
        /// Indicates support for passing the segmentID in the invoke.
        ///&lt;p&gt;
        ///  Segment monitoring allows for larger monitor request e.g 1000 monitors is
        ///  possible.
        /// &lt;/p&gt;
        /// </summary>
        public bool segmentID {
            get {
                return this.segmentIDField;
            }
            set {
                this.segmentIDField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool segmentIDSpecified {
            get {
                return this.segmentIDFieldSpecified;
            }
            set {
                this.segmentIDFieldSpecified = value;
            }
        }

        /// <summary>
        /// Indicates support for use of private data in media class monitor data (in acknowledgements).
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
    }
}
