namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUGegevensinrichting {
        
        private XXXOmschrijving50e watIsDeNaamVanDeInrichtingField;
        
        private XXXOmschrijving750e watIsDeAardVanDeInrichtingField;
        
        private XXXOmschrijving20e onbepaaldeBepaaldeTijdField;
        
        private XXXNonNegativeInteger3e hoeveelJaarVergunningField;
        
        private XXXOmschrijving150e onbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigdField;
        
        private XXXOmschrijving750e onbepaaldeBepaaldeTijd_WaaromAanvragenField;
        
        private XXXOmschrijving750e welkeVoornaamsteGrond_EnHulpstoffenField;
        
        private XXXOmschrijving750e welkeVoornaamsteTussen_Neven_EnEindprodField;
        
        private XXXOmschrijving750e totaleMaximaleCapaciteitField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e WatIsDeNaamVanDeInrichting {
            get {
                return this.watIsDeNaamVanDeInrichtingField;
            }
            set {
                this.watIsDeNaamVanDeInrichtingField = value;
            }
        }
        
        public XXXOmschrijving750e WatIsDeAardVanDeInrichting {
            get {
                return this.watIsDeAardVanDeInrichtingField;
            }
            set {
                this.watIsDeAardVanDeInrichtingField = value;
            }
        }
        
        public XXXOmschrijving20e OnbepaaldeBepaaldeTijd {
            get {
                return this.onbepaaldeBepaaldeTijdField;
            }
            set {
                this.onbepaaldeBepaaldeTijdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e HoeveelJaarVergunning {
            get {
                return this.hoeveelJaarVergunningField;
            }
            set {
                this.hoeveelJaarVergunningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e OnbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigd {
            get {
                return this.onbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigdField;
            }
            set {
                this.onbepaaldeBepaaldeTijd_TijdstipActiviteitenBeindigdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OnbepaaldeBepaaldeTijd_WaaromAanvragen {
            get {
                return this.onbepaaldeBepaaldeTijd_WaaromAanvragenField;
            }
            set {
                this.onbepaaldeBepaaldeTijd_WaaromAanvragenField = value;
            }
        }
        
        public XXXOmschrijving750e WelkeVoornaamsteGrond_EnHulpstoffen {
            get {
                return this.welkeVoornaamsteGrond_EnHulpstoffenField;
            }
            set {
                this.welkeVoornaamsteGrond_EnHulpstoffenField = value;
            }
        }
        
        public XXXOmschrijving750e WelkeVoornaamsteTussen_Neven_EnEindprod {
            get {
                return this.welkeVoornaamsteTussen_Neven_EnEindprodField;
            }
            set {
                this.welkeVoornaamsteTussen_Neven_EnEindprodField = value;
            }
        }
        
        public XXXOmschrijving750e TotaleMaximaleCapaciteit {
            get {
                return this.totaleMaximaleCapaciteitField;
            }
            set {
                this.totaleMaximaleCapaciteitField = value;
            }
        }
        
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
