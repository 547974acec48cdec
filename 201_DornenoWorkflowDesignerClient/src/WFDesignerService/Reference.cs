#pragma warning disable 1591

namespace Dorneno.Workflow.Designer.Client.WFDesignerService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Workflow", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class Workflow : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<string> AllLinkKeysField;
        
        private int AllUserRightsField;
        
        private bool AllowPostponementField;
        
        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaDataField;
        
        private string ItemKeyField;
        
        private int PostponementDurationField;
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkProcessingTime ProcessingTimeField;
        
        private string ResultTableKeyField;
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowStartPointLink StartLinkField;
        
        private string StatusTableKeyField;
        
        private bool SupportParallelWorkflowField;
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.WFStartType WorkFlowStartField;
        
        private string WorkflowItemTypeField;
        
        private string WorkflowNameField;
        
        private string WorkflowTypeDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> AllLinkKeys {
            get {
                return this.AllLinkKeysField;
            }
            set {
                if ((object.ReferenceEquals(this.AllLinkKeysField, value) != true)) {
                    this.AllLinkKeysField = value;
                    this.RaisePropertyChanged("AllLinkKeys");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFLinkProcessingTime ProcessingTime {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowStartPointLink StartLink {
            get {
                return this.StartLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.StartLinkField, value) != true)) {
                    this.StartLinkField = value;
                    this.RaisePropertyChanged("StartLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WFStartType WorkFlowStart {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkflowItemType {
            get {
                return this.WorkflowItemTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkflowItemTypeField, value) != true)) {
                    this.WorkflowItemTypeField = value;
                    this.RaisePropertyChanged("WorkflowItemType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkflowTypeDescription {
            get {
                return this.WorkflowTypeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkflowTypeDescriptionField, value) != true)) {
                    this.WorkflowTypeDescriptionField = value;
                    this.RaisePropertyChanged("WorkflowTypeDescription");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WFLinkProcessingTime", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class WFLinkProcessingTime : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool CountInWorkDaysField;
        
        private int DaysField;
        
        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.PropertyEditorInfo> GridMetaDataField;
        
        private int HoursField;
        
        private bool SupportedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CountInWorkDays {
            get {
                return this.CountInWorkDaysField;
            }
            set {
                if ((this.CountInWorkDaysField.Equals(value) != true)) {
                    this.CountInWorkDaysField = value;
                    this.RaisePropertyChanged("CountInWorkDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Days {
            get {
                return this.DaysField;
            }
            set {
                if ((this.DaysField.Equals(value) != true)) {
                    this.DaysField = value;
                    this.RaisePropertyChanged("Days");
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
        public int Hours {
            get {
                return this.HoursField;
            }
            set {
                if ((this.HoursField.Equals(value) != true)) {
                    this.HoursField = value;
                    this.RaisePropertyChanged("Hours");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyEditorInfo", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class PropertyEditorInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CategoryField;
        
        private int CategorySortOrderField;
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.DefaultEditor EditorField;
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.EditorType EditorToUseField;
        
        private bool IsReadOnlyField;
        
        private string PropertyNameField;
        
        private int SortOrderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryField, value) != true)) {
                    this.CategoryField = value;
                    this.RaisePropertyChanged("Category");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CategorySortOrder {
            get {
                return this.CategorySortOrderField;
            }
            set {
                if ((this.CategorySortOrderField.Equals(value) != true)) {
                    this.CategorySortOrderField = value;
                    this.RaisePropertyChanged("CategorySortOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.DefaultEditor Editor {
            get {
                return this.EditorField;
            }
            set {
                if ((object.ReferenceEquals(this.EditorField, value) != true)) {
                    this.EditorField = value;
                    this.RaisePropertyChanged("Editor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.EditorType EditorToUse {
            get {
                return this.EditorToUseField;
            }
            set {
                if ((this.EditorToUseField.Equals(value) != true)) {
                    this.EditorToUseField = value;
                    this.RaisePropertyChanged("EditorToUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReadOnly {
            get {
                return this.IsReadOnlyField;
            }
            set {
                if ((this.IsReadOnlyField.Equals(value) != true)) {
                    this.IsReadOnlyField = value;
                    this.RaisePropertyChanged("IsReadOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SortOrder {
            get {
                return this.SortOrderField;
            }
            set {
                if ((this.SortOrderField.Equals(value) != true)) {
                    this.SortOrderField = value;
                    this.RaisePropertyChanged("SortOrder");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DefaultEditor", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.DropDownEditor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.DecisionGridEditor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.ComputerActionEditor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.MultiTypeEditor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.WaitingPointActionEditor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Workflow.Designer.Client.WFDesignerService.TreeViewEditor))]
    public partial class DefaultEditor : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string DependentPropertyNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DependentPropertyName {
            get {
                return this.DependentPropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DependentPropertyNameField, value) != true)) {
                    this.DependentPropertyNameField = value;
                    this.RaisePropertyChanged("DependentPropertyName");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DropDownEditor", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class DropDownEditor : Dorneno.Workflow.Designer.Client.WFDesignerService.DefaultEditor {
        
        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.FieldInfo> ContextField;
        
        private string ItemTypeField;
        
        private string ParentKeyField;
        
        private string ServiceMethodField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.FieldInfo> Context {
            get {
                return this.ContextField;
            }
            set {
                if ((object.ReferenceEquals(this.ContextField, value) != true)) {
                    this.ContextField = value;
                    this.RaisePropertyChanged("Context");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemType {
            get {
                return this.ItemTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemTypeField, value) != true)) {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged("ItemType");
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
        public string ServiceMethod {
            get {
                return this.ServiceMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceMethodField, value) != true)) {
                    this.ServiceMethodField = value;
                    this.RaisePropertyChanged("ServiceMethod");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DecisionGridEditor", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class DecisionGridEditor : Dorneno.Workflow.Designer.Client.WFDesignerService.DefaultEditor {
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowAutomaticDecisionLink DecisionLinkField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowAutomaticDecisionLink DecisionLink {
            get {
                return this.DecisionLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.DecisionLinkField, value) != true)) {
                    this.DecisionLinkField = value;
                    this.RaisePropertyChanged("DecisionLink");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MultiTypeEditor", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class MultiTypeEditor : Dorneno.Workflow.Designer.Client.WFDesignerService.DefaultEditor {
        
        private bool AllowTableField;
        
        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.FieldInfo> ContextField;
        
        private string FieldField;
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.FieldType TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowTable {
            get {
                return this.AllowTableField;
            }
            set {
                if ((this.AllowTableField.Equals(value) != true)) {
                    this.AllowTableField = value;
                    this.RaisePropertyChanged("AllowTable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.FieldInfo> Context {
            get {
                return this.ContextField;
            }
            set {
                if ((object.ReferenceEquals(this.ContextField, value) != true)) {
                    this.ContextField = value;
                    this.RaisePropertyChanged("Context");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Field {
            get {
                return this.FieldField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldField, value) != true)) {
                    this.FieldField = value;
                    this.RaisePropertyChanged("Field");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.FieldType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TreeViewEditor", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class TreeViewEditor : Dorneno.Workflow.Designer.Client.WFDesignerService.DefaultEditor {
        
        private bool ExclusiveDocumentFolderBooksField;
        
        private string ItemTypeField;
        
        private string ParentKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExclusiveDocumentFolderBooks {
            get {
                return this.ExclusiveDocumentFolderBooksField;
            }
            set {
                if ((this.ExclusiveDocumentFolderBooksField.Equals(value) != true)) {
                    this.ExclusiveDocumentFolderBooksField = value;
                    this.RaisePropertyChanged("ExclusiveDocumentFolderBooks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemType {
            get {
                return this.ItemTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemTypeField, value) != true)) {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged("ItemType");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInfo", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer")]
    public partial class FieldInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string DefaultValueField;
        
        private bool IsMacroField;
        
        private string KeyValueField;
        
        private string TableKeyField;
        
        private string TableLevelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultValue {
            get {
                return this.DefaultValueField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultValueField, value) != true)) {
                    this.DefaultValueField = value;
                    this.RaisePropertyChanged("DefaultValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMacro {
            get {
                return this.IsMacroField;
            }
            set {
                if ((this.IsMacroField.Equals(value) != true)) {
                    this.IsMacroField = value;
                    this.RaisePropertyChanged("IsMacro");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyValue {
            get {
                return this.KeyValueField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyValueField, value) != true)) {
                    this.KeyValueField = value;
                    this.RaisePropertyChanged("KeyValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableKey {
            get {
                return this.TableKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.TableKeyField, value) != true)) {
                    this.TableKeyField = value;
                    this.RaisePropertyChanged("TableKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableLevel {
            get {
                return this.TableLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.TableLevelField, value) != true)) {
                    this.TableLevelField = value;
                    this.RaisePropertyChanged("TableLevel");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowAutomaticDecisionLink", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer", IsReference=true)]
    public partial class WorkflowAutomaticDecisionLink : Dorneno.Workflow.Designer.Client.WFDesignerService.WorkflowDecisionLink {
        
        private System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.AutomaticCondition> ConditionsField;
        
        private Dorneno.Workflow.Designer.Client.WFDesignerService.AutomaticDecisionFilterTypes FilterTypeField;
        
        private string ItemProfileKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Dorneno.Workflow.Designer.Client.WFDesignerService.AutomaticCondition> Conditions {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Workflow.Designer.Client.WFDesignerService.AutomaticDecisionFilterTypes FilterType {
            get {
                return this.FilterTypeField;
            }
            set {
                if ((this.FilterTypeField.Equals(value) != true)) {
                    this.FilterTypeField = value;
                    this.RaisePropertyChanged("FilterType");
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
    }
}

#pragma warning restore 1591
