namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWOverzichtschadelijkestoffen {
        
        private XXXOmschrijving150e naamSchadelijkeStofField;
        
        private XXXOmschrijving50e klasseField;
        
        private XXXOmschrijving150e gebruiksdoelField;
        
        private XXXOmschrijving150e verbruikeenheidoppervlaktejaarField;
        
        private XXXNonNegativeInteger6e gebruiksfrequentieaantalKeerjaarField;
        
        private XXXOmschrijving50e oppervlakteStofField;
        
        private XXXOmschrijving150e wijzeVanToepassingStofField;
        
        private XXXOmschrijving150e verpakkingStofField;
        
        private XXXOmschrijving150e inhoudVerpakkingStofField;
        
        private XXXOmschrijving20e stofOpslagBinnenGebiedField;
        
        private XXXOmschrijving750e wijzeVanStoffenOpslagField;
        
        private XXXOmschrijving50e opslagBinnenGebied_StoffenOpslaghoeveelheidField;
        
        private XXXOmschrijving20e overslagStofBinnenGebiedField;
        
        private XXXOmschrijving150e wijzeVanStoffenOverslagField;
        
        private XXXOmschrijving150e wijzeVanVervoerStofField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e NaamSchadelijkeStof {
            get {
                return this.naamSchadelijkeStofField;
            }
            set {
                this.naamSchadelijkeStofField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e klasse {
            get {
                return this.klasseField;
            }
            set {
                this.klasseField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e Gebruiksdoel {
            get {
                return this.gebruiksdoelField;
            }
            set {
                this.gebruiksdoelField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e Verbruikeenheidoppervlaktejaar {
            get {
                return this.verbruikeenheidoppervlaktejaarField;
            }
            set {
                this.verbruikeenheidoppervlaktejaarField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e GebruiksfrequentieaantalKeerjaar {
            get {
                return this.gebruiksfrequentieaantalKeerjaarField;
            }
            set {
                this.gebruiksfrequentieaantalKeerjaarField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e OppervlakteStof {
            get {
                return this.oppervlakteStofField;
            }
            set {
                this.oppervlakteStofField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e WijzeVanToepassingStof {
            get {
                return this.wijzeVanToepassingStofField;
            }
            set {
                this.wijzeVanToepassingStofField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e VerpakkingStof {
            get {
                return this.verpakkingStofField;
            }
            set {
                this.verpakkingStofField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e InhoudVerpakkingStof {
            get {
                return this.inhoudVerpakkingStofField;
            }
            set {
                this.inhoudVerpakkingStofField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e StofOpslagBinnenGebied {
            get {
                return this.stofOpslagBinnenGebiedField;
            }
            set {
                this.stofOpslagBinnenGebiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e WijzeVanStoffenOpslag {
            get {
                return this.wijzeVanStoffenOpslagField;
            }
            set {
                this.wijzeVanStoffenOpslagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e OpslagBinnenGebied_StoffenOpslaghoeveelheid {
            get {
                return this.opslagBinnenGebied_StoffenOpslaghoeveelheidField;
            }
            set {
                this.opslagBinnenGebied_StoffenOpslaghoeveelheidField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e OverslagStofBinnenGebied {
            get {
                return this.overslagStofBinnenGebiedField;
            }
            set {
                this.overslagStofBinnenGebiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WijzeVanStoffenOverslag {
            get {
                return this.wijzeVanStoffenOverslagField;
            }
            set {
                this.wijzeVanStoffenOverslagField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e WijzeVanVervoerStof {
            get {
                return this.wijzeVanVervoerStofField;
            }
            set {
                this.wijzeVanVervoerStofField = value;
            }
        }
        
        /// <remarks/>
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
