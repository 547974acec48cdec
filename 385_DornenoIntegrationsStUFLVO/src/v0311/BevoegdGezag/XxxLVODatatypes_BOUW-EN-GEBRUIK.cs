using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENGebruik {
        
        private XXXOmschrijving30e[] huidigGebruikBouwwerkField;
        
        private XXXOmschrijving750e anderHuidigGebruikBouwwerkField;
        
        private XXXOmschrijving30e[] toekomstigGebruikBouwwerkField;
        
        private XXXNonNegativeInteger6e gebrOppWonenField;
        
        private XXXNonNegativeInteger6e vlOppVerblWonenField;
        
        private XXXOmschrijving750e anderToekomstigGebruikBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("HuidigGebruikBouwwerk")]
        public XXXOmschrijving30e[] HuidigGebruikBouwwerk {
            get {
                return this.huidigGebruikBouwwerkField;
            }
            set {
                this.huidigGebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderHuidigGebruikBouwwerk {
            get {
                return this.anderHuidigGebruikBouwwerkField;
            }
            set {
                this.anderHuidigGebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ToekomstigGebruikBouwwerk")]
        public XXXOmschrijving30e[] ToekomstigGebruikBouwwerk {
            get {
                return this.toekomstigGebruikBouwwerkField;
            }
            set {
                this.toekomstigGebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e GebrOppWonen {
            get {
                return this.gebrOppWonenField;
            }
            set {
                this.gebrOppWonenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e VlOppVerblWonen {
            get {
                return this.vlOppVerblWonenField;
            }
            set {
                this.vlOppVerblWonenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderToekomstigGebruikBouwwerk {
            get {
                return this.anderToekomstigGebruikBouwwerkField;
            }
            set {
                this.anderToekomstigGebruikBouwwerkField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENHoeveelheidwoningeneenheden {
        
        private XXXNonNegativeInteger6e aantalHuurwoningenField;
        
        private XXXNonNegativeInteger6e aantalHuurwooneenhedenField;
        
        private XXXNonNegativeInteger6e aantalKoopwoningenField;
        
        private XXXNonNegativeInteger6e aantalKoopwooneenhedenField;
        
        private XXXOmschrijving20e bewonerBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXNonNegativeInteger6e AantalHuurwoningen {
            get {
                return this.aantalHuurwoningenField;
            }
            set {
                this.aantalHuurwoningenField = value;
            }
        }
        
        public XXXNonNegativeInteger6e AantalHuurwooneenheden {
            get {
                return this.aantalHuurwooneenhedenField;
            }
            set {
                this.aantalHuurwooneenhedenField = value;
            }
        }
        
        public XXXNonNegativeInteger6e AantalKoopwoningen {
            get {
                return this.aantalKoopwoningenField;
            }
            set {
                this.aantalKoopwoningenField = value;
            }
        }
        
        public XXXNonNegativeInteger6e AantalKoopwooneenheden {
            get {
                return this.aantalKoopwooneenhedenField;
            }
            set {
                this.aantalKoopwooneenhedenField = value;
            }
        }
        
        public XXXOmschrijving20e BewonerBouwwerk {
            get {
                return this.bewonerBouwwerkField;
            }
            set {
                this.bewonerBouwwerkField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENGebruikOppervlakten {
        
        private oppervlaktePerFunctieGrp[] oppervlakteField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("oppervlakte")]
        public oppervlaktePerFunctieGrp[] oppervlakte {
            get {
                return this.oppervlakteField;
            }
            set {
                this.oppervlakteField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class oppervlaktePerFunctieGrp {
        
        private XXXOmschrijving30e gebruiksFunctieField;
        
        private XXXNonNegativeInteger6e aantalPersonenField;
        
        private XXXNonNegativeInteger6e gebruiksOppervlakteField;
        
        private XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e gebruiksFunctie {
            get {
                return this.gebruiksFunctieField;
            }
            set {
                this.gebruiksFunctieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e aantalPersonen {
            get {
                return this.aantalPersonenField;
            }
            set {
                this.aantalPersonenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e gebruiksOppervlakte {
            get {
                return this.gebruiksOppervlakteField;
            }
            set {
                this.gebruiksOppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebied {
            get {
                return this.vloeroppervlakteVerblijfsgebiedField;
            }
            set {
                this.vloeroppervlakteVerblijfsgebiedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENUiterlijkbouwwerkenkosten {
        
        private BOUWEOnderdeelGrp[] onderdeelField;
        
        private XXXOmschrijving750e omschrijvingMateriaalKleurgebruikField;
        
        private XXXOmschrijving20e bouwplanMondToelichtenField;
        
        private XXXNonNegativeInteger10e geschattekostenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("onderdeel")]
        public BOUWEOnderdeelGrp[] onderdeel {
            get {
                return this.onderdeelField;
            }
            set {
                this.onderdeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijvingMateriaalKleurgebruik {
            get {
                return this.omschrijvingMateriaalKleurgebruikField;
            }
            set {
                this.omschrijvingMateriaalKleurgebruikField = value;
            }
        }
        
        public XXXOmschrijving20e BouwplanMondToelichten {
            get {
                return this.bouwplanMondToelichtenField;
            }
            set {
                this.bouwplanMondToelichtenField = value;
            }
        }
        
        public XXXNonNegativeInteger10e Geschattekosten {
            get {
                return this.geschattekostenField;
            }
            set {
                this.geschattekostenField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWEOnderdeelGrp {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENWonenenzorg {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GebruikGrp {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GEBRUIVergunningmeldingsituaties {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GEBRUIGegevensvanhetbouwwerk {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GEBRUISeizoensgebondenentijdelijk {
        
        private XXXOmschrijving20e seizoensgebondenGebruikField;
        
        private XXXOmschrijving20e beginSeizoenGebruikField;
        
        private XXXOmschrijving20e eindSeizoenGebruikField;
        
        private XXXOmschrijving20e tijdelijkGebruikField;
        
        private XXXNonNegativeInteger3e instandhoudTermijntijdelijkGebruikField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GEBRUIDaadwerkelijkgebruik {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GBRIncidenteleActiviteitenGrp {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GEBRUIInstallaties {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GEBRUIAanvullendeinformatie {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class GebruikGeslotenStortplaatsGrp {
        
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
}
