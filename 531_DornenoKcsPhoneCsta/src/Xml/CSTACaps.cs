using log4net;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Phone.Csta.Xml
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DivertedCaps
    {
        private bool callingDeviceField;

        private bool callingDeviceFieldSpecified;

        private bool calledDeviceField;

        private bool calledDeviceFieldSpecified;

        private bool userDataField;

        private bool userDataFieldSpecified;

        private bool servicesPermittedField;

        private bool servicesPermittedFieldSpecified;

        private bool mediaCallCharacteristicsField;

        private bool mediaCallCharacteristicsFieldSpecified;

        private bool callCharacteristicsField;

        private bool callCharacteristicsFieldSpecified;

        private bool connectionInfoField;

        private bool connectionInfoFieldSpecified;

        private bool netwCallingDeviceField;

        private bool netwCallingDeviceFieldSpecified;

        private bool netwCalledDeviceField;

        private bool netwCalledDeviceFieldSpecified;

        private bool subjectOfCallField;

        private bool subjectOfCallFieldSpecified;

        private bool messageInfoField;

        private bool messageInfoFieldSpecified;

        private bool languagePreferencesField;

        private bool languagePreferencesFieldSpecified;

        private bool deviceHistoryField;

        private bool deviceHistoryFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool sendsDivertedToAllField;

        private bool sendsDivertedToAllFieldSpecified;

        private bool locationInfoListField;

        private bool locationInfoListFieldSpecified;

        /// <remarks/>
        public bool callingDevice
        {
            get
            {
                return this.callingDeviceField;
            }
            set
            {
                this.callingDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingDeviceSpecified
        {
            get
            {
                return this.callingDeviceFieldSpecified;
            }
            set
            {
                this.callingDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool calledDevice
        {
            get
            {
                return this.calledDeviceField;
            }
            set
            {
                this.calledDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calledDeviceSpecified
        {
            get
            {
                return this.calledDeviceFieldSpecified;
            }
            set
            {
                this.calledDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool userData
        {
            get
            {
                return this.userDataField;
            }
            set
            {
                this.userDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified
        {
            get
            {
                return this.userDataFieldSpecified;
            }
            set
            {
                this.userDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool servicesPermitted
        {
            get
            {
                return this.servicesPermittedField;
            }
            set
            {
                this.servicesPermittedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified
        {
            get
            {
                return this.servicesPermittedFieldSpecified;
            }
            set
            {
                this.servicesPermittedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool mediaCallCharacteristics
        {
            get
            {
                return this.mediaCallCharacteristicsField;
            }
            set
            {
                this.mediaCallCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified
        {
            get
            {
                return this.mediaCallCharacteristicsFieldSpecified;
            }
            set
            {
                this.mediaCallCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool callCharacteristics
        {
            get
            {
                return this.callCharacteristicsField;
            }
            set
            {
                this.callCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified
        {
            get
            {
                return this.callCharacteristicsFieldSpecified;
            }
            set
            {
                this.callCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool connectionInfo
        {
            get
            {
                return this.connectionInfoField;
            }
            set
            {
                this.connectionInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionInfoSpecified
        {
            get
            {
                return this.connectionInfoFieldSpecified;
            }
            set
            {
                this.connectionInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool netwCallingDevice
        {
            get
            {
                return this.netwCallingDeviceField;
            }
            set
            {
                this.netwCallingDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified
        {
            get
            {
                return this.netwCallingDeviceFieldSpecified;
            }
            set
            {
                this.netwCallingDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool netwCalledDevice
        {
            get
            {
                return this.netwCalledDeviceField;
            }
            set
            {
                this.netwCalledDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified
        {
            get
            {
                return this.netwCalledDeviceFieldSpecified;
            }
            set
            {
                this.netwCalledDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool subjectOfCall
        {
            get
            {
                return this.subjectOfCallField;
            }
            set
            {
                this.subjectOfCallField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified
        {
            get
            {
                return this.subjectOfCallFieldSpecified;
            }
            set
            {
                this.subjectOfCallFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool messageInfo
        {
            get
            {
                return this.messageInfoField;
            }
            set
            {
                this.messageInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInfoSpecified
        {
            get
            {
                return this.messageInfoFieldSpecified;
            }
            set
            {
                this.messageInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool languagePreferences
        {
            get
            {
                return this.languagePreferencesField;
            }
            set
            {
                this.languagePreferencesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified
        {
            get
            {
                return this.languagePreferencesFieldSpecified;
            }
            set
            {
                this.languagePreferencesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool deviceHistory
        {
            get
            {
                return this.deviceHistoryField;
            }
            set
            {
                this.deviceHistoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified
        {
            get
            {
                return this.deviceHistoryFieldSpecified;
            }
            set
            {
                this.deviceHistoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool sendsDivertedToAll
        {
            get
            {
                return this.sendsDivertedToAllField;
            }
            set
            {
                this.sendsDivertedToAllField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendsDivertedToAllSpecified
        {
            get
            {
                return this.sendsDivertedToAllFieldSpecified;
            }
            set
            {
                this.sendsDivertedToAllFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool locationInfoList
        {
            get
            {
                return this.locationInfoListField;
            }
            set
            {
                this.locationInfoListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified
        {
            get
            {
                return this.locationInfoListFieldSpecified;
            }
            set
            {
                this.locationInfoListFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class EstablishedCaps
    {
        private bool originatingNIDConnectionField;

        private bool originatingNIDConnectionFieldSpecified;

        private bool userDataField;

        private bool userDataFieldSpecified;

        private bool servicesPermittedField;

        private bool servicesPermittedFieldSpecified;

        private bool netwCallingDeviceField;

        private bool netwCallingDeviceFieldSpecified;

        private bool netwCalledDeviceField;

        private bool netwCalledDeviceFieldSpecified;

        private bool mediaCallCharacteristicsField;

        private bool mediaCallCharacteristicsFieldSpecified;

        private bool callCharacteristicsField;

        private bool callCharacteristicsFieldSpecified;

        private bool establishedConnectionInfoField;

        private bool establishedConnectionInfoFieldSpecified;

        private bool subjectOfCallField;
        
        private bool subjectOfCallFieldSpecified;

        private bool messageInfoField;

        private bool messageInfoFieldSpecified;

        private bool languagePreferencesField;

        private bool languagePreferencesFieldSpecified;

        private bool deviceHistoryField;

        private bool deviceHistoryFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool locationInfoListField;

        private bool locationInfoListFieldSpecified;

        /// <remarks/>
        public bool originatingNIDConnection
        {
            get
            {
                return this.originatingNIDConnectionField;
            }
            set
            {
                this.originatingNIDConnectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingNIDConnectionSpecified
        {
            get
            {
                return this.originatingNIDConnectionFieldSpecified;
            }
            set
            {
                this.originatingNIDConnectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool userData
        {
            get
            {
                return this.userDataField;
            }
            set
            {
                this.userDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified
        {
            get
            {
                return this.userDataFieldSpecified;
            }
            set
            {
                this.userDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool servicesPermitted
        {
            get
            {
                return this.servicesPermittedField;
            }
            set
            {
                this.servicesPermittedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified
        {
            get
            {
                return this.servicesPermittedFieldSpecified;
            }
            set
            {
                this.servicesPermittedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool netwCallingDevice
        {
            get
            {
                return this.netwCallingDeviceField;
            }
            set
            {
                this.netwCallingDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified
        {
            get
            {
                return this.netwCallingDeviceFieldSpecified;
            }
            set
            {
                this.netwCallingDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool netwCalledDevice
        {
            get
            {
                return this.netwCalledDeviceField;
            }
            set
            {
                this.netwCalledDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified
        {
            get
            {
                return this.netwCalledDeviceFieldSpecified;
            }
            set
            {
                this.netwCalledDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool mediaCallCharacteristics
        {
            get
            {
                return this.mediaCallCharacteristicsField;
            }
            set
            {
                this.mediaCallCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified
        {
            get
            {
                return this.mediaCallCharacteristicsFieldSpecified;
            }
            set
            {
                this.mediaCallCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool callCharacteristics
        {
            get
            {
                return this.callCharacteristicsField;
            }
            set
            {
                this.callCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified
        {
            get
            {
                return this.callCharacteristicsFieldSpecified;
            }
            set
            {
                this.callCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool establishedConnectionInfo
        {
            get
            {
                return this.establishedConnectionInfoField;
            }
            set
            {
                this.establishedConnectionInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool establishedConnectionInfoSpecified
        {
            get
            {
                return this.establishedConnectionInfoFieldSpecified;
            }
            set
            {
                this.establishedConnectionInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool subjectOfCall
        {
            get
            {
                return this.subjectOfCallField;
            }
            set
            {
                this.subjectOfCallField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified
        {
            get
            {
                return this.subjectOfCallFieldSpecified;
            }
            set
            {
                this.subjectOfCallFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool messageInfo
        {
            get
            {
                return this.messageInfoField;
            }
            set
            {
                this.messageInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInfoSpecified
        {
            get
            {
                return this.messageInfoFieldSpecified;
            }
            set
            {
                this.messageInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool languagePreferences
        {
            get
            {
                return this.languagePreferencesField;
            }
            set
            {
                this.languagePreferencesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified
        {
            get
            {
                return this.languagePreferencesFieldSpecified;
            }
            set
            {
                this.languagePreferencesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool deviceHistory
        {
            get
            {
                return this.deviceHistoryField;
            }
            set
            {
                this.deviceHistoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified
        {
            get
            {
                return this.deviceHistoryFieldSpecified;
            }
            set
            {
                this.deviceHistoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool locationInfoList
        {
            get
            {
                return this.locationInfoListField;
            }
            set
            {
                this.locationInfoListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified
        {
            get
            {
                return this.locationInfoListFieldSpecified;
            }
            set
            {
                this.locationInfoListFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class FailedCaps
    {
        private bool originatingNIDConnectionField;

        private bool originatingNIDConnectionFieldSpecified;

        private bool userDataField;

        private bool userDataFieldSpecified;

        private bool servicesPermittedField;

        private bool servicesPermittedFieldSpecified;

        private bool netwCallingDeviceField;

        private bool netwCallingDeviceFieldSpecified;

        private bool netwCalledDeviceField;
        
        private bool netwCalledDeviceFieldSpecified;

        private bool mediaCallCharacteristicsField;
        
        private bool mediaCallCharacteristicsFieldSpecified;

        private bool callCharacteristicsField;
        
        private bool callCharacteristicsFieldSpecified;

        private bool failedConnectionInfoField;
        
        private bool failedConnectionInfoFieldSpecified;

        private bool subjectOfCallField;

        private bool subjectOfCallFieldSpecified;

        private bool messageInfoField;

        private bool messageInfoFieldSpecified;

        private bool languagePreferencesField;

        private bool languagePreferencesFieldSpecified;

        private bool deviceHistoryField;
        
        private bool deviceHistoryFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool callIDOnlyField;

        private bool callIDOnlyFieldSpecified;

        private bool locationInfoListField;

        private bool locationInfoListFieldSpecified;

        /// <remarks/>
        public bool originatingNIDConnection
        {
            get
            {
                return this.originatingNIDConnectionField;
            }
            set
            {
                this.originatingNIDConnectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingNIDConnectionSpecified
        {
            get
            {
                return this.originatingNIDConnectionFieldSpecified;
            }
            set
            {
                this.originatingNIDConnectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool userData
        {
            get
            {
                return this.userDataField;
            }
            set
            {
                this.userDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDataSpecified
        {
            get
            {
                return this.userDataFieldSpecified;
            }
            set
            {
                this.userDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool servicesPermitted
        {
            get
            {
                return this.servicesPermittedField;
            }
            set
            {
                this.servicesPermittedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified
        {
            get
            {
                return this.servicesPermittedFieldSpecified;
            }
            set
            {
                this.servicesPermittedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool netwCallingDevice
        {
            get
            {
                return this.netwCallingDeviceField;
            }
            set
            {
                this.netwCallingDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCallingDeviceSpecified
        {
            get
            {
                return this.netwCallingDeviceFieldSpecified;
            }
            set
            {
                this.netwCallingDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool netwCalledDevice
        {
            get
            {
                return this.netwCalledDeviceField;
            }
            set
            {
                this.netwCalledDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netwCalledDeviceSpecified
        {
            get
            {
                return this.netwCalledDeviceFieldSpecified;
            }
            set
            {
                this.netwCalledDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool mediaCallCharacteristics
        {
            get
            {
                return this.mediaCallCharacteristicsField;
            }
            set
            {
                this.mediaCallCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified
        {
            get
            {
                return this.mediaCallCharacteristicsFieldSpecified;
            }
            set
            {
                this.mediaCallCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool callCharacteristics
        {
            get
            {
                return this.callCharacteristicsField;
            }
            set
            {
                this.callCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified
        {
            get
            {
                return this.callCharacteristicsFieldSpecified;
            }
            set
            {
                this.callCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool failedConnectionInfo
        {
            get
            {
                return this.failedConnectionInfoField;
            }
            set
            {
                this.failedConnectionInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failedConnectionInfoSpecified
        {
            get
            {
                return this.failedConnectionInfoFieldSpecified;
            }
            set
            {
                this.failedConnectionInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool subjectOfCall
        {
            get
            {
                return this.subjectOfCallField;
            }
            set
            {
                this.subjectOfCallField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subjectOfCallSpecified
        {
            get
            {
                return this.subjectOfCallFieldSpecified;
            }
            set
            {
                this.subjectOfCallFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool messageInfo
        {
            get
            {
                return this.messageInfoField;
            }
            set
            {
                this.messageInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageInfoSpecified
        {
            get
            {
                return this.messageInfoFieldSpecified;
            }
            set
            {
                this.messageInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool languagePreferences
        {
            get
            {
                return this.languagePreferencesField;
            }
            set
            {
                this.languagePreferencesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified
        {
            get
            {
                return this.languagePreferencesFieldSpecified;
            }
            set
            {
                this.languagePreferencesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool deviceHistory
        {
            get
            {
                return this.deviceHistoryField;
            }
            set
            {
                this.deviceHistoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceHistorySpecified
        {
            get
            {
                return this.deviceHistoryFieldSpecified;
            }
            set
            {
                this.deviceHistoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool callIDOnly
        {
            get
            {
                return this.callIDOnlyField;
            }
            set
            {
                this.callIDOnlyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callIDOnlySpecified
        {
            get
            {
                return this.callIDOnlyFieldSpecified;
            }
            set
            {
                this.callIDOnlyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool locationInfoList
        {
            get
            {
                return this.locationInfoListField;
            }
            set
            {
                this.locationInfoListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified
        {
            get
            {
                return this.locationInfoListFieldSpecified;
            }
            set
            {
                this.locationInfoListFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class HeldCaps
    {
        private bool correlatorDataField;
        
        private bool correlatorDataFieldSpecified;

        private bool servicesPermittedField;

        private bool servicesPermittedFieldSpecified;

        private bool mediaCallCharacteristicsField;

        private bool mediaCallCharacteristicsFieldSpecified;

        private bool callCharacteristicsField;
        
        private bool callCharacteristicsFieldSpecified;
        
        private bool heldConnectionInfoField; 
        
        private bool heldConnectionInfoFieldSpecified;

        private bool callLinkageDataField;

        private bool callLinkageDataFieldSpecified;

        private bool languagePreferencesField;
        
        private bool languagePreferencesFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool locationInfoListField;

        private bool locationInfoListFieldSpecified;

        /// <remarks/>
        public bool correlatorData
        {
            get
            {
                return this.correlatorDataField;
            }
            set
            {
                this.correlatorDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool correlatorDataSpecified
        {
            get
            {
                return this.correlatorDataFieldSpecified;
            }
            set
            {
                this.correlatorDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool servicesPermitted
        {
            get
            {
                return this.servicesPermittedField;
            }
            set
            {
                this.servicesPermittedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicesPermittedSpecified
        {
            get
            {
                return this.servicesPermittedFieldSpecified;
            }
            set
            {
                this.servicesPermittedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool mediaCallCharacteristics
        {
            get
            {
                return this.mediaCallCharacteristicsField;
            }
            set
            {
                this.mediaCallCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaCallCharacteristicsSpecified
        {
            get
            {
                return this.mediaCallCharacteristicsFieldSpecified;
            }
            set
            {
                this.mediaCallCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool callCharacteristics
        {
            get
            {
                return this.callCharacteristicsField;
            }
            set
            {
                this.callCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCharacteristicsSpecified
        {
            get
            {
                return this.callCharacteristicsFieldSpecified;
            }
            set
            {
                this.callCharacteristicsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool heldConnectionInfo
        {
            get
            {
                return this.heldConnectionInfoField;
            }
            set
            {
                this.heldConnectionInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heldConnectionInfoSpecified
        {
            get
            {
                return this.heldConnectionInfoFieldSpecified;
            }
            set
            {
                this.heldConnectionInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool callLinkageData
        {
            get
            {
                return this.callLinkageDataField;
            }
            set
            {
                this.callLinkageDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLinkageDataSpecified
        {
            get
            {
                return this.callLinkageDataFieldSpecified;
            }
            set
            {
                this.callLinkageDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool languagePreferences
        {
            get
            {
                return this.languagePreferencesField;
            }
            set
            {
                this.languagePreferencesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool languagePreferencesSpecified
        {
            get
            {
                return this.languagePreferencesFieldSpecified;
            }
            set
            {
                this.languagePreferencesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool locationInfoList
        {
            get
            {
                return this.locationInfoListField;
            }
            set
            {
                this.locationInfoListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationInfoListSpecified
        {
            get
            {
                return this.locationInfoListFieldSpecified;
            }
            set
            {
                this.locationInfoListFieldSpecified = value;
            }
        }
    }
}
