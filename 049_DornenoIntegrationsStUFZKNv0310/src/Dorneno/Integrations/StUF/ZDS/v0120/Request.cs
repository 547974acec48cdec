using System;
using System.Diagnostics;
using System.Xml.Serialization;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUF.ZDS.v0120 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakdocumentLezen-EDC-Lv01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakdocumentLezenEDCLv01 {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.EDCStuurgegevensLv01 stuurgegevensField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.EDCparametersVraagSynchroon parametersField;
        
        private GeefZaakdocumentLezenEDCvraagSelectie gelijkField;
        
        private EDCvraagSelectie vanafField;
        
        private EDCvraagSelectie totEnMetField;
        
        private GeefZaakdocumentLezenEDCLv01Scope scopeField;
        
        private GeefZaakdocumentLezenEDCLv01Start startField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.EDCStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.EDCparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        public GeefZaakdocumentLezenEDCvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        /// <remarks/>
        public EDCvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }

        /// <remarks/>
        public EDCvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }

        /// <remarks/>
        public GeefZaakdocumentLezenEDCLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }

        /// <remarks/>
        public GeefZaakdocumentLezenEDCLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakdocumentLezen-EDC-vraagSelectie", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakdocumentLezenEDCvraagSelectie : Dorneno.Integrations.StUF.ZKN.v0310.EDCbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakdocumentLezen-EDC-vraagScope", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakdocumentLezenEDCvraagScope : Dorneno.Integrations.StUF.ZKN.v0310.EDCbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakdocumentLezenEDCLv01Start {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.EDCantwoord objectField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.EDCantwoord @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakStatus-ZAK-Lv01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakStatusZAKLv01 {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevensField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parametersField;
        
        private GeefZaakStatusZAKvraagSelectie gelijkField;
        
        private GeefZaakStatusZAKLv01Scope scopeField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        public GeefZaakStatusZAKvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        /// <remarks/>
        public GeefZaakStatusZAKLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakStatus-ZAK-vraagSelectie", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakStatusZAKvraagSelectie : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakStatus-ZAK-vraagScope", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakStatusZAKvraagScope : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstZaakDocumenten-ZAK-Lv01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstZaakDocumentenZAKLv01 {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevensField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parametersField;
        
        private GeefLijstZaakDocumentenZAKvraagSelectie gelijkField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie vanafField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie totEnMetField;
        
        private GeefLijstZaakDocumentenZAKLv01Scope scopeField;
        
        private GeefLijstZaakDocumentenZAKLv01Start startField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        public GeefLijstZaakDocumentenZAKvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }

        /// <remarks/>
        public GeefLijstZaakDocumentenZAKLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }

        /// <remarks/>
        public GeefLijstZaakDocumentenZAKLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstZaakDocumenten-ZAK-vraagSelectie", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstZaakDocumentenZAKvraagSelectie : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstZaakDocumenten-ZAK-vraagScope", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstZaakDocumentenZAKvraagScope : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstZaakDocumentenZAKLv01Start {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord objectField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakDetails-ZAK-Lv01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakDetailsZAKLv01 {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevensField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parametersField;
        
        private GeefZaakDetailsZAKvraagSelectie gelijkField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie vanafField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie totEnMetField;
        
        private GeefZaakDetailsZAKLv01Scope scopeField;
        
        private GeefZaakDetailsZAKLv01Start startField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        public GeefZaakDetailsZAKvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }

        /// <remarks/>
        public GeefZaakDetailsZAKLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }

        /// <remarks/>
        public GeefZaakDetailsZAKLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakDetails-ZAK-vraagSelectie", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakDetailsZAKvraagSelectie : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakDetails-ZAK-vraagScope", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakDetailsZAKvraagScope : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakDetailsZAKLv01Start {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord objectField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakdocumentLezen-EDC-antwoord", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakdocumentLezenEDCantwoord : Dorneno.Integrations.StUF.ZKN.v0310.EDCbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakStatus-ZAK-antwoord", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakStatusZAKantwoord : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefZaakDetails-ZAK-antwoord", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefZaakDetailsZAKantwoord : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstZaakDocumenten-ZAK-antwoord", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstZaakDocumentenZAKantwoord : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstBesluiten-ZAK-Lv01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstBesluitenZAKLv01 {
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevensField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parametersField;
        
        private GeefLijstBesluitenZAKvraagSelectie gelijkField;
        
        private GeefLijstBesluitenZAKLv01Scope scopeField;

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag.ZAKStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        public GeefLijstBesluitenZAKvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        /// <remarks/>
        public GeefLijstBesluitenZAKLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstBesluiten-ZAK-vraagSelectie", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstBesluitenZAKvraagSelectie : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstBesluiten-ZAK-vraagScope", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstBesluitenZAKvraagScope : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefLijstBesluiten-ZAK-antwoord", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefLijstBesluitenZAKantwoord : Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefBesluitdetails-BSL-Lv01", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class GeefBesluitdetailsBSLLv01 {
        
        private BSLStuurgegevensLv01 stuurgegevensField;
        
        private Dorneno.Integrations.StUF.ZKN.v0310.BSLparametersVraagSynchroon parametersField;
        
        private geefBesluitDetailsBSLvraagSelectie gelijkField;
        
        private GeefBesluitdetailsBSLLv01Scope scopeField;

        /// <remarks/>
        public BSLStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.ZKN.v0310.BSLparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        public geefBesluitDetailsBSLvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        /// <remarks/>
        public GeefBesluitdetailsBSLLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BSL-StuurgegevensLv01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public class BSLStuurgegevensLv01 : Dorneno.Integrations.StUF.ZKN.v0310.StuurgegevensLv01 {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="geefBesluitDetails-BSL-vraagScope", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class geefBesluitDetailsBSLvraagScope : Dorneno.Integrations.StUF.ZKN.v0310.BSLbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="geefBesluitDetails-BSL-vraagSelectie", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class geefBesluitDetailsBSLvraagSelectie : Dorneno.Integrations.StUF.ZKN.v0310.BSLbasis {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BSL-StuurgegevensLa01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public class BSLStuurgegevensLa01 : Dorneno.Integrations.StUF.ZKN.v0310.StuurgegevensLa01 {
    }
}
