using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class GRONDWOverzichtschadelijkestoffen {
        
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
        
        private XXXOmschrijving150e wijzeVanStoffenOpslagField;

        private XXXOmschrijving50e opslagBinnenGebied_StoffenOpslaghoeveelheidField;

        private XXXOmschrijving20e overslagStofBinnenGebiedField;

        private XXXOmschrijving150e wijzeVanStoffenOverslagField;
        
        private XXXOmschrijving150e wijzeVanVervoerStofField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public XXXOmschrijving150e NaamSchadelijkeStof {
            get {
                return this.naamSchadelijkeStofField;
            }
            set {
                this.naamSchadelijkeStofField = value;
            }
        }
        
        public XXXOmschrijving50e klasse {
            get {
                return this.klasseField;
            }
            set {
                this.klasseField = value;
            }
        }
        
        public XXXOmschrijving150e Gebruiksdoel {
            get {
                return this.gebruiksdoelField;
            }
            set {
                this.gebruiksdoelField = value;
            }
        }
        
        public XXXOmschrijving150e Verbruikeenheidoppervlaktejaar {
            get {
                return this.verbruikeenheidoppervlaktejaarField;
            }
            set {
                this.verbruikeenheidoppervlaktejaarField = value;
            }
        }
        
        public XXXNonNegativeInteger6e GebruiksfrequentieaantalKeerjaar {
            get {
                return this.gebruiksfrequentieaantalKeerjaarField;
            }
            set {
                this.gebruiksfrequentieaantalKeerjaarField = value;
            }
        }
        
        public XXXOmschrijving50e OppervlakteStof {
            get {
                return this.oppervlakteStofField;
            }
            set {
                this.oppervlakteStofField = value;
            }
        }
        
        public XXXOmschrijving150e WijzeVanToepassingStof {
            get {
                return this.wijzeVanToepassingStofField;
            }
            set {
                this.wijzeVanToepassingStofField = value;
            }
        }
        
        public XXXOmschrijving150e VerpakkingStof {
            get {
                return this.verpakkingStofField;
            }
            set {
                this.verpakkingStofField = value;
            }
        }
        
        public XXXOmschrijving150e InhoudVerpakkingStof {
            get {
                return this.inhoudVerpakkingStofField;
            }
            set {
                this.inhoudVerpakkingStofField = value;
            }
        }
        
        public XXXOmschrijving20e StofOpslagBinnenGebied {
            get {
                return this.stofOpslagBinnenGebiedField;
            }
            set {
                this.stofOpslagBinnenGebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WijzeVanStoffenOpslag {
            get {
                return this.wijzeVanStoffenOpslagField;
            }
            set {
                this.wijzeVanStoffenOpslagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving50e OpslagBinnenGebied_StoffenOpslaghoeveelheid {
            get {
                return this.opslagBinnenGebied_StoffenOpslaghoeveelheidField;
            }
            set {
                this.opslagBinnenGebied_StoffenOpslaghoeveelheidField = value;
            }
        }

        public XXXOmschrijving20e OverslagStofBinnenGebied {
            get {
                return this.overslagStofBinnenGebiedField;
            }
            set {
                this.overslagStofBinnenGebiedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving150e WijzeVanStoffenOverslag {
            get {
                return this.wijzeVanStoffenOverslagField;
            }
            set {
                this.wijzeVanStoffenOverslagField = value;
            }
        }

        public XXXOmschrijving150e WijzeVanVervoerStof {
            get {
                return this.wijzeVanVervoerStofField;
            }
            set {
                this.wijzeVanVervoerStofField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
