namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WBIOOAOverzichtinstroomvoorzieningen {
        
        private XXXOmschrijving50e naamInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk pompCapaciteitField;
        
        private XXXOmschrijving20e vormInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk[] afmetingInOfUitstroomVzRechthoekField;
        
        private OmvangWaardeKunstwerk afmetingInOfUitstroomVzRondField;
        
        private OmvangWaardeKunstwerk diepteliggingInOfUitstroomVzField;
        
        private AanvraagWaardeDataType afstandNaarOeverField;
        
        private XXXOmschrijving30e variatieInOnttrekkenDebietField;
        
        private AanvraagTijdWaardeDataType maxDebietOnttrekkenField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidVoorjaarField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidZomerField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidNajaarField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidWinterField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving50e naamInOfUitstroomVz {
            get {
                return this.naamInOfUitstroomVzField;
            }
            set {
                this.naamInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeKunstwerk pompCapaciteit {
            get {
                return this.pompCapaciteitField;
            }
            set {
                this.pompCapaciteitField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e vormInOfUitstroomVz {
            get {
                return this.vormInOfUitstroomVzField;
            }
            set {
                this.vormInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingInOfUitstroomVzRechthoek")]
        public OmvangWaardeKunstwerk[] afmetingInOfUitstroomVzRechthoek {
            get {
                return this.afmetingInOfUitstroomVzRechthoekField;
            }
            set {
                this.afmetingInOfUitstroomVzRechthoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeKunstwerk afmetingInOfUitstroomVzRond {
            get {
                return this.afmetingInOfUitstroomVzRondField;
            }
            set {
                this.afmetingInOfUitstroomVzRondField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeKunstwerk diepteliggingInOfUitstroomVz {
            get {
                return this.diepteliggingInOfUitstroomVzField;
            }
            set {
                this.diepteliggingInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandNaarOever {
            get {
                return this.afstandNaarOeverField;
            }
            set {
                this.afstandNaarOeverField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving30e variatieInOnttrekkenDebiet {
            get {
                return this.variatieInOnttrekkenDebietField;
            }
            set {
                this.variatieInOnttrekkenDebietField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxDebietOnttrekken {
            get {
                return this.maxDebietOnttrekkenField;
            }
            set {
                this.maxDebietOnttrekkenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidVoorjaar {
            get {
                return this.maxWaterHoeveelheidVoorjaarField;
            }
            set {
                this.maxWaterHoeveelheidVoorjaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidZomer {
            get {
                return this.maxWaterHoeveelheidZomerField;
            }
            set {
                this.maxWaterHoeveelheidZomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidNajaar {
            get {
                return this.maxWaterHoeveelheidNajaarField;
            }
            set {
                this.maxWaterHoeveelheidNajaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidWinter {
            get {
                return this.maxWaterHoeveelheidWinterField;
            }
            set {
                this.maxWaterHoeveelheidWinterField = value;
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
