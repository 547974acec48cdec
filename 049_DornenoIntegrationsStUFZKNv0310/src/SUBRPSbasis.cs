namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SUBRPS-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBzknvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBzknvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RPSbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RPSkerngegevens))]
    public class SUBRPSbasis {
        
        private object[] itemsField;
        
        private string entiteittypeField;
        
        [System.Xml.Serialization.XmlElementAttribute("adresBuitenland", typeof(VerblijfBuitenlandGrp))]
        [System.Xml.Serialization.XmlElementAttribute("adresNederland", typeof(CorrespondentieAdresGrpbasis))]
        [System.Xml.Serialization.XmlElementAttribute("bsVesNummerOfId", typeof(BsVesNummerOfIde), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kvkNummer", typeof(KvKNummere), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("naam", typeof(Geslachtsnaame), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("natuurlijkPersoon", typeof(NPSNININGbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("nietNatuurlijkPersoon", typeof(NNPINNbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("vestiging", typeof(VESbasis), IsNullable=false)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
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
