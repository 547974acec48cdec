namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOATGOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOATGOkennisgeving))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOATGO-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOATGObasis {
        
        private TGObasis gerelateerdeField;
        
        private StatusMetagegevenNoValue inOnderzoekField;
        
        private Brondocument brondocumentField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private VRGVRGkennisgevingScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private string entiteittypeField;
        
        /// <remarks/>
        public AOATGObasis() {
            this.entiteittypeField = "AOATGO";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TGObasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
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
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public VRGVRGkennisgevingScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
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
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOATGO-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOATGOkerngegevens : AOATGObasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOATGO-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOATGOkennisgeving : AOATGObasis {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAkerngegevensKennisgeving))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAbasis : AOANUMbasis {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknantwoord))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-zkn-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAzknbasis : AOAbasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-zkn-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAzknvraag : AOAzknbasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-zkn-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAzknkerngegevensKennisgeving : AOAzknbasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-zkn-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAzknkerngegevens : AOAzknbasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-zkn-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAzknantwoord : AOAzknbasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAkennisgeving : AOAbasis {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAkerngegevensKennisgeving))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAkerngegevens : AOAbasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AOA-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class AOAkerngegevensKennisgeving : AOAkerngegevens {
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public class TijdvakRelatie {
        
        private TijdstipMetIndicator beginRelatieField;
        
        private TijdstipMetIndicator eindRelatieField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        public TijdstipMetIndicator beginRelatie {
            get {
                return this.beginRelatieField;
            }
            set {
                this.beginRelatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        public TijdstipMetIndicator eindRelatie {
            get {
                return this.eindRelatieField;
            }
            set {
                this.eindRelatieField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOAOANVN-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TGOAOANVNkerngegevens : TGOAOANVNbasis {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOAOANVN-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TGOAOANVNkennisgeving : TGOAOANVNbasis {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOPNDkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOPNDkennisgeving))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGOPND-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TGOPNDbasis {
        
        private PNDbasis gerelateerdeField;
        
        private StatusMetagegevenNoValue inOnderzoekField;
        
        private Brondocument brondocumentField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private TGOPNDbasis[] historieMaterieelField;
        
        private TGOPNDbasis historieFormeelField;
        
        private TGOPNDbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string aantalVoorkomensField;
        
        private AardAantal aardAantalField;
        
        private bool aardAantalFieldSpecified;
        
        /// <remarks/>
        public TGOPNDbasis() {
            this.entiteittypeField = "VBOPND";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PNDbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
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
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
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
        public TGOPNDbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public TGOPNDbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public TGOPNDbasis historieFormeelRelatie {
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
