namespace Dorneno.Integrations.StUF.BG.v0310 {
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tdlLv05 {
        
        private TDLStuurgegevensLv05 stuurgegevensField;
        
        private TDLparametersVraagSynchroonFormeel parametersField;
        
        private TDLvraag gelijkField;
        
        private TDLvraag vanafField;
        
        private TDLvraag totEnMetField;
        
        private tdlLv01Scope scopeField;
        
        private tdlLv01Start startField;
        
        public TDLStuurgegevensLv05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TDLparametersVraagSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TDLvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TDLvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TDLvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tdlLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tdlLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tdlLa05 {
        
        private TDLStuurgegevensLa05 stuurgegevensField;
        
        private ParametersAntwoordSynchroonFormeel parametersField;
        
        private string[] meldingField;
        
        private TDLantwoord[] antwoordField;
        
        public TDLStuurgegevensLa05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TDLantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tdlLv07 {
        
        private TDLStuurgegevensLv07 stuurgegevensField;
        
        private TDLparametersVraagSynchroon parametersField;
        
        private TDLvraag gelijkField;
        
        private TDLvraag vanafField;
        
        private TDLvraag totEnMetField;
        
        private tdlLv01Scope scopeField;
        
        private tdlLv01Start startField;
        
        public TDLStuurgegevensLv07 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TDLparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TDLvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TDLvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TDLvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tdlLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tdlLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tdlLa07 {
        
        private TDLStuurgegevensLa07 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private TDLantwoord[] antwoordField;
        
        public TDLStuurgegevensLa07 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TDLantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tdlLv09 {
        
        private TDLStuurgegevensLv09 stuurgegevensField;
        
        private TDLparametersVraagSynchroon parametersField;
        
        private TDLvraag gelijkField;
        
        private TDLvraag vanafField;
        
        private TDLvraag totEnMetField;
        
        private tdlLv01Scope scopeField;
        
        private tdlLv01Start startField;
        
        public TDLStuurgegevensLv09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TDLparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TDLvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TDLvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TDLvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tdlLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tdlLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tdlLa09 {
        
        private TDLStuurgegevensLa09 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private TDLantwoord[] antwoordField;
        
        public TDLStuurgegevensLa09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TDLantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLv01 {
        
        private TGOStuurgegevensLv01 stuurgegevensField;
        
        private TGOparametersVraagSynchroon parametersField;
        
        private TGOvraagSelectie gelijkField;
        
        private TGOvraagSelectie vanafField;
        
        private TGOvraagSelectie totEnMetField;
        
        private tgoLv01Scope scopeField;
        
        private tgoLv01Start startField;
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns {
            get {
                xsn = new System.Xml.Serialization.XmlSerializerNamespaces();
                xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0310");
                xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0301");
                return xsn;
            }
            set {
                xsn = value;
            }
        }
        
        public TGOStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TGOparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TGOvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TGOvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TGOvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tgoLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tgoLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [System.NonSerializedAttribute()]
        private System.Xml.Serialization.XmlSerializerNamespaces xsn = new System.Xml.Serialization.XmlSerializerNamespaces();
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLa01 {
        
        private TGOStuurgegevensLa01 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private TGOantwoord[] antwoordField;
        
        public TGOStuurgegevensLa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TGOantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLv03 {
        
        private TGOStuurgegevensLv03 stuurgegevensField;
        
        private TGOparametersVraagSynchroonMaterieel parametersField;
        
        private TGOvraagSelectie gelijkField;
        
        private TGOvraagSelectie vanafField;
        
        private TGOvraagSelectie totEnMetField;
        
        private tgoLv01Scope scopeField;
        
        private tgoLv01Start startField;
        
        public TGOStuurgegevensLv03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TGOparametersVraagSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TGOvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TGOvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TGOvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tgoLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tgoLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLa03 {
        
        private TGOStuurgegevensLa03 stuurgegevensField;
        
        private ParametersAntwoordSynchroonMaterieel parametersField;
        
        private string[] meldingField;
        
        private TGOantwoord[] antwoordField;
        
        public TGOStuurgegevensLa03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TGOantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLv05 {
        
        private TGOStuurgegevensLv05 stuurgegevensField;
        
        private TGOparametersVraagSynchroonFormeel parametersField;
        
        private TGOvraagSelectie gelijkField;
        
        private TGOvraagSelectie vanafField;
        
        private TGOvraagSelectie totEnMetField;
        
        private tgoLv01Scope scopeField;
        
        private tgoLv01Start startField;
        
        public TGOStuurgegevensLv05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TGOparametersVraagSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TGOvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TGOvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TGOvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tgoLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tgoLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLa05 {
        
        private TGOStuurgegevensLa05 stuurgegevensField;
        
        private ParametersAntwoordSynchroonFormeel parametersField;
        
        private string[] meldingField;
        
        private TGOantwoord[] antwoordField;
        
        public TGOStuurgegevensLa05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TGOantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLv07 {
        
        private TGOStuurgegevensLv07 stuurgegevensField;
        
        private TGOparametersVraagSynchroon parametersField;
        
        private TGOvraagSelectie gelijkField;
        
        private TGOvraagSelectie vanafField;
        
        private TGOvraagSelectie totEnMetField;
        
        private tgoLv01Scope scopeField;
        
        private tgoLv01Start startField;
        
        public TGOStuurgegevensLv07 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TGOparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TGOvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TGOvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TGOvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tgoLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tgoLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLa07 {
        
        private TGOStuurgegevensLa07 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private TGOantwoord[] antwoordField;
        
        public TGOStuurgegevensLa07 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TGOantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLv09 {
        
        private TGOStuurgegevensLv09 stuurgegevensField;
        
        private TGOparametersVraagSynchroon parametersField;
        
        private TGOvraagSelectie gelijkField;
        
        private TGOvraagSelectie vanafField;
        
        private TGOvraagSelectie totEnMetField;
        
        private tgoLv01Scope scopeField;
        
        private tgoLv01Start startField;
        
        public TGOStuurgegevensLv09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public TGOparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public TGOvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public TGOvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public TGOvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public tgoLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public tgoLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class tgoLa09 {
        
        private TGOStuurgegevensLa09 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private TGOantwoord[] antwoordField;
        
        public TGOStuurgegevensLa09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public TGOantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class vbtLv01 {
        
        private VBTStuurgegevensLv01 stuurgegevensField;
        
        private VBTparametersVraagSynchroon parametersField;
        
        private VBTvraag gelijkField;
        
        private VBTvraag vanafField;
        
        private VBTvraag totEnMetField;
        
        private vbtLv01Scope scopeField;
        
        private vbtLv01Start startField;
        
        public VBTStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public VBTparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public VBTvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public VBTvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public VBTvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public vbtLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public vbtLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class vbtLa01 {
        
        private VBTStuurgegevensLa01 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private VBTantwoord[] antwoordField;
        
        public VBTStuurgegevensLa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public VBTantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class vesLv01 : BaseStUF {
        
        private VESStuurgegevensLv01 stuurgegevensField;
        
        private VESparametersVraagSynchroon parametersField;
        
        private VESvraagSelectie gelijkField;
        
        private VESvraagSelectie vanafField;
        
        private VESvraagSelectie totEnMetField;
        
        private vesLv01Scope scopeField;
        
        private vesLv01Start startField;
        
        public VESStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public VESparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public VESvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public VESvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public VESvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public vesLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public vesLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
