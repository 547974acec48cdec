using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWGAanleggenvankabelsofleidingen
    {

        private XXXOmschrijving100e typeAanlegLocatieField;

        private XXXOmschrijving20e doorkruisendeBoringField;

        private XXXOmschrijving100e[] soortEnTypeKabelLeidingField;

        private AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDrukField;

        private XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeidingField;

        private XXXOmschrijving20e gasleidingDrukSpecificatieField;

        private XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_otherField;

        private XXXOmschrijving150e soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving100e typeAanlegLocatie
        {
            get
            {
                return this.typeAanlegLocatieField;
            }
            set
            {
                this.typeAanlegLocatieField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e doorkruisendeBoring
        {
            get
            {
                return this.doorkruisendeBoringField;
            }
            set
            {
                this.doorkruisendeBoringField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortEnTypeKabelLeiding")]
        public XXXOmschrijving100e[] soortEnTypeKabelLeiding
        {
            get
            {
                return this.soortEnTypeKabelLeidingField;
            }
            set
            {
                this.soortEnTypeKabelLeidingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDruk
        {
            get
            {
                return this.soortEnTypeKabelLeidingleidingDrukField;
            }
            set
            {
                this.soortEnTypeKabelLeidingleidingDrukField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeiding
        {
            get
            {
                return this.soortEnTypeKabelLeidingsoortDrukLeidingField;
            }
            set
            {
                this.soortEnTypeKabelLeidingsoortDrukLeidingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving20e gasleidingDrukSpecificatie
        {
            get
            {
                return this.gasleidingDrukSpecificatieField;
            }
            set
            {
                this.gasleidingDrukSpecificatieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_other
        {
            get
            {
                return this.soortDrukLeiding_soortDrukLeiding_otherField;
            }
            set
            {
                this.soortDrukLeiding_soortDrukLeiding_otherField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XXXOmschrijving150e soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_other
        {
            get
            {
                return this.soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField;
            }
            set
            {
                this.soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField = value;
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
