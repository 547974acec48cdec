namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WijzigingMilieuGrp {
        
        private WMWijzigingmilieu wMWijzigingmilieuField;
        
        public WMWijzigingmilieu WMWijzigingmilieu {
            get {
                return this.wMWijzigingmilieuField;
            }
            set {
                this.wMWijzigingmilieuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WMWijzigingmilieu {
        
        private XXXOmschrijving750e voorgenomenVeranderingField;
        
        private XXXOmschrijving750e grondVergunningOprichtingWerkingField;
        
        private XXXOmschrijving750e afwijkenOnderdelenField;
        
        private Datume uitvoeringsdatumVeranderingField;

        private XXXOmschrijving750e redenGeenNadeligeGevolgenMilieuField;
        
        private XXXOmschrijving150e redenNietVerplichtRapportField;
        
        private XXXOmschrijving150e redenNietAndereInrichtingField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e VoorgenomenVerandering {
            get {
                return this.voorgenomenVeranderingField;
            }
            set {
                this.voorgenomenVeranderingField = value;
            }
        }
        
        public XXXOmschrijving750e GrondVergunningOprichtingWerking {
            get {
                return this.grondVergunningOprichtingWerkingField;
            }
            set {
                this.grondVergunningOprichtingWerkingField = value;
            }
        }
        
        public XXXOmschrijving750e AfwijkenOnderdelen {
            get {
                return this.afwijkenOnderdelenField;
            }
            set {
                this.afwijkenOnderdelenField = value;
            }
        }
        
        public Datume UitvoeringsdatumVerandering {
            get {
                return this.uitvoeringsdatumVeranderingField;
            }
            set {
                this.uitvoeringsdatumVeranderingField = value;
            }
        }

        public XXXOmschrijving750e RedenGeenNadeligeGevolgenMilieu {
            get {
                return this.redenGeenNadeligeGevolgenMilieuField;
            }
            set {
                this.redenGeenNadeligeGevolgenMilieuField = value;
            }
        }
        
        public XXXOmschrijving150e RedenNietVerplichtRapport {
            get {
                return this.redenNietVerplichtRapportField;
            }
            set {
                this.redenNietVerplichtRapportField = value;
            }
        }
        
        public XXXOmschrijving150e RedenNietAndereInrichting {
            get {
                return this.redenNietAndereInrichtingField;
            }
            set {
                this.redenNietAndereInrichtingField = value;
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
