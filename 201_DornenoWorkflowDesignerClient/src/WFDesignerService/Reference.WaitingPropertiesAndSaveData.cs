namespace Dorneno.Workflow.Designer.Client.WFDesignerService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="UntilNumberOfDaysProperties", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class UntilNumberOfDaysProperties : WaitingTypeProperties {
        private bool CountInWorkdaysField;
        
        private int NumberOfDaysField;
        
        private int NumberOfHoursField;
        
        private int NumberOfMinutesField;
        
        [DataMemberAttribute()]
        public bool CountInWorkdays {
            get {
                return this.CountInWorkdaysField;
            }
            set {
                if ((this.CountInWorkdaysField.Equals(value) != true)) {
                    this.CountInWorkdaysField = value;
                    this.RaisePropertyChanged("CountInWorkdays");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int NumberOfDays {
            get {
                return this.NumberOfDaysField;
            }
            set {
                if ((this.NumberOfDaysField.Equals(value) != true)) {
                    this.NumberOfDaysField = value;
                    this.RaisePropertyChanged("NumberOfDays");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int NumberOfHours {
            get {
                return this.NumberOfHoursField;
            }
            set {
                if ((this.NumberOfHoursField.Equals(value) != true)) {
                    this.NumberOfHoursField = value;
                    this.RaisePropertyChanged("NumberOfHours");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int NumberOfMinutes {
            get {
                return this.NumberOfMinutesField;
            }
            set {
                if ((this.NumberOfMinutesField.Equals(value) != true)) {
                    this.NumberOfMinutesField = value;
                    this.RaisePropertyChanged("NumberOfMinutes");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="OnDateProperties", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class OnDateProperties : WaitingTypeProperties {
        private bool CountTowardsWorkDaysField;
        
        private string DateFieldToUseField;
        
        private string ItemProfileKeyField;
        
        [DataMemberAttribute()]
        public bool CountTowardsWorkDays {
            get {
                return this.CountTowardsWorkDaysField;
            }
            set {
                if ((this.CountTowardsWorkDaysField.Equals(value) != true)) {
                    this.CountTowardsWorkDaysField = value;
                    this.RaisePropertyChanged("CountTowardsWorkDays");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string DateFieldToUse {
            get {
                return this.DateFieldToUseField;
            }
            set {
                if ((object.ReferenceEquals(this.DateFieldToUseField, value) != true)) {
                    this.DateFieldToUseField = value;
                    this.RaisePropertyChanged("DateFieldToUse");
                }
            }
        }
        
        [DataMemberAttribute()]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="UntilStatusProperties", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class UntilStatusProperties : WaitingTypeProperties {
        private string FieldValueField;
        
        private string StatusFieldToUseField;
        
        private string StatusProfileKeyField;
        
        [DataMemberAttribute()]
        public string FieldValue {
            get {
                return this.FieldValueField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldValueField, value) != true)) {
                    this.FieldValueField = value;
                    this.RaisePropertyChanged("FieldValue");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string StatusFieldToUse {
            get {
                return this.StatusFieldToUseField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusFieldToUseField, value) != true)) {
                    this.StatusFieldToUseField = value;
                    this.RaisePropertyChanged("StatusFieldToUse");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string StatusProfileKey {
            get {
                return this.StatusProfileKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusProfileKeyField, value) != true)) {
                    this.StatusProfileKeyField = value;
                    this.RaisePropertyChanged("StatusProfileKey");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="WorkflowBeginSaveData", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class WorkflowBeginSaveData : object, System.ComponentModel.INotifyPropertyChanged {
        private int AllUserRightsField;
        
        private bool AllowPostponementField;
        
        private string ItemKeyField;
        
        private int PostponementDurationField;
        
        private WFLinkProcessingTime ProcessingTimeField;
        
        private string ResultTableKeyField;
        
        private string StatusTableKeyField;
        
        private bool SupportParallelWorkflowField;
        
        private WFStartType WorkFlowStartField;
        
        private string WorkflowNameField;
        
        [DataMemberAttribute()]
        public int AllUserRights {
            get {
                return this.AllUserRightsField;
            }
            set {
                if ((this.AllUserRightsField.Equals(value) != true)) {
                    this.AllUserRightsField = value;
                    this.RaisePropertyChanged("AllUserRights");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool AllowPostponement {
            get {
                return this.AllowPostponementField;
            }
            set {
                if ((this.AllowPostponementField.Equals(value) != true)) {
                    this.AllowPostponementField = value;
                    this.RaisePropertyChanged("AllowPostponement");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public int PostponementDuration {
            get {
                return this.PostponementDurationField;
            }
            set {
                if ((this.PostponementDurationField.Equals(value) != true)) {
                    this.PostponementDurationField = value;
                    this.RaisePropertyChanged("PostponementDuration");
                }
            }
        }
        
        [DataMemberAttribute()]
        public WFLinkProcessingTime ProcessingTime {
            get {
                return this.ProcessingTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessingTimeField, value) != true)) {
                    this.ProcessingTimeField = value;
                    this.RaisePropertyChanged("ProcessingTime");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ResultTableKey {
            get {
                return this.ResultTableKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultTableKeyField, value) != true)) {
                    this.ResultTableKeyField = value;
                    this.RaisePropertyChanged("ResultTableKey");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string StatusTableKey {
            get {
                return this.StatusTableKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusTableKeyField, value) != true)) {
                    this.StatusTableKeyField = value;
                    this.RaisePropertyChanged("StatusTableKey");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool SupportParallelWorkflow {
            get {
                return this.SupportParallelWorkflowField;
            }
            set {
                if ((this.SupportParallelWorkflowField.Equals(value) != true)) {
                    this.SupportParallelWorkflowField = value;
                    this.RaisePropertyChanged("SupportParallelWorkflow");
                }
            }
        }
        
        [DataMemberAttribute()]
        public WFStartType WorkFlowStart {
            get {
                return this.WorkFlowStartField;
            }
            set {
                if ((this.WorkFlowStartField.Equals(value) != true)) {
                    this.WorkFlowStartField = value;
                    this.RaisePropertyChanged("WorkFlowStart");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string WorkflowName {
            get {
                return this.WorkflowNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkflowNameField, value) != true)) {
                    this.WorkflowNameField = value;
                    this.RaisePropertyChanged("WorkflowName");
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
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="SaveWorkflowLinkResult", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class SaveWorkflowLinkResult : object, System.ComponentModel.INotifyPropertyChanged {
        private System.Collections.ObjectModel.ObservableCollection<AutomaticCondition> ConditionsField;
        
        private string ItemKeyField;
        
        private string SenderIdField;
        
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AutomaticCondition> Conditions {
            get {
                return this.ConditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.ConditionsField, value) != true)) {
                    this.ConditionsField = value;
                    this.RaisePropertyChanged("Conditions");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public string SenderId {
            get {
                return this.SenderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderIdField, value) != true)) {
                    this.SenderIdField = value;
                    this.RaisePropertyChanged("SenderId");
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
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="UnchangedWorkflowLinkData", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class UnchangedWorkflowLinkData : object, System.ComponentModel.INotifyPropertyChanged {
        private string ItemKeyField;
        
        private WFLinkPosition LocationField;
        
        private int NewSequenceField;
        
        private string ParentKeyField;
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public WFLinkPosition Location {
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
        
        [DataMemberAttribute()]
        public int NewSequence {
            get {
                return this.NewSequenceField;
            }
            set {
                if ((this.NewSequenceField.Equals(value) != true)) {
                    this.NewSequenceField = value;
                    this.RaisePropertyChanged("NewSequence");
                }
            }
        }
        
        [DataMemberAttribute()]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DropDownItem", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    [KnownTypeAttribute(typeof(ClientLogMetaData))]
    [KnownTypeAttribute(typeof(WaitingType))]
    [KnownTypeAttribute(typeof(DayOfWeek))]
    [KnownTypeAttribute(typeof(WeekOfMonth))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [KnownTypeAttribute(typeof(Workflow))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<PropertyEditorInfo>))]
    [KnownTypeAttribute(typeof(PropertyEditorInfo))]
    [KnownTypeAttribute(typeof(DefaultEditor))]
    [KnownTypeAttribute(typeof(DropDownEditor))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<FieldInfo>))]
    [KnownTypeAttribute(typeof(FieldInfo))]
    [KnownTypeAttribute(typeof(DecisionGridEditor))]
    [KnownTypeAttribute(typeof(WorkflowAutomaticDecisionLink))]
    [KnownTypeAttribute(typeof(WorkflowDecisionLink))]
    [KnownTypeAttribute(typeof(WorkflowLink))]
    [KnownTypeAttribute(typeof(WFLinkAction))]
    [KnownTypeAttribute(typeof(WFLinkForwarding))]
    [KnownTypeAttribute(typeof(WFLinkForwardTypes))]
    [KnownTypeAttribute(typeof(WFLinkHandling))]
    [KnownTypeAttribute(typeof(DistributionTypes))]
    [KnownTypeAttribute(typeof(WFLinkHandlingTypes))]
    [KnownTypeAttribute(typeof(WFLinkProcessingTime))]
    [KnownTypeAttribute(typeof(LinkTypes))]
    [KnownTypeAttribute(typeof(ObjectState))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WFLinkPath>))]
    [KnownTypeAttribute(typeof(WFLinkPath))]
    [KnownTypeAttribute(typeof(WorkflowActionHandlerLink))]
    [KnownTypeAttribute(typeof(WorkflowChecklistLink))]
    [KnownTypeAttribute(typeof(WorkflowCollectorPointLink))]
    [KnownTypeAttribute(typeof(WorkflowComputerActionLink))]
    [KnownTypeAttribute(typeof(ComputerActionCallMethods))]
    [KnownTypeAttribute(typeof(ComputerActionProperties))]
    [KnownTypeAttribute(typeof(StandardActionTypes))]
    [KnownTypeAttribute(typeof(WebServiceCallProperties))]
    [KnownTypeAttribute(typeof(CreateMergeFileProperies))]
    [KnownTypeAttribute(typeof(ChangeSingleFieldProperties))]
    [KnownTypeAttribute(typeof(CreateHTMLEmailProperties))]
    [KnownTypeAttribute(typeof(CreateItemAndStartWorkflowProperties))]
    [KnownTypeAttribute(typeof(WorkflowEndPointLink))]
    [KnownTypeAttribute(typeof(WorkflowSetProcessedLink))]
    [KnownTypeAttribute(typeof(WorkflowStartPointLink))]
    [KnownTypeAttribute(typeof(WorkflowSubWorkflowLink))]
    [KnownTypeAttribute(typeof(WorkflowWaitLink))]
    [KnownTypeAttribute(typeof(WaitingTypeProperties))]
    [KnownTypeAttribute(typeof(UntilDateProperties))]
    [KnownTypeAttribute(typeof(UntilDayNumberProperies))]
    [KnownTypeAttribute(typeof(UntilNextDayOfWeekProperties))]
    [KnownTypeAttribute(typeof(UntilNextWeekOfDayProperties))]
    [KnownTypeAttribute(typeof(UntilNumberOfDaysProperties))]
    [KnownTypeAttribute(typeof(OnDateProperties))]
    [KnownTypeAttribute(typeof(UntilStatusProperties))]
    [KnownTypeAttribute(typeof(WorkflowManualDecisionLink))]
    [KnownTypeAttribute(typeof(WFLinkPosition))]
    [KnownTypeAttribute(typeof(WFStartType))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AutomaticCondition>))]
    [KnownTypeAttribute(typeof(AutomaticCondition))]
    [KnownTypeAttribute(typeof(CompositeOperator))]
    [KnownTypeAttribute(typeof(OperatorTypes))]
    [KnownTypeAttribute(typeof(ConditionState))]
    [KnownTypeAttribute(typeof(AutomaticDecisionFilterTypes))]
    [KnownTypeAttribute(typeof(ComputerActionEditor))]
    [KnownTypeAttribute(typeof(MultiTypeEditor))]
    [KnownTypeAttribute(typeof(FieldType))]
    [KnownTypeAttribute(typeof(WaitingPointActionEditor))]
    [KnownTypeAttribute(typeof(TreeViewEditor))]
    [KnownTypeAttribute(typeof(EditorType))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WorkflowLink>))]
    [KnownTypeAttribute(typeof(WorkflowBeginSaveData))]
    [KnownTypeAttribute(typeof(SaveWorkflowLinkResult))]
    [KnownTypeAttribute(typeof(UnchangedWorkflowLinkData))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<DropDownItem>))]
    [KnownTypeAttribute(typeof(ListData))]
    [KnownTypeAttribute(typeof(ListSelected))]
    [KnownTypeAttribute(typeof(BookItemType))]
    [KnownTypeAttribute(typeof(BookName))]
    [KnownTypeAttribute(typeof(DropDownFieldInfo))]
    [KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CustomTreeViewItem>))]
    [KnownTypeAttribute(typeof(CustomTreeViewItem))]
    [KnownTypeAttribute(typeof(WorkflowTableData))]
    [KnownTypeAttribute(typeof(WorkflowStorageContext))]
    [KnownTypeAttribute(typeof(ActionTypeProperties))]
    public class DropDownItem : object, System.ComponentModel.INotifyPropertyChanged {
        private string DisplayMemberField;
        
        private bool IsBlankField;
        
        private object ValueMemberField;
        
        [DataMemberAttribute()]
        public string DisplayMember {
            get {
                return this.DisplayMemberField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayMemberField, value) != true)) {
                    this.DisplayMemberField = value;
                    this.RaisePropertyChanged("DisplayMember");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsBlank {
            get {
                return this.IsBlankField;
            }
            set {
                if ((this.IsBlankField.Equals(value) != true)) {
                    this.IsBlankField = value;
                    this.RaisePropertyChanged("IsBlank");
                }
            }
        }
        
        [DataMemberAttribute()]
        public object ValueMember {
            get {
                return this.ValueMemberField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueMemberField, value) != true)) {
                    this.ValueMemberField = value;
                    this.RaisePropertyChanged("ValueMember");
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
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ClientLogMetaData", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer.WCF")]
    public class ClientLogMetaData : object, System.ComponentModel.INotifyPropertyChanged {
        private string ExceptionField;
        
        private string HostNameField;
        
        private string StackTraceField;
        
        [DataMemberAttribute()]
        public string Exception {
            get {
                return this.ExceptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionField, value) != true)) {
                    this.ExceptionField = value;
                    this.RaisePropertyChanged("Exception");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string HostName {
            get {
                return this.HostNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HostNameField, value) != true)) {
                    this.HostNameField = value;
                    this.RaisePropertyChanged("HostName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string StackTrace {
            get {
                return this.StackTraceField;
            }
            set {
                if ((object.ReferenceEquals(this.StackTraceField, value) != true)) {
                    this.StackTraceField = value;
                    this.RaisePropertyChanged("StackTrace");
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
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ListData", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class ListData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<string> DisplayMembersField;
        
        private string ListTypeField;
        
        private string SenderIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> ValuesField;
        
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> DisplayMembers {
            get {
                return this.DisplayMembersField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayMembersField, value) != true)) {
                    this.DisplayMembersField = value;
                    this.RaisePropertyChanged("DisplayMembers");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ListType {
            get {
                return this.ListTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ListTypeField, value) != true)) {
                    this.ListTypeField = value;
                    this.RaisePropertyChanged("ListType");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SenderId {
            get {
                return this.SenderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderIdField, value) != true)) {
                    this.SenderIdField = value;
                    this.RaisePropertyChanged("SenderId");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Values {
            get {
                return this.ValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ValuesField, value) != true)) {
                    this.ValuesField = value;
                    this.RaisePropertyChanged("Values");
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
        
        public System.Collections.ObjectModel.ObservableCollection<DropDownItem> DropDownItems() {
            try {
                if ((this.m_DropDownItems == null)) {
                    int size = System.Math.Min(this.DisplayMembers.Count, this.Values.Count);
                    this.m_DropDownItems = new System.Collections.ObjectModel.ObservableCollection<DropDownItem>();
                    for (int index = 0; (index < size); index = (index + 1)) {
                        DropDownItem item = new DropDownItem();
                        item.DisplayMember = this.DisplayMembers[index];
                        item.ValueMember = this.Values[index];
                        this.m_DropDownItems.Add(item);
                    }
                    this.DisplayMembers.Clear();
                    this.DisplayMembersField = null;
                    this.Values.Clear();
                    this.ValuesField = null;
                }
                return this.m_DropDownItems;
            }
            catch (System.Exception ex) {
                Common.SendLogToServer(ex);
            }
            return null;
        }
        
        private System.Collections.ObjectModel.ObservableCollection<DropDownItem> m_DropDownItems = null;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ListSelected", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public class ListSelected : object, System.ComponentModel.INotifyPropertyChanged {
        private int ListSizeField;
        
        private string ListTypeField;
        
        private string SelectedDisplayMemberField;
        
        private string SelectedValueField;
        
        private string SenderIdField;
        
        [DataMemberAttribute()]
        public int ListSize {
            get {
                return this.ListSizeField;
            }
            set {
                if ((this.ListSizeField.Equals(value) != true)) {
                    this.ListSizeField = value;
                    this.RaisePropertyChanged("ListSize");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string ListType {
            get {
                return this.ListTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ListTypeField, value) != true)) {
                    this.ListTypeField = value;
                    this.RaisePropertyChanged("ListType");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SelectedDisplayMember {
            get {
                return this.SelectedDisplayMemberField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectedDisplayMemberField, value) != true)) {
                    this.SelectedDisplayMemberField = value;
                    this.RaisePropertyChanged("SelectedDisplayMember");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SelectedValue {
            get {
                return this.SelectedValueField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectedValueField, value) != true)) {
                    this.SelectedValueField = value;
                    this.RaisePropertyChanged("SelectedValue");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SenderId {
            get {
                return this.SenderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderIdField, value) != true)) {
                    this.SenderIdField = value;
                    this.RaisePropertyChanged("SenderId");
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
}
