// Message classes of the GEB processing response (BerichtVerwerkResponse) schema that the response service receives.
namespace Dorneno.BB.GEBMessageBatch.Response {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01", IsNullable=false)]
    public partial class BerichtVerwerkResponse {
        
        private BerichtVerwerkResponseBatchInformatie batchInformatieField;
        
        private BerichtVerwerkResponseBericht[] berichtenField;
        
        /// <remarks/>
        public BerichtVerwerkResponseBatchInformatie BatchInformatie {
            get {
                return this.batchInformatieField;
            }
            set {
                this.batchInformatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Bericht", IsNullable=false)]
        public BerichtVerwerkResponseBericht[] Berichten {
            get {
                return this.berichtenField;
            }
            set {
                this.berichtenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01")]
    public partial class BerichtVerwerkResponseBatchInformatie {
        
        private string batchIDField;
        
        /// <remarks/>
        public string BatchID {
            get {
                return this.batchIDField;
            }
            set {
                this.batchIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01")]
    public partial class BerichtVerwerkResponseBericht {
        
        private string berichtIDField;
        
        private string verwerkingsCodeField;
        
        /// <remarks/>
        public string BerichtID {
            get {
                return this.berichtIDField;
            }
            set {
                this.berichtIDField = value;
            }
        }
        
        /// <remarks/>
        public string VerwerkingsCode {
            get {
                return this.verwerkingsCodeField;
            }
            set {
                this.verwerkingsCodeField = value;
            }
        }
    }
    
}
