using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class IOUInofuitritdetails {
        
        private XXXOmschrijving750e afmetingUitritNField;
        
        private XXXOmschrijving750e afmetingUitritBField;
        
        private XXXOmschrijving750e nAfmetingUitritBField;
        
        private XXXOmschrijving750e materiaalUitritField;
        
        private XXXOmschrijving20e obstakelsUitritField;
        
        private XXXOmschrijving20e[] welkeObstakelsField;
        
        private XXXOmschrijving750e welkeObstakelsBeschrijvingObstakelField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e AfmetingUitritN {
            get {
                return this.afmetingUitritNField;
            }
            set {
                this.afmetingUitritNField = value;
            }
        }
        
        public XXXOmschrijving750e AfmetingUitritB {
            get {
                return this.afmetingUitritBField;
            }
            set {
                this.afmetingUitritBField = value;
            }
        }
        
        public XXXOmschrijving750e NAfmetingUitritB {
            get {
                return this.nAfmetingUitritBField;
            }
            set {
                this.nAfmetingUitritBField = value;
            }
        }
        
        public XXXOmschrijving750e MateriaalUitrit {
            get {
                return this.materiaalUitritField;
            }
            set {
                this.materiaalUitritField = value;
            }
        }
        
        public XXXOmschrijving20e ObstakelsUitrit {
            get {
                return this.obstakelsUitritField;
            }
            set {
                this.obstakelsUitritField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WelkeObstakels", IsNullable=true)]
        public XXXOmschrijving20e[] WelkeObstakels {
            get {
                return this.welkeObstakelsField;
            }
            set {
                this.welkeObstakelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e WelkeObstakelsBeschrijvingObstakel {
            get {
                return this.welkeObstakelsBeschrijvingObstakelField;
            }
            set {
                this.welkeObstakelsBeschrijvingObstakelField = value;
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
