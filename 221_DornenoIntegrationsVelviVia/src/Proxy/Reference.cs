namespace Dorneno.Integrations.VelviVia.Proxy {
    using System.Data;
    using global::VelviVia;
    using global::VelviVia.Entities;
    using global::VelviVia.Entities.Government;
    using global::VelviVia.Filters;
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileMessage", Namespace="www.dorneno.com/services/")]
    public partial class FileMessage : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private global::VelviVia.Entities.File entityField;
        
        private string tokenField;
        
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
        public global::VelviVia.Entities.File entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="www.dorneno.com/services", ConfigurationName="ServiceReference1.IBasicHttpEntityService")]
    internal interface IBasicHttpEntityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/LinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/LinkEntityWithRelationTypeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool LinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, VelviVia.Entities.Entity oEntity2, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntityWithRelationTypeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool UnlinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, VelviVia.Entities.Entity oEntity2, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/LinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/LinkEntityViaRelatedEntityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool LinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntityViaRelatedEntityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool UnlinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntitiesWithRelationTypeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationType(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntitiesWithRelationTypeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationType(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetMailingCode", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetMailingCodeResponse")]
        VelviVia.Entities.MailingCode GetMailingCode(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetMeeting", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetMeetingResponse")]
        VelviVia.Entities.Meeting GetMeeting(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetMeetingFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetMeetingFromCollectionResponse")]
        VelviVia.Entities.Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetMeetings", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetMeetingsResponse")]
        VelviVia.Entities.Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetMeetingsFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetMeetingsFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetTopic", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetTopicResponse")]
        VelviVia.Entities.Topic GetTopic(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetTopicFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetTopicFromCollectionResponse")]
        VelviVia.Entities.Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetTopics", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetTopicsResponse")]
        VelviVia.Entities.Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetTopicsFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetTopicsFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Topic[] GetTopicsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntitiesWithFilterResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithFilter(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Filters.Filter oFilter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntitiesWithFilterResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Entity[] GetLinkedEntitiesWithFilter(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Filters.Filter oFilter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntitiesWithRelationTypeFilter", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntitiesWithRelationTypeFilterResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationTypeFilter(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, VelviVia.Filters.Filter oFilter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntitiesWithRelationTypeFilter", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntitiesWithRelationTypeFilterResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, VelviVia.Filters.Filter oFilter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetTask", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetTaskResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Task GetTask(string sIdentifier, string sCollectionIdentifier, VelviVia.Entities.Entity oParentEntity, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetTasksByCategory", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetTasksByCategoryResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Entity[] GetTasksByCategory(VelviVia.Entities.TaskCategory eTaskCategory, string sUserName, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UploadFileByStream", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UploadFileByStreamResponse")]
        bool UploadFileByStream(byte[] baFileData, VelviVia.Entities.File oFileEntity, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCollections", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCollectionsResponse")]
        string GetCollections(string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/LinkEntityWithRole", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/LinkEntityWithRoleResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool LinkEntityWithRole(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation, VelviVia.Entities.Role oRole, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetRole", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetRoleResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Role GetRole(VelviVia.Entities.Entity oMainItem, VelviVia.Entities.Entity oLinkedItem, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetPossibleRoles", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetPossibleRolesResponse")]
        string[] GetPossibleRoles(string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocument", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocumentResponse")]
        VelviVia.Entities.CaseDocument GetCaseDocument(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocumentFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocumentFromCollectionResponse")]
        VelviVia.Entities.CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocuments", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocumentsResponse")]
        VelviVia.Entities.CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseDocumentsFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UnlinkRole", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UnlinkRoleResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool UnlinkRole(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation, VelviVia.Entities.Role oRole, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetExternalIdentifierTypes", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetExternalIdentifierTypesResponse")]
        string[] GetExternalIdentifierTypes(string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedFiles", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedFilesResponse")]
        System.Collections.Generic.Dictionary<VelviVia.Entities.Entity, VelviVia.Entities.File[]> GetLinkedFiles(VelviVia.Entities.Entity oEntity, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetPerson", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetPersonResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        VelviVia.Entities.Person GetPerson(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetPersonFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetPersonFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        VelviVia.Entities.Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetPersons", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetPersonsResponse")]
        VelviVia.Entities.Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetPersonsFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetPersonsFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Person[] GetPersonsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetFile", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetFileResponse")]
        VelviVia.Entities.File GetFile(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/DownloadAsPDF", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/DownloadAsPDFResponse")]
        System.IO.Stream DownloadAsPDF(VelviVia.Entities.File ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/DownloadFile", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/DownloadFileResponse")]
        System.IO.Stream DownloadFile(VelviVia.Entities.File ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UploadFile", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UploadFileResponse")]
        Dorneno.Integrations.VelviVia.Proxy.FileMessage UploadFile(Dorneno.Integrations.VelviVia.Proxy.FileMessage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/DownloadFileVersion", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/DownloadFileVersionResponse")]
        System.IO.Stream DownloadFileVersion(string sIdentifier, VelviVia.Entities.FileVersion version, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UpdateFile", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UpdateFileResponse")]
        VelviVia.Entities.File UpdateFile(VelviVia.Entities.File ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/DeleteFile", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/DeleteFileResponse")]
        bool DeleteFile(VelviVia.Entities.File ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/ConvertToPDF", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/ConvertToPDFResponse")]
        bool ConvertToPDF(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetFileFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetFileFromCollectionResponse")]
        VelviVia.Entities.File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/DownloadFileVersionByEntity", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/DownloadFileVersionByEntityResponse")]
        System.IO.Stream DownloadFileVersionByEntity(VelviVia.Entities.File ent, VelviVia.Entities.FileVersion version, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntities", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedEntitiesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity[] GetLinkedEntities(VelviVia.Entities.Entity entity, string sRelEntity, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntities", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetLinkedRelEntitiesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity[] GetLinkedRelEntities(VelviVia.Entities.Entity entity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/Insert", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/InsertResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity Insert(VelviVia.Entities.Entity ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/InsertFile", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/InsertFileResponse")]
        VelviVia.Entities.File InsertFile(VelviVia.Entities.File ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/Update", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UpdateResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity Update(VelviVia.Entities.Entity ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UpdateEntities", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UpdateEntitiesResponse")]
        VelviVia.Entities.Entity[] UpdateEntities(VelviVia.Entities.Entity[] entities, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/Delete", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool Delete(VelviVia.Entities.Entity ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/LinkEntity", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/LinkEntityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool LinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntity", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool UnlinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/LinkEntities", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/LinkEntitiesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool LinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntities", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/UnlinkEntitiesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool UnlinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/InsertEntities", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/InsertEntitiesResponse")]
        VelviVia.Entities.Entity[] InsertEntities(VelviVia.Entities.Entity[] entities, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/DeleteEntities", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/DeleteEntitiesResponse")]
        bool DeleteEntities(VelviVia.Entities.Entity[] entities, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/CheckIn", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/CheckInResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity CheckIn(VelviVia.Entities.Entity ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/CheckOut", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/CheckOutResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        VelviVia.Entities.Entity CheckOut(VelviVia.Entities.Entity ent, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetToken", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetTokenResponse")]
        string GetToken(string sSystemId, string sSystemPwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCollectionIdentifiers", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCollectionIdentifiersResponse")]
        System.Data.DataTable GetCollectionIdentifiers(string sEntityType, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetPossibleTableValues", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetPossibleTableValuesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(VelviVia.Entities.Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetDocument", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetDocumentResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        VelviVia.Entities.Document GetDocument(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetDocumentFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetDocumentFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        VelviVia.Entities.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetDocuments", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetDocumentsResponse")]
        VelviVia.Entities.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetDocumentsFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetBAGObject", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetBAGObjectResponse")]
        VelviVia.Entities.Government.BAGObject GetBAGObject(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetBAGObjectFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetBAGObjectFromCollectionResponse")]
        VelviVia.Entities.Government.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetBAGObjects", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetBAGObjectsResponse")]
        VelviVia.Entities.Government.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetBagObjectsFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetBagObjectsFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Government.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompany", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        VelviVia.Entities.Company GetCompany(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        VelviVia.Entities.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompanies", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompaniesResponse")]
        VelviVia.Entities.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompaniesFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompaniesFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHR", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHRResponse")]
        VelviVia.Entities.Government.CompanyNHR GetCompanyNHR(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHRFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHRFromCollectionResponse")]
        VelviVia.Entities.Government.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHRs", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHRsResponse")]
        VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHRsFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCompanyNHRsFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCase", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseResponse")]
        VelviVia.Entities.Case GetCase(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseFromCollectionResponse")]
        VelviVia.Entities.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCases", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCasesResponse")]
        VelviVia.Entities.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCasesFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCasesFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Case[] GetCasesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseType", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseTypeResponse")]
        VelviVia.Entities.CaseType GetCaseType(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseTypeFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseTypeFromCollectionResponse")]
        VelviVia.Entities.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseTypes", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseTypesResponse")]
        VelviVia.Entities.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCaseTypesFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCaseTypesFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCitizen", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCitizenResponse")]
        VelviVia.Entities.Government.Citizen GetCitizen(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCitizenFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCitizenFromCollectionResponse")]
        VelviVia.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCitizens", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCitizensResponse")]
        VelviVia.Entities.Government.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetCitizensFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetCitizensFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetFolder", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetFolderResponse")]
        VelviVia.Entities.Folder GetFolder(string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetFolderFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetFolderFromCollectionResponse")]
        VelviVia.Entities.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetFolders", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetFoldersResponse")]
        VelviVia.Entities.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/GetFoldersFromCollection", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/GetFoldersFromCollectionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyStringValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyBooleanValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyDateTimeValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.ExtendedPropertyIntegerValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.FileVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Checklist))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Check))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.EntityRelationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Entity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.TaskCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterCondition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Filters.FilterConditionSQL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        VelviVia.Entities.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IBasicHttpEntityService/LogAudit", ReplyAction="www.dorneno.com/services/IBasicHttpEntityService/LogAuditResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool LogAudit(VelviVia.Entities.Entity ent, string sAuditMessage, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateIdentifier", ReplyAction="www.dorneno.com/services/IEntityService/UpdateIdentifierResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.BAGObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Case))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Company))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.CompanyNHR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Document))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.CaseDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.File))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Folder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Person))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Government.Citizen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.MailingCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Meeting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Topic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VelviVia.Entities.Task))]
        bool UpdateIdentifier(VelviVia.Entities.Entity ent, string sIdentifier, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFilePart", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFilePartResponse")]
        FilePart DownloadFilePart(VelviVia.Entities.File ent, string sPartDownloadToken, VelviVia.Entities.FileVersion fVersion, bool bAsPDF, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UploadFilePart", ReplyAction="www.dorneno.com/services/IEntityService/UploadFilePartResponse")]
        string UploadFilePart(byte[] baFileData, VelviVia.Entities.File oFileEntity, string sPartUploadToken, bool bEndUpload, string sToken);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    internal interface IBasicHttpEntityServiceChannel : IBasicHttpEntityService, global::System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    internal partial class BasicHttpEntityServiceClient : global::System.ServiceModel.ClientBase<IBasicHttpEntityService>, IBasicHttpEntityService {
        
        public bool LinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, VelviVia.Entities.Entity oEntity2, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            return base.Channel.LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType, sToken);
        }
        
        public bool UnlinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, VelviVia.Entities.Entity oEntity2, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            return base.Channel.UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType, sToken);
        }
        
        public bool LinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity, string sToken) {
            return base.Channel.LinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity, sToken);
        }
        
        public bool UnlinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity, string sToken) {
            return base.Channel.UnlinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationType(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            return base.Channel.GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationType(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            return base.Channel.GetLinkedRelEntitiesWithRelationType(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, sToken);
        }
        
        public VelviVia.Entities.MailingCode GetMailingCode(string sIdentifier, string sToken) {
            return base.Channel.GetMailingCode(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Meeting GetMeeting(string sIdentifier, string sToken) {
            return base.Channel.GetMeeting(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetMeetingFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetMeetings(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetMeetingsFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Topic GetTopic(string sIdentifier, string sToken) {
            return base.Channel.GetTopic(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetTopicFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetTopics(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Topic[] GetTopicsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetTopicsFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithFilter(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Filters.Filter oFilter, string sToken) {
            return base.Channel.GetLinkedRelEntitiesWithFilter(oEntity, oRelEntity, sCollectionIdentifier, oFilter, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedEntitiesWithFilter(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Filters.Filter oFilter, string sToken) {
            return base.Channel.GetLinkedEntitiesWithFilter(oEntity, sRelEntity, sCollectionIdentifier, oFilter, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationTypeFilter(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, VelviVia.Filters.Filter oFilter, string sToken) {
            return base.Channel.GetLinkedEntitiesWithRelationTypeFilter(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, VelviVia.Filters.Filter oFilter, string sToken) {
            return base.Channel.GetLinkedRelEntitiesWithRelationTypeFilter(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter, sToken);
        }
        
        public VelviVia.Entities.Task GetTask(string sIdentifier, string sCollectionIdentifier, VelviVia.Entities.Entity oParentEntity, string sToken) {
            return base.Channel.GetTask(sIdentifier, sCollectionIdentifier, oParentEntity, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetTasksByCategory(VelviVia.Entities.TaskCategory eTaskCategory, string sUserName, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetTasksByCategory(eTaskCategory, sUserName, filter, sToken);
        }
        
        public bool UploadFileByStream(byte[] baFileData, VelviVia.Entities.File oFileEntity, string sToken) {
            return base.Channel.UploadFileByStream(baFileData, oFileEntity, sToken);
        }
        
        public string GetCollections(string sToken) {
            return base.Channel.GetCollections(sToken);
        }
        
        public bool LinkEntityWithRole(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation, VelviVia.Entities.Role oRole, string sToken) {
            return base.Channel.LinkEntityWithRole(ent1, ent2, enumEntityRelation, oRole, sToken);
        }
        
        public VelviVia.Entities.Role GetRole(VelviVia.Entities.Entity oMainItem, VelviVia.Entities.Entity oLinkedItem, string sToken) {
            return base.Channel.GetRole(oMainItem, oLinkedItem, sToken);
        }
        
        public string[] GetPossibleRoles(string sToken) {
            return base.Channel.GetPossibleRoles(sToken);
        }
        
        public VelviVia.Entities.CaseDocument GetCaseDocument(string sIdentifier, string sToken) {
            return base.Channel.GetCaseDocument(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCaseDocumentFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCaseDocuments(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCaseDocumentsFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public bool UnlinkRole(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation, VelviVia.Entities.Role oRole, string sToken) {
            return base.Channel.UnlinkRole(ent1, ent2, enumEntityRelation, oRole, sToken);
        }
        
        public string[] GetExternalIdentifierTypes(string sToken) {
            return base.Channel.GetExternalIdentifierTypes(sToken);
        }
        
        public System.Collections.Generic.Dictionary<VelviVia.Entities.Entity, VelviVia.Entities.File[]> GetLinkedFiles(VelviVia.Entities.Entity oEntity, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetLinkedFiles(oEntity, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Person GetPerson(string sIdentifier, string sToken) {
            return base.Channel.GetPerson(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetPersonFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetPersons(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Person[] GetPersonsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetPersonsFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.File GetFile(string sIdentifier, string sToken) {
            return base.Channel.GetFile(sIdentifier, sToken);
        }
        
        public System.IO.Stream DownloadAsPDF(VelviVia.Entities.File ent, string sToken) {
            return base.Channel.DownloadAsPDF(ent, sToken);
        }
        
        public System.IO.Stream DownloadFile(VelviVia.Entities.File ent, string sToken) {
            return base.Channel.DownloadFile(ent, sToken);
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
        Dorneno.Integrations.VelviVia.Proxy.FileMessage Dorneno.Integrations.VelviVia.Proxy.IBasicHttpEntityService.UploadFile(Dorneno.Integrations.VelviVia.Proxy.FileMessage request) {
            return base.Channel.UploadFile(request);
        }
        
        public VelviVia.Entities.File UploadFile(VelviVia.Entities.File Item0, string sToken) {
            Dorneno.Integrations.VelviVia.Proxy.FileMessage inValue = new Dorneno.Integrations.VelviVia.Proxy.FileMessage();
            inValue.entity = Item0;
            inValue.token = sToken;
            Dorneno.Integrations.VelviVia.Proxy.FileMessage retVal = ((Dorneno.Integrations.VelviVia.Proxy.IBasicHttpEntityService)(this)).UploadFile(inValue);
            return retVal.entity;
        }
        
        public System.IO.Stream DownloadFileVersion(string sIdentifier, VelviVia.Entities.FileVersion version, string sToken) {
            return base.Channel.DownloadFileVersion(sIdentifier, version, sToken);
        }
        
        public VelviVia.Entities.File UpdateFile(VelviVia.Entities.File ent, string sToken) {
            return base.Channel.UpdateFile(ent, sToken);
        }
        
        public bool DeleteFile(VelviVia.Entities.File ent, string sToken) {
            return base.Channel.DeleteFile(ent, sToken);
        }
        
        public bool ConvertToPDF(string sIdentifier, string sToken) {
            return base.Channel.ConvertToPDF(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType, string sToken) {
            return base.Channel.GetFileFromCollection(sIdentifier, sParentIdentifier, sParentCollectionIdentifier, sParentEntityType, sToken);
        }
        
        public System.IO.Stream DownloadFileVersionByEntity(VelviVia.Entities.File ent, VelviVia.Entities.FileVersion version, string sToken) {
            return base.Channel.DownloadFileVersionByEntity(ent, version, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedEntities(VelviVia.Entities.Entity entity, string sRelEntity, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Entity[] GetLinkedRelEntities(VelviVia.Entities.Entity entity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetLinkedRelEntities(entity, oRelEntity, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Entity Insert(VelviVia.Entities.Entity ent, string sToken) {
            return base.Channel.Insert(ent, sToken);
        }
        
        public VelviVia.Entities.File InsertFile(VelviVia.Entities.File ent, string sToken) {
            return base.Channel.InsertFile(ent, sToken);
        }
        
        public VelviVia.Entities.Entity Update(VelviVia.Entities.Entity ent, string sToken) {
            return base.Channel.Update(ent, sToken);
        }
        
        public VelviVia.Entities.Entity[] UpdateEntities(VelviVia.Entities.Entity[] entities, string sToken) {
            return base.Channel.UpdateEntities(entities, sToken);
        }
        
        public bool Delete(VelviVia.Entities.Entity ent, string sToken) {
            return base.Channel.Delete(ent, sToken);
        }
        
        public bool LinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, string sToken) {
            return base.Channel.LinkEntity(ent1, ent2, sToken);
        }
        
        public bool UnlinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, string sToken) {
            return base.Channel.UnlinkEntity(ent1, ent2, sToken);
        }
        
        public bool LinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities, string sToken) {
            return base.Channel.LinkEntities(ent, entities, sToken);
        }
        
        public bool UnlinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities, string sToken) {
            return base.Channel.UnlinkEntities(ent, entities, sToken);
        }
        
        public VelviVia.Entities.Entity[] InsertEntities(VelviVia.Entities.Entity[] entities, string sToken) {
            return base.Channel.InsertEntities(entities, sToken);
        }
        
        public bool DeleteEntities(VelviVia.Entities.Entity[] entities, string sToken) {
            return base.Channel.DeleteEntities(entities, sToken);
        }
        
        public VelviVia.Entities.Entity CheckIn(VelviVia.Entities.Entity ent, string sToken) {
            return base.Channel.CheckIn(ent, sToken);
        }
        
        public VelviVia.Entities.Entity CheckOut(VelviVia.Entities.Entity ent, string sToken) {
            return base.Channel.CheckOut(ent, sToken);
        }
        
        public string GetToken(string sSystemId, string sSystemPwd) {
            return base.Channel.GetToken(sSystemId, sSystemPwd);
        }
        
        public System.Data.DataTable GetCollectionIdentifiers(string sEntityType, string sToken) {
            return base.Channel.GetCollectionIdentifiers(sEntityType, sToken);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(VelviVia.Entities.Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues, string sToken) {
            return base.Channel.GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues, sToken);
        }
        
        public VelviVia.Entities.Document GetDocument(string sIdentifier, string sToken) {
            return base.Channel.GetDocument(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetDocuments(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetDocumentsFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Government.BAGObject GetBAGObject(string sIdentifier, string sToken) {
            return base.Channel.GetBAGObject(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Government.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetBAGObjectFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Government.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetBAGObjects(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Government.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetBagObjectsFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Company GetCompany(string sIdentifier, string sToken) {
            return base.Channel.GetCompany(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCompanyFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCompanies(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCompaniesFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Government.CompanyNHR GetCompanyNHR(string sIdentifier, string sToken) {
            return base.Channel.GetCompanyNHR(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Government.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCompanyNHRFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCompanyNHRs(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCompanyNHRsFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Case GetCase(string sIdentifier, string sToken) {
            return base.Channel.GetCase(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCaseFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCases(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Case[] GetCasesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCasesFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.CaseType GetCaseType(string sIdentifier, string sToken) {
            return base.Channel.GetCaseType(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCaseTypeFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCaseTypes(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCaseTypesFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Government.Citizen GetCitizen(string sIdentifier, string sToken) {
            return base.Channel.GetCitizen(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Government.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCitizens(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCitizensFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public VelviVia.Entities.Folder GetFolder(string sIdentifier, string sToken) {
            return base.Channel.GetFolder(sIdentifier, sToken);
        }
        
        public VelviVia.Entities.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetFolderFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        public VelviVia.Entities.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetFolders(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        public VelviVia.Entities.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetFoldersFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        public bool LogAudit(VelviVia.Entities.Entity ent, string sAuditMessage, string sToken) {
            return base.Channel.LogAudit(ent, sAuditMessage, sToken);
        }
        
        public bool UpdateIdentifier(VelviVia.Entities.Entity ent, string sIdentifier, string sToken) {
            return base.Channel.UpdateIdentifier(ent, sIdentifier, sToken);
        }
        
        public FilePart DownloadFilePart(VelviVia.Entities.File ent, string sPartDownloadToken, VelviVia.Entities.FileVersion fVersion, bool bAsPDF, string sToken) {
            return base.Channel.DownloadFilePart(ent, sPartDownloadToken, fVersion, bAsPDF, sToken);
        }
        
        public string UploadFilePart(byte[] baFileData, VelviVia.Entities.File oFileEntity, string sPartUploadToken, bool bEndUpload, string sToken) {
            return base.Channel.UploadFilePart(baFileData, oFileEntity, sPartUploadToken, bEndUpload, sToken);
        }
    }
}
