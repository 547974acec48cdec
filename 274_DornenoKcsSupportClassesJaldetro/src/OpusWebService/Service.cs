namespace Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService {
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class SessionTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid ApplicationIdField;
        
        private System.Guid IdField;
        
        private System.Guid UserIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Guid ApplicationId {
            get {
                return this.ApplicationIdField;
            }
            set {
                if ((this.ApplicationIdField.Equals(value) != true)) {
                    this.ApplicationIdField = value;
                    this.RaisePropertyChanged("ApplicationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                if ((this.UserIdField.Equals(value) != true)) {
                    this.UserIdField = value;
                    this.RaisePropertyChanged("UserId");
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfGuid", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", ItemName="guid")]
    public class ArrayOfGuid : System.Collections.Generic.List<System.Guid> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchCommandTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class SearchCommandTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrayOfGuid EntityTypeIdsField;
        
        private bool IncludeLongTextField;
        
        private System.Nullable<System.Guid> IndexNodeIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ArrayOfGuid MainPropertyCategoryIdsField;
        
        private int MaxResultsField;
        
        private SearchDepth SearchDepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        private System.Nullable<System.Guid> TreeIndexIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ArrayOfGuid EntityTypeIds {
            get {
                return this.EntityTypeIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityTypeIdsField, value) != true)) {
                    this.EntityTypeIdsField = value;
                    this.RaisePropertyChanged("EntityTypeIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IncludeLongText {
            get {
                return this.IncludeLongTextField;
            }
            set {
                if ((this.IncludeLongTextField.Equals(value) != true)) {
                    this.IncludeLongTextField = value;
                    this.RaisePropertyChanged("IncludeLongText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> IndexNodeId {
            get {
                return this.IndexNodeIdField;
            }
            set {
                if ((this.IndexNodeIdField.Equals(value) != true)) {
                    this.IndexNodeIdField = value;
                    this.RaisePropertyChanged("IndexNodeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ArrayOfGuid MainPropertyCategoryIds {
            get {
                return this.MainPropertyCategoryIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.MainPropertyCategoryIdsField, value) != true)) {
                    this.MainPropertyCategoryIdsField = value;
                    this.RaisePropertyChanged("MainPropertyCategoryIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MaxResults {
            get {
                return this.MaxResultsField;
            }
            set {
                if ((this.MaxResultsField.Equals(value) != true)) {
                    this.MaxResultsField = value;
                    this.RaisePropertyChanged("MaxResults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SearchDepth SearchDepth {
            get {
                return this.SearchDepthField;
            }
            set {
                if ((this.SearchDepthField.Equals(value) != true)) {
                    this.SearchDepthField = value;
                    this.RaisePropertyChanged("SearchDepth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> TreeIndexId {
            get {
                return this.TreeIndexIdField;
            }
            set {
                if ((this.TreeIndexIdField.Equals(value) != true)) {
                    this.TreeIndexIdField = value;
                    this.RaisePropertyChanged("TreeIndexId");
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchResultTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class SearchResultTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.Guid> EntityIdField;
        
        private System.Nullable<System.Guid> EntityTypeIdField;
        
        private System.Nullable<System.Guid> IndexNodeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongTextField;
        
        private int ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShortTextField;
        
        private System.Nullable<System.Guid> TreeIndexIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> EntityId {
            get {
                return this.EntityIdField;
            }
            set {
                if ((this.EntityIdField.Equals(value) != true)) {
                    this.EntityIdField = value;
                    this.RaisePropertyChanged("EntityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> EntityTypeId {
            get {
                return this.EntityTypeIdField;
            }
            set {
                if ((this.EntityTypeIdField.Equals(value) != true)) {
                    this.EntityTypeIdField = value;
                    this.RaisePropertyChanged("EntityTypeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> IndexNodeId {
            get {
                return this.IndexNodeIdField;
            }
            set {
                if ((this.IndexNodeIdField.Equals(value) != true)) {
                    this.IndexNodeIdField = value;
                    this.RaisePropertyChanged("IndexNodeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LongText {
            get {
                return this.LongTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LongTextField, value) != true)) {
                    this.LongTextField = value;
                    this.RaisePropertyChanged("LongText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Score {
            get {
                return this.ScoreField;
            }
            set {
                if ((this.ScoreField.Equals(value) != true)) {
                    this.ScoreField = value;
                    this.RaisePropertyChanged("Score");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ShortText {
            get {
                return this.ShortTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ShortTextField, value) != true)) {
                    this.ShortTextField = value;
                    this.RaisePropertyChanged("ShortText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> TreeIndexId {
            get {
                return this.TreeIndexIdField;
            }
            set {
                if ((this.TreeIndexIdField.Equals(value) != true)) {
                    this.TreeIndexIdField = value;
                    this.RaisePropertyChanged("TreeIndexId");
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
