using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HMGVBPOverig {
        
        private XXXOmschrijving750e welkeDierenEnPlantenField;
        
        private XXXOmschrijving750e samenvattingVanDoelField;
        
        private XXXOmschrijving750e planningEnOnderbouwingField;
        
        private XXXOmschrijving20e aantastingLeefgebiedField;
        
        private XXXOmschrijving20e aantastingGunstigeStaatField;
        
        private XXXOmschrijving20e mitigerendeMaatregelenField;
        
        private XXXOmschrijving20e compenserendeMaatregelenField;
        
        private XXXOmschrijving20e vergunningFFField;
        
        private XXXOmschrijving150e[] vergunningFF_BelangVanProjectField;
        
        private XXXOmschrijving20e vergunningFF_AlternatievenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public XXXOmschrijving750e WelkeDierenEnPlanten {
            get {
                return this.welkeDierenEnPlantenField;
            }
            set {
                this.welkeDierenEnPlantenField = value;
            }
        }
        
        public XXXOmschrijving750e SamenvattingVanDoel {
            get {
                return this.samenvattingVanDoelField;
            }
            set {
                this.samenvattingVanDoelField = value;
            }
        }
        
        public XXXOmschrijving750e PlanningEnOnderbouwing {
            get {
                return this.planningEnOnderbouwingField;
            }
            set {
                this.planningEnOnderbouwingField = value;
            }
        }
        
        public XXXOmschrijving20e AantastingLeefgebied {
            get {
                return this.aantastingLeefgebiedField;
            }
            set {
                this.aantastingLeefgebiedField = value;
            }
        }
        
        public XXXOmschrijving20e AantastingGunstigeStaat {
            get {
                return this.aantastingGunstigeStaatField;
            }
            set {
                this.aantastingGunstigeStaatField = value;
            }
        }
        
        public XXXOmschrijving20e MitigerendeMaatregelen {
            get {
                return this.mitigerendeMaatregelenField;
            }
            set {
                this.mitigerendeMaatregelenField = value;
            }
        }
        
        public XXXOmschrijving20e CompenserendeMaatregelen {
            get {
                return this.compenserendeMaatregelenField;
            }
            set {
                this.compenserendeMaatregelenField = value;
            }
        }
        
        public XXXOmschrijving20e VergunningFF {
            get {
                return this.vergunningFFField;
            }
            set {
                this.vergunningFFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VergunningFF_BelangVanProject", IsNullable=true)]
        public XXXOmschrijving150e[] VergunningFF_BelangVanProject {
            get {
                return this.vergunningFF_BelangVanProjectField;
            }
            set {
                this.vergunningFF_BelangVanProjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VergunningFF_Alternatieven {
            get {
                return this.vergunningFF_AlternatievenField;
            }
            set {
                this.vergunningFF_AlternatievenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
