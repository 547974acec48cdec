namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MWGAanleggennatuurvriendelijkeoever {
        
        private OmvangWaardeWater lengteNatuurvriendelijkeOeverField;
        
        private XXXOmschrijving750e omschrijvingMaterialenBeplantingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public OmvangWaardeWater lengteNatuurvriendelijkeOever {
            get {
                return this.lengteNatuurvriendelijkeOeverField;
            }
            set {
                this.lengteNatuurvriendelijkeOeverField = value;
            }
        }
        
        public XXXOmschrijving750e omschrijvingMaterialenBeplanting {
            get {
                return this.omschrijvingMaterialenBeplantingField;
            }
            set {
                this.omschrijvingMaterialenBeplantingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
}
