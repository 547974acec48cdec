namespace Dorneno.Integrations.StUF {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class BaseStuurgegevens {
        
        private Berichtcode berichtcodeField;
        
        private Systeem zenderField;
        
        private Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private string crossRefnummerField;
        
        /// <remarks/>
        public Berichtcode berichtcode {
            get {
                return this.berichtcodeField;
            }
            set {
                this.berichtcodeField = value;
            }
        }
        
        /// <remarks/>
        public Systeem zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        /// <remarks/>
        public Systeem ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        /// <remarks/>
        public string referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        /// <remarks/>
        public string tijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }
        
        /// <remarks/>
        public string crossRefnummer {
            get {
                return this.crossRefnummerField;
            }
            set {
                this.crossRefnummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Systeem {
        
        private string organisatieField;
        
        private string applicatieField;
        
        /// <remarks/>
        public string organisatie {
            get {
                return this.organisatieField;
            }
            set {
                this.organisatieField = value;
            }
        }
        
        /// <remarks/>
        public string applicatie {
            get {
                return this.applicatieField;
            }
            set {
                this.applicatieField = value;
            }
        }

        /// <remarks/>
        public string administratie { get; set; }

        /// <remarks/>
        public string gebruiker { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo02Bericht {
        
        private Fo02BerichtStuurgegevens stuurgegevensField;
        
        private Foutbericht bodyField;
        
        /// <remarks/>
        public Fo02BerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public Foutbericht body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo02BerichtStuurgegevens : BaseStuurgegevens {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo03Bericht {
        
        private Fo03BerichtStuurgegevens stuurgegevensField;
        
        private Foutbericht bodyField;
        
        /// <remarks/>
        public Fo03BerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public Foutbericht body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo03BerichtStuurgegevens : BaseStuurgegevens {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Bv02Bericht {
        
        private Bv02BerichtStuurgegevens stuurgegevensField;
        
        /// <remarks/>
        public Bv02BerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private string[] meldingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Bv02BerichtStuurgegevens : BaseStuurgegevens {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Bv03Bericht {
        
        private Bv03BerichtStuurgegevens stuurgegevensField;
        
        /// <remarks/>
        public Bv03BerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Bv03BerichtStuurgegevens : BaseStuurgegevens {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Foutbericht {
        
        private string codeField;
        
        private Foutplek plekField;
        
        private string omschrijvingField;
        
        private FoutdetailsXML detailsXMLField;
        
        private string detailsField;
        
        /// <remarks/>
        public string details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public Foutplek plek {
            get {
                return this.plekField;
            }
            set {
                this.plekField = value;
            }
        }
        
        /// <remarks/>
        public string omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public FoutdetailsXML detailsXML {
            get {
                return this.detailsXMLField;
            }
            set {
                this.detailsXMLField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class FoutdetailsXML {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum Berichtcode {
        
        /// <remarks/>
        Bv02,
        
        /// <remarks/>
        Bv03,
        
        /// <remarks/>
        Fo02,
        
        /// <remarks/>
        Fo03,

        /// <remarks/>
        Bv01,

        /// <remarks/>
        La01,

        /// <remarks/>
        Fo01,
        
        /// <remarks/>
        Di02,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Di01")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        Lk01,
        
        /// <remarks/>
        Lk02,

        /// <remarks/>
        Lv01,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Du02")]
        Bericht07,

        /// <remarks>The synchronous acknowledgement (Bv02) under the name the free messages use.</remarks>
        Bericht01 = Bv02,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum Foutplek {
        
        /// <remarks/>
        C,
        
        /// <remarks/>
        server,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum NoValue {
        
        /// <remarks/>
        nietOndersteund,
        
        /// <remarks/>
        onbekend,

        /// <remarks/>
        geenWaarde,

        /// <remarks/>
        waardeOnbekend,

        /// <remarks/>
        vastgesteldOnbekend,

        /// <remarks/>
        nietGeautoriseerd,

        /// <remarks/>
        geenWaardeOnbekend,

        /// <remarks/>
        Gemarkeerdalsonbekend,

        /// <remarks/>
        Item2,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Bv01BerichtStuurgegevens : BaseStuurgegevens {
        /// <remarks/>
        public string entiteittype { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo01BerichtStuurgegevens : BaseStuurgegevens {
        /// <remarks/>
        public string entiteittype { get; set; }
    }

    /// <summary>
    /// StUF 0301 formats shared by the StUF messages.
    /// </summary>
    public static class StufConstant {
        /// <summary>A StUF Tijdstip: year to milliseconds.</summary>
        public const string DateTimeFormat = "yyyyMMddHHmmssfff";
    }

    /// <summary>
    /// The StUF entiteittype of the case's role relations.
    /// </summary>
    public static class StufEntiteitXokType {
        public const string ZAKBTRINI = "ZAKBTRINI";
        public const string ZAKBTRBLH = "ZAKBTRBLH";
        public const string ZAKBTRGMC = "ZAKBTRGMC";
        public const string ZAKBTROVR = "ZAKBTROVR";
    }
}
