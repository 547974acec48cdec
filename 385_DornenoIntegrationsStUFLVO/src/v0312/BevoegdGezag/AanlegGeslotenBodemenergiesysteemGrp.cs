namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AanlegGeslotenBodemenergiesysteemGrp {
        
        private AGBAlgemeen aGBAlgemeenField;

        private AGBWijzigenbestaandsysteem aGBWijzigenbestaandsysteemField;

        private AGBBuitengebruikstellenvaneengeslotenbodemenergiesysteem aGBBuitengebruikstellenvaneengeslotenbodemenergiesysteemField;

        private AGBKenmerkengeslotenbodemenergiesysteem aGBKenmerkengeslotenbodemenergiesysteemField;

        private AGBVermogengeslotenbodemenergiesysteem aGBVermogengeslotenbodemenergiesysteemField;

        private AGBInterferentiegeslotenbodemenergiesysteem aGBInterferentiegeslotenbodemenergiesysteemField;

        private AGBEnergierendementgeslotenbodemenergiesysteem aGBEnergierendementgeslotenbodemenergiesysteemField;

        private AGBOverzichtXYcoordinatenpergeslotenbodemenergiesysteem[] aGBOverzichtXYcoordinatenpergeslotenbodemenergiesysteemField;

        /// <remarks/>
        public AGBAlgemeen AGBAlgemeen {
            get {
                return this.aGBAlgemeenField;
            }
            set {
                this.aGBAlgemeenField = value;
            }
        }

        /// <remarks/>
        public AGBWijzigenbestaandsysteem AGBWijzigenbestaandsysteem {
            get {
                return this.aGBWijzigenbestaandsysteemField;
            }
            set {
                this.aGBWijzigenbestaandsysteemField = value;
            }
        }

        /// <remarks/>
        public AGBBuitengebruikstellenvaneengeslotenbodemenergiesysteem AGBBuitengebruikstellenvaneengeslotenbodemenergiesysteem {
            get {
                return this.aGBBuitengebruikstellenvaneengeslotenbodemenergiesysteemField;
            }
            set {
                this.aGBBuitengebruikstellenvaneengeslotenbodemenergiesysteemField = value;
            }
        }

        /// <remarks/>
        public AGBKenmerkengeslotenbodemenergiesysteem AGBKenmerkengeslotenbodemenergiesysteem {
            get {
                return this.aGBKenmerkengeslotenbodemenergiesysteemField;
            }
            set {
                this.aGBKenmerkengeslotenbodemenergiesysteemField = value;
            }
        }

        /// <remarks/>
        public AGBVermogengeslotenbodemenergiesysteem AGBVermogengeslotenbodemenergiesysteem {
            get {
                return this.aGBVermogengeslotenbodemenergiesysteemField;
            }
            set {
                this.aGBVermogengeslotenbodemenergiesysteemField = value;
            }
        }

        /// <remarks/>
        public AGBInterferentiegeslotenbodemenergiesysteem AGBInterferentiegeslotenbodemenergiesysteem {
            get {
                return this.aGBInterferentiegeslotenbodemenergiesysteemField;
            }
            set {
                this.aGBInterferentiegeslotenbodemenergiesysteemField = value;
            }
        }

        /// <remarks/>
        public AGBEnergierendementgeslotenbodemenergiesysteem AGBEnergierendementgeslotenbodemenergiesysteem {
            get {
                return this.aGBEnergierendementgeslotenbodemenergiesysteemField;
            }
            set {
                this.aGBEnergierendementgeslotenbodemenergiesysteemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AGBOverzichtXYcoordinatenpergeslotenbodemenergiesysteem")]
        public AGBOverzichtXYcoordinatenpergeslotenbodemenergiesysteem[] AGBOverzichtXYcoordinatenpergeslotenbodemenergiesysteem {
            get {
                return this.aGBOverzichtXYcoordinatenpergeslotenbodemenergiesysteemField;
            }
            set {
                this.aGBOverzichtXYcoordinatenpergeslotenbodemenergiesysteemField = value;
            }
        }
    }
}
