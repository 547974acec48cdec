namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersVraaggzdb))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersVraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ParametersVraag-basis", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ParametersVraagbasis {
        
        private string sorteringField;
        
        private bool indicatorVervolgvraagField;
        
        private bool indicatorVervolgvraagFieldSpecified;
        
        private string maximumAantalField;
        
        private string peiltijdstipMaterieelField;
        
        private string peiltijdstipFormeelField;
        
        private IndicatorHistorie indicatorHistorieField;
        
        private bool indicatorHistorieFieldSpecified;
        
        private bool indicatorAfnemerIndicatieField;
        
        private bool indicatorAantalField;
        
        public ParametersVraagbasis() {
            this.maximumAantalField = "15";
            this.indicatorAfnemerIndicatieField = false;
            this.indicatorAantalField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        public bool indicatorVervolgvraag {
            get {
                return this.indicatorVervolgvraagField;
            }
            set {
                this.indicatorVervolgvraagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indicatorVervolgvraagSpecified {
            get {
                return this.indicatorVervolgvraagFieldSpecified;
            }
            set {
                this.indicatorVervolgvraagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("15")]
        public string maximumAantal {
            get {
                return this.maximumAantalField;
            }
            set {
                this.maximumAantalField = value;
            }
        }
        
        public string peiltijdstipMaterieel {
            get {
                return this.peiltijdstipMaterieelField;
            }
            set {
                this.peiltijdstipMaterieelField = value;
            }
        }
        
        public string peiltijdstipFormeel {
            get {
                return this.peiltijdstipFormeelField;
            }
            set {
                this.peiltijdstipFormeelField = value;
            }
        }
        
        public IndicatorHistorie indicatorHistorie {
            get {
                return this.indicatorHistorieField;
            }
            set {
                this.indicatorHistorieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indicatorHistorieSpecified {
            get {
                return this.indicatorHistorieFieldSpecified;
            }
            set {
                this.indicatorHistorieFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorAfnemerIndicatie {
            get {
                return this.indicatorAfnemerIndicatieField;
            }
            set {
                this.indicatorAfnemerIndicatieField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorAantal {
            get {
                return this.indicatorAantalField;
            }
            set {
                this.indicatorAantalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ParametersVraag-gzdb", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ParametersVraaggzdb : ParametersVraagbasis {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagAsynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagAsynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagAsynchroon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagSynchroonFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagSynchroonMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLparametersVraagSynchroon))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ParametersVraag : ParametersVraagbasis {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZTG-parametersVraagAsynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZTGparametersVraagAsynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZTG-parametersVraagSynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZTGparametersVraagSynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZKT-parametersVraagAsynchroonFormeel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZKTparametersVraagAsynchroonFormeel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZKT-parametersVraagAsynchroonMaterieel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZKTparametersVraagAsynchroonMaterieel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZKT-parametersVraagAsynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZKTparametersVraagAsynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZKT-parametersVraagSynchroonFormeel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZKTparametersVraagSynchroonFormeel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZKT-parametersVraagSynchroonMaterieel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZKTparametersVraagSynchroonMaterieel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZKT-parametersVraagSynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZKTparametersVraagSynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-parametersVraagAsynchroonFormeel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZAKparametersVraagAsynchroonFormeel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-parametersVraagAsynchroonMaterieel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZAKparametersVraagAsynchroonMaterieel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-parametersVraagAsynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZAKparametersVraagAsynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-parametersVraagSynchroonFormeel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZAKparametersVraagSynchroonFormeel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-parametersVraagSynchroonMaterieel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZAKparametersVraagSynchroonMaterieel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-parametersVraagSynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ZAKparametersVraagSynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VZO-parametersVraagAsynchroonFormeel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class VZOparametersVraagAsynchroonFormeel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VZO-parametersVraagAsynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class VZOparametersVraagAsynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VZO-parametersVraagSynchroonFormeel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class VZOparametersVraagSynchroonFormeel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VZO-parametersVraagSynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class VZOparametersVraagSynchroon : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="STT-parametersVraagAsynchroonFormeel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class STTparametersVraagAsynchroonFormeel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="STT-parametersVraagAsynchroonMaterieel", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class STTparametersVraagAsynchroonMaterieel : ParametersVraag {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="STT-parametersVraagAsynchroon", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class STTparametersVraagAsynchroon : ParametersVraag {
    }
}
