namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WIDBBOOverzichtInfiltratieputten {
        
        private XXXOmschrijving20e putNummerField;
        
        private XXXOmschrijving20e nieuwOfBestaandField;
        
        private OmvangWaardeInrichtingsElement[] afmetingenFilterField;
        
        private OmvangWaardeInrichtingsElement[] hoogteaanduidingenFilterField;
        
        private AanvraagWaardeDataType geinstalleerdeCapaciteitField;
        
        private AanvraagWaardeDataType pompCapaciteitField;
        
        private GeometriePunte geometriePuntField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e putNummer {
            get {
                return this.putNummerField;
            }
            set {
                this.putNummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e nieuwOfBestaand {
            get {
                return this.nieuwOfBestaandField;
            }
            set {
                this.nieuwOfBestaandField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("afmetingenFilter", IsNullable=true)]
        public OmvangWaardeInrichtingsElement[] afmetingenFilter {
            get {
                return this.afmetingenFilterField;
            }
            set {
                this.afmetingenFilterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hoogteaanduidingenFilter", IsNullable=true)]
        public OmvangWaardeInrichtingsElement[] hoogteaanduidingenFilter {
            get {
                return this.hoogteaanduidingenFilterField;
            }
            set {
                this.hoogteaanduidingenFilterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType geinstalleerdeCapaciteit {
            get {
                return this.geinstalleerdeCapaciteitField;
            }
            set {
                this.geinstalleerdeCapaciteitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType pompCapaciteit {
            get {
                return this.pompCapaciteitField;
            }
            set {
                this.pompCapaciteitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GeometriePunte geometriePunt {
            get {
                return this.geometriePuntField;
            }
            set {
                this.geometriePuntField = value;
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
