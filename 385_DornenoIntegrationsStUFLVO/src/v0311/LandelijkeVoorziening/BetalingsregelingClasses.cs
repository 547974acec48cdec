namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRUTVCTPkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRUTVCTPkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRUTVCTP-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRUTVCTPbasis : ZAKBTRCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRUTVCTP-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRUTVCTPkennisgeving : ZAKBTRUTVCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRUTVCTP-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRUTVCTPkerngegevens : ZAKBTRUTVCTPbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTROVRCTPkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTROVRCTPkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTROVRCTP-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTROVRCTPbasis : ZAKBTRCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTROVRCTP-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTROVRCTPkennisgeving : ZAKBTROVRCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTROVRCTP-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTROVRCTPkerngegevens : ZAKBTROVRCTPbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRINICTPkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRINICTPkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRINICTP-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRINICTPbasis : ZAKBTRCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRINICTP-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRINICTPkennisgeving : ZAKBTRINICTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRINICTP-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRINICTPkerngegevens : ZAKBTRINICTPbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRGMCCTPkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRGMCCTPkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRGMCCTP-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRGMCCTPbasis : ZAKBTRCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRGMCCTP-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRGMCCTPkennisgeving : ZAKBTRGMCCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRGMCCTP-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRGMCCTPkerngegevens : ZAKBTRGMCCTPbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRBLHCTPkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRBLHCTPkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRBLHCTP-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRBLHCTPbasis : ZAKBTRCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRBLHCTP-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRBLHCTPkennisgeving : ZAKBTRBLHCTPbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRBLHCTP-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRBLHCTPkerngegevens : ZAKBTRBLHCTPbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRVRALVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRVRAkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRVRAkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRVRA-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRVRAbasis : ZAKBTRbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRVRA-LVO-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRVRALVOkennisgeving : ZAKBTRVRAbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRVRA-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRVRAkennisgeving : ZAKBTRVRAbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRVRA-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRVRAkerngegevens : ZAKBTRVRAbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRUTVkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRUTVkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRUTV-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRUTVbasis : ZAKBTRbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRUTV-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRUTVkennisgeving : ZAKBTRUTVbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRUTV-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRUTVkerngegevens : ZAKBTRUTVbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTROVRkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTROVRkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTROVR-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTROVRbasis : ZAKBTRbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTROVR-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTROVRkennisgeving : ZAKBTROVRbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTROVR-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTROVRkerngegevens : ZAKBTROVRbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRINIkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRINIkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRINI-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRINIbasis : ZAKBTRbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRINI-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRINIkennisgeving : ZAKBTRINIbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRINI-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRINIkerngegevens : ZAKBTRINIbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRGMCkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRGMCkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRGMC-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRGMCbasis : ZAKBTRbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRGMC-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRGMCkennisgeving : ZAKBTRGMCbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRGMC-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRGMCkerngegevens : ZAKBTRGMCbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRBLH-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRBLHkennisgeving : ZAKBTRBLHbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRBLH-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKBTRBLHkerngegevens : ZAKBTRBLHbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZAKDELkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZAKDELkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZAKDEL-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKZAKDELbasis {
        
        private ZAKbasis gerelateerdeField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private ZAKZAKDELbasis historieFormeelField;
        
        private ZAKZAKDELbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private VRGVRGkennisgevingScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public ZAKZAKDELbasis() {
            this.entiteittypeField = "ZAKZAKDEL";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ZAKbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public ZAKZAKDELbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public ZAKZAKDELbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public VRGVRGkennisgevingScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZAKDEL-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKZAKDELkennisgeving : ZAKZAKDELbasis {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZAKDEL-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKZAKDELkerngegevens : ZAKZAKDELbasis {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZAKBTRLVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZAKBTRkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKZAKBTRkerngegevens))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZAKBTR-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    [System.SerializableAttribute()]
    public class ZAKZAKBTRbasis {
        
        private ZAKbasis gerelateerdeField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private ZAKZAKBTRbasis historieFormeelField;
        
        private ZAKZAKBTRbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        public ZAKZAKBTRbasis() {
            this.entiteittypeField = "ZAKZAKBTR";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ZAKbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public ZAKZAKBTRbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public ZAKZAKBTRbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301", DataType="nonNegativeInteger")]
        public string aantalVoorkomens {
            get {
                return this.aantalVoorkomensField;
            }
            set {
                this.aantalVoorkomensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public AardAantal aardAantal {
            get {
                return this.aardAantalField;
            }
            set {
                this.aardAantalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aardAantalSpecified {
            get {
                return this.aardAantalFieldSpecified;
            }
            set {
                this.aardAantalFieldSpecified = value;
            }
        }
    }
}
