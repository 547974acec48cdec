namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUMilieuzorg {

        private XXXOmschrijving20e mZSAanwezigField;

        private XXXOmschrijving20e mZSGecertificeerdField;

        private XXXOmschrijving20e[] normCertificeringField;

        private Datume normCertificering_CertificeringsDatumNENField;

        private Datume normCertificering_CertificeringsDatumEMASField;

        private XXXOmschrijving750e mZSAanwezig_ElementenGeertificeerdField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e MZSAanwezig {
            get {
                return this.mZSAanwezigField;
            }
            set {
                this.mZSAanwezigField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving20e MZSGecertificeerd {
            get {
                return this.mZSGecertificeerdField;
            }
            set {
                this.mZSGecertificeerdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NormCertificering", IsNullable = true)]
        public XXXOmschrijving20e[] NormCertificering {
            get {
                return this.normCertificeringField;
            }
            set {
                this.normCertificeringField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Datume NormCertificering_CertificeringsDatumNEN {
            get {
                return this.normCertificering_CertificeringsDatumNENField;
            }
            set {
                this.normCertificering_CertificeringsDatumNENField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Datume NormCertificering_CertificeringsDatumEMAS {
            get {
                return this.normCertificering_CertificeringsDatumEMASField;
            }
            set {
                this.normCertificering_CertificeringsDatumEMASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving750e MZSAanwezig_ElementenGeertificeerd {
            get {
                return this.mZSAanwezig_ElementenGeertificeerdField;
            }
            set {
                this.mZSAanwezig_ElementenGeertificeerdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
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
