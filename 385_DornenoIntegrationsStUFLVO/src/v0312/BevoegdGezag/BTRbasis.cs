#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRLVOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRsubtypeMDWOEHkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BTRkerngegevens))]
    public partial class BTRbasis {
        
        private object[] itemsField;
        
        private string entiteittypeField;
        
        public BTRbasis() {
            this.entiteittypeField = "BTR";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adresBinnenland", typeof(AdrGrpbasis))]
        [System.Xml.Serialization.XmlElementAttribute("adresBuitenland", typeof(VerblijfBuitenlandGrp))]
        [System.Xml.Serialization.XmlElementAttribute("identificatie", typeof(Identificatiee))]
        [System.Xml.Serialization.XmlElementAttribute("naam", typeof(Geslachtsnaame))]
        [System.Xml.Serialization.XmlElementAttribute("medewerker", typeof(MDWbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("natuurlijkPersoon", typeof(NPSNININGbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("nietNatuurlijkPersoon", typeof(NNPINNbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("organisatorischeEenheid", typeof(OEHbasis), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("vestiging", typeof(VESbasis))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
    }
}

#pragma warning restore 1591
