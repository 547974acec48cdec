namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MeldingWaterstaatswerkGebruikenGrp {
        
        private MWGAlgemeen mWGAlgemeenField;
        
        private MWGGravenoppervlaktewaterlichaam mWGGravenoppervlaktewaterlichaamField;
        
        private MWGAanleggennatuurvriendelijkeoever mWGAanleggennatuurvriendelijkeoeverField;
        
        private MWGAanleggendam mWGAanleggendamField;
        
        private MWGAanbrengenbeschoeiing mWGAanbrengenbeschoeiingField;
        
        private MWGAanbrengeninofuitstroomvoorziening mWGAanbrengeninofuitstroomvoorzieningField;
        
        private MWGUitvoerenboringenofsonderingen mWGUitvoerenboringenofsonderingenField;
        
        private MWGAanleggenvankabelsofleidingen mWGAanleggenvankabelsofleidingenField;
        
        private MWGSteigerofvlonder mWGSteigerofvlonderField;
        
        public MWGAlgemeen MWGAlgemeen {
            get {
                return this.mWGAlgemeenField;
            }
            set {
                this.mWGAlgemeenField = value;
            }
        }
        
        public MWGGravenoppervlaktewaterlichaam MWGGravenoppervlaktewaterlichaam {
            get {
                return this.mWGGravenoppervlaktewaterlichaamField;
            }
            set {
                this.mWGGravenoppervlaktewaterlichaamField = value;
            }
        }
        
        public MWGAanleggennatuurvriendelijkeoever MWGAanleggennatuurvriendelijkeoever {
            get {
                return this.mWGAanleggennatuurvriendelijkeoeverField;
            }
            set {
                this.mWGAanleggennatuurvriendelijkeoeverField = value;
            }
        }
        
        public MWGAanleggendam MWGAanleggendam {
            get {
                return this.mWGAanleggendamField;
            }
            set {
                this.mWGAanleggendamField = value;
            }
        }
        
        public MWGAanbrengenbeschoeiing MWGAanbrengenbeschoeiing {
            get {
                return this.mWGAanbrengenbeschoeiingField;
            }
            set {
                this.mWGAanbrengenbeschoeiingField = value;
            }
        }
        
        public MWGAanbrengeninofuitstroomvoorziening MWGAanbrengeninofuitstroomvoorziening {
            get {
                return this.mWGAanbrengeninofuitstroomvoorzieningField;
            }
            set {
                this.mWGAanbrengeninofuitstroomvoorzieningField = value;
            }
        }
        
        public MWGUitvoerenboringenofsonderingen MWGUitvoerenboringenofsonderingen {
            get {
                return this.mWGUitvoerenboringenofsonderingenField;
            }
            set {
                this.mWGUitvoerenboringenofsonderingenField = value;
            }
        }
        
        public MWGAanleggenvankabelsofleidingen MWGAanleggenvankabelsofleidingen {
            get {
                return this.mWGAanleggenvankabelsofleidingenField;
            }
            set {
                this.mWGAanleggenvankabelsofleidingenField = value;
            }
        }
        
        public MWGSteigerofvlonder MWGSteigerofvlonder {
            get {
                return this.mWGSteigerofvlonderField;
            }
            set {
                this.mWGSteigerofvlonderField = value;
            }
        }
    }
}
