// The StUF-DCR result reception contract (DcV 2014-03-18) that 051 implements: declared nowhere in the first
// commit, written in generated style from its callers, with only the members they use (and the sender's
// parties, which the acknowledgement hands back).
namespace IWKingProxy.DcV_20140318 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310", ConfigurationName="IWKingProxy.DcV_20140318.IOntvangResultaat")]
    public interface IOntvangResultaat {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/ontvangDocumentcreatieResultaatDi01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo03Bericht), Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        OntvangDocumentcreatieResultaatDi01Response OntvangDocumentcreatieResultaatDi01(OntvangDocumentcreatieResultaatDi01Request request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class OntvangDocumentcreatieResultaatDi01Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="verstrekDocumentcreatieResultaatDi01", Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310", Order=0)]
        public VerstrekDocumentcreatieResultaatDi01 VerstrekDocumentcreatieResultaatDi01;
        
        public OntvangDocumentcreatieResultaatDi01Request() {
        }
        
        public OntvangDocumentcreatieResultaatDi01Request(VerstrekDocumentcreatieResultaatDi01 VerstrekDocumentcreatieResultaatDi01) {
            this.VerstrekDocumentcreatieResultaatDi01 = VerstrekDocumentcreatieResultaatDi01;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class OntvangDocumentcreatieResultaatDi01Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=0)]
        public Bv03Bericht Bv03Bericht;
        
        public OntvangDocumentcreatieResultaatDi01Response() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Systeem {
        
        private string organisatieField;
        
        private string applicatieField;
        
        private string administratieField;
        
        private string gebruikerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("organisatie", Order=0)]
        public string Organisatie {
            get {
                return this.organisatieField;
            }
            set {
                this.organisatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("applicatie", Order=1)]
        public string Applicatie {
            get {
                return this.applicatieField;
            }
            set {
                this.applicatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("administratie", Order=2)]
        public string Administratie {
            get {
                return this.administratieField;
            }
            set {
                this.administratieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gebruiker", Order=3)]
        public string Gebruiker {
            get {
                return this.gebruikerField;
            }
            set {
                this.gebruikerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum Berichtcode {
        
        /// <remarks/>
        Bv03,
        
        /// <remarks/>
        Di01,
        
        /// <remarks/>
        Fo03,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Stuurgegevens {
        
        private Berichtcode berichtcodeField;
        
        private Systeem zenderField;
        
        private Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private string crossRefnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("berichtcode", Order=0)]
        public Berichtcode Berichtcode {
            get {
                return this.berichtcodeField;
            }
            set {
                this.berichtcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zender", Order=1)]
        public Systeem Zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ontvanger", Order=2)]
        public Systeem Ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("referentienummer", Order=3)]
        public string Referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tijdstipBericht", Order=4)]
        public string TijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("crossRefnummer", Order=5)]
        public string CrossRefnummer {
            get {
                return this.crossRefnummerField;
            }
            set {
                this.crossRefnummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Bv03BerichtStuurgegevens {
        
        private Berichtcode berichtcodeField;
        
        private Systeem zenderField;
        
        private Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private string crossRefnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("berichtcode", Order=0)]
        public Berichtcode Berichtcode {
            get {
                return this.berichtcodeField;
            }
            set {
                this.berichtcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zender", Order=1)]
        public Systeem Zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ontvanger", Order=2)]
        public Systeem Ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("referentienummer", Order=3)]
        public string Referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tijdstipBericht", Order=4)]
        public string TijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("crossRefnummer", Order=5)]
        public string CrossRefnummer {
            get {
                return this.crossRefnummerField;
            }
            set {
                this.crossRefnummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo03BerichtStuurgegevens {
        
        private Berichtcode berichtcodeField;
        
        private Systeem zenderField;
        
        private Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private string crossRefnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("berichtcode", Order=0)]
        public Berichtcode Berichtcode {
            get {
                return this.berichtcodeField;
            }
            set {
                this.berichtcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zender", Order=1)]
        public Systeem Zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ontvanger", Order=2)]
        public Systeem Ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("referentienummer", Order=3)]
        public string Referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tijdstipBericht", Order=4)]
        public string TijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("crossRefnummer", Order=5)]
        public string CrossRefnummer {
            get {
                return this.crossRefnummerField;
            }
            set {
                this.crossRefnummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Bv03Bericht {
        
        private Bv03BerichtStuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens", Order=0)]
        public Bv03BerichtStuurgegevens Stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum Foutplek {
        
        /// <remarks/>
        client,
        
        /// <remarks/>
        server,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class FoutdetailsXML {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Foutbericht {
        
        private string codeField;
        
        private Foutplek plekField;
        
        private string omschrijvingField;
        
        private FoutdetailsXML detailsXMLField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code", Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("plek", Order=1)]
        public Foutplek Plek {
            get {
                return this.plekField;
            }
            set {
                this.plekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("omschrijving", Order=2)]
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detailsXML", Order=3)]
        public FoutdetailsXML DetailsXML {
            get {
                return this.detailsXMLField;
            }
            set {
                this.detailsXMLField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo03Bericht {
        
        private Fo03BerichtStuurgegevens stuurgegevensField;
        
        private Foutbericht bodyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens", Order=0)]
        public Fo03BerichtStuurgegevens Stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("body", Order=1)]
        public Foutbericht Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310")]
    public enum CreatieJobStatus {
        
        /// <remarks/>
        klaar,
        
        /// <remarks/>
        onderbroken,
        
        /// <remarks/>
        geannuleerd,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310")]
    public partial class Parameters {
        
        private string jobidentificatieField;
        
        private CreatieJobStatus creatieJobStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("jobidentificatie", Order=0)]
        public string Jobidentificatie {
            get {
                return this.jobidentificatieField;
            }
            set {
                this.jobidentificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("creatieJobStatus", Order=1)]
        public CreatieJobStatus CreatieJobStatus {
            get {
                return this.creatieJobStatusField;
            }
            set {
                this.creatieJobStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="base64Binary", Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310")]
    public partial class Base64Binary {
        
        private byte[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310")]
    public partial class BinaireInhoud : Base64Binary {
        
        private string bestandsnaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("bestandsnaam", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string Bestandsnaam {
            get {
                return this.bestandsnaamField;
            }
            set {
                this.bestandsnaamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310")]
    public partial class Document {
        
        private BinaireInhoud inhoudField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inhoud", Order=0)]
        public BinaireInhoud Inhoud {
            get {
                return this.inhoudField;
            }
            set {
                this.inhoudField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="verstrekDocumentcreatieResultaatDi01", Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310")]
    public partial class VerstrekDocumentcreatieResultaatDi01 {
        
        private Stuurgegevens stuurgegevensField;
        
        private Parameters parametersField;
        
        private Document documentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens", Order=0)]
        public Stuurgegevens Stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters", Order=1)]
        public Parameters Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document", Order=2)]
        public Document Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }
}
