using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
namespace Dorneno.Integrations.StUF.BG.v0310 {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSHUWvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSHUWvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSHUWhistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSHUWhistorieFormeelRelatie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSHUWhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSHUWantwoord))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NPSNPSHUW-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class NPSNPSHUWbasis {
        
        private NPSNININGbasis gerelateerdeField;
        
        private SoortVerbintenise soortVerbintenisField;
        
        private DatumMetIndicator datumSluitingField;
        
        private Gemeentenaame plaatsSluitingField;
        
        private Landcodee landSluitingField;
        
        private DatumMetIndicator datumOntbindingField;
        
        private Gemeentenaame plaatsOntbindingField;
        
        private Landcodee landOntbindingField;
        
        private RedenOntbindinge redenOntbindingField;
        
        private InOnderzoekNPSNPSHUWbasis[] inOnderzoekField;
        
        private AanduidingStrijdigheidNietigheid[] aanduidingStrijdigheidNietigheidField;
        
        private Brondocument brondocumentField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private bool tijdstipRegistratieFieldSpecified;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private NPSNPSHUWbasis[] historieMaterieelField;
        
        private NPSNPSHUWbasis historieFormeelField;
        
        private NPSNPSHUWbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        public NPSNPSHUWbasis() {
            this.entiteittypeField = "NPSNPSHUW";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public NPSNININGbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public SoortVerbintenise soortVerbintenis {
            get {
                return this.soortVerbintenisField;
            }
            set {
                this.soortVerbintenisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumSluiting {
            get {
                return this.datumSluitingField;
            }
            set {
                this.datumSluitingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Gemeentenaame plaatsSluiting {
            get {
                return this.plaatsSluitingField;
            }
            set {
                this.plaatsSluitingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Landcodee landSluiting {
            get {
                return this.landSluitingField;
            }
            set {
                this.landSluitingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumOntbinding {
            get {
                return this.datumOntbindingField;
            }
            set {
                this.datumOntbindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Gemeentenaame plaatsOntbinding {
            get {
                return this.plaatsOntbindingField;
            }
            set {
                this.plaatsOntbindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Landcodee landOntbinding {
            get {
                return this.landOntbindingField;
            }
            set {
                this.landOntbindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public RedenOntbindinge redenOntbinding {
            get {
                return this.redenOntbindingField;
            }
            set {
                this.redenOntbindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=false)]
        public InOnderzoekNPSNPSHUWbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanduidingStrijdigheidNietigheid", IsNullable=false)]
        public AanduidingStrijdigheidNietigheid[] aanduidingStrijdigheidNietigheid {
            get {
                return this.aanduidingStrijdigheidNietigheidField;
            }
            set {
                this.aanduidingStrijdigheidNietigheidField = value;
            }
        }
        
        /// <remarks/>
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tijdstipRegistratieSpecified {
            get {
                return this.tijdstipRegistratieFieldSpecified;
            }
            set {
                this.tijdstipRegistratieFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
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
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public NPSNPSHUWbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public NPSNPSHUWbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public NPSNPSHUWbasis historieFormeelRelatie {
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
