using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;

using System.ComponentModel;


namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NPSNPSOUD-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSOUDkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSNPSOUDkennisgeving))]
    public partial class NPSNPSOUDbasis {
        
        private NPSNININGbasis gerelateerdeField;
        private OuderAanduidinge ouderAanduidingField;
        private DatumMetIndicator datumIngangFamilierechtelijkeBetrekkingField;
        private DatumMetIndicator datumEindeFamilierechtelijkeBetrekkingField;
        private StatusMetagegevenNoValue inOnderzoekField;
        private AanduidingStrijdigheidNietigheid aanduidingStrijdigheidNietigheidField;
        private Brondocument brondocumentField;
        private TijdvakGeldigheid tijdvakGeldigheidField;
        private Tijdstipe tijdstipRegistratieField;
        private ExtraElementenExtraElement[] extraElementenField;
        private NPSNPSOUDbasis[] historieMaterieelField;
        private NPSNPSOUDbasis historieFormeelField;
        private NPSNPSOUDbasis historieFormeelRelatieField;
        private string entiteittypeField;
        private string aantalVoorkomensField;
        private AardAantal aardAantalField;
        private bool aardAantalFieldSpecified;
        
        public NPSNPSOUDbasis() {
            this.entiteittypeField = "NPSNPSOUD";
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OuderAanduidinge ouderAanduiding {
            get {
                return this.ouderAanduidingField;
            }
            set {
                this.ouderAanduidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator datumIngangFamilierechtelijkeBetrekking {
            get {
                return this.datumIngangFamilierechtelijkeBetrekkingField;
            }
            set {
                this.datumIngangFamilierechtelijkeBetrekkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator datumEindeFamilierechtelijkeBetrekking {
            get {
                return this.datumEindeFamilierechtelijkeBetrekkingField;
            }
            set {
                this.datumEindeFamilierechtelijkeBetrekkingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StatusMetagegevenNoValue inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanduidingStrijdigheidNietigheid aanduidingStrijdigheidNietigheid {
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
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public NPSNPSOUDbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public NPSNPSOUDbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public NPSNPSOUDbasis historieFormeelRelatie {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NPSNPSOUD-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class NPSNPSOUDkerngegevens : NPSNPSOUDbasis {
    }
}
