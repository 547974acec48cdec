using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Availability.GroupWise
{
    [XmlType(Namespace = "http://schemas.novell.com/2005/01/GroupWise/types")]
    [GeneratedCode("System.Xml", "4.0.30319.17929")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlInclude(typeof(Recipient))]
    [XmlInclude(typeof(ProxyUser))]
    [XmlInclude(typeof(From))]
    [XmlInclude(typeof(FreeBusyInfo))]
    [XmlInclude(typeof(AccessRightEntry))]
    [XmlInclude(typeof(AccessControlListEntry))]
    [XmlInclude(typeof(FolderACLEntry))]
    public class NameAndEmail
    {
        private string displayNameField;
        private string emailField;
        private string uuidField;

        public string displayName
        {
            get => this.displayNameField;
            set => this.displayNameField = value;
        }

        public string email
        {
            get => this.emailField;
            set => this.emailField = value;
        }

        public string uuid
        {
            get => this.uuidField;
            set => this.uuidField = value;
        }
    }

    [XmlType(Namespace = "http://schemas.novell.com/2005/01/GroupWise/types")]
    [GeneratedCode("System.Xml", "4.0.30319.17929")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Recipient : NameAndEmail
    {
        private DistributionType distTypeField;
        private RecipientType recipTypeField;
        private RecipientStatus recipientStatusField;
        private AcceptLevel acceptLevelField;
        private bool acceptLevelFieldSpecified;

        public Recipient()
        {
            this.distTypeField = DistributionType.TO;
            this.recipTypeField = RecipientType.User;
        }

        [DefaultValue(DistributionType.TO)]
        public DistributionType distType
        {
            get => this.distTypeField;
            set => this.distTypeField = value;
        }

        [DefaultValue(RecipientType.User)]
        public RecipientType recipType
        {
            get => this.recipTypeField;
            set => this.recipTypeField = value;
        }

        public RecipientStatus recipientStatus
        {
            get => this.recipientStatusField;
            set => this.recipientStatusField = value;
        }

        public AcceptLevel acceptLevel
        {
            get => this.acceptLevelField;
            set => this.acceptLevelField = value;
        }

        [XmlIgnore]
        public bool acceptLevelSpecified
        {
            get => this.acceptLevelFieldSpecified;
            set => this.acceptLevelFieldSpecified = value;
        }
    }
}
