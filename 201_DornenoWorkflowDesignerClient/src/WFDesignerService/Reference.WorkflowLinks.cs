namespace Dorneno.Workflow.Designer.Client.WFDesignerService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowLink", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowActionHandlerLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowCollectorPointLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowComputerActionLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowEndPointLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkflowSetProcessedLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowStartPointLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowWaitLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowDecisionLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowChecklistLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowSubWorkflowLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowManualDecisionLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowAutomaticDecisionLink))]
    public partial class WorkflowLink : object, System.ComponentModel.INotifyPropertyChanged {

        private string DescriptionField;

        private string DesignerDescriptionField;

        private string DesignerSubDescriptionField;

        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaDataField;

        private string ItemKeyField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkAction LinkActionField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkForwarding LinkForwardingField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkHandling LinkHandlingField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkProcessingTime LinkProcessingTimeField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.LinkTypes LinkTypeField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.ObjectState LinkedPathStateField;

        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkPath> LinkedPathsField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkPosition LocationField;

        private string ParentKeyField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.ObjectState StateField;

        private string StatusTableValueField;

        private string StatusTableValueItemKeyField;

        public int AutomaticDecisions;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesignerDescription {
            get {
                return this.DesignerDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DesignerDescriptionField, value) != true)) {
                    this.DesignerDescriptionField = value;
                    this.RaisePropertyChanged("DesignerDescription");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesignerSubDescription {
            get {
                return this.DesignerSubDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DesignerSubDescriptionField, value) != true)) {
                    this.DesignerSubDescriptionField = value;
                    this.RaisePropertyChanged("DesignerSubDescription");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaData {
            get {
                return this.GridMetaDataField;
            }
            set {
                if ((object.ReferenceEquals(this.GridMetaDataField, value) != true)) {
                    this.GridMetaDataField = value;
                    this.RaisePropertyChanged("GridMetaData");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemKey {
            get {
                return this.ItemKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemKeyField, value) != true)) {
                    this.ItemKeyField = value;
                    this.RaisePropertyChanged("ItemKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkAction LinkAction {
            get {
                return this.LinkActionField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkActionField, value) != true)) {
                    this.LinkActionField = value;
                    this.RaisePropertyChanged("LinkAction");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkForwarding LinkForwarding {
            get {
                return this.LinkForwardingField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkForwardingField, value) != true)) {
                    this.LinkForwardingField = value;
                    this.RaisePropertyChanged("LinkForwarding");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkHandling LinkHandling {
            get {
                return this.LinkHandlingField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkHandlingField, value) != true)) {
                    this.LinkHandlingField = value;
                    this.RaisePropertyChanged("LinkHandling");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkProcessingTime LinkProcessingTime {
            get {
                return this.LinkProcessingTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkProcessingTimeField, value) != true)) {
                    this.LinkProcessingTimeField = value;
                    this.RaisePropertyChanged("LinkProcessingTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.LinkTypes LinkType {
            get {
                return this.LinkTypeField;
            }
            set {
                if ((this.LinkTypeField.Equals(value) != true)) {
                    this.LinkTypeField = value;
                    this.RaisePropertyChanged("LinkType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.ObjectState LinkedPathState {
            get {
                return this.LinkedPathStateField;
            }
            set {
                if ((this.LinkedPathStateField.Equals(value) != true)) {
                    this.LinkedPathStateField = value;
                    this.RaisePropertyChanged("LinkedPathState");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkPath> LinkedPaths {
            get {
                return this.LinkedPathsField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkedPathsField, value) != true)) {
                    this.LinkedPathsField = value;
                    this.RaisePropertyChanged("LinkedPaths");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkPosition Location {
            get {
                return this.LocationField;
            }
            set {
                if ((this.LocationField.Equals(value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentKey {
            get {
                return this.ParentKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentKeyField, value) != true)) {
                    this.ParentKeyField = value;
                    this.RaisePropertyChanged("ParentKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.ObjectState State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusTableValue {
            get {
                return this.StatusTableValueField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusTableValueField, value) != true)) {
                    this.StatusTableValueField = value;
                    this.RaisePropertyChanged("StatusTableValue");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusTableValueItemKey {
            get {
                return this.StatusTableValueItemKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusTableValueItemKeyField, value) != true)) {
                    this.StatusTableValueItemKeyField = value;
                    this.RaisePropertyChanged("StatusTableValueItemKey");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WFLinkAction", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class WFLinkAction : object, System.ComponentModel.INotifyPropertyChanged {

        private string ActionCodeField;

        private string ActionCodeKeyField;

        private string ActionDescriptionField;

        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaDataField;

        private bool SupportedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionCode {
            get {
                return this.ActionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionCodeField, value) != true)) {
                    this.ActionCodeField = value;
                    this.RaisePropertyChanged("ActionCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionCodeKey {
            get {
                return this.ActionCodeKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionCodeKeyField, value) != true)) {
                    this.ActionCodeKeyField = value;
                    this.RaisePropertyChanged("ActionCodeKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionDescription {
            get {
                return this.ActionDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionDescriptionField, value) != true)) {
                    this.ActionDescriptionField = value;
                    this.RaisePropertyChanged("ActionDescription");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaData {
            get {
                return this.GridMetaDataField;
            }
            set {
                if ((object.ReferenceEquals(this.GridMetaDataField, value) != true)) {
                    this.GridMetaDataField = value;
                    this.RaisePropertyChanged("GridMetaData");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Supported {
            get {
                return this.SupportedField;
            }
            set {
                if ((this.SupportedField.Equals(value) != true)) {
                    this.SupportedField = value;
                    this.RaisePropertyChanged("Supported");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WFLinkForwarding", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class WFLinkForwarding : object, System.ComponentModel.INotifyPropertyChanged {

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkForwardTypes ForwardTypeField;

        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaDataField;

        private bool MayEditMainItemField;

        private bool SupportedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkForwardTypes ForwardType {
            get {
                return this.ForwardTypeField;
            }
            set {
                if ((this.ForwardTypeField.Equals(value) != true)) {
                    this.ForwardTypeField = value;
                    this.RaisePropertyChanged("ForwardType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaData {
            get {
                return this.GridMetaDataField;
            }
            set {
                if ((object.ReferenceEquals(this.GridMetaDataField, value) != true)) {
                    this.GridMetaDataField = value;
                    this.RaisePropertyChanged("GridMetaData");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MayEditMainItem {
            get {
                return this.MayEditMainItemField;
            }
            set {
                if ((this.MayEditMainItemField.Equals(value) != true)) {
                    this.MayEditMainItemField = value;
                    this.RaisePropertyChanged("MayEditMainItem");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Supported {
            get {
                return this.SupportedField;
            }
            set {
                if ((this.SupportedField.Equals(value) != true)) {
                    this.SupportedField = value;
                    this.RaisePropertyChanged("Supported");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WFLinkHandling", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class WFLinkHandling : object, System.ComponentModel.INotifyPropertyChanged {

        private Dorneno.Workflow.Designer.Client.WFDesignerService.DistributionTypes DistributionTypeField;

        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaDataField;

        private string HandlerFieldField;

        private string HandlerKeyField;

        private string HandlerNameField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkHandlingTypes HandlingTypeField;

        private string ItemProfileKeyField;

        private string MemoField;

        private bool SupportedField;

        private string UserRoleKeyField;

        private string UserRoleNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.DistributionTypes DistributionType {
            get {
                return this.DistributionTypeField;
            }
            set {
                if ((this.DistributionTypeField.Equals(value) != true)) {
                    this.DistributionTypeField = value;
                    this.RaisePropertyChanged("DistributionType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaData {
            get {
                return this.GridMetaDataField;
            }
            set {
                if ((object.ReferenceEquals(this.GridMetaDataField, value) != true)) {
                    this.GridMetaDataField = value;
                    this.RaisePropertyChanged("GridMetaData");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HandlerField {
            get {
                return this.HandlerFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.HandlerFieldField, value) != true)) {
                    this.HandlerFieldField = value;
                    this.RaisePropertyChanged("HandlerField");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HandlerKey {
            get {
                return this.HandlerKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.HandlerKeyField, value) != true)) {
                    this.HandlerKeyField = value;
                    this.RaisePropertyChanged("HandlerKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HandlerName {
            get {
                return this.HandlerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HandlerNameField, value) != true)) {
                    this.HandlerNameField = value;
                    this.RaisePropertyChanged("HandlerName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkHandlingTypes HandlingType {
            get {
                return this.HandlingTypeField;
            }
            set {
                if ((this.HandlingTypeField.Equals(value) != true)) {
                    this.HandlingTypeField = value;
                    this.RaisePropertyChanged("HandlingType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemProfileKey {
            get {
                return this.ItemProfileKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemProfileKeyField, value) != true)) {
                    this.ItemProfileKeyField = value;
                    this.RaisePropertyChanged("ItemProfileKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Memo {
            get {
                return this.MemoField;
            }
            set {
                if ((object.ReferenceEquals(this.MemoField, value) != true)) {
                    this.MemoField = value;
                    this.RaisePropertyChanged("Memo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Supported {
            get {
                return this.SupportedField;
            }
            set {
                if ((this.SupportedField.Equals(value) != true)) {
                    this.SupportedField = value;
                    this.RaisePropertyChanged("Supported");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserRoleKey {
            get {
                return this.UserRoleKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.UserRoleKeyField, value) != true)) {
                    this.UserRoleKeyField = value;
                    this.RaisePropertyChanged("UserRoleKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserRoleName {
            get {
                return this.UserRoleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserRoleNameField, value) != true)) {
                    this.UserRoleNameField = value;
                    this.RaisePropertyChanged("UserRoleName");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowComputerActionLink", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer", IsReference=true)]
    public partial class WorkflowComputerActionLink : WorkflowLink {

        private Dorneno.Workflow.Designer.Client.WFDesignerService.ComputerActionCallMethods CallMethodTypeField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.ComputerActionProperties PropertiesField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.StandardActionTypes StandardActionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.ComputerActionCallMethods CallMethodType {
            get {
                return this.CallMethodTypeField;
            }
            set {
                if ((this.CallMethodTypeField.Equals(value) != true)) {
                    this.CallMethodTypeField = value;
                    this.RaisePropertyChanged("CallMethodType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.ComputerActionProperties Properties {
            get {
                return this.PropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertiesField, value) != true)) {
                    this.PropertiesField = value;
                    this.RaisePropertyChanged("Properties");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.StandardActionTypes StandardAction {
            get {
                return this.StandardActionField;
            }
            set {
                if ((this.StandardActionField.Equals(value) != true)) {
                    this.StandardActionField = value;
                    this.RaisePropertyChanged("StandardAction");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowEndPointLink", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer", IsReference=true)]
    public partial class WorkflowEndPointLink : WorkflowLink {

        private string ResultValueField;

        private string ResultValueItemkeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultValue {
            get {
                return this.ResultValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultValueField, value) != true)) {
                    this.ResultValueField = value;
                    this.RaisePropertyChanged("ResultValue");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultValueItemkey {
            get {
                return this.ResultValueItemkeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultValueItemkeyField, value) != true)) {
                    this.ResultValueItemkeyField = value;
                    this.RaisePropertyChanged("ResultValueItemkey");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowWaitLink", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer", IsReference=true)]
    public partial class WorkflowWaitLink : WorkflowLink {

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WaitingTypeProperties PropertiesField;

        private Dorneno.Workflow.Designer.Client.WFDesignerService.WaitingType WaitingTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WaitingTypeProperties Properties {
            get {
                return this.PropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertiesField, value) != true)) {
                    this.PropertiesField = value;
                    this.RaisePropertyChanged("Properties");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WaitingType WaitingType {
            get {
                return this.WaitingTypeField;
            }
            set {
                if ((this.WaitingTypeField.Equals(value) != true)) {
                    this.WaitingTypeField = value;
                    this.RaisePropertyChanged("WaitingType");
                }
            }
        }
    }
}
