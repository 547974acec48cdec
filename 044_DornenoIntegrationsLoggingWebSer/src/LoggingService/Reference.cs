namespace Dorneno.Integrations.Logging.WebServiceAppender.LoggingService
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void LogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.integrations.dorneno.com/Log4NetWebServiceAppender")]
    public class WebServiceCommunicationInformation
    {

        private string apiKeyField;

        private string contextInformationField;

        private string levelField;

        private string messageField;

        private string loggerNameField;

        private string locationInfoField;

        private string exceptionSerializedAsStringField;

        public WebServiceCommunicationInformation() { }

        public string ApiKey
        {
            get
            {
                return this.apiKeyField;
            }
            set
            {
                this.apiKeyField = value;
            }
        }

        public string ContextInformation
        {
            get
            {
                return this.contextInformationField;
            }
            set
            {
                this.contextInformationField = value;
            }
        }

        public string Level
        {
            get
            {
                return this.levelField;
            }
            set
            {
                this.levelField = value;
            }
        }

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        public string LoggerName
        {
            get
            {
                return this.loggerNameField;
            }
            set
            {
                this.loggerNameField = value;
            }
        }

        public string LocationInfo
        {
            get
            {
                return this.locationInfoField;
            }
            set
            {
                this.locationInfoField = value;
            }
        }

        public string ExceptionSerializedAsString
        {
            get
            {
                return this.exceptionSerializedAsStringField;
            }
            set
            {
                this.exceptionSerializedAsStringField = value;
            }
        }
    }
}
