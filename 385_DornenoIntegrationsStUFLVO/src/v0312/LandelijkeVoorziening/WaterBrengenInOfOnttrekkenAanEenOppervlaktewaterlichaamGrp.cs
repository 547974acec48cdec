namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WaterBrengenInOfOnttrekkenAanEenOppervlaktewaterlichaamGrp {
        
        private WBIOOAAlgemeen wBIOOAAlgemeenField;
        
        private WBIOOAWaterineenoppervlaktewaterlichaambrengen wBIOOAWaterineenoppervlaktewaterlichaambrengenField;
        
        private WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken wBIOOAWateraaneenoppervlaktewaterlichaamonttrekkenField;
        
        private WBIOOAOverzichtinstroomvoorzieningen[] wBIOOAOverzichtinstroomvoorzieningenField;
        
        private WBIOOAOverzichtuitstroomvoorzieningen[] wBIOOAOverzichtuitstroomvoorzieningenField;
        
        public WBIOOAAlgemeen WBIOOAAlgemeen {
            get {
                return this.wBIOOAAlgemeenField;
            }
            set {
                this.wBIOOAAlgemeenField = value;
            }
        }
        
        public WBIOOAWaterineenoppervlaktewaterlichaambrengen WBIOOAWaterineenoppervlaktewaterlichaambrengen {
            get {
                return this.wBIOOAWaterineenoppervlaktewaterlichaambrengenField;
            }
            set {
                this.wBIOOAWaterineenoppervlaktewaterlichaambrengenField = value;
            }
        }
        
        public WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken {
            get {
                return this.wBIOOAWateraaneenoppervlaktewaterlichaamonttrekkenField;
            }
            set {
                this.wBIOOAWateraaneenoppervlaktewaterlichaamonttrekkenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WBIOOAOverzichtinstroomvoorzieningen")]
        public WBIOOAOverzichtinstroomvoorzieningen[] WBIOOAOverzichtinstroomvoorzieningen {
            get {
                return this.wBIOOAOverzichtinstroomvoorzieningenField;
            }
            set {
                this.wBIOOAOverzichtinstroomvoorzieningenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WBIOOAOverzichtuitstroomvoorzieningen")]
        public WBIOOAOverzichtuitstroomvoorzieningen[] WBIOOAOverzichtuitstroomvoorzieningen {
            get {
                return this.wBIOOAOverzichtuitstroomvoorzieningenField;
            }
            set {
                this.wBIOOAOverzichtuitstroomvoorzieningenField = value;
            }
        }
    }
}
