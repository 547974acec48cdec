#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RECLAMSoortenpermanentie {
        
        private XXXOmschrijving20e permanentieReclameField;
        
        private Datume beginDatumField;
        
        private Datume eindDatumField;
        
        private XXXOmschrijving750e toelichtingReclameField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e PermanentieReclame {
            get {
                return this.permanentieReclameField;
            }
            set {
                this.permanentieReclameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume BeginDatum {
            get {
                return this.beginDatumField;
            }
            set {
                this.beginDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume EindDatum {
            get {
                return this.eindDatumField;
            }
            set {
                this.eindDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingReclame {
            get {
                return this.toelichtingReclameField;
            }
            set {
                this.toelichtingReclameField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RECLAMDetailsreclame {
        
        private XXXNonNegativeInteger6e aantalReclameObjectenField;
        
        private XXXOmschrijving750e afmetingReclameField;
        
        private XXXOmschrijving750e hoogteReclameField;
        
        private XXXOmschrijving750e materiaalEnVerlichtingField;
        
        private XXXOmschrijving750e tekstReclameField;
        
        private XXXOmschrijving30e reclameORZField;
        
        private XXXOmschrijving750e contactgegevensField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXNonNegativeInteger6e AantalReclameObjecten {
            get {
                return this.aantalReclameObjectenField;
            }
            set {
                this.aantalReclameObjectenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e AfmetingReclame {
            get {
                return this.afmetingReclameField;
            }
            set {
                this.afmetingReclameField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e HoogteReclame {
            get {
                return this.hoogteReclameField;
            }
            set {
                this.hoogteReclameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e MateriaalEnVerlichting {
            get {
                return this.materiaalEnVerlichtingField;
            }
            set {
                this.materiaalEnVerlichtingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e TekstReclame {
            get {
                return this.tekstReclameField;
            }
            set {
                this.tekstReclameField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving30e ReclameORZ {
            get {
                return this.reclameORZField;
            }
            set {
                this.reclameORZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Contactgegevens {
            get {
                return this.contactgegevensField;
            }
            set {
                this.contactgegevensField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RoerendeZakenGrp {
        
        private RZAlgemeen rZAlgemeenField;
        
        /// <remarks/>
        public RZAlgemeen RZAlgemeen {
            get {
                return this.rZAlgemeenField;
            }
            set {
                this.rZAlgemeenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RZAlgemeen {
        
        private XXXOmschrijving150e roerendeZakenField;
        
        private XXXOmschrijving20e onbepaaldeTijdOpslaanField;
        
        private Datume datumBeindigingOpslagField;
        
        private XXXOmschrijving20e opslagDoorAnderePersoonInstantieField;
        
        private XXXOmschrijving150e nAWAnderePersoonInstantieField;
        
        private XXXOmschrijving150e omvangOpslagField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e RoerendeZaken {
            get {
                return this.roerendeZakenField;
            }
            set {
                this.roerendeZakenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e OnbepaaldeTijdOpslaan {
            get {
                return this.onbepaaldeTijdOpslaanField;
            }
            set {
                this.onbepaaldeTijdOpslaanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume DatumBeindigingOpslag {
            get {
                return this.datumBeindigingOpslagField;
            }
            set {
                this.datumBeindigingOpslagField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e OpslagDoorAnderePersoonInstantie {
            get {
                return this.opslagDoorAnderePersoonInstantieField;
            }
            set {
                this.opslagDoorAnderePersoonInstantieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e NAWAnderePersoonInstantie {
            get {
                return this.nAWAnderePersoonInstantieField;
            }
            set {
                this.nAWAnderePersoonInstantieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e OmvangOpslag {
            get {
                return this.omvangOpslagField;
            }
            set {
                this.omvangOpslagField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SlopenGrp {
        
        private SLOPENOverig sLOPENOverigField;
        
        private SLOPENSloopwerkzaamheden sLOPENSloopwerkzaamhedenField;
        
        private SLOPENAfvalengevaarlijkestoffen sLOPENAfvalengevaarlijkestoffenField;
        
        private SLOPENSloopmethode sLOPENSloopmethodeField;
        
        private SLOPENBestemmingsplan sLOPENBestemmingsplanField;
        
        /// <remarks/>
        public SLOPENOverig SLOPENOverig {
            get {
                return this.sLOPENOverigField;
            }
            set {
                this.sLOPENOverigField = value;
            }
        }
        
        /// <remarks/>
        public SLOPENSloopwerkzaamheden SLOPENSloopwerkzaamheden {
            get {
                return this.sLOPENSloopwerkzaamhedenField;
            }
            set {
                this.sLOPENSloopwerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        public SLOPENAfvalengevaarlijkestoffen SLOPENAfvalengevaarlijkestoffen {
            get {
                return this.sLOPENAfvalengevaarlijkestoffenField;
            }
            set {
                this.sLOPENAfvalengevaarlijkestoffenField = value;
            }
        }
        
        /// <remarks/>
        public SLOPENSloopmethode SLOPENSloopmethode {
            get {
                return this.sLOPENSloopmethodeField;
            }
            set {
                this.sLOPENSloopmethodeField = value;
            }
        }
        
        /// <remarks/>
        public SLOPENBestemmingsplan SLOPENBestemmingsplan {
            get {
                return this.sLOPENBestemmingsplanField;
            }
            set {
                this.sLOPENBestemmingsplanField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SLOPENOverig {
        
        private XXXOmschrijving50e keuzeObjectField;
        
        private XXXOmschrijving20e naamBijgebouwField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving50e KeuzeObject {
            get {
                return this.keuzeObjectField;
            }
            set {
                this.keuzeObjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e NaamBijgebouw {
            get {
                return this.naamBijgebouwField;
            }
            set {
                this.naamBijgebouwField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SLOPENSloopwerkzaamheden {
        
        private XXXOmschrijving50e sloopwerkzaamhedenField;
        
        private XXXOmschrijving750e toelichtingGedeelteSlopenField;
        
        private XXXOmschrijving750e toelichtingSloopwerkzaamhedenField;
        
        private XXXOmschrijving750e gebruikBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving50e Sloopwerkzaamheden {
            get {
                return this.sloopwerkzaamhedenField;
            }
            set {
                this.sloopwerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingGedeelteSlopen {
            get {
                return this.toelichtingGedeelteSlopenField;
            }
            set {
                this.toelichtingGedeelteSlopenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingSloopwerkzaamheden {
            get {
                return this.toelichtingSloopwerkzaamhedenField;
            }
            set {
                this.toelichtingSloopwerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e GebruikBouwwerk {
            get {
                return this.gebruikBouwwerkField;
            }
            set {
                this.gebruikBouwwerkField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SLOPENAfvalengevaarlijkestoffen {
        
        private XXXNonNegativeInteger6e hoeveelheid_SloopafvalField;
        
        private XXXOmschrijving20e asbestInGedeelteBouwwerkField;
        
        private XXXOmschrijving750e plaatsAsbestField;
        
        private XXXOmschrijving20e chemischVerontreinigdMateriaalField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXNonNegativeInteger6e Hoeveelheid_Sloopafval {
            get {
                return this.hoeveelheid_SloopafvalField;
            }
            set {
                this.hoeveelheid_SloopafvalField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e AsbestInGedeelteBouwwerk {
            get {
                return this.asbestInGedeelteBouwwerkField;
            }
            set {
                this.asbestInGedeelteBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e PlaatsAsbest {
            get {
                return this.plaatsAsbestField;
            }
            set {
                this.plaatsAsbestField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e ChemischVerontreinigdMateriaal {
            get {
                return this.chemischVerontreinigdMateriaalField;
            }
            set {
                this.chemischVerontreinigdMateriaalField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SLOPENSloopmethode {
        
        private XXXOmschrijving100e sloopmethodeField;
        
        private XXXOmschrijving750e omschrijvingAndereSloopmethodeField;
        
        private XXXOmschrijving20e zelfWerkzaamField;
        
        private XXXOmschrijving750e contactSloperField;
        
        private XXXOmschrijving750e dataEnTijdstipSlopenAsbestField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving100e Sloopmethode {
            get {
                return this.sloopmethodeField;
            }
            set {
                this.sloopmethodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijvingAndereSloopmethode {
            get {
                return this.omschrijvingAndereSloopmethodeField;
            }
            set {
                this.omschrijvingAndereSloopmethodeField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e ZelfWerkzaam {
            get {
                return this.zelfWerkzaamField;
            }
            set {
                this.zelfWerkzaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ContactSloper {
            get {
                return this.contactSloperField;
            }
            set {
                this.contactSloperField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e DataEnTijdstipSlopenAsbest {
            get {
                return this.dataEnTijdstipSlopenAsbestField;
            }
            set {
                this.dataEnTijdstipSlopenAsbestField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SLOPENBestemmingsplan {
        
        private XXXOmschrijving20e slopenBestemmingsplanField;
        
        private XXXOmschrijving750e anderBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e SlopenBestemmingsplan {
            get {
                return this.slopenBestemmingsplanField;
            }
            set {
                this.slopenBestemmingsplanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderBouwwerk {
            get {
                return this.anderBouwwerkField;
            }
            set {
                this.anderBouwwerkField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SlopenInBeschermdStadsOfDorpsgezichtGrp {
        
        private SIBSODSlopenineenbeschermdstadsofdorpsgezicht sIBSODSlopenineenbeschermdstadsofdorpsgezichtField;
        
        /// <remarks/>
        public SIBSODSlopenineenbeschermdstadsofdorpsgezicht SIBSODSlopenineenbeschermdstadsofdorpsgezicht {
            get {
                return this.sIBSODSlopenineenbeschermdstadsofdorpsgezichtField;
            }
            set {
                this.sIBSODSlopenineenbeschermdstadsofdorpsgezichtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SIBSODSlopenineenbeschermdstadsofdorpsgezicht {
        
        private XXXOmschrijving750e aannemelijkBouwwerkField;
        
        private XXXOmschrijving50e typeBSDGField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e AannemelijkBouwwerk {
            get {
                return this.aannemelijkBouwwerkField;
            }
            set {
                this.aannemelijkBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e TypeBSDG {
            get {
                return this.typeBSDGField;
            }
            set {
                this.typeBSDGField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SlopenOgvRuimteGrp {
        
        private SORSlopeninhetkadervanhetbestemmingsplan sORSlopeninhetkadervanhetbestemmingsplanField;
        
        /// <remarks/>
        public SORSlopeninhetkadervanhetbestemmingsplan SORSlopeninhetkadervanhetbestemmingsplan {
            get {
                return this.sORSlopeninhetkadervanhetbestemmingsplanField;
            }
            set {
                this.sORSlopeninhetkadervanhetbestemmingsplanField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class SORSlopeninhetkadervanhetbestemmingsplan {
        
        private XXXOmschrijving20e vergunningVolgensBestemmingsplanField;
        
        private XXXOmschrijving750e aannemelijkheidAnderBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e VergunningVolgensBestemmingsplan {
            get {
                return this.vergunningVolgensBestemmingsplanField;
            }
            set {
                this.vergunningVolgensBestemmingsplanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AannemelijkheidAnderBouwwerk {
            get {
                return this.aannemelijkheidAnderBouwwerkField;
            }
            set {
                this.aannemelijkheidAnderBouwwerkField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WegAanleggenOfVeranderenGrp {
        
        private WAOVWEGEN wAOVWEGENField;
        
        /// <remarks/>
        public WAOVWEGEN WAOVWEGEN {
            get {
                return this.wAOVWEGENField;
            }
            set {
                this.wAOVWEGENField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WAOVWEGEN {
        
        private XXXOmschrijving750e werkzaamhedenTbvAanlegWegField;
        
        private XXXOmschrijving20e grondAfgevoerdAndereLocatieField;
        
        private XXXNonNegativeInteger10e grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField;
        
        private XXXOmschrijving50e grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField;
        
        private XXXOmschrijving20e obstakelsAanwezigWerkWerkzaamheidField;
        
        private XXXOmschrijving50e afmetingenVanDeWegField;
        
        private XXXOmschrijving20e rapportArcheologischeWaardeField;
        
        private XXXOmschrijving20e wegaanleggenProvincialeWegField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e WerkzaamhedenTbvAanlegWeg {
            get {
                return this.werkzaamhedenTbvAanlegWegField;
            }
            set {
                this.werkzaamhedenTbvAanlegWegField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e GrondAfgevoerdAndereLocatie {
            get {
                return this.grondAfgevoerdAndereLocatieField;
            }
            set {
                this.grondAfgevoerdAndereLocatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e GrondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrond {
            get {
                return this.grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField;
            }
            set {
                this.grondAfgevoerdAndereLocatie_HoeveelheidAfTeVoerenGrondField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e GrondAfgevoerdAndereLocatie_AdresAfvoerlocatie {
            get {
                return this.grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField;
            }
            set {
                this.grondAfgevoerdAndereLocatie_AdresAfvoerlocatieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e ObstakelsAanwezigWerkWerkzaamheid {
            get {
                return this.obstakelsAanwezigWerkWerkzaamheidField;
            }
            set {
                this.obstakelsAanwezigWerkWerkzaamheidField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e AfmetingenVanDeWeg {
            get {
                return this.afmetingenVanDeWegField;
            }
            set {
                this.afmetingenVanDeWegField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e RapportArcheologischeWaarde {
            get {
                return this.rapportArcheologischeWaardeField;
            }
            set {
                this.rapportArcheologischeWaardeField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e WegaanleggenProvincialeWeg {
            get {
                return this.wegaanleggenProvincialeWegField;
            }
            set {
                this.wegaanleggenProvincialeWegField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WerkOfWerkzaamhedenUitvoerenGrp {
        
        private WOWUWegaanleggenProvincialeweg wOWUWegaanleggenProvincialewegField;
        
        private WOWUOverig wOWUOverigField;
        
        /// <remarks/>
        public WOWUWegaanleggenProvincialeweg WOWUWegaanleggenProvincialeweg {
            get {
                return this.wOWUWegaanleggenProvincialewegField;
            }
            set {
                this.wOWUWegaanleggenProvincialewegField = value;
            }
        }
        
        /// <remarks/>
        public WOWUOverig WOWUOverig {
            get {
                return this.wOWUOverigField;
            }
            set {
                this.wOWUOverigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WOWUWegaanleggenProvincialeweg {
        
        private XXXOmschrijving750e wegaanleggenProvincialeWegField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e WegaanleggenProvincialeWeg {
            get {
                return this.wegaanleggenProvincialeWegField;
            }
            set {
                this.wegaanleggenProvincialeWegField = value;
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
    }
}

#pragma warning restore 1591
