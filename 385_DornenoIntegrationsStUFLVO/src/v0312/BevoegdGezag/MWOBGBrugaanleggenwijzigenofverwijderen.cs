namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGBrugaanleggenwijzigenofverwijderen {
        
        private XXXOmschrijving50e[] typeAanvraagVoorBrugField;
        
        private OmvangWaardeKunstwerk[] afmetingBrugField;
        
        private OmvangWaardeKunstwerk[] hoogteBrugField;
        
        private XXXOmschrijving750e afwerkingOfInrichtingTaludBrughoofdField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVoorBrug")]
        public XXXOmschrijving50e[] typeAanvraagVoorBrug {
            get {
                return this.typeAanvraagVoorBrugField;
            }
            set {
                this.typeAanvraagVoorBrugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingBrug")]
        public OmvangWaardeKunstwerk[] afmetingBrug {
            get {
                return this.afmetingBrugField;
            }
            set {
                this.afmetingBrugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hoogteBrug")]
        public OmvangWaardeKunstwerk[] hoogteBrug {
            get {
                return this.hoogteBrugField;
            }
            set {
                this.hoogteBrugField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e afwerkingOfInrichtingTaludBrughoofd {
            get {
                return this.afwerkingOfInrichtingTaludBrughoofdField;
            }
            set {
                this.afwerkingOfInrichtingTaludBrughoofdField = value;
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
