namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGNatuurontwikkelenofinrichten {
        
        private XXXOmschrijving100e[] typeOntwikkelenInrichtenNatuurField;
        
        private OmvangWaardeWater lengteNatuurvriendelijkeOeverField;
        
        private XXXOmschrijving750e inrichtenNatuur_omschrijvingMaterialenBeplantingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeOntwikkelenInrichtenNatuur")]
        public XXXOmschrijving100e[] typeOntwikkelenInrichtenNatuur {
            get {
                return this.typeOntwikkelenInrichtenNatuurField;
            }
            set {
                this.typeOntwikkelenInrichtenNatuurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWater lengteNatuurvriendelijkeOever {
            get {
                return this.lengteNatuurvriendelijkeOeverField;
            }
            set {
                this.lengteNatuurvriendelijkeOeverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e InrichtenNatuur_omschrijvingMaterialenBeplanting {
            get {
                return this.inrichtenNatuur_omschrijvingMaterialenBeplantingField;
            }
            set {
                this.inrichtenNatuur_omschrijvingMaterialenBeplantingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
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
