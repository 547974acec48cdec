namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {

    /// <remarks/>
    public partial class BSNe {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Voornamene {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Voorletterse {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Geslachtsnaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VoorvoegselGeslachtsnaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Telefoonnummere {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Emailadrese {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Straatnaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Huisletteringe {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class KvKNummere {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Huisnummeringe {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Toelichtinge {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Omschrijvinge {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Postcodee {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Huisnummertoevoeginge {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Landcodee {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Identificatiee {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class DocumentTitele {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Handelsnaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Woonplaatsnaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Aanvraagnummere {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AanvraagNaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class PostadresNummere {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Vestigingsnummere {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class StatutaireNaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AdresBuitenlande {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Auteure {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class TypeAdviese {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Geheimhoudinge {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Opmerkingene {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Bestandsnaame {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class DocumenttypeOmschrijvinge {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Soorte {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Datume {
        
        private decimal ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class DatumMetIndicator : Datume {

    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class PostadresTypee {
        
        private bool noValueSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueSpecifiedField;
            }
            set {
                this.noValueSpecifiedField = value;
            }
        }
        
        private PostadresType ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public PostadresType Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Geslachtsaanduidinge {
        
        private Geslachtsaanduiding ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public Geslachtsaanduiding Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VerblijfsadresGrpbasis {
        
        private Postcodee aoapostcodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.postcode")]
        public Postcodee aoapostcode {
            get {
                return this.aoapostcodeField;
            }
            set {
                this.aoapostcodeField = value;
            }
        }
        
        private Huisnummeringe aoahuisnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummer")]
        public Huisnummeringe aoahuisnummer {
            get {
                return this.aoahuisnummerField;
            }
            set {
                this.aoahuisnummerField = value;
            }
        }
        
        private Huisletteringe aoahuisletterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisletter")]
        public Huisletteringe aoahuisletter {
            get {
                return this.aoahuisletterField;
            }
            set {
                this.aoahuisletterField = value;
            }
        }
        
        private Huisnummertoevoeginge aoahuisnummertoevoegingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummertoevoeging")]
        public Huisnummertoevoeginge aoahuisnummertoevoeging {
            get {
                return this.aoahuisnummertoevoegingField;
            }
            set {
                this.aoahuisnummertoevoegingField = value;
            }
        }
        
        private Straatnaame goropenbareRuimteNaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.openbareRuimteNaam")]
        public Straatnaame goropenbareRuimteNaam {
            get {
                return this.goropenbareRuimteNaamField;
            }
            set {
                this.goropenbareRuimteNaamField = value;
            }
        }
        
        private Straatnaame gorstraatnaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam")]
        public Straatnaame gorstraatnaam {
            get {
                return this.gorstraatnaamField;
            }
            set {
                this.gorstraatnaamField = value;
            }
        }
        
        private Woonplaatsnaame wplwoonplaatsNaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam")]
        public Woonplaatsnaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AdresAanduidingGrp {
        
        private Postcodee aoapostcodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.postcode")]
        public Postcodee aoapostcode {
            get {
                return this.aoapostcodeField;
            }
            set {
                this.aoapostcodeField = value;
            }
        }
        
        private Huisnummeringe aoahuisnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummer")]
        public Huisnummeringe aoahuisnummer {
            get {
                return this.aoahuisnummerField;
            }
            set {
                this.aoahuisnummerField = value;
            }
        }
        
        private Huisletteringe aoahuisletterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisletter")]
        public Huisletteringe aoahuisletter {
            get {
                return this.aoahuisletterField;
            }
            set {
                this.aoahuisletterField = value;
            }
        }
        
        private Huisnummertoevoeginge aoahuisnummertoevoegingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aoa.huisnummertoevoeging")]
        public Huisnummertoevoeginge aoahuisnummertoevoeging {
            get {
                return this.aoahuisnummertoevoegingField;
            }
            set {
                this.aoahuisnummertoevoegingField = value;
            }
        }
        
        private Straatnaame goropenbareRuimteNaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.openbareRuimteNaam")]
        public Straatnaame goropenbareRuimteNaam {
            get {
                return this.goropenbareRuimteNaamField;
            }
            set {
                this.goropenbareRuimteNaamField = value;
            }
        }
        
        private Straatnaame gorstraatnaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam")]
        public Straatnaame gorstraatnaam {
            get {
                return this.gorstraatnaamField;
            }
            set {
                this.gorstraatnaamField = value;
            }
        }
        
        private Woonplaatsnaame wplwoonplaatsNaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam")]
        public Woonplaatsnaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VerblijfBuitenlandGrp {
        
        private Landcodee lndlandcodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lnd.landcode")]
        public Landcodee lndlandcode {
            get {
                return this.lndlandcodeField;
            }
            set {
                this.lndlandcodeField = value;
            }
        }
        
        private AdresBuitenlande subadresBuitenland1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.adresBuitenland1")]
        public AdresBuitenlande subadresBuitenland1 {
            get {
                return this.subadresBuitenland1Field;
            }
            set {
                this.subadresBuitenland1Field = value;
            }
        }
        
        private AdresBuitenlande subadresBuitenland2Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.adresBuitenland2")]
        public AdresBuitenlande subadresBuitenland2 {
            get {
                return this.subadresBuitenland2Field;
            }
            set {
                this.subadresBuitenland2Field = value;
            }
        }
        
        private AdresBuitenlande subadresBuitenland3Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.adresBuitenland3")]
        public AdresBuitenlande subadresBuitenland3 {
            get {
                return this.subadresBuitenland3Field;
            }
            set {
                this.subadresBuitenland3Field = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class CorrespondentieAdresGrpbasis {
        
        private Postcodee postcodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("postcode")]
        public Postcodee postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        private Woonplaatsnaame wplwoonplaatsNaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam")]
        public Woonplaatsnaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
            }
        }
        
        private object[] ItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huisletter", typeof(Huisletteringe))]
        [System.Xml.Serialization.XmlElementAttribute("postadresType", typeof(PostadresTypee))]
        [System.Xml.Serialization.XmlElementAttribute("postadresNummer", typeof(PostadresNummere))]
        [System.Xml.Serialization.XmlElementAttribute("huisnummer", typeof(Huisnummeringe))]
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam", typeof(Straatnaame))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class LOCAOAkennisgeving {
        
        private LOCAOAgerelateerde gerelateerdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gerelateerde")]
        public LOCAOAgerelateerde gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class LOCAOAgerelateerde {
        
        private AdresAanduidingGrp adresAanduidingGrpField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adresAanduidingGrp")]
        public AdresAanduidingGrp adresAanduidingGrp {
            get {
                return this.adresAanduidingGrpField;
            }
            set {
                this.adresAanduidingGrpField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class LOCkennisgeving {
        
        private object[] ItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adres", typeof(LOCAOAkennisgeving))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VRGLOCkennisgeving {
        
        private LOCkennisgeving gerelateerdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gerelateerde")]
        public LOCkennisgeving gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VRGAanvraagGegevensGrp {
        
        private Aanvraagnummere aanvraagnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagnummer")]
        public Aanvraagnummere aanvraagnummer {
            get {
                return this.aanvraagnummerField;
            }
            set {
                this.aanvraagnummerField = value;
            }
        }
        
        private Omschrijvinge projectOmschrijvingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("projectOmschrijving")]
        public Omschrijvinge projectOmschrijving {
            get {
                return this.projectOmschrijvingField;
            }
            set {
                this.projectOmschrijvingField = value;
            }
        }
        
        private AanvraagNaame aanvraagNaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagNaam")]
        public AanvraagNaame aanvraagNaam {
            get {
                return this.aanvraagNaamField;
            }
            set {
                this.aanvraagNaamField = value;
            }
        }
        
        private Datume aanvraagdatumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagdatum", typeof(DatumMetIndicator))]
        public Datume aanvraagdatum {
            get {
                return this.aanvraagdatumField;
            }
            set {
                this.aanvraagdatumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class EDCgerelateerde {
        
        private Identificatiee identificatieField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identificatie")]
        public Identificatiee identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        private Omschrijvinge dctomschrijvingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dct.omschrijving")]
        public Omschrijvinge dctomschrijving {
            get {
                return this.dctomschrijvingField;
            }
            set {
                this.dctomschrijvingField = value;
            }
        }
        
        private DocumentTitele titelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("titel")]
        public DocumentTitele titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
            }
        }
        
        private Datume verzenddatumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("verzenddatum")]
        public Datume verzenddatum {
            get {
                return this.verzenddatumField;
            }
            set {
                this.verzenddatumField = value;
            }
        }
        
        private Datume creatiedatumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("creatiedatum")]
        public Datume creatiedatum {
            get {
                return this.creatiedatumField;
            }
            set {
                this.creatiedatumField = value;
            }
        }
        
        private Auteure auteurField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("auteur")]
        public Auteure auteur {
            get {
                return this.auteurField;
            }
            set {
                this.auteurField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class EDCisEen {
        
        private EDCgerelateerde gerelateerdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gerelateerde")]
        public EDCgerelateerde gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class EDCkennisgeving {
        
        private EDCisEen isEenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isEen")]
        public EDCisEen isEen {
            get {
                return this.isEenField;
            }
            set {
                this.isEenField = value;
            }
        }
        
        private Geheimhoudinge valtOnderGeheimhoudingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valtOnderGeheimhouding")]
        public Geheimhoudinge valtOnderGeheimhouding {
            get {
                return this.valtOnderGeheimhoudingField;
            }
            set {
                this.valtOnderGeheimhoudingField = value;
            }
        }
        
        private Opmerkingene opmerkingenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("opmerkingen")]
        public Opmerkingene opmerkingen {
            get {
                return this.opmerkingenField;
            }
            set {
                this.opmerkingenField = value;
            }
        }
        
        private DocumenttypeOmschrijvinge[] documenttypeomschrijvinggeneriekField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documenttype-omschrijving-generiek")]
        public DocumenttypeOmschrijvinge[] documenttypeomschrijvinggeneriek {
            get {
                return this.documenttypeomschrijvinggeneriekField;
            }
            set {
                this.documenttypeomschrijvinggeneriekField = value;
            }
        }
        
        private Bestandsnaame bestandsnaamOrigineelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bestandsnaamOrigineel")]
        public Bestandsnaame bestandsnaamOrigineel {
            get {
                return this.bestandsnaamOrigineelField;
            }
            set {
                this.bestandsnaamOrigineelField = value;
            }
        }
        
        private Bestandsnaame bestandsnaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bestandsnaam")]
        public Bestandsnaame bestandsnaam {
            get {
                return this.bestandsnaamField;
            }
            set {
                this.bestandsnaamField = value;
            }
        }
        
        private Soorte[] soortField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soort")]
        public Soorte[] soort {
            get {
                return this.soortField;
            }
            set {
                this.soortField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VRGEDCkennisgeving {
        
        private EDCkennisgeving gerelateerdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gerelateerde")]
        public EDCkennisgeving gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class LVOVESbasis {
        
        private Vestigingsnummere vestigingsNummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vestigingsNummer")]
        public Vestigingsnummere vestigingsNummer {
            get {
                return this.vestigingsNummerField;
            }
            set {
                this.vestigingsNummerField = value;
            }
        }
        
        private StatutaireNaame statutaireNaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("statutaireNaam")]
        public StatutaireNaame statutaireNaam {
            get {
                return this.statutaireNaamField;
            }
            set {
                this.statutaireNaamField = value;
            }
        }
        
        private Handelsnaame[] handelsnaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("handelsnaam")]
        public Handelsnaame[] handelsnaam {
            get {
                return this.handelsnaamField;
            }
            set {
                this.handelsnaamField = value;
            }
        }
        
        private Telefoonnummere subtelefoonnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.telefoonnummer")]
        public Telefoonnummere subtelefoonnummer {
            get {
                return this.subtelefoonnummerField;
            }
            set {
                this.subtelefoonnummerField = value;
            }
        }
        
        private Emailadrese subemailadresField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.emailadres")]
        public Emailadrese subemailadres {
            get {
                return this.subemailadresField;
            }
            set {
                this.subemailadresField = value;
            }
        }
        
        private Telefoonnummere subfaxnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.faxnummer")]
        public Telefoonnummere subfaxnummer {
            get {
                return this.subfaxnummerField;
            }
            set {
                this.subfaxnummerField = value;
            }
        }
        
        private object[] ItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("verblijfsadres", typeof(VerblijfsadresGrpbasis))]
        [System.Xml.Serialization.XmlElementAttribute("sub.verblijfBuitenland", typeof(VerblijfBuitenlandGrp))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
        
        private CorrespondentieAdresGrpbasis subcorrespondentieAdresField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.correspondentieAdres")]
        public CorrespondentieAdresGrpbasis subcorrespondentieAdres {
            get {
                return this.subcorrespondentieAdresField;
            }
            set {
                this.subcorrespondentieAdresField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class NPSLVOkennisgeving : NPSNININGbasis {

    }
    
    /// <remarks/>
    public partial class SUBLVOkennisgeving {
        
        private object[] ItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("natuurlijkPersoon", typeof(NPSLVOkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("vestiging", typeof(LVOVESbasis))]
        [System.Xml.Serialization.XmlElementAttribute("kvkNummer", typeof(KvKNummere))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class SUBLVOkerngegevens {
        
        private object[] ItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("natuurlijkPersoon", typeof(NPSLVOkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("vestiging", typeof(LVOVESbasis))]
        [System.Xml.Serialization.XmlElementAttribute("kvkNummer", typeof(KvKNummere))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class VRGSUBkennisgeving {
        
        private SUBLVOkennisgeving gerelateerdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gerelateerde")]
        public SUBLVOkennisgeving gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VRG {
        
        private VRGAanvraagGegevensGrp aanvraagGegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagGegevens")]
        public VRGAanvraagGegevensGrp aanvraagGegevens {
            get {
                return this.aanvraagGegevensField;
            }
            set {
                this.aanvraagGegevensField = value;
            }
        }
        
        private VRGEDCkennisgeving[] heeftBijlageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftBijlage")]
        public VRGEDCkennisgeving[] heeftBijlage {
            get {
                return this.heeftBijlageField;
            }
            set {
                this.heeftBijlageField = value;
            }
        }
        
        private VRGLOCkennisgeving isVoorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isVoor")]
        public VRGLOCkennisgeving isVoor {
            get {
                return this.isVoorField;
            }
            set {
                this.isVoorField = value;
            }
        }
        
        private VRGSUBkennisgeving isAangevraagdDoorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isAangevraagdDoor")]
        public VRGSUBkennisgeving isAangevraagdDoor {
            get {
                return this.isAangevraagdDoorField;
            }
            set {
                this.isAangevraagdDoorField = value;
            }
        }
        
        private VRGSUBkennisgeving heeftGemachtigdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftGemachtigde")]
        public VRGSUBkennisgeving heeftGemachtigde {
            get {
                return this.heeftGemachtigdeField;
            }
            set {
                this.heeftGemachtigdeField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class VRGdocument : VRG {

    }
    
    /// <remarks/>
    public partial class vrgDi01AanvragenAdviesParameters {
        
        private TypeAdviese typeAdviesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAdvies")]
        public TypeAdviese typeAdvies {
            get {
                return this.typeAdviesField;
            }
            set {
                this.typeAdviesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class omvDi01AanbiedenAanvraagUpdate {
        
        private VRG objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class omvDi01AanbiedenAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private omvDi01AanbiedenAanvraagUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public omvDi01AanbiedenAanvraagUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class omvDu01LeverenAanvraagUpdate {
        
        private VRG objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class omvDu01LeverenAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private omvDu01LeverenAanvraagUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public omvDu01LeverenAanvraagUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class wwvDi01AanbiedenAanvraagUpdate {
        
        private VRG objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class wwvDi01AanbiedenAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private wwvDi01AanbiedenAanvraagUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public wwvDi01AanbiedenAanvraagUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class wwvDu01LeverenAanvraagUpdate {
        
        private VRG objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class wwvDu01LeverenAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private wwvDu01LeverenAanvraagUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public wwvDu01LeverenAanvraagUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01AanvragenAdvies {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01AanvragenAdviesParameters parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters")]
        public vrgDi01AanvragenAdviesParameters parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        private VRG aanvraagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraag")]
        public VRG aanvraag {
            get {
                return this.aanvraagField;
            }
            set {
                this.aanvraagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01AanvragenVooroverlegUpdate {
        
        private VRG objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01AanvragenVooroverleg {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01AanvragenVooroverlegParameters parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters")]
        public vrgDi01AanvragenVooroverlegParameters parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        private vrgDi01AanvragenVooroverlegUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01AanvragenVooroverlegUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01AanvragenVooroverlegParameters {
        
        private Datume aanvraagVooroverlegDatumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagVooroverlegDatum")]
        public Datume aanvraagVooroverlegDatum {
            get {
                return this.aanvraagVooroverlegDatumField;
            }
            set {
                this.aanvraagVooroverlegDatumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01IndienenAanvullingUpdate {
        
        private VRGdocument[] objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRGdocument[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01IndienenAanvulling {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01IndienenAanvullingUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01IndienenAanvullingUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01VoegAdviesToeUpdate {
        
        private VRGdocument[] objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRGdocument[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01VoegAdviesToe {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01VoegAdviesToeUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01VoegAdviesToeUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01WijzigGemachtigdeUpdate {
        
        private VRG[] objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01WijzigGemachtigde {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01WijzigGemachtigdeUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01WijzigGemachtigdeUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01IntrekkenAanvraagUpdate {
        
        private VRG objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01IntrekkenAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01IntrekkenAanvraagParameters parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters")]
        public vrgDi01IntrekkenAanvraagParameters parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        private vrgDi01IntrekkenAanvraagUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01IntrekkenAanvraagUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
        
        private SUBLVOkerngegevens verzoekerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("verzoeker")]
        public SUBLVOkerngegevens verzoeker {
            get {
                return this.verzoekerField;
            }
            set {
                this.verzoekerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01IntrekkenAanvraagParameters {
        
        private Datume datumIntrekkenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datumIntrekken")]
        public Datume datumIntrekken {
            get {
                return this.datumIntrekkenField;
            }
            set {
                this.datumIntrekkenField = value;
            }
        }
        
        private Toelichtinge toelichtingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("toelichting")]
        public Toelichtinge toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01VerwijderenAanvraagUpdate {
        
        private VRG objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRG @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01VerwijderenAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01VerwijderenAanvraagParameters parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters")]
        public vrgDi01VerwijderenAanvraagParameters parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        private vrgDi01VerwijderenAanvraagUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01VerwijderenAanvraagUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
        
        private SUBLVOkerngegevens verzoekerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("verzoeker")]
        public SUBLVOkerngegevens verzoeker {
            get {
                return this.verzoekerField;
            }
            set {
                this.verzoekerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01VerwijderenAanvraagParameters {
        
        private Datume datumVerwijderenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datumVerwijderen")]
        public Datume datumVerwijderen {
            get {
                return this.datumVerwijderenField;
            }
            set {
                this.datumVerwijderenField = value;
            }
        }
        
        private Toelichtinge toelichtingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("toelichting")]
        public Toelichtinge toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public enum PostadresType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        Value0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        Value1,
    }
}
