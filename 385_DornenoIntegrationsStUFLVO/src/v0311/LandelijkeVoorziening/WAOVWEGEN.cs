namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WAOVWEGEN {
        
        private XXXOmschrijving750e werkzaamhedenTbvAanlegWegField;
        
        private XXXOmschrijving20e grondAfgevoerdAndereLocatieField;
        
        private XXXNonNegativeInteger10e grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField;
        
        private XXXOmschrijving50e grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField;
        
        private XXXOmschrijving20e obstakelsAanwezigWerkWerkzaamheidField;
        
        private XXXOmschrijving50e afmetingenVanDeWegField;
        
        private XXXOmschrijving20e rapportArcheologischeWaardeField;
        
        private XXXOmschrijving20e wegaanleggenProvincialeWegField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e WerkzaamhedenTbvAanlegWeg {
            get {
                return this.werkzaamhedenTbvAanlegWegField;
            }
            set {
                this.werkzaamhedenTbvAanlegWegField = value;
            }
        }
        
        public XXXOmschrijving20e GrondAfgevoerdAndereLocatie {
            get {
                return this.grondAfgevoerdAndereLocatieField;
            }
            set {
                this.grondAfgevoerdAndereLocatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e GrondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrond {
            get {
                return this.grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField;
            }
            set {
                this.grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e GrondAfgevoerdAndereLocatie_AdresAfvoerlocatie {
            get {
                return this.grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField;
            }
            set {
                this.grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField = value;
            }
        }
        
        public XXXOmschrijving20e ObstakelsAanwezigWerkWerkzaamheid {
            get {
                return this.obstakelsAanwezigWerkWerkzaamheidField;
            }
            set {
                this.obstakelsAanwezigWerkWerkzaamheidField = value;
            }
        }
        
        public XXXOmschrijving50e AfmetingenVanDeWeg {
            get {
                return this.afmetingenVanDeWegField;
            }
            set {
                this.afmetingenVanDeWegField = value;
            }
        }
        
        public XXXOmschrijving20e RapportArcheologischeWaarde {
            get {
                return this.rapportArcheologischeWaardeField;
            }
            set {
                this.rapportArcheologischeWaardeField = value;
            }
        }
        
        public XXXOmschrijving20e WegaanleggenProvincialeWeg {
            get {
                return this.wegaanleggenProvincialeWegField;
            }
            set {
                this.wegaanleggenProvincialeWegField = value;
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
