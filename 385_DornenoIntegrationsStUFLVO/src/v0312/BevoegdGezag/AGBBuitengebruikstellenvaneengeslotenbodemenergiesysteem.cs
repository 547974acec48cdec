namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AGBBuitengebruikstellenvaneengeslotenbodemenergiesysteem {
        
        private Datume datumBuitenGebruikstellingField;
        
        private XXXOmschrijving150e bedrijfsnaamVanDeUitvoerderField;
        
        private XXXOmschrijving20e telefoonnummerVanDeUitvoerderField;
        
        private XXXOmschrijving50e emailadresVanDeUitvoerderField;
        
        private XXXOmschrijving50e certificaatnummerVanDeUitvoerderField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public Datume DatumBuitenGebruikstelling {
            get {
                return this.datumBuitenGebruikstellingField;
            }
            set {
                this.datumBuitenGebruikstellingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e BedrijfsnaamVanDeUitvoerder {
            get {
                return this.bedrijfsnaamVanDeUitvoerderField;
            }
            set {
                this.bedrijfsnaamVanDeUitvoerderField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e TelefoonnummerVanDeUitvoerder {
            get {
                return this.telefoonnummerVanDeUitvoerderField;
            }
            set {
                this.telefoonnummerVanDeUitvoerderField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e EmailadresVanDeUitvoerder {
            get {
                return this.emailadresVanDeUitvoerderField;
            }
            set {
                this.emailadresVanDeUitvoerderField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e CertificaatnummerVanDeUitvoerder {
            get {
                return this.certificaatnummerVanDeUitvoerderField;
            }
            set {
                this.certificaatnummerVanDeUitvoerderField = value;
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
