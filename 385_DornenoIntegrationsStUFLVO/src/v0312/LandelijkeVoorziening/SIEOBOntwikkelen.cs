using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SIEOBOntwikkelen
    {

        private XXXOmschrijving20e ontwikkelingenTeVerwachtenField;

        private XXXOmschrijving750e ontwikkelingenOmschrijvingField;

        private XXXOmschrijving750e stopzettingMaatregelVoorzieningField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e ontwikkelingenTeVerwachten
        {
            get
            {
                return this.ontwikkelingenTeVerwachtenField;
            }
            set
            {
                this.ontwikkelingenTeVerwachtenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving750e ontwikkelingenOmschrijving
        {
            get
            {
                return this.ontwikkelingenOmschrijvingField;
            }
            set
            {
                this.ontwikkelingenOmschrijvingField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving750e stopzettingMaatregelVoorziening
        {
            get
            {
                return this.stopzettingMaatregelVoorzieningField;
            }
            set
            {
                this.stopzettingMaatregelVoorzieningField = value;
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
