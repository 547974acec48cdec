using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SIEOBBedrijfsomstandighedenenmeting
    {

        private XXXOmschrijving20e bedrijfsOmstandighedenAanwezigField;

        private XXXOmschrijving750e vaststellenLozingField;

        private XXXOmschrijving750e rapporterenLozingField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e bedrijfsOmstandighedenAanwezig
        {
            get
            {
                return this.bedrijfsOmstandighedenAanwezigField;
            }
            set
            {
                this.bedrijfsOmstandighedenAanwezigField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving750e vaststellenLozing
        {
            get
            {
                return this.vaststellenLozingField;
            }
            set
            {
                this.vaststellenLozingField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving750e rapporterenLozing
        {
            get
            {
                return this.rapporterenLozingField;
            }
            set
            {
                this.rapporterenLozingField = value;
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
