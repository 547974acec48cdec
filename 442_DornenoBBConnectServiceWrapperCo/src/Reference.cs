// Client of the Connect entity service (service reference ConnectEntityService): the data contracts and operations that the BB parts call.
namespace Dorneno.BB.ConnectServiceWrapper.ConnectEntityService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedPropertyValue", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyStringValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyBooleanValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyDateTimeValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyIntegerValue))]
    public partial class ExtendedPropertyValue : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedPropertyStringValue", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class ExtendedPropertyStringValue : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyValue {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedPropertyBooleanValue", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class ExtendedPropertyBooleanValue : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyValue {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedPropertyDateTimeValue", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class ExtendedPropertyDateTimeValue : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyValue {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedPropertyIntegerValue", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class ExtendedPropertyIntegerValue : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyValue {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Entity", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyStringValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyBooleanValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyDateTimeValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyIntegerValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Document))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseDocument))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Case))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.DocumentType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Person))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Citizen))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CompanyNHR))]
    public partial class Entity : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string collectionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dornenoUniqueIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyValue[] extendedPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string identifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isProcessedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollectionIdentifier {
            get {
                return this.collectionIdentifierField;
            }
            set {
                this.collectionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DornenoUniqueID {
            get {
                return this.dornenoUniqueIDField;
            }
            set {
                this.dornenoUniqueIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.ExtendedPropertyValue[] ExtendedProperties {
            get {
                return this.extendedPropertiesField;
            }
            set {
                this.extendedPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProcessed {
            get {
                return this.isProcessedField;
            }
            set {
                this.isProcessedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Document", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseDocument))]
    public partial class Document : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string documentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string markField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string subjectField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mark {
            get {
                return this.markField;
            }
            set {
                this.markField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseDocument", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class CaseDocument : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Document {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Case caseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Case Case {
            get {
                return this.caseField;
            }
            set {
                this.caseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Case", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class Case : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseType caseTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseType CaseType {
            get {
                return this.caseTypeField;
            }
            set {
                this.caseTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseType", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class CaseType : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentType", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class DocumentType : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string messageTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string messageTypeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageText {
            get {
                return this.messageTextField;
            }
            set {
                this.messageTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageTypeCode {
            get {
                return this.messageTypeCodeField;
            }
            set {
                this.messageTypeCodeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="File", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    public partial class File : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string parentCollectionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string parentEntityTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentCollectionIdentifier {
            get {
                return this.parentCollectionIdentifierField;
            }
            set {
                this.parentCollectionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentEntityType {
            get {
                return this.parentEntityTypeField;
            }
            set {
                this.parentEntityTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Person", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Citizen))]
    public partial class Person : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Citizen", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities.Government")]
    [System.SerializableAttribute()]
    public partial class Citizen : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Person {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompanyNHR", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Entities.Government")]
    [System.SerializableAttribute()]
    public partial class CompanyNHR : Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity {
    }
    }
