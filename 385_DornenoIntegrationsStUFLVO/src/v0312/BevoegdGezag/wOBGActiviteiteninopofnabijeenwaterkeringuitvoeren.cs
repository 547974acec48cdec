namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WOBGActiviteiteninopofnabijeenwaterkeringuitvoeren {
        
        private XXXOmschrijving100e[] typeActiviteitInOpNabijWaterkeringField;
        
        private XXXOmschrijving150e typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoortField;
        
        private XXXNonNegativeInteger6e typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantalField;
        
        private Datume typeActiviteitInOpNabijstartdatumWedstrijdOfEvenementField;
        
        private Datume typeActiviteitInOpNabijeinddatumWedstrijdOfEvenementField;
        
        private XXXOmschrijving150e typeActiviteitInOpNabijaanbrengenBomenBeplantingField;
        
        private XXXOmschrijving150e typeActiviteitInOpNabijverwijderenBomenBeplantingField;
        
        private XXXOmschrijving20e typeActiviteitInOpNabijdoorkruisendeBoringSonderingField;
        
        private XXXOmschrijving150e typeActiviteit_typeActiviteitInOpNabijWaterkering_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeActiviteitInOpNabijWaterkering")]
        public XXXOmschrijving100e[] typeActiviteitInOpNabijWaterkering {
            get {
                return this.typeActiviteitInOpNabijWaterkeringField;
            }
            set {
                this.typeActiviteitInOpNabijWaterkeringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoort {
            get {
                return this.typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoortField;
            }
            set {
                this.typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantal {
            get {
                return this.typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantalField;
            }
            set {
                this.typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume typeActiviteitInOpNabijstartdatumWedstrijdOfEvenement {
            get {
                return this.typeActiviteitInOpNabijstartdatumWedstrijdOfEvenementField;
            }
            set {
                this.typeActiviteitInOpNabijstartdatumWedstrijdOfEvenementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume typeActiviteitInOpNabijeinddatumWedstrijdOfEvenement {
            get {
                return this.typeActiviteitInOpNabijeinddatumWedstrijdOfEvenementField;
            }
            set {
                this.typeActiviteitInOpNabijeinddatumWedstrijdOfEvenementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteitInOpNabijaanbrengenBomenBeplanting {
            get {
                return this.typeActiviteitInOpNabijaanbrengenBomenBeplantingField;
            }
            set {
                this.typeActiviteitInOpNabijaanbrengenBomenBeplantingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteitInOpNabijverwijderenBomenBeplanting {
            get {
                return this.typeActiviteitInOpNabijverwijderenBomenBeplantingField;
            }
            set {
                this.typeActiviteitInOpNabijverwijderenBomenBeplantingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e typeActiviteitInOpNabijdoorkruisendeBoringSondering {
            get {
                return this.typeActiviteitInOpNabijdoorkruisendeBoringSonderingField;
            }
            set {
                this.typeActiviteitInOpNabijdoorkruisendeBoringSonderingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteit_typeActiviteitInOpNabijWaterkering_other {
            get {
                return this.typeActiviteit_typeActiviteitInOpNabijWaterkering_otherField;
            }
            set {
                this.typeActiviteit_typeActiviteitInOpNabijWaterkering_otherField = value;
            }
        }
        
        /// <remarks/>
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
