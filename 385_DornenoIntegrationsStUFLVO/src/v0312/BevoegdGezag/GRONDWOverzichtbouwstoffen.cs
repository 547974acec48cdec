using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class GRONDWOverzichtbouwstoffen {
        
        private XXXOmschrijving150e naamOfNummerPartijBouwField;
        
        private XXXOmschrijving150e aardBouwstofBouwField;
        
        private XXXOmschrijving150e herkomstBouwField;
        
        private XXXOmschrijving150e kwaliteitBouwField;
        
        private XXXOmschrijving150e toepassingBouwField;
        
        private XXXNonNegativeInteger6e toegepasteHoeveelheidm3BouwField;
        
        private XXXNonNegativeInteger6e diepteBenedenMaaiveldmBouwField;
        
        private XXXNonNegativeInteger6e laagdikteBovenMaaiveldmBouwField;
        
        private XXXOmschrijving20e opslagBouwstofBinnenGebiedField;
        
        private XXXOmschrijving150e wijzeBouwVanOpslagField;

        private XXXOmschrijving50e opslagBouwstofBinnenGebied_BouwOpslaghoeveelheidField;

        private XXXOmschrijving20e overslagBouwstofBinnenGebiedField;

        private XXXOmschrijving150e wijzeVanBouwOverslagField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public XXXOmschrijving150e NaamOfNummerPartijBouw {
            get {
                return this.naamOfNummerPartijBouwField;
            }
            set {
                this.naamOfNummerPartijBouwField = value;
            }
        }
        
        public XXXOmschrijving150e AardBouwstofBouw {
            get {
                return this.aardBouwstofBouwField;
            }
            set {
                this.aardBouwstofBouwField = value;
            }
        }
        
        public XXXOmschrijving150e HerkomstBouw {
            get {
                return this.herkomstBouwField;
            }
            set {
                this.herkomstBouwField = value;
            }
        }
        
        public XXXOmschrijving150e KwaliteitBouw {
            get {
                return this.kwaliteitBouwField;
            }
            set {
                this.kwaliteitBouwField = value;
            }
        }
        
        public XXXOmschrijving150e ToepassingBouw {
            get {
                return this.toepassingBouwField;
            }
            set {
                this.toepassingBouwField = value;
            }
        }
        
        public XXXNonNegativeInteger6e ToegepasteHoeveelheidm3Bouw {
            get {
                return this.toegepasteHoeveelheidm3BouwField;
            }
            set {
                this.toegepasteHoeveelheidm3BouwField = value;
            }
        }
        
        public XXXNonNegativeInteger6e DiepteBenedenMaaiveldmBouw {
            get {
                return this.diepteBenedenMaaiveldmBouwField;
            }
            set {
                this.diepteBenedenMaaiveldmBouwField = value;
            }
        }
        
        public XXXNonNegativeInteger6e LaagdikteBovenMaaiveldmBouw {
            get {
                return this.laagdikteBovenMaaiveldmBouwField;
            }
            set {
                this.laagdikteBovenMaaiveldmBouwField = value;
            }
        }
        
        public XXXOmschrijving20e OpslagBouwstofBinnenGebied {
            get {
                return this.opslagBouwstofBinnenGebiedField;
            }
            set {
                this.opslagBouwstofBinnenGebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WijzeBouwVanOpslag {
            get {
                return this.wijzeBouwVanOpslagField;
            }
            set {
                this.wijzeBouwVanOpslagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving50e OpslagBouwstofBinnenGebied_BouwOpslaghoeveelheid {
            get {
                return this.opslagBouwstofBinnenGebied_BouwOpslaghoeveelheidField;
            }
            set {
                this.opslagBouwstofBinnenGebied_BouwOpslaghoeveelheidField = value;
            }
        }

        public XXXOmschrijving20e OverslagBouwstofBinnenGebied {
            get {
                return this.overslagBouwstofBinnenGebiedField;
            }
            set {
                this.overslagBouwstofBinnenGebiedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving150e WijzeVanBouwOverslag {
            get {
                return this.wijzeVanBouwOverslagField;
            }
            set {
                this.wijzeVanBouwOverslagField = value;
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
