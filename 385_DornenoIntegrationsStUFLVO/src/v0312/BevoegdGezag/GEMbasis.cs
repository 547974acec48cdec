#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMkerngegevens))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GEMbasis {
        
        private Gemeentecoderinge gemeenteCodeField;
        
        private Gemeentenaame gemeenteNaamField;
        
        private GemeentenaamNene gemeenteNaamNenField;
        
        private GeometrieVlake geometrieField;
        
        private Gemeentecoderinge gemeenteWaarinOvergegaanField;
        
        private InOnderzoekGEMbasis[] inOnderzoekField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private GEMbasis[] historieMaterieelField;
        
        private GEMbasis historieFormeelField;
        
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
        
        public GEMbasis() {
            this.entiteittypeField = "GEM";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Gemeentecoderinge gemeenteCode {
            get {
                return this.gemeenteCodeField;
            }
            set {
                this.gemeenteCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Gemeentenaame gemeenteNaam {
            get {
                return this.gemeenteNaamField;
            }
            set {
                this.gemeenteNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GemeentenaamNene gemeenteNaamNen {
            get {
                return this.gemeenteNaamNenField;
            }
            set {
                this.gemeenteNaamNenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GeometrieVlake geometrie {
            get {
                return this.geometrieField;
            }
            set {
                this.geometrieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Gemeentecoderinge gemeenteWaarinOvergegaan {
            get {
                return this.gemeenteWaarinOvergegaanField;
            }
            set {
                this.gemeenteWaarinOvergegaanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=true)]
        public InOnderzoekGEMbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public GEMbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public GEMbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public VRGVRGkennisgevingScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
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
}

#pragma warning restore 1591
