namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class sbdLv01 {
        
        private SBDStuurgegevensLv01 stuurgegevensField;
        
        private SBDparametersVraagSynchroon parametersField;
        
        private SBDvraag gelijkField;
        
        private SBDvraag vanafField;
        
        private SBDvraag totEnMetField;
        
        private sbdLv01Scope scopeField;
        
        private sbdLv01Start startField;
        
        /// <remarks/>
        public SBDStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public SBDparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Start start {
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
    public partial class sbdLa01 {
        
        private SBDStuurgegevensLa01 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private SBDantwoord[] antwoordField;
        
        /// <remarks/>
        public SBDStuurgegevensLa01 stuurgegevens {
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
        public SBDantwoord[] antwoord {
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
    public partial class sbdLv03 {
        
        private SBDStuurgegevensLv03 stuurgegevensField;
        
        private SBDparametersVraagSynchroonMaterieel parametersField;
        
        private SBDvraag gelijkField;
        
        private SBDvraag vanafField;
        
        private SBDvraag totEnMetField;
        
        private sbdLv01Scope scopeField;
        
        private sbdLv01Start startField;
        
        /// <remarks/>
        public SBDStuurgegevensLv03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public SBDparametersVraagSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Start start {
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
    public partial class sbdLa03 {
        
        private SBDStuurgegevensLa03 stuurgegevensField;
        
        private ParametersAntwoordSynchroonMaterieel parametersField;
        
        private string[] meldingField;
        
        private SBDantwoord[] antwoordField;
        
        /// <remarks/>
        public SBDStuurgegevensLa03 stuurgegevens {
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
        public SBDantwoord[] antwoord {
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
    public partial class sbdLv05 {
        
        private SBDStuurgegevensLv05 stuurgegevensField;
        
        private SBDparametersVraagSynchroonFormeel parametersField;
        
        private SBDvraag gelijkField;
        
        private SBDvraag vanafField;
        
        private SBDvraag totEnMetField;
        
        private sbdLv01Scope scopeField;
        
        private sbdLv01Start startField;
        
        /// <remarks/>
        public SBDStuurgegevensLv05 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public SBDparametersVraagSynchroonFormeel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Start start {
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
    public partial class sbdLa05 {
        
        private SBDStuurgegevensLa05 stuurgegevensField;
        
        private ParametersAntwoordSynchroonFormeel parametersField;
        
        private string[] meldingField;
        
        private SBDantwoord[] antwoordField;
        
        /// <remarks/>
        public SBDStuurgegevensLa05 stuurgegevens {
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
        public SBDantwoord[] antwoord {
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
    public partial class sbdLv07 {
        
        private SBDStuurgegevensLv07 stuurgegevensField;
        
        private SBDparametersVraagSynchroon parametersField;
        
        private SBDvraag gelijkField;
        
        private SBDvraag vanafField;
        
        private SBDvraag totEnMetField;
        
        private sbdLv01Scope scopeField;
        
        private sbdLv01Start startField;
        
        /// <remarks/>
        public SBDStuurgegevensLv07 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public SBDparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Start start {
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
    public partial class sbdLa07 {
        
        private SBDStuurgegevensLa07 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private SBDantwoord[] antwoordField;
        
        /// <remarks/>
        public SBDStuurgegevensLa07 stuurgegevens {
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
        public SBDantwoord[] antwoord {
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
    public partial class sbdLv09 {
        
        private SBDStuurgegevensLv09 stuurgegevensField;
        
        private SBDparametersVraagSynchroon parametersField;
        
        private SBDvraag gelijkField;
        
        private SBDvraag vanafField;
        
        private SBDvraag totEnMetField;
        
        private sbdLv01Scope scopeField;
        
        private sbdLv01Start startField;
        
        /// <remarks/>
        public SBDStuurgegevensLv09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public SBDparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public SBDvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public sbdLv01Start start {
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
    public partial class sbdLa09 {
        
        private SBDStuurgegevensLa09 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private SBDantwoord[] antwoordField;
        
        /// <remarks/>
        public SBDStuurgegevensLa09 stuurgegevens {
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
        public SBDantwoord[] antwoord {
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
    public partial class srvLv01 {
        
        private SRVStuurgegevensLv01 stuurgegevensField;
        
        private SRVparametersVraagSynchroon parametersField;
        
        private SRVvraag gelijkField;
        
        private SRVvraag vanafField;
        
        private SRVvraag totEnMetField;
        
        private srvLv01Scope scopeField;
        
        private srvLv01Start startField;
        
        /// <remarks/>
        public SRVStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public SRVparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public SRVvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        /// <remarks/>
        public SRVvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        /// <remarks/>
        public SRVvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        /// <remarks/>
        public srvLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public srvLv01Start start {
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
    public partial class srvLa01 {
        
        private SRVStuurgegevensLa01 stuurgegevensField;
        
        private ParametersAntwoordSynchroon parametersField;
        
        private string[] meldingField;
        
        private SRVantwoord[] antwoordField;
        
        /// <remarks/>
        public SRVStuurgegevensLa01 stuurgegevens {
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
        public SRVantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }
}
