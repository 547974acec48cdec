namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo01Bericht {
        
        private Fo01BerichtStuurgegevens stuurgegevensField;
        
        private Foutbericht bodyField;
        
        public Fo01BerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public Foutbericht body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Fo01BerichtStuurgegevens : Stuurgegevens {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSh04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSh03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSh02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSh01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv14))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv13))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv10))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv09))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv08))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv07))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk02Lk06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk01Lk05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLStuurgegevensLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa14))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa13))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa10))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa09))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa08))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa07))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa06))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa05))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa03))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensLa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDu02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDu01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDu01LeverenOrganisatieGegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDu01LeverenAanvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01WijzigenZaak))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01WijzigenGemachtigde))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01WijzigenVerzoek))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01ToevoegenAdvies))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01WijzigenStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01VerwijderenStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01ToevoegenStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01VerwijderenAanvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01ToevoegenBescheiden))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01IntrekkenAanvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01IndienenAanvulling))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01AanvragenAdvies))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01AanhoudenBeslissing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01AanvragenAanvulling))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01AanvragenVooroverleg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01OpvragenOrganisatieGegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01OpvragenAanvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StuurgegevensDi01AanbiedenAanvraag))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class Stuurgegevens : BaseStuurgegevens {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TypeAdvies-e", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class TypeAdviese {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TypeAdvies valueField;
        
        public TypeAdviese() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TypeAdvies Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="IndicatieGeheim-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class IndicatieGeheime {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private IndicatieGeheim valueField;
        
        public IndicatieGeheime() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public IndicatieGeheim Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RedenOpschortingBijhouding-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class RedenOpschortingBijhoudinge {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private RedenOpschortingBijhouding valueField;
        
        public RedenOpschortingBijhoudinge() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public RedenOpschortingBijhouding Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="IndicatieCuratele-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class IndicatieCuratelee {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private IndicatieCuratele valueField;
        
        public IndicatieCuratelee() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public IndicatieCuratele Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="IndicatieGezag-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class IndicatieGezage {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private IndicatieGezag valueField;
        
        public IndicatieGezage() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public IndicatieGezag Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AanduidingUitgeslotenKiesrecht-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AanduidingUitgeslotenKiesrechte {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private AanduidingUitgeslotenKiesrecht valueField;
        
        public AanduidingUitgeslotenKiesrechte() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public AanduidingUitgeslotenKiesrecht Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
