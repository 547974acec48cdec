namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWEOnderdeelGrp {
        
        private XXXOmschrijving50e soortOnderdeelField;
        
        private XXXOmschrijving20e materiaalField;
        
        private XXXOmschrijving20e kleurField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e soortOnderdeel {
            get {
                return this.soortOnderdeelField;
            }
            set {
                this.soortOnderdeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e materiaal {
            get {
                return this.materiaalField;
            }
            set {
                this.materiaalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e kleur {
            get {
                return this.kleurField;
            }
            set {
                this.kleurField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWENWonenenzorg {
        
        private XXXOmschrijving100e[] soortWoningField;
        
        private XXXOmschrijving100e[] soortZorgvoorzieningField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("SoortWoning")]
        public XXXOmschrijving100e[] SoortWoning {
            get {
                return this.soortWoningField;
            }
            set {
                this.soortWoningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SoortZorgvoorziening")]
        public XXXOmschrijving100e[] SoortZorgvoorziening {
            get {
                return this.soortZorgvoorzieningField;
            }
            set {
                this.soortZorgvoorzieningField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GebruikGrp {
        
        private GEBRUIVergunningmeldingsituaties gEBRUIVergunningmeldingsituatiesField;
        
        private GEBRUIGegevensvanhetbouwwerk gEBRUIGegevensvanhetbouwwerkField;
        
        private GEBRUISeizoensgebondenentijdelijk gEBRUISeizoensgebondenentijdelijkField;
        
        private GEBRUIDaadwerkelijkgebruik gEBRUIDaadwerkelijkgebruikField;
        
        private GEBRUIInstallaties gEBRUIInstallatiesField;
        
        private GEBRUIAanvullendeinformatie gEBRUIAanvullendeinformatieField;
        
        public GEBRUIVergunningmeldingsituaties GEBRUIVergunningmeldingsituaties {
            get {
                return this.gEBRUIVergunningmeldingsituatiesField;
            }
            set {
                this.gEBRUIVergunningmeldingsituatiesField = value;
            }
        }
        
        public GEBRUIGegevensvanhetbouwwerk GEBRUIGegevensvanhetbouwwerk {
            get {
                return this.gEBRUIGegevensvanhetbouwwerkField;
            }
            set {
                this.gEBRUIGegevensvanhetbouwwerkField = value;
            }
        }
        
        public GEBRUISeizoensgebondenentijdelijk GEBRUISeizoensgebondenentijdelijk {
            get {
                return this.gEBRUISeizoensgebondenentijdelijkField;
            }
            set {
                this.gEBRUISeizoensgebondenentijdelijkField = value;
            }
        }
        
        public GEBRUIDaadwerkelijkgebruik GEBRUIDaadwerkelijkgebruik {
            get {
                return this.gEBRUIDaadwerkelijkgebruikField;
            }
            set {
                this.gEBRUIDaadwerkelijkgebruikField = value;
            }
        }
        
        public GEBRUIInstallaties GEBRUIInstallaties {
            get {
                return this.gEBRUIInstallatiesField;
            }
            set {
                this.gEBRUIInstallatiesField = value;
            }
        }
        
        public GEBRUIAanvullendeinformatie GEBRUIAanvullendeinformatie {
            get {
                return this.gEBRUIAanvullendeinformatieField;
            }
            set {
                this.gEBRUIAanvullendeinformatieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIVergunningmeldingsituaties {
        
        private XXXOmschrijving750e[] typeHulpbehoevendGebruikBouwwerkField;
        
        private XXXOmschrijving150e[] meldingSituatiesAlgemeenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("TypeHulpbehoevendGebruikBouwwerk", IsNullable=true)]
        public XXXOmschrijving750e[] TypeHulpbehoevendGebruikBouwwerk {
            get {
                return this.typeHulpbehoevendGebruikBouwwerkField;
            }
            set {
                this.typeHulpbehoevendGebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MeldingSituatiesAlgemeen", IsNullable=true)]
        public XXXOmschrijving150e[] MeldingSituatiesAlgemeen {
            get {
                return this.meldingSituatiesAlgemeenField;
            }
            set {
                this.meldingSituatiesAlgemeenField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIGegevensvanhetbouwwerk {
        
        private XXXOmschrijving20e naamBouwwerkField;
        
        private XXXOmschrijving20e postcodeField;
        
        private XXXNonNegativeInteger6e huisnummerField;
        
        private XXXOmschrijving20e huisnummerToevoegingField;
        
        private XXXOmschrijving30e straatnaamField;
        
        private XXXOmschrijving30e woonplaatsField;
        
        private XXXOmschrijving50e kadatraleAanduidingBouwwerkField;
        
        private XXXNonNegativeInteger6e bouwlagenBouwwerkField;
        
        private XXXNonNegativeInteger6e brutoVloeroppervlakteBouwwerkField;
        
        private XXXNonNegativeInteger6e hoogteHoogsteVloerBouwwerkField;
        
        private XXXNonNegativeInteger6e hoeveelheidPersonenBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e NaamBouwwerk {
            get {
                return this.naamBouwwerkField;
            }
            set {
                this.naamBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e Huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e HuisnummerToevoeging {
            get {
                return this.huisnummerToevoegingField;
            }
            set {
                this.huisnummerToevoegingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e Straatnaam {
            get {
                return this.straatnaamField;
            }
            set {
                this.straatnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e Woonplaats {
            get {
                return this.woonplaatsField;
            }
            set {
                this.woonplaatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e KadatraleAanduidingBouwwerk {
            get {
                return this.kadatraleAanduidingBouwwerkField;
            }
            set {
                this.kadatraleAanduidingBouwwerkField = value;
            }
        }
        
        public XXXNonNegativeInteger6e BouwlagenBouwwerk {
            get {
                return this.bouwlagenBouwwerkField;
            }
            set {
                this.bouwlagenBouwwerkField = value;
            }
        }
        
        public XXXNonNegativeInteger6e BrutoVloeroppervlakteBouwwerk {
            get {
                return this.brutoVloeroppervlakteBouwwerkField;
            }
            set {
                this.brutoVloeroppervlakteBouwwerkField = value;
            }
        }
        
        public XXXNonNegativeInteger6e HoogteHoogsteVloerBouwwerk {
            get {
                return this.hoogteHoogsteVloerBouwwerkField;
            }
            set {
                this.hoogteHoogsteVloerBouwwerkField = value;
            }
        }
        
        public XXXNonNegativeInteger6e HoeveelheidPersonenBouwwerk {
            get {
                return this.hoeveelheidPersonenBouwwerkField;
            }
            set {
                this.hoeveelheidPersonenBouwwerkField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUISeizoensgebondenentijdelijk {
        
        private XXXOmschrijving20e seizoensgebondenGebruikField;
        
        private XXXOmschrijving20e beginSeizoenGebruikField;
        
        private XXXOmschrijving20e eindSeizoenGebruikField;
        
        private XXXOmschrijving20e tijdelijkGebruikField;
        
        private XXXNonNegativeInteger3e instandhoudTermijntijdelijkGebruikField;
        
        private XXXNonNegativeInteger3e termijntijdelijkGebruikJarenField;
        
        private XXXNonNegativeInteger3e termijntijdelijkGebruikMaandenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e SeizoensgebondenGebruik {
            get {
                return this.seizoensgebondenGebruikField;
            }
            set {
                this.seizoensgebondenGebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e BeginSeizoenGebruik {
            get {
                return this.beginSeizoenGebruikField;
            }
            set {
                this.beginSeizoenGebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e EindSeizoenGebruik {
            get {
                return this.eindSeizoenGebruikField;
            }
            set {
                this.eindSeizoenGebruikField = value;
            }
        }
        
        public XXXOmschrijving20e TijdelijkGebruik {
            get {
                return this.tijdelijkGebruikField;
            }
            set {
                this.tijdelijkGebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e InstandhoudTermijntijdelijkGebruik {
            get {
                return this.instandhoudTermijntijdelijkGebruikField;
            }
            set {
                this.instandhoudTermijntijdelijkGebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e TermijntijdelijkGebruikJaren {
            get {
                return this.termijntijdelijkGebruikJarenField;
            }
            set {
                this.termijntijdelijkGebruikJarenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e TermijntijdelijkGebruikMaanden {
            get {
                return this.termijntijdelijkGebruikMaandenField;
            }
            set {
                this.termijntijdelijkGebruikMaandenField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIDaadwerkelijkgebruik {
        
        private XXXOmschrijving750e gebruikGebouwAanvraagField;
        
        private XXXOmschrijving750e anderGebruikBouwwerkField;
        
        private GBRIncidenteleActiviteitenGrp[] gebruikField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e GebruikGebouwAanvraag {
            get {
                return this.gebruikGebouwAanvraagField;
            }
            set {
                this.gebruikGebouwAanvraagField = value;
            }
        }
        
        public XXXOmschrijving750e AnderGebruikBouwwerk {
            get {
                return this.anderGebruikBouwwerkField;
            }
            set {
                this.anderGebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gebruik")]
        public GBRIncidenteleActiviteitenGrp[] gebruik {
            get {
                return this.gebruikField;
            }
            set {
                this.gebruikField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GBRIncidenteleActiviteitenGrp {
        
        private XXXOmschrijving750e omschrijvingField;
        
        private XXXNonNegativeInteger3e aantalKeerPerJaarField;
        
        private XXXNonNegativeInteger6e aantalDeelnemersBezoekersField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e aantalKeerPerJaar {
            get {
                return this.aantalKeerPerJaarField;
            }
            set {
                this.aantalKeerPerJaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e aantalDeelnemersBezoekers {
            get {
                return this.aantalDeelnemersBezoekersField;
            }
            set {
                this.aantalDeelnemersBezoekersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIInstallaties {
        
        private XXXOmschrijving50e[] brandveiligheidinstallatiesField;
        
        private XXXOmschrijving50e doormeldingBrandmeldinstallatieField;
        
        private XXXOmschrijving100e detectieBrandmeldinstallatieField;
        
        private XXXOmschrijving100e[] andereBrandveiligheidinstallatiesField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("Brandveiligheidinstallaties")]
        public XXXOmschrijving50e[] Brandveiligheidinstallaties {
            get {
                return this.brandveiligheidinstallatiesField;
            }
            set {
                this.brandveiligheidinstallatiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e DoormeldingBrandmeldinstallatie {
            get {
                return this.doormeldingBrandmeldinstallatieField;
            }
            set {
                this.doormeldingBrandmeldinstallatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving100e DetectieBrandmeldinstallatie {
            get {
                return this.detectieBrandmeldinstallatieField;
            }
            set {
                this.detectieBrandmeldinstallatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AndereBrandveiligheidinstallaties", IsNullable=true)]
        public XXXOmschrijving100e[] AndereBrandveiligheidinstallaties {
            get {
                return this.andereBrandveiligheidinstallatiesField;
            }
            set {
                this.andereBrandveiligheidinstallatiesField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIAanvullendeinformatie {
        
        private XXXOmschrijving750e aanvullendeInformatieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AanvullendeInformatie {
            get {
                return this.aanvullendeInformatieField;
            }
            set {
                this.aanvullendeInformatieField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GebruikGeslotenStortplaatsGrp {
        
        private GGSOverig gGSOverigField;
        
        public GGSOverig GGSOverig {
            get {
                return this.gGSOverigField;
            }
            set {
                this.gGSOverigField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GGSOverig {
        
        private XXXOmschrijving150e naamGeslotenStortplaatsField;
        
        private XXXOmschrijving150e huidigeGebruikGeslotenStortplaatsField;
        
        private XXXOmschrijving750e beschrijfGeslotenStortplaatsField;
        
        private XXXOmschrijving750e beschrijfNazorgvoorzieningenField;
        
        private XXXOmschrijving20e zakelijkRechtOpGrondgebiedField;
        
        private XXXOmschrijving750e namenAdressenZakelijkRechtField;
        
        private XXXOmschrijving20e persoonlijkRechtOpGrondgebiedField;
        
        private XXXOmschrijving750e namenAdressenPersoonlijkRechtField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamGeslotenStortplaats {
            get {
                return this.naamGeslotenStortplaatsField;
            }
            set {
                this.naamGeslotenStortplaatsField = value;
            }
        }
        
        public XXXOmschrijving150e HuidigeGebruikGeslotenStortplaats {
            get {
                return this.huidigeGebruikGeslotenStortplaatsField;
            }
            set {
                this.huidigeGebruikGeslotenStortplaatsField = value;
            }
        }
        
        public XXXOmschrijving750e BeschrijfGeslotenStortplaats {
            get {
                return this.beschrijfGeslotenStortplaatsField;
            }
            set {
                this.beschrijfGeslotenStortplaatsField = value;
            }
        }
        
        public XXXOmschrijving750e BeschrijfNazorgvoorzieningen {
            get {
                return this.beschrijfNazorgvoorzieningenField;
            }
            set {
                this.beschrijfNazorgvoorzieningenField = value;
            }
        }
        
        public XXXOmschrijving20e ZakelijkRechtOpGrondgebied {
            get {
                return this.zakelijkRechtOpGrondgebiedField;
            }
            set {
                this.zakelijkRechtOpGrondgebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e NamenAdressenZakelijkRecht {
            get {
                return this.namenAdressenZakelijkRechtField;
            }
            set {
                this.namenAdressenZakelijkRechtField = value;
            }
        }
        
        public XXXOmschrijving20e PersoonlijkRechtOpGrondgebied {
            get {
                return this.persoonlijkRechtOpGrondgebiedField;
            }
            set {
                this.persoonlijkRechtOpGrondgebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e NamenAdressenPersoonlijkRecht {
            get {
                return this.namenAdressenPersoonlijkRechtField;
            }
            set {
                this.namenAdressenPersoonlijkRechtField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GrondwaterbeschermingsgebiedenGrp {
        
        private GRONDWOverig gRONDWOverigField;
        
        private GRONDWConstructies gRONDWConstructiesField;
        
        private GRONDWBegraafplaatsen gRONDWBegraafplaatsenField;
        
        private GRONDWBoorputten gRONDWBoorputtenField;
        
        private GRONDWRoerenvandegrond gRONDWRoerenvandegrondField;
        
        private GRONDWVerkeerenvervoer gRONDWVerkeerenvervoerField;
        
        private GRONDWKamperenenrecreatie gRONDWKamperenenrecreatieField;
        
        private GRONDWLozingindebodem gRONDWLozingindebodemField;
        
        private GRONDWAnderehandelingen gRONDWAnderehandelingenField;
        
        private GRONDWMaatregelen gRONDWMaatregelenField;
        
        private GRONDWOverzichtbaggerspecie[] gRONDWOverzichtbaggerspecieField;
        
        private GRONDWOverzichtboorputten[] gRONDWOverzichtboorputtenField;
        
        private GRONDWOverzichtbouwstoffen[] gRONDWOverzichtbouwstoffenField;
        
        private GRONDWOverzichtmeststoffen[] gRONDWOverzichtmeststoffenField;
        
        private GRONDWOverzichtschadelijkestoffen[] gRONDWOverzichtschadelijkestoffenField;
        
        public GRONDWOverig GRONDWOverig {
            get {
                return this.gRONDWOverigField;
            }
            set {
                this.gRONDWOverigField = value;
            }
        }
        
        public GRONDWConstructies GRONDWConstructies {
            get {
                return this.gRONDWConstructiesField;
            }
            set {
                this.gRONDWConstructiesField = value;
            }
        }
        
        public GRONDWBegraafplaatsen GRONDWBegraafplaatsen {
            get {
                return this.gRONDWBegraafplaatsenField;
            }
            set {
                this.gRONDWBegraafplaatsenField = value;
            }
        }
        
        public GRONDWBoorputten GRONDWBoorputten {
            get {
                return this.gRONDWBoorputtenField;
            }
            set {
                this.gRONDWBoorputtenField = value;
            }
        }
        
        public GRONDWRoerenvandegrond GRONDWRoerenvandegrond {
            get {
                return this.gRONDWRoerenvandegrondField;
            }
            set {
                this.gRONDWRoerenvandegrondField = value;
            }
        }
        
        public GRONDWVerkeerenvervoer GRONDWVerkeerenvervoer {
            get {
                return this.gRONDWVerkeerenvervoerField;
            }
            set {
                this.gRONDWVerkeerenvervoerField = value;
            }
        }
        
        public GRONDWKamperenenrecreatie GRONDWKamperenenrecreatie {
            get {
                return this.gRONDWKamperenenrecreatieField;
            }
            set {
                this.gRONDWKamperenenrecreatieField = value;
            }
        }
        
        public GRONDWLozingindebodem GRONDWLozingindebodem {
            get {
                return this.gRONDWLozingindebodemField;
            }
            set {
                this.gRONDWLozingindebodemField = value;
            }
        }
        
        public GRONDWAnderehandelingen GRONDWAnderehandelingen {
            get {
                return this.gRONDWAnderehandelingenField;
            }
            set {
                this.gRONDWAnderehandelingenField = value;
            }
        }
        
        public GRONDWMaatregelen GRONDWMaatregelen {
            get {
                return this.gRONDWMaatregelenField;
            }
            set {
                this.gRONDWMaatregelenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtbaggerspecie")]
        public GRONDWOverzichtbaggerspecie[] GRONDWOverzichtbaggerspecie {
            get {
                return this.gRONDWOverzichtbaggerspecieField;
            }
            set {
                this.gRONDWOverzichtbaggerspecieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtboorputten")]
        public GRONDWOverzichtboorputten[] GRONDWOverzichtboorputten {
            get {
                return this.gRONDWOverzichtboorputtenField;
            }
            set {
                this.gRONDWOverzichtboorputtenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtbouwstoffen")]
        public GRONDWOverzichtbouwstoffen[] GRONDWOverzichtbouwstoffen {
            get {
                return this.gRONDWOverzichtbouwstoffenField;
            }
            set {
                this.gRONDWOverzichtbouwstoffenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtmeststoffen")]
        public GRONDWOverzichtmeststoffen[] GRONDWOverzichtmeststoffen {
            get {
                return this.gRONDWOverzichtmeststoffenField;
            }
            set {
                this.gRONDWOverzichtmeststoffenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtschadelijkestoffen")]
        public GRONDWOverzichtschadelijkestoffen[] GRONDWOverzichtschadelijkestoffen {
            get {
                return this.gRONDWOverzichtschadelijkestoffenField;
            }
            set {
                this.gRONDWOverzichtschadelijkestoffenField = value;
            }
        }
    }
}
