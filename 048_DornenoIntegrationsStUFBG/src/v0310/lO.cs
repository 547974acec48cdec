namespace Dorneno.Integrations.StUF.BG.v0310
{

    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TDLLk01T))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TDLLk01W))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TDL-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TDLLk01 {
        
        private TDLStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private TDLkennisgeving[] objectField;
        
        public TDLStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersLk01 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public TDLkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TDL-Lk01W", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TDLLk01W : TDLLk01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VBT-Sa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VBTSa01 {
        
        private VBTStuurgegevensSa01 stuurgegevensField;
        
        private VBTLk01T actueelField;
        
        public VBTStuurgegevensSa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public VBTLk01T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VBT-StuurgegevensSa01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VBTStuurgegevensSa01 : StuurgegevensSa01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VBT-Lk01T", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VBTLk01T : VBTLk01 {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBTLk01T))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VBT-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VBTLk01 {
        
        private VBTStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private VBTkennisgeving[] objectField;
        
        public VBTStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersLk01 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public VBTkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WDL-Sa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WDLSa01 {
        
        private WDLStuurgegevensSa01 stuurgegevensField;
        
        private WDLLk01T actueelField;
        
        public WDLStuurgegevensSa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public WDLLk01T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WDL-StuurgegevensSa01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WDLStuurgegevensSa01 : StuurgegevensSa01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WDL-Lk01T", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WDLLk01T : WDLLk01 {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDLLk01T))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDLLk01W))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WDL-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WDLLk01 {
        
        private WDLStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private WDLkennisgeving[] objectField;
        
        public WDLStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersLk01 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public WDLkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WDL-Lk01W", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WDLLk01W : WDLLk01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WGD-Sa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WGDSa01 {
        
        private WGDStuurgegevensSa01 stuurgegevensField;
        
        private WGDLk01T actueelField;
        
        public WGDStuurgegevensSa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public WGDLk01T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WGD-StuurgegevensSa01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WGDStuurgegevensSa01 : StuurgegevensSa01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WGD-Lk01T", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WGDLk01T : WGDLk01 {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WGDLk01T))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WGDLk01W))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WGD-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WGDLk01 {
        
        private WGDStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private WGDkennisgeving[] objectField;
        
        public WGDStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersLk01 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public WGDkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WGD-Lk01W", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WGDLk01W : WGDLk01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WPL-Sa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WPLSa01 {
        
        private WPLStuurgegevensSa01 stuurgegevensField;
        
        private WPLLk01T actueelField;
        
        public WPLStuurgegevensSa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public WPLLk01T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WPL-StuurgegevensSa01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WPLStuurgegevensSa01 : StuurgegevensSa01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WPL-Lk01T", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WPLLk01T : WPLLk01 {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLLk01T))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLLk01W))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WPL-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WPLLk01 {
        
        private WPLStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private WPLkennisgeving[] objectField;
        
        public WPLStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersLk01 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public WPLkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WPL-Lk01W", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WPLLk01W : WPLLk01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WRD-Sa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WRDSa01 {
        
        private WRDStuurgegevensSa01 stuurgegevensField;
        
        private WRDLk01T actueelField;
        
        public WRDStuurgegevensSa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public WRDLk01T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WRD-StuurgegevensSa01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WRDStuurgegevensSa01 : StuurgegevensSa01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WRD-Lk01T", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WRDLk01T : WRDLk01 {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WRDLk01T))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WRDLk01W))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WRD-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WRDLk01 {
        
        private WRDStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private WRDkennisgeving[] objectField;
        
        public WRDStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersLk01 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public WRDkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WRD-Lk01W", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WRDLk01W : WRDLk01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WYK-Lk01T", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WYKLk01T : WYKLk01 {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WYKLk01T))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WYKLk01W))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WYK-Lk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WYKLk01 {
        
        private WYKStuurgegevensLk01 stuurgegevensField;
        
        private ParametersLk01 parametersField;
        
        private WYKkennisgeving[] objectField;
        
        public WYKStuurgegevensLk01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersLk01 parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("object", IsNullable=true)]
        public WYKkennisgeving[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WYK-Lk01W", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WYKLk01W : WYKLk01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Bv03Bericht {
        
        private Bv03BerichtStuurgegevens stuurgegevensField;
        
        public Bv03BerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Bv03BerichtStuurgegevens : Stuurgegevens {
        
        private string crossRefnummerField;
        
        /// <remarks/>
        public string crossRefnummer {
            get {
                return this.crossRefnummerField;
            }
            set {
                this.crossRefnummerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Fo01BerichtStuurgegevens : Stuurgegevens {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Fo03Bericht {
        
        private Fo03BerichtStuurgegevens stuurgegevensField;
        
        private Foutbericht bodyField;
        
        public Fo03BerichtStuurgegevens stuurgegevens {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Fo03BerichtStuurgegevens : Stuurgegevens {
        
        private string crossRefnummerField;
        
        /// <remarks/>
        public string crossRefnummer {
            get {
                return this.crossRefnummerField;
            }
            set {
                this.crossRefnummerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class acdLv01 {
        
        private ACDStuurgegevensLv01 stuurgegevensField;
        
        private ACDparametersVraagSynchroon parametersField;
        
        private ACDvraag gelijkField;
        
        private ACDvraag vanafField;
        
        private ACDvraag totEnMetField;
        
        private acdLv01Scope scopeField;
        
        private acdLv01Start startField;
        
        public ACDStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ACDparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public ACDvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public ACDvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public ACDvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public acdLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public acdLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ACD-StuurgegevensLv01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ACDStuurgegevensLv01 : StuurgegevensLv01 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZRAStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKRStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WYKStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WRDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WGDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDOStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDLStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBTStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TDLStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SRVStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SBDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RSDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RPSStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDSStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NATStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LNDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KZAStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KWDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KGMStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IREStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HHDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AVRStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ARVStuurgegevensLv01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ACDStuurgegevensLv01))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StuurgegevensLv01 : Stuurgegevens {
        
        public StuurgegevensLv01() {
            this.berichtcode = Berichtcode.Lv01;
        }
    }
}
