namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class macLv09 {
        
        private MACStuurgegevensLv09 stuurgegevensField;
        
        private MACparametersVraagSynchroon parametersField;
        
        private MACvraagSelectie gelijkField;
        
        private MACvraagSelectie vanafField;
        
        private MACvraagSelectie totEnMetField;
        
        private macLv01Scope scopeField;
        
        private macLv01Start startField;
        
        /// <remarks/>
        public MACStuurgegevensLv09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public MACparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public MACvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public MACvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public MACvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public macLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public macLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class macLa09 {
        
        private MACStuurgegevensLa09 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private MACantwoord[] antwoordField;
        
        /// <remarks/>
        public MACStuurgegevensLa09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public MACantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class natLv01 {
        
        private NATStuurgegevensLv01 stuurgegevensField;
        
        private NATparametersVraagSynchroon parametersField;
        
        private NATvraag gelijkField;
        
        private NATvraag vanafField;
        
        private NATvraag totEnMetField;
        
        private natLv01Scope scopeField;
        
        private natLv01Start startField;
        
        /// <remarks/>
        public NATStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NATparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NATvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NATvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NATvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public natLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public natLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class natLa01 {
        
        private NATStuurgegevensLa01 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private NATantwoord[] antwoordField;
        
        /// <remarks/>
        public NATStuurgegevensLa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NATantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLv01 
        : BaseStUF {
        
        private NNPStuurgegevensLv01 stuurgegevensField;
        
        private NNPparametersVraagSynchroon parametersField;
        
        private NNPvraagSelectie gelijkField;
        
        private NNPvraagSelectie vanafField;
        
        private NNPvraagSelectie totEnMetField;
        
        private nnpLv01Scope scopeField;
        
        private nnpLv01Start startField;
        
        /// <remarks/>
        public NNPStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NNPparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLa01 {
        
        private NNPStuurgegevensLa01 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private NNPantwoord[] antwoordField;
        
        /// <remarks/>
        public NNPStuurgegevensLa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NNPantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLv03 {
        
        private NNPStuurgegevensLv03 stuurgegevensField;
        
        private NNPparametersVraagSynchroonMaterieel parametersField;
        
        private NNPvraagSelectie gelijkField;
        
        private NNPvraagSelectie vanafField;
        
        private NNPvraagSelectie totEnMetField;
        
        private nnpLv01Scope scopeField;
        
        private nnpLv01Start startField;
        
        /// <remarks/>
        public NNPStuurgegevensLv03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NNPparametersVraagSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLa03 {
        
        private NNPStuurgegevensLa03 stuurgegevensField;
        
        private ParametersAntwoordSynchroonMaterieel parametersField;
        
        private string[] meldingField;
        
        private NNPantwoord[] antwoordField;
        
        /// <remarks/>
        public NNPStuurgegevensLa03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NNPantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLv05 {
        
        private NNPStuurgegevensLv05 stuurgegevensField;
        
        private NNPparametersVraagSynchroonFormeel parametersField;
        
        private NNPvraagSelectie gelijkField;
        
        private NNPvraagSelectie vanafField;
        
        private NNPvraagSelectie totEnMetField;
        
        private nnpLv01Scope scopeField;
        
        private nnpLv01Start startField;
        
        /// <remarks/>
        public NNPStuurgegevensLv05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NNPparametersVraagSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLa05 {
        
        private NNPStuurgegevensLa05 stuurgegevensField;
        
        private ParametersAntwoordSynchroonFormeel parametersField;
        
        private string[] meldingField;
        
        private NNPantwoord[] antwoordField;
        
        /// <remarks/>
        public NNPStuurgegevensLa05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NNPantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLv07 {
        
        private NNPStuurgegevensLv07 stuurgegevensField;
        
        private NNPparametersVraagSynchroon parametersField;
        
        private NNPvraagSelectie gelijkField;
        
        private NNPvraagSelectie vanafField;
        
        private NNPvraagSelectie totEnMetField;
        
        private nnpLv01Scope scopeField;
        
        private nnpLv01Start startField;
        
        /// <remarks/>
        public NNPStuurgegevensLv07 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NNPparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLa07 {
        
        private NNPStuurgegevensLa07 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private NNPantwoord[] antwoordField;
        
        /// <remarks/>
        public NNPStuurgegevensLa07 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NNPantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLv09 {
        
        private NNPStuurgegevensLv09 stuurgegevensField;
        
        private NNPparametersVraagSynchroon parametersField;
        
        private NNPvraagSelectie gelijkField;
        
        private NNPvraagSelectie vanafField;
        
        private NNPvraagSelectie totEnMetField;
        
        private nnpLv01Scope scopeField;
        
        private nnpLv01Start startField;
        
        /// <remarks/>
        public NNPStuurgegevensLv09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NNPparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NNPvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public nnpLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class nnpLa09 {
        
        private NNPStuurgegevensLa09 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private NNPantwoord[] antwoordField;
        
        /// <remarks/>
        public NNPStuurgegevensLa09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NNPantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class npsLv01 
        : BaseStUF {
        
        private NPSStuurgegevensLv01 stuurgegevensField;
        
        private NPSparametersVraagSynchroon parametersField;
        
        private NPSvraagSelectie gelijkField;
        
        private NPSvraagSelectie vanafField;
        
        private NPSvraagSelectie totEnMetField;
        
        private npsLv01Scope scopeField;
        
        private npsLv01Start startField;
        
        /// <remarks/>
        public NPSStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NPSparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public npsLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public npsLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class npsLa01 {
        
        private NPSStuurgegevensLa01 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private NPSantwoord[] antwoordField;
        
        /// <remarks/>
        public NPSStuurgegevensLa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NPSantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class npsLv03 {
        
        private NPSStuurgegevensLv03 stuurgegevensField;
        
        private NPSparametersVraagSynchroonMaterieel parametersField;
        
        private NPSvraagSelectie gelijkField;
        
        private NPSvraagSelectie vanafField;
        
        private NPSvraagSelectie totEnMetField;
        
        private npsLv01Scope scopeField;
        
        private npsLv01Start startField;
        
        /// <remarks/>
        public NPSStuurgegevensLv03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NPSparametersVraagSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public npsLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public npsLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class npsLa03 {
        
        private NPSStuurgegevensLa03 stuurgegevensField;
        
        private ParametersAntwoordSynchroonMaterieel parametersField;
        
        private string[] meldingField;
        
        private NPSantwoord[] antwoordField;
        
        /// <remarks/>
        public NPSStuurgegevensLa03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public ParametersAntwoordSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public NPSantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class npsLv05 {
        
        private NPSStuurgegevensLv05 stuurgegevensField;
        
        private NPSparametersVraagSynchroonFormeel parametersField;
        
        private NPSvraagSelectie gelijkField;
        
        private NPSvraagSelectie vanafField;
        
        private NPSvraagSelectie totEnMetField;
        
        private npsLv01Scope scopeField;
        
        private npsLv01Start startField;
        
        /// <remarks/>
        public NPSStuurgegevensLv05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public NPSparametersVraagSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public NPSvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public npsLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public npsLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
