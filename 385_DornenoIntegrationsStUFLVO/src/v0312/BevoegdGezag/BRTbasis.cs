#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BRT-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTkerngegevens))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BRTbasis
    {
        
        private BuurtCodee buurtCodeField;
        
        private BuurtNaame buurtNaamField;
        
        private GeometrieVlake geometrieField;
        
        private Gemeentecoderinge gemgemeenteCodeField;
        
        private Gemeentenaame gemgemeenteNaamField;
        
        private WijkCodee wykwijkCodeField;
        
        private WijkNaame wykwijkNaamField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private BRTbasis[] historieMaterieelField;
        
        private BRTbasis historieFormeelField;
        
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
        
        public BRTbasis() {
            this.entiteittypeField = "BRT";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BuurtCodee buurtCode {
            get {
                return this.buurtCodeField;
            }
            set {
                this.buurtCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BuurtNaame buurtNaam {
            get {
                return this.buurtNaamField;
            }
            set {
                this.buurtNaamField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteCode", IsNullable=true)]
        public Gemeentecoderinge gemgemeenteCode {
            get {
                return this.gemgemeenteCodeField;
            }
            set {
                this.gemgemeenteCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteNaam", IsNullable=true)]
        public Gemeentenaame gemgemeenteNaam {
            get {
                return this.gemgemeenteNaamField;
            }
            set {
                this.gemgemeenteNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkCode", IsNullable=true)]
        public WijkCodee wykwijkCode {
            get {
                return this.wykwijkCodeField;
            }
            set {
                this.wykwijkCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wyk.wijkNaam", IsNullable=true)]
        public WijkNaame wykwijkNaam {
            get {
                return this.wykwijkNaamField;
            }
            set {
                this.wykwijkNaamField = value;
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
        public BRTbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public BRTbasis historieFormeel {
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
