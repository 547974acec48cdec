// Message classes of the GEB message batch (Berichten) schema that the BB library sends.
namespace Dorneno.BB.GEBMessageBatch.Request {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01", IsNullable=false)]
    public partial class Berichten {
        
        private BerichtenBatchInformatie batchInformatieField;
        
        private Bericht[] berichtField;
        
        /// <remarks/>
        public BerichtenBatchInformatie BatchInformatie {
            get {
                return this.batchInformatieField;
            }
            set {
                this.batchInformatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bericht", Namespace="http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01")]
        public Bericht[] Bericht {
            get {
                return this.berichtField;
            }
            set {
                this.berichtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01")]
    public partial class BerichtenBatchInformatie {
        
        private string batchIDField;
        
        private System.DateTime aanmaakDatumField;
        
        private string berichtLeverancierIDField;
        
        /// <remarks/>
        public string BatchID {
            get {
                return this.batchIDField;
            }
            set {
                this.batchIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AanmaakDatum {
            get {
                return this.aanmaakDatumField;
            }
            set {
                this.aanmaakDatumField = value;
            }
        }
        
        /// <remarks/>
        public string BerichtLeverancierID {
            get {
                return this.berichtLeverancierIDField;
            }
            set {
                this.berichtLeverancierIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01", IsNullable=false)]
    public partial class Bericht {
        
        private BerichtBerichtInformatie berichtInformatieField;
        
        private BerichtBijlage[] bijlagenField;
        
        /// <remarks/>
        public BerichtBerichtInformatie BerichtInformatie {
            get {
                return this.berichtInformatieField;
            }
            set {
                this.berichtInformatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Bijlage", IsNullable=false)]
        public BerichtBijlage[] Bijlagen {
            get {
                return this.bijlagenField;
            }
            set {
                this.bijlagenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01")]
    public partial class BerichtBerichtInformatie {
        
        private string batchIDField;
        
        private string berichtIDField;
        
        private string berichtTypeField;
        
        private System.DateTime publicatieDatumField;
        
        private string onderwerpField;
        
        private string berichtTekstField;
        
        private string referentieField;
        
        private string gebruikerIDField;
        
        private BerichtBerichtInformatieSoortGebruiker soortGebruikerField;
        
        /// <remarks/>
        public string BatchID {
            get {
                return this.batchIDField;
            }
            set {
                this.batchIDField = value;
            }
        }
        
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
        public string BerichtType {
            get {
                return this.berichtTypeField;
            }
            set {
                this.berichtTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PublicatieDatum {
            get {
                return this.publicatieDatumField;
            }
            set {
                this.publicatieDatumField = value;
            }
        }
        
        /// <remarks/>
        public string Onderwerp {
            get {
                return this.onderwerpField;
            }
            set {
                this.onderwerpField = value;
            }
        }
        
        /// <remarks/>
        public string BerichtTekst {
            get {
                return this.berichtTekstField;
            }
            set {
                this.berichtTekstField = value;
            }
        }
        
        /// <remarks/>
        public string Referentie {
            get {
                return this.referentieField;
            }
            set {
                this.referentieField = value;
            }
        }
        
        /// <remarks/>
        public string GebruikerID {
            get {
                return this.gebruikerIDField;
            }
            set {
                this.gebruikerIDField = value;
            }
        }
        
        /// <remarks/>
        public BerichtBerichtInformatieSoortGebruiker SoortGebruiker {
            get {
                return this.soortGebruikerField;
            }
            set {
                this.soortGebruikerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01")]
    public enum BerichtBerichtInformatieSoortGebruiker {
        
        /// <remarks/>
        Burger,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01")]
    public partial class BerichtBijlage {
        
        private BerichtBijlageBijlageType bijlageTypeField;
        
        private string omschrijvingField;
        
        private int volgordeField;
        
        private byte[] inhoudField;
        
        /// <remarks/>
        public BerichtBijlageBijlageType BijlageType {
            get {
                return this.bijlageTypeField;
            }
            set {
                this.bijlageTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public int Volgorde {
            get {
                return this.volgordeField;
            }
            set {
                this.volgordeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Inhoud {
            get {
                return this.inhoudField;
            }
            set {
                this.inhoudField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01")]
    public enum BerichtBijlageBijlageType {
        
        /// <remarks/>
        BrievenbusService,
    }
    
}
