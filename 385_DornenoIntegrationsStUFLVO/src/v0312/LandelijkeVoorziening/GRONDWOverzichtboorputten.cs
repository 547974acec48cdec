namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class GRONDWOverzichtboorputten {
        
        private XXXOmschrijving150e naamBoorputField;
        
        private XXXOmschrijving50e zoneBoringBoorputField;
        
        private XXXOmschrijving150e doelBoorputField;
        
        private XXXOmschrijving150e boorputDiepteBenedenMaaiveldmField;
        
        private XXXOmschrijving20e boorputAantastingSlecht_doorlatendeLagenField;
        
        private XXXOmschrijving150e diameterBoorputtenField;
        
        private XXXOmschrijving150e boorputAardConstructieField;
        
        private XXXOmschrijving50e boorputGebruikteMaterialenField;
        
        private XXXOmschrijving20e gebruikvloeistoffenBoorputField;
        
        private XXXOmschrijving50e gebruikteStoffenBoorputField;
        
        private XXXOmschrijving150e gebruikvloeistoffen_FunctieStoffenBoorputField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamBoorput {
            get {
                return this.naamBoorputField;
            }
            set {
                this.naamBoorputField = value;
            }
        }
        
        public XXXOmschrijving50e ZoneBoringBoorput {
            get {
                return this.zoneBoringBoorputField;
            }
            set {
                this.zoneBoringBoorputField = value;
            }
        }
        
        public XXXOmschrijving150e DoelBoorput {
            get {
                return this.doelBoorputField;
            }
            set {
                this.doelBoorputField = value;
            }
        }
        
        public XXXOmschrijving150e BoorputDiepteBenedenMaaiveldm {
            get {
                return this.boorputDiepteBenedenMaaiveldmField;
            }
            set {
                this.boorputDiepteBenedenMaaiveldmField = value;
            }
        }
        
        public XXXOmschrijving20e BoorputAantastingSlecht_doorlatendeLagen {
            get {
                return this.boorputAantastingSlecht_doorlatendeLagenField;
            }
            set {
                this.boorputAantastingSlecht_doorlatendeLagenField = value;
            }
        }
        
        public XXXOmschrijving150e DiameterBoorputten {
            get {
                return this.diameterBoorputtenField;
            }
            set {
                this.diameterBoorputtenField = value;
            }
        }
        
        public XXXOmschrijving150e BoorputAardConstructie {
            get {
                return this.boorputAardConstructieField;
            }
            set {
                this.boorputAardConstructieField = value;
            }
        }
        
        public XXXOmschrijving50e BoorputGebruikteMaterialen {
            get {
                return this.boorputGebruikteMaterialenField;
            }
            set {
                this.boorputGebruikteMaterialenField = value;
            }
        }
        
        public XXXOmschrijving20e GebruikvloeistoffenBoorput {
            get {
                return this.gebruikvloeistoffenBoorputField;
            }
            set {
                this.gebruikvloeistoffenBoorputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e GebruikteStoffenBoorput {
            get {
                return this.gebruikteStoffenBoorputField;
            }
            set {
                this.gebruikteStoffenBoorputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e Gebruikvloeistoffen_FunctieStoffenBoorput {
            get {
                return this.gebruikvloeistoffen_FunctieStoffenBoorputField;
            }
            set {
                this.gebruikvloeistoffen_FunctieStoffenBoorputField = value;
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
