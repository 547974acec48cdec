namespace Dorneno.BAG.BAGLV2 {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public class WoonplaatsBron {
        
        private Bron bronField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
        public Bron Bron {
            get {
                return this.bronField;
            }
            set {
                this.bronField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public class WoonplaatsTijdvakgeldigheid {
        
        private Tijdvakgeldigheid tijdvakgeldigheidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/IMBAG-typen/v20150501")]
        public Tijdvakgeldigheid Tijdvakgeldigheid {
            get {
                return this.tijdvakgeldigheidField;
            }
            set {
                this.tijdvakgeldigheidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
    public class WoonplaatsRegistratie {
        
        private Verwerking verwerkingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/verwerking/v20150501")]
        public Verwerking Verwerking {
            get {
                return this.verwerkingField;
            }
            set {
                this.verwerkingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDVBOSproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NUMSproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRSproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBOproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ADOproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NUMproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRproduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLproduct))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public abstract class _product {
        
        private string productcodeField;
        
        /// <remarks/>
        public string productcode {
            get {
                return this.productcodeField;
            }
            set {
                this.productcodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-VBOS-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class PNDVBOSproduct : _product {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OpenbareRuimte", typeof(OpenbareRuimte), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("Pand", typeof(Pand), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("Verblijfsobject", typeof(Verblijfsobject), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NUMS-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class NUMSproduct : _product {
        
        private Nummeraanduiding[] nummeraanduidingField;
        
        private OpenbareRuimte[] openbareRuimteField;
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Nummeraanduiding", Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public Nummeraanduiding[] Nummeraanduiding {
            get {
                return this.nummeraanduidingField;
            }
            set {
                this.nummeraanduidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OpenbareRuimte", Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public OpenbareRuimte[] OpenbareRuimte {
            get {
                return this.openbareRuimteField;
            }
            set {
                this.openbareRuimteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OPRS-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class OPRSproduct : _product {
        
        private OpenbareRuimte[] openbareRuimteField;
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OpenbareRuimte", Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public OpenbareRuimte[] OpenbareRuimte {
            get {
                return this.openbareRuimteField;
            }
            set {
                this.openbareRuimteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class PNDproduct : _product {
        
        private Pand pandField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public Pand Pand {
            get {
                return this.pandField;
            }
            set {
                this.pandField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VBO-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class VBOproduct : _product {
        
        private Verblijfsobject verblijfsobjectField;
        
        private OpenbareRuimte[] openbareRuimteField;
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public Verblijfsobject Verblijfsobject {
            get {
                return this.verblijfsobjectField;
            }
            set {
                this.verblijfsobjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OpenbareRuimte", Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public OpenbareRuimte[] OpenbareRuimte {
            get {
                return this.openbareRuimteField;
            }
            set {
                this.openbareRuimteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ADO-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class ADOproduct : _product {
        
        private ADOproductAdo adoField;
        
        private OpenbareRuimte[] openbareRuimteField;
        
        private object[] itemsField;
        
        /// <remarks/>
        public ADOproductAdo ado {
            get {
                return this.adoField;
            }
            set {
                this.adoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OpenbareRuimte", Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public OpenbareRuimte[] OpenbareRuimte {
            get {
                return this.openbareRuimteField;
            }
            set {
                this.openbareRuimteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class ADOproductAdo {
        
        private _AdresseerbaarObject itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ligplaats", typeof(Ligplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("Standplaats", typeof(Standplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("Verblijfsobject", typeof(Verblijfsobject), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public _AdresseerbaarObject Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NUM-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class NUMproduct : _product {
        
        private Nummeraanduiding nummeraanduidingField;
        
        private OpenbareRuimte openbareRuimteField;
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public Nummeraanduiding Nummeraanduiding {
            get {
                return this.nummeraanduidingField;
            }
            set {
                this.nummeraanduidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public OpenbareRuimte OpenbareRuimte {
            get {
                return this.openbareRuimteField;
            }
            set {
                this.openbareRuimteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OPR-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class OPRproduct : _product {
        
        private OpenbareRuimte openbareRuimteField;
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        public OpenbareRuimte OpenbareRuimte {
            get {
                return this.openbareRuimteField;
            }
            set {
                this.openbareRuimteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WPL-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
    public class WPLproduct : _product {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Woonplaats", typeof(Woonplaats), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-apd/v20150501")]
        [System.Xml.Serialization.XmlElementAttribute("WoonplaatsZonderGeo", typeof(WoonplaatsZonderGeo), Namespace="http://www.kadaster.nl/schemas/IMBAG/adressengebouwen-nogeo/v20150501")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/generiek-extern/procesresultaat/v20110922")]
    public class Melding {
        
        private string codeField;
        
        private string omschrijvingField;
        
        private string severityCodeField;
        
        public Melding() {
            this.severityCodeField = "INFO";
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
        public string omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public string SeverityCode {
            get {
                return this.severityCodeField;
            }
            set {
                this.severityCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/generiek-extern/procesresultaat/v20110922")]
    public class ProcesVerwerking {
        
        private string procesVerwerkingCodeField;
        
        private string severityCodeField;
        
        private Melding[] meldingField;
        
        public ProcesVerwerking() {
            this.procesVerwerkingCodeField = "1";
            this.severityCodeField = "INFO";
        }
        
        /// <remarks/>
        public string ProcesVerwerkingCode {
            get {
                return this.procesVerwerkingCodeField;
            }
            set {
                this.procesVerwerkingCodeField = value;
            }
        }
        
        /// <remarks/>
        public string SeverityCode {
            get {
                return this.severityCodeField;
            }
            set {
                this.severityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Melding")]
        public Melding[] Melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaatPNDVBO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaatPND))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaatVBO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaatADO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaatNUM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaatOPR))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectBevragenApdResultaatWPL))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20150501")]
    public class ObjectBevragenApdResultaat {
        
        private ProcesVerwerking procesVerwerkingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kadaster.nl/schemas/generiek-extern/procesresultaat/v20110922")]
        public ProcesVerwerking ProcesVerwerking {
            get {
                return this.procesVerwerkingField;
            }
            set {
                this.procesVerwerkingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResultaat-PND-VBO", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20" +
        "150501")]
    public class ObjectBevragenApdResultaatPNDVBO : ObjectBevragenApdResultaat {
        
        private PNDVBOSproduct[] pNDVBOSproductField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PND-VBOS-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
        public PNDVBOSproduct[] PNDVBOSproduct {
            get {
                return this.pNDVBOSproductField;
            }
            set {
                this.pNDVBOSproductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResultaat-PND", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20" +
        "150501")]
    public class ObjectBevragenApdResultaatPND : ObjectBevragenApdResultaat {
        
        private PNDproduct[] pNDproductField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PND-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
        public PNDproduct[] PNDproduct {
            get {
                return this.pNDproductField;
            }
            set {
                this.pNDproductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResultaat-VBO", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20" +
        "150501")]
    public class ObjectBevragenApdResultaatVBO : ObjectBevragenApdResultaat {
        
        private VBOproduct[] vBOproductField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VBO-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
        public VBOproduct[] VBOproduct {
            get {
                return this.vBOproductField;
            }
            set {
                this.vBOproductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResultaat-ADO", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20" +
        "150501")]
    public class ObjectBevragenApdResultaatADO : ObjectBevragenApdResultaat {
        
        private ADOproduct[] aDOproductField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ADO-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
        public ADOproduct[] ADOproduct {
            get {
                return this.aDOproductField;
            }
            set {
                this.aDOproductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResultaat-NUM", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20" +
        "150501")]
    public class ObjectBevragenApdResultaatNUM : ObjectBevragenApdResultaat {
        
        private NUMproduct[] nUMproductField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NUM-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
        public NUMproduct[] NUMproduct {
            get {
                return this.nUMproductField;
            }
            set {
                this.nUMproductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResultaat-OPR", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20" +
        "150501")]
    public class ObjectBevragenApdResultaatOPR : ObjectBevragenApdResultaat {
        
        private OPRproduct[] oPRproductField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OPR-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
        public OPRproduct[] OPRproduct {
            get {
                return this.oPRproductField;
            }
            set {
                this.oPRproductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectBevragenApdResultaat-WPL", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-apd-resultaat/v20" +
        "150501")]
    public class ObjectBevragenApdResultaatWPL : ObjectBevragenApdResultaat {
        
        private WPLproduct[] wPLproductField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WPL-product", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-producten-apd/v20150501")]
        public WPLproduct[] WPLproduct {
            get {
                return this.wPLproductField;
            }
            set {
                this.wPLproductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-ID", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
    public class PNDID {
        
        private string[] pandIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pandId")]
        public string[] pandId {
            get {
                return this.pandIdField;
            }
            set {
                this.pandIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NUM-postcodeAdres", Namespace="http://www.kadaster.nl/schemas/bag-verstrekkingen/bevragingen-selecties/v20150501")]
    public class NUMpostcodeAdres {
        
        private string postcodeField;
        
        private string huisnummerField;
        
        private string huisnummertoevoegingField;
        
        private string huisletterField;
        
        /// <remarks/>
        public string postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        /// <remarks/>
        public string huisnummertoevoeging {
            get {
                return this.huisnummertoevoegingField;
            }
            set {
                this.huisnummertoevoegingField = value;
            }
        }
        
        /// <remarks/>
        public string huisletter {
            get {
                return this.huisletterField;
            }
            set {
                this.huisletterField = value;
            }
        }
    }
}
