namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AGBWijzigenbestaandsysteem {
        
        private Datume geplandeStartdatumField;
        
        private XXXOmschrijving750e ontwerperGeslotenBodemenergiesysteemField;
        
        private XXXOmschrijving20e ontwerperTelefoonnummerField;
        
        private XXXOmschrijving50e ontwerperEmailField;
        
        private XXXOmschrijving50e certificaatnummerOntwerperField;
        
        private XXXOmschrijving150e bedrijfsnaamUitvoerderField;
        
        private XXXOmschrijving20e uitvoerderTelefoonnummerField;
        
        private XXXOmschrijving50e uitvoerderEmailField;
        
        private XXXOmschrijving50e certificaatnummerUitvoerderField;
        
        private XXXOmschrijving20e wijzigingBestaandSysteemField;
        
        private XXXOmschrijving750e omschrijfWijzigingField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public Datume GeplandeStartdatum {
            get {
                return this.geplandeStartdatumField;
            }
            set {
                this.geplandeStartdatumField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e OntwerperGeslotenBodemenergiesysteem {
            get {
                return this.ontwerperGeslotenBodemenergiesysteemField;
            }
            set {
                this.ontwerperGeslotenBodemenergiesysteemField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e OntwerperTelefoonnummer {
            get {
                return this.ontwerperTelefoonnummerField;
            }
            set {
                this.ontwerperTelefoonnummerField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e OntwerperEmail {
            get {
                return this.ontwerperEmailField;
            }
            set {
                this.ontwerperEmailField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e CertificaatnummerOntwerper {
            get {
                return this.certificaatnummerOntwerperField;
            }
            set {
                this.certificaatnummerOntwerperField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e BedrijfsnaamUitvoerder {
            get {
                return this.bedrijfsnaamUitvoerderField;
            }
            set {
                this.bedrijfsnaamUitvoerderField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e UitvoerderTelefoonnummer {
            get {
                return this.uitvoerderTelefoonnummerField;
            }
            set {
                this.uitvoerderTelefoonnummerField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e UitvoerderEmail {
            get {
                return this.uitvoerderEmailField;
            }
            set {
                this.uitvoerderEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e CertificaatnummerUitvoerder {
            get {
                return this.certificaatnummerUitvoerderField;
            }
            set {
                this.certificaatnummerUitvoerderField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e WijzigingBestaandSysteem {
            get {
                return this.wijzigingBestaandSysteemField;
            }
            set {
                this.wijzigingBestaandSysteemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijfWijziging {
            get {
                return this.omschrijfWijzigingField;
            }
            set {
                this.omschrijfWijzigingField = value;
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
