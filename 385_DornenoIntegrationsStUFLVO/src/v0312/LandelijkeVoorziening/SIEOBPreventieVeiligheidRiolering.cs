using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SIEOBPreventieVeiligheidRiolering
    {

        private XXXOmschrijving20e richtlijnIPPCVanToepassingField;

        private XXXOmschrijving750e noticePF_IPPCPDFField;

        private XXXOmschrijving750e richtlijnIPPCVanToepassing_specifiekeCategorieInIPPCField;

        private XXXOmschrijving20e veiligheidsRapportBRZOField;

        private XXXOmschrijving20e risicoBeoordelingCIWField;

        private XXXOmschrijving20e bedrijfsNoodplanOpgesteldField;

        private XXXOmschrijving20e[] andereAansluitingenField;

        private XXXOmschrijving750e andereAansluitingen_naamAnderAangeslotenBedrijfField;

        private XXXNonNegativeInteger3e andereAansluitingen_aantalAangeslotenWoningenField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e richtlijnIPPCVanToepassing
        {
            get
            {
                return this.richtlijnIPPCVanToepassingField;
            }
            set
            {
                this.richtlijnIPPCVanToepassingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving750e noticePF_IPPCPDF
        {
            get
            {
                return this.noticePF_IPPCPDFField;
            }
            set
            {
                this.noticePF_IPPCPDFField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving750e richtlijnIPPCVanToepassing_specifiekeCategorieInIPPC
        {
            get
            {
                return this.richtlijnIPPCVanToepassing_specifiekeCategorieInIPPCField;
            }
            set
            {
                this.richtlijnIPPCVanToepassing_specifiekeCategorieInIPPCField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e veiligheidsRapportBRZO
        {
            get
            {
                return this.veiligheidsRapportBRZOField;
            }
            set
            {
                this.veiligheidsRapportBRZOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving20e risicoBeoordelingCIW
        {
            get
            {
                return this.risicoBeoordelingCIWField;
            }
            set
            {
                this.risicoBeoordelingCIWField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e bedrijfsNoodplanOpgesteld
        {
            get
            {
                return this.bedrijfsNoodplanOpgesteldField;
            }
            set
            {
                this.bedrijfsNoodplanOpgesteldField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("andereAansluitingen")]
        public XXXOmschrijving20e[] andereAansluitingen
        {
            get
            {
                return this.andereAansluitingenField;
            }
            set
            {
                this.andereAansluitingenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving750e andereAansluitingen_naamAnderAangeslotenBedrijf
        {
            get
            {
                return this.andereAansluitingen_naamAnderAangeslotenBedrijfField;
            }
            set
            {
                this.andereAansluitingen_naamAnderAangeslotenBedrijfField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXNonNegativeInteger3e andereAansluitingen_aantalAangeslotenWoningen
        {
            get
            {
                return this.andereAansluitingen_aantalAangeslotenWoningenField;
            }
            set
            {
                this.andereAansluitingen_aantalAangeslotenWoningenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable = false)]
        public ExtraElementenExtraElement[] extraElementen
        {
            get
            {
                return this.extraElementenField;
            }
            set
            {
                this.extraElementenField = value;
            }
        }
    }
}
