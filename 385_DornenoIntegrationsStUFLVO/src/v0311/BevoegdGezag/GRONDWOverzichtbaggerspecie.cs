namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GRONDWOverzichtbaggerspecie {
        
        private XXXOmschrijving150e naamOfNummerPartijBaggerField;
        
        private XXXOmschrijving150e herkomstBaggerField;
        
        private XXXOmschrijving150e kwaliteitBaggerField;
        
        private XXXOmschrijving150e toepassingBaggerField;
        
        private XXXNonNegativeInteger6e toegepasteHoeveelheidBaggerspecieM3JaarField;
        
        private XXXNonNegativeInteger6e oppervlakteBaggerspecieField;
        
        private XXXNonNegativeInteger6e diepteBenedenMaaiveldmBaggerspecieField;
        
        private XXXNonNegativeInteger6e laagdikteBovenMaaiveldBaggerspecieField;
        
        private XXXOmschrijving20e opslagBaggerspecieBinnenGebiedField;
        
        private XXXOmschrijving150e wijzeVanBaggerOpslagField;
        
        private XXXOmschrijving50e opslagBaggerspecieBinnenGebied_OpslaghoeveelheidBaggerField;
        
        private XXXOmschrijving20e overslagBaggerspecieBinnenGebiedField;
        
        private XXXOmschrijving150e wijzeVanBaggerOverslagField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamOfNummerPartijBagger {
            get {
                return this.naamOfNummerPartijBaggerField;
            }
            set {
                this.naamOfNummerPartijBaggerField = value;
            }
        }
        
        public XXXOmschrijving150e HerkomstBagger {
            get {
                return this.herkomstBaggerField;
            }
            set {
                this.herkomstBaggerField = value;
            }
        }
        
        public XXXOmschrijving150e KwaliteitBagger {
            get {
                return this.kwaliteitBaggerField;
            }
            set {
                this.kwaliteitBaggerField = value;
            }
        }
        
        public XXXOmschrijving150e ToepassingBagger {
            get {
                return this.toepassingBaggerField;
            }
            set {
                this.toepassingBaggerField = value;
            }
        }
        
        public XXXNonNegativeInteger6e ToegepasteHoeveelheidBaggerspecieM3Jaar {
            get {
                return this.toegepasteHoeveelheidBaggerspecieM3JaarField;
            }
            set {
                this.toegepasteHoeveelheidBaggerspecieM3JaarField = value;
            }
        }
        
        public XXXNonNegativeInteger6e OppervlakteBaggerspecie {
            get {
                return this.oppervlakteBaggerspecieField;
            }
            set {
                this.oppervlakteBaggerspecieField = value;
            }
        }
        
        public XXXNonNegativeInteger6e DiepteBenedenMaaiveldmBaggerspecie {
            get {
                return this.diepteBenedenMaaiveldmBaggerspecieField;
            }
            set {
                this.diepteBenedenMaaiveldmBaggerspecieField = value;
            }
        }
        
        public XXXNonNegativeInteger6e LaagdikteBovenMaaiveldBaggerspecie {
            get {
                return this.laagdikteBovenMaaiveldBaggerspecieField;
            }
            set {
                this.laagdikteBovenMaaiveldBaggerspecieField = value;
            }
        }
        
        public XXXOmschrijving20e OpslagBaggerspecieBinnenGebied {
            get {
                return this.opslagBaggerspecieBinnenGebiedField;
            }
            set {
                this.opslagBaggerspecieBinnenGebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WijzeVanBaggerOpslag {
            get {
                return this.wijzeVanBaggerOpslagField;
            }
            set {
                this.wijzeVanBaggerOpslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e OpslagBaggerspecieBinnenGebied_OpslaghoeveelheidBagger {
            get {
                return this.opslagBaggerspecieBinnenGebied_OpslaghoeveelheidBaggerField;
            }
            set {
                this.opslagBaggerspecieBinnenGebied_OpslaghoeveelheidBaggerField = value;
            }
        }
        
        public XXXOmschrijving20e OverslagBaggerspecieBinnenGebied {
            get {
                return this.overslagBaggerspecieBinnenGebiedField;
            }
            set {
                this.overslagBaggerspecieBinnenGebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WijzeVanBaggerOverslag {
            get {
                return this.wijzeVanBaggerOverslagField;
            }
            set {
                this.wijzeVanBaggerOverslagField = value;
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
