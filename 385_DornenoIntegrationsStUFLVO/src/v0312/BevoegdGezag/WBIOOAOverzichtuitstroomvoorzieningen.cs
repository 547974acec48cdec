namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WBIOOAOverzichtuitstroomvoorzieningen {
        
        private XXXOmschrijving50e naamInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk pompCapaciteitField;
        
        private XXXOmschrijving20e vormInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk[] afmetingInOfUitstroomVzRechthoekField;
        
        private OmvangWaardeKunstwerk afmetingInOfUitstroomVzRondField;
        
        private OmvangWaardeKunstwerk diepteliggingInOfUitstroomVzField;
        
        private AanvraagWaardeDataType afstandNaarOeverField;
        
        private XXXOmschrijving30e variatieInLozenDebietField;
        
        private AanvraagTijdWaardeDataType maxDebietLozenField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidVoorjaarField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidZomerField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidNajaarField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidWinterField;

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
        public XXXOmschrijving30e variatieInLozenDebiet {
            get {
                return this.variatieInLozenDebietField;
            }
            set {
                this.variatieInLozenDebietField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxDebietLozen {
            get {
                return this.maxDebietLozenField;
            }
            set {
                this.maxDebietLozenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidVoorjaar {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidVoorjaarField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidVoorjaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidZomer {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidZomerField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidZomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidNajaar {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidNajaarField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidNajaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidWinter {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidWinterField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidWinterField = value;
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
