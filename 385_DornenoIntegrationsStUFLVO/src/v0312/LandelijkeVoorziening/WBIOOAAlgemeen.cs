namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WBIOOAAlgemeen {
        
        private XXXOmschrijving50e[] soortWerkzaamhedenField;
        
        private XXXOmschrijving20e bestaandeVergunningWijzigenField;
        
        private XXXOmschrijving150e bestaandeVergunningNummerOfKenmerkField;
        
        private Datume bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
        
        private XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving50e naamOppervlaktewaterlichaamField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving50e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
            }
        }
        
        public XXXOmschrijving20e bestaandeVergunningWijzigen {
            get {
                return this.bestaandeVergunningWijzigenField;
            }
            set {
                this.bestaandeVergunningWijzigenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningNummerOfKenmerk {
            get {
                return this.bestaandeVergunningNummerOfKenmerkField;
            }
            set {
                this.bestaandeVergunningNummerOfKenmerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume bestaandeVergunningWijzigen_bestaandeVergunningDatum {
            get {
                return this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
            }
            set {
                this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezag {
            get {
                return this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
            }
            set {
                this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField = value;
            }
        }
        
        public Datume geplandeBeginDatum {
            get {
                return this.geplandeBeginDatumField;
            }
            set {
                this.geplandeBeginDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e beginDatumToelichting {
            get {
                return this.beginDatumToelichtingField;
            }
            set {
                this.beginDatumToelichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume teVerwachtenEindDatum {
            get {
                return this.teVerwachtenEindDatumField;
            }
            set {
                this.teVerwachtenEindDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e eindDatumToelichting {
            get {
                return this.eindDatumToelichtingField;
            }
            set {
                this.eindDatumToelichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e naamOppervlaktewaterlichaam {
            get {
                return this.naamOppervlaktewaterlichaamField;
            }
            set {
                this.naamOppervlaktewaterlichaamField = value;
            }
        }
        
        public XXXOmschrijving750e aardActiviteitOfWerkzaamheid {
            get {
                return this.aardActiviteitOfWerkzaamheidField;
            }
            set {
                this.aardActiviteitOfWerkzaamheidField = value;
            }
        }
        
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
