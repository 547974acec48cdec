namespace Dorneno.Kcs.Phone.Csta.Xml {
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class StartCDRTransmissionCaps {
    
    private bool transferModeTransferAtEndOfCallField;
    
    private bool transferModeTransferAtEndOfCallFieldSpecified;
    
    private bool transferModeTransferOnRequestField;
    
    private bool transferModeTransferOnRequestFieldSpecified;
    
    private bool transferModeTransferOnThresholdReachedField;
    
    private bool transferModeTransferOnThresholdReachedFieldSpecified;
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
    public bool transferModeTransferAtEndOfCall {
      get {
        return this.transferModeTransferAtEndOfCallField;
      }
      set {
        this.transferModeTransferAtEndOfCallField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transferModeTransferAtEndOfCallSpecified {
      get {
        return this.transferModeTransferAtEndOfCallFieldSpecified;
      }
      set {
        this.transferModeTransferAtEndOfCallFieldSpecified = value;
      }
    }
    
    public bool transferModeTransferOnRequest {
      get {
        return this.transferModeTransferOnRequestField;
      }
      set {
        this.transferModeTransferOnRequestField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transferModeTransferOnRequestSpecified {
      get {
        return this.transferModeTransferOnRequestFieldSpecified;
      }
      set {
        this.transferModeTransferOnRequestFieldSpecified = value;
      }
    }
    
    public bool transferModeTransferOnThresholdReached {
      get {
        return this.transferModeTransferOnThresholdReachedField;
      }
      set {
        this.transferModeTransferOnThresholdReachedField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transferModeTransferOnThresholdReachedSpecified {
      get {
        return this.transferModeTransferOnThresholdReachedFieldSpecified;
      }
      set {
        this.transferModeTransferOnThresholdReachedFieldSpecified = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class StopCDRTransmissionCaps {
    
    private bool cdrTermReasonEndOfDataField;
    
    private bool cdrTermReasonEndOfDataFieldSpecified;
    
    private bool cdrTermReasonErrorField;
    
    private bool cdrTermReasonErrorFieldSpecified;
    
    private bool cdrTermReasonThresholdReachedField;
    
    private bool cdrTermReasonThresholdReachedFieldSpecified;
    
    private bool cdrTermReasonOtherField;
    
    private bool cdrTermReasonOtherFieldSpecified;
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
    private bool swFunctionSupportsSendingField;
    
    private bool swFunctionSupportsSendingFieldSpecified;
    
    private bool swFunctionSupportsReceivingField;
    
    private bool swFunctionSupportsReceivingFieldSpecified;
    
    public bool cdrTermReasonEndOfData {
      get {
        return this.cdrTermReasonEndOfDataField;
      }
      set {
        this.cdrTermReasonEndOfDataField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cdrTermReasonEndOfDataSpecified {
      get {
        return this.cdrTermReasonEndOfDataFieldSpecified;
      }
      set {
        this.cdrTermReasonEndOfDataFieldSpecified = value;
      }
    }
    
    public bool cdrTermReasonError {
      get {
        return this.cdrTermReasonErrorField;
      }
      set {
        this.cdrTermReasonErrorField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cdrTermReasonErrorSpecified {
      get {
        return this.cdrTermReasonErrorFieldSpecified;
      }
      set {
        this.cdrTermReasonErrorFieldSpecified = value;
      }
    }
    
    public bool cdrTermReasonThresholdReached {
      get {
        return this.cdrTermReasonThresholdReachedField;
      }
      set {
        this.cdrTermReasonThresholdReachedField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cdrTermReasonThresholdReachedSpecified {
      get {
        return this.cdrTermReasonThresholdReachedFieldSpecified;
      }
      set {
        this.cdrTermReasonThresholdReachedFieldSpecified = value;
      }
    }
    
    public bool cdrTermReasonOther {
      get {
        return this.cdrTermReasonOtherField;
      }
      set {
        this.cdrTermReasonOtherField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cdrTermReasonOtherSpecified {
      get {
        return this.cdrTermReasonOtherFieldSpecified;
      }
      set {
        this.cdrTermReasonOtherFieldSpecified = value;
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
    
    public bool swFunctionSupportsSending {
      get {
        return this.swFunctionSupportsSendingField;
      }
      set {
        this.swFunctionSupportsSendingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool swFunctionSupportsSendingSpecified {
      get {
        return this.swFunctionSupportsSendingFieldSpecified;
      }
      set {
        this.swFunctionSupportsSendingFieldSpecified = value;
      }
    }
    
    public bool swFunctionSupportsReceiving {
      get {
        return this.swFunctionSupportsReceivingField;
      }
      set {
        this.swFunctionSupportsReceivingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool swFunctionSupportsReceivingSpecified {
      get {
        return this.swFunctionSupportsReceivingFieldSpecified;
      }
      set {
        this.swFunctionSupportsReceivingFieldSpecified = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class VendorSpecificServList {
    
    private EscapeRegisterCaps escapeRegisterField;
    
    private EscapeRegisterCancelCaps escapeRegisterCancelField;
    
    private EscapeRegisterAbortCaps escapeRegisterAbortField;
    
    private EscapeCaps escapeField;
    
    private PrivateDataVersionSelectionCaps privateDataVersionSelectionField;
    
    public EscapeRegisterCaps escapeRegister {
      get {
        return this.escapeRegisterField;
      }
      set {
        this.escapeRegisterField = value;
      }
    }
    
    public EscapeRegisterCancelCaps escapeRegisterCancel {
      get {
        return this.escapeRegisterCancelField;
      }
      set {
        this.escapeRegisterCancelField = value;
      }
    }
    
    public EscapeRegisterAbortCaps escapeRegisterAbort {
      get {
        return this.escapeRegisterAbortField;
      }
      set {
        this.escapeRegisterAbortField = value;
      }
    }
    
    public EscapeCaps escape {
      get {
        return this.escapeField;
      }
      set {
        this.escapeField = value;
      }
    }
    
    public PrivateDataVersionSelectionCaps privateDataVersionSelection {
      get {
        return this.privateDataVersionSelectionField;
      }
      set {
        this.privateDataVersionSelectionField = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class EscapeRegisterCaps {
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class EscapeRegisterCancelCaps {
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class EscapeRegisterAbortCaps {
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class EscapeCaps {
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
    private bool swFunctionSupportsSendingField;
    
    private bool swFunctionSupportsSendingFieldSpecified;
    
    private bool swFunctionSupportsReceivingField;
    
    private bool swFunctionSupportsReceivingFieldSpecified;
    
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
    
    public bool swFunctionSupportsSending {
      get {
        return this.swFunctionSupportsSendingField;
      }
      set {
        this.swFunctionSupportsSendingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool swFunctionSupportsSendingSpecified {
      get {
        return this.swFunctionSupportsSendingFieldSpecified;
      }
      set {
        this.swFunctionSupportsSendingFieldSpecified = value;
      }
    }
    
    public bool swFunctionSupportsReceiving {
      get {
        return this.swFunctionSupportsReceivingField;
      }
      set {
        this.swFunctionSupportsReceivingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool swFunctionSupportsReceivingSpecified {
      get {
        return this.swFunctionSupportsReceivingFieldSpecified;
      }
      set {
        this.swFunctionSupportsReceivingFieldSpecified = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class PrivateDataVersionSelectionCaps {
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class LocationServicesServList {
    
    private GetLocationInformationCaps getLocationInformationField;
    
    private SetLocationInformationCaps setLocationInformationField;
    
    private LocationTrackingSessionResumedCaps locationTrackingSessionResumedField;
    
    private LocationTrackingSessionSuspendedCaps locationTrackingSessionSuspendedField;
    
    private ResumeLocationTrackingSessionCaps resumeLocationTrackingSessionField;
    
    private LocationInformationReportCaps locationInformationReportField;
    
    private StartLocationTrackingSessionCaps startLocationTrackingSessionField;
    
    private StopLocationTrackingSessionCaps stopLocationTrackingSessionField;
    
    private SuspendLocationTrackingSessionCaps suspendLocationTrackingSessionField;
    
    private GetLocationTrackingCapabilitiesCaps getLocationTrackingCapabilitiesField;
    
    private GetLocationTrackingSessionsCaps getLocationTrackingSessionsField;
    
    private LocationSessionInfoCaps locationSessionInfoField;
    
    public GetLocationInformationCaps getLocationInformation {
      get {
        return this.getLocationInformationField;
      }
      set {
        this.getLocationInformationField = value;
      }
    }
    
    public SetLocationInformationCaps setLocationInformation {
      get {
        return this.setLocationInformationField;
      }
      set {
        this.setLocationInformationField = value;
      }
    }
    
    public LocationTrackingSessionResumedCaps locationTrackingSessionResumed {
      get {
        return this.locationTrackingSessionResumedField;
      }
      set {
        this.locationTrackingSessionResumedField = value;
      }
    }
    
    public LocationTrackingSessionSuspendedCaps locationTrackingSessionSuspended {
      get {
        return this.locationTrackingSessionSuspendedField;
      }
      set {
        this.locationTrackingSessionSuspendedField = value;
      }
    }
    
    public ResumeLocationTrackingSessionCaps resumeLocationTrackingSession {
      get {
        return this.resumeLocationTrackingSessionField;
      }
      set {
        this.resumeLocationTrackingSessionField = value;
      }
    }
    
    public LocationInformationReportCaps locationInformationReport {
      get {
        return this.locationInformationReportField;
      }
      set {
        this.locationInformationReportField = value;
      }
    }
    
    public StartLocationTrackingSessionCaps startLocationTrackingSession {
      get {
        return this.startLocationTrackingSessionField;
      }
      set {
        this.startLocationTrackingSessionField = value;
      }
    }
    
    public StopLocationTrackingSessionCaps stopLocationTrackingSession {
      get {
        return this.stopLocationTrackingSessionField;
      }
      set {
        this.stopLocationTrackingSessionField = value;
      }
    }
    
    public SuspendLocationTrackingSessionCaps suspendLocationTrackingSession {
      get {
        return this.suspendLocationTrackingSessionField;
      }
      set {
        this.suspendLocationTrackingSessionField = value;
      }
    }
    
    public GetLocationTrackingCapabilitiesCaps getLocationTrackingCapabilities {
      get {
        return this.getLocationTrackingCapabilitiesField;
      }
      set {
        this.getLocationTrackingCapabilitiesField = value;
      }
    }
    
    public GetLocationTrackingSessionsCaps getLocationTrackingSessions {
      get {
        return this.getLocationTrackingSessionsField;
      }
      set {
        this.getLocationTrackingSessionsField = value;
      }
    }
    
    public LocationSessionInfoCaps locationSessionInfo {
      get {
        return this.locationSessionInfoField;
      }
      set {
        this.locationSessionInfoField = value;
      }
    }
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class GetLocationInformationCaps {
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool locationInfoInAckField;
    
    private bool locationInfoInAckFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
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
    
    public bool locationInfoInAck {
      get {
        return this.locationInfoInAckField;
      }
      set {
        this.locationInfoInAckField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locationInfoInAckSpecified {
      get {
        return this.locationInfoInAckFieldSpecified;
      }
      set {
        this.locationInfoInAckFieldSpecified = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class SetLocationInformationCaps {
    
    private bool locationInfoField;
    
    private bool locationInfoFieldSpecified;
    
    private bool replaceModeField;
    
    private bool replaceModeFieldSpecified;
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
    public bool locationInfo {
      get {
        return this.locationInfoField;
      }
      set {
        this.locationInfoField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locationInfoSpecified {
      get {
        return this.locationInfoFieldSpecified;
      }
      set {
        this.locationInfoFieldSpecified = value;
      }
    }
    
    public bool replaceMode {
      get {
        return this.replaceModeField;
      }
      set {
        this.replaceModeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool replaceModeSpecified {
      get {
        return this.replaceModeFieldSpecified;
      }
      set {
        this.replaceModeFieldSpecified = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class LocationTrackingSessionResumedCaps {
    
    private bool locReasonField;
    
    private bool locReasonFieldSpecified;
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
    public bool locReason {
      get {
        return this.locReasonField;
      }
      set {
        this.locReasonField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locReasonSpecified {
      get {
        return this.locReasonFieldSpecified;
      }
      set {
        this.locReasonFieldSpecified = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class LocationTrackingSessionSuspendedCaps {
    
    private bool locReasonField;
    
    private bool locReasonFieldSpecified;
    
    private bool locationInfoListField;
    
    private bool locationInfoListFieldSpecified;
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
    public bool locReason {
      get {
        return this.locReasonField;
      }
      set {
        this.locReasonField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locReasonSpecified {
      get {
        return this.locReasonFieldSpecified;
      }
      set {
        this.locReasonFieldSpecified = value;
      }
    }
    
    public bool locationInfoList {
      get {
        return this.locationInfoListField;
      }
      set {
        this.locationInfoListField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locationInfoListSpecified {
      get {
        return this.locationInfoListFieldSpecified;
      }
      set {
        this.locationInfoListFieldSpecified = value;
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class ResumeLocationTrackingSessionCaps {
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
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
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class LocationInformationReportCaps {
    
    private bool locationInfoListField;
    
    private bool locationInfoListFieldSpecified;
    
    private bool privateDataField;
    
    private bool privateDataFieldSpecified;
    
    private bool privateDataInAckField;
    
    private bool privateDataInAckFieldSpecified;
    
    public bool locationInfoList {
      get {
        return this.locationInfoListField;
      }
      set {
        this.locationInfoListField = value;
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locationInfoListSpecified {
      get {
        return this.locationInfoListFieldSpecified;
      }
      set {
        this.locationInfoListFieldSpecified = value;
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
