namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGBrugaanleggenwijzigenofverwijderen {
        
        private XXXOmschrijving50e[] typeAanvraagVoorBrugField;
        
        private OmvangWaardeKunstwerk[] afmetingBrugField;
        
        private OmvangWaardeKunstwerk[] hoogteBrugField;
        
        private XXXOmschrijving750e afwerkingOfInrichtingTaludBrughoofdField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVoorBrug")]
        public XXXOmschrijving50e[] typeAanvraagVoorBrug {
            get {
                return this.typeAanvraagVoorBrugField;
            }
            set {
                this.typeAanvraagVoorBrugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingBrug")]
        public OmvangWaardeKunstwerk[] afmetingBrug {
            get {
                return this.afmetingBrugField;
            }
            set {
                this.afmetingBrugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hoogteBrug")]
        public OmvangWaardeKunstwerk[] hoogteBrug {
            get {
                return this.hoogteBrugField;
            }
            set {
                this.hoogteBrugField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e afwerkingOfInrichtingTaludBrughoofd {
            get {
                return this.afwerkingOfInrichtingTaludBrughoofdField;
            }
            set {
                this.afwerkingOfInrichtingTaludBrughoofdField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGDammetofzonderduikeraanleggenwijzigenofverwijderen {
        
        private XXXOmschrijving30e[] typeAanvraagVoorDamField;
        
        private OmvangWaardeKunstwerk[] nieuweAfmetingDamField;
        
        private OmvangWaardeKunstwerk typeAanvraagVoorDam_huidigeAfmetingDamField;
        
        private XXXOmschrijving20e duikerInDamField;
        
        private XXXOmschrijving20e vormDuikerField;
        
        private OmvangWaardeKunstwerk[] nieuweAfmetingDuikerField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVoorDam")]
        public XXXOmschrijving30e[] typeAanvraagVoorDam {
            get {
                return this.typeAanvraagVoorDamField;
            }
            set {
                this.typeAanvraagVoorDamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nieuweAfmetingDam")]
        public OmvangWaardeKunstwerk[] nieuweAfmetingDam {
            get {
                return this.nieuweAfmetingDamField;
            }
            set {
                this.nieuweAfmetingDamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeKunstwerk typeAanvraagVoorDam_huidigeAfmetingDam {
            get {
                return this.typeAanvraagVoorDam_huidigeAfmetingDamField;
            }
            set {
                this.typeAanvraagVoorDam_huidigeAfmetingDamField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e duikerInDam {
            get {
                return this.duikerInDamField;
            }
            set {
                this.duikerInDamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e vormDuiker {
            get {
                return this.vormDuikerField;
            }
            set {
                this.vormDuikerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nieuweAfmetingDuiker", IsNullable=true)]
        public OmvangWaardeKunstwerk[] nieuweAfmetingDuiker {
            get {
                return this.nieuweAfmetingDuikerField;
            }
            set {
                this.nieuweAfmetingDuikerField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGKabelsofleidingenaanleggen {
        
        private XXXOmschrijving100e[] typeAanlegLocatieField;
        
        private XXXOmschrijving20e horizonBoringKabelField;
        
        private XXXOmschrijving100e[] soortEnTypeKabelLeidingField;
        
        private AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDrukField;
        
        private XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeidingField;
        
        private XXXOmschrijving20e gasleidingDrukSpecificatieField;
        
        private XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_otherField;
        
        private XXXOmschrijving150e soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanlegLocatie")]
        public XXXOmschrijving100e[] typeAanlegLocatie {
            get {
                return this.typeAanlegLocatieField;
            }
            set {
                this.typeAanlegLocatieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e horizonBoringKabel {
            get {
                return this.horizonBoringKabelField;
            }
            set {
                this.horizonBoringKabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortEnTypeKabelLeiding")]
        public XXXOmschrijving100e[] soortEnTypeKabelLeiding {
            get {
                return this.soortEnTypeKabelLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDruk {
            get {
                return this.soortEnTypeKabelLeidingleidingDrukField;
            }
            set {
                this.soortEnTypeKabelLeidingleidingDrukField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeiding {
            get {
                return this.soortEnTypeKabelLeidingsoortDrukLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingsoortDrukLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e gasleidingDrukSpecificatie {
            get {
                return this.gasleidingDrukSpecificatieField;
            }
            set {
                this.gasleidingDrukSpecificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_other {
            get {
                return this.soortDrukLeiding_soortDrukLeiding_otherField;
            }
            set {
                this.soortDrukLeiding_soortDrukLeiding_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortEnTypeKabelLeidingsoortEnTypeKabelLeiding {
            get {
                return this.soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGLigplaatsinnemen {
        
        private XXXOmschrijving30e typeInnemenLigplaatsField;
        
        private XXXOmschrijving150e typeInnemenLigplaats_otherField;
        
        private XXXOmschrijving150e typeVaartuigOfWoonschipField;
        
        private AanvraagWaardeDataType lengteVaartuigOfWoonschipField;
        
        private AanvraagWaardeDataType hoogteVaartuigOfWoonschipField;
        
        private AanvraagWaardeDataType diepgangVaartuigOfWoonschipField;
        
        private XXXOmschrijving150e typeInnemenLigplaatsladingVaartuigField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving30e typeInnemenLigplaats {
            get {
                return this.typeInnemenLigplaatsField;
            }
            set {
                this.typeInnemenLigplaatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeInnemenLigplaats_other {
            get {
                return this.typeInnemenLigplaats_otherField;
            }
            set {
                this.typeInnemenLigplaats_otherField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e typeVaartuigOfWoonschip {
            get {
                return this.typeVaartuigOfWoonschipField;
            }
            set {
                this.typeVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType lengteVaartuigOfWoonschip {
            get {
                return this.lengteVaartuigOfWoonschipField;
            }
            set {
                this.lengteVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType hoogteVaartuigOfWoonschip {
            get {
                return this.hoogteVaartuigOfWoonschipField;
            }
            set {
                this.hoogteVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType diepgangVaartuigOfWoonschip {
            get {
                return this.diepgangVaartuigOfWoonschipField;
            }
            set {
                this.diepgangVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeInnemenLigplaatsladingVaartuig {
            get {
                return this.typeInnemenLigplaatsladingVaartuigField;
            }
            set {
                this.typeInnemenLigplaatsladingVaartuigField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGNatuurontwikkelenofinrichten {
        
        private XXXOmschrijving100e[] typeOntwikkelenInrichtenNatuurField;
        
        private OmvangWaardeWater lengteNatuurvriendelijkeOeverField;
        
        private XXXOmschrijving750e inrichtenNatuur_omschrijvingMaterialenBeplantingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeOntwikkelenInrichtenNatuur")]
        public XXXOmschrijving100e[] typeOntwikkelenInrichtenNatuur {
            get {
                return this.typeOntwikkelenInrichtenNatuurField;
            }
            set {
                this.typeOntwikkelenInrichtenNatuurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWater lengteNatuurvriendelijkeOever {
            get {
                return this.lengteNatuurvriendelijkeOeverField;
            }
            set {
                this.lengteNatuurvriendelijkeOeverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e InrichtenNatuur_omschrijvingMaterialenBeplanting {
            get {
                return this.inrichtenNatuur_omschrijvingMaterialenBeplantingField;
            }
            set {
                this.inrichtenNatuur_omschrijvingMaterialenBeplantingField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGOppervlaktewaterlichaamdempen {
        
        private XXXOmschrijving100e[] typeDempingField;
        
        private OmvangWaardeWater lengteDempingField;
        
        private OmvangWaardeWater[] omvangDempingField;
        
        private XXXOmschrijving750e omschrijvingMaterialenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeDemping")]
        public XXXOmschrijving100e[] typeDemping {
            get {
                return this.typeDempingField;
            }
            set {
                this.typeDempingField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeWater lengteDemping {
            get {
                return this.lengteDempingField;
            }
            set {
                this.lengteDempingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("omvangDemping")]
        public OmvangWaardeWater[] omvangDemping {
            get {
                return this.omvangDempingField;
            }
            set {
                this.omvangDempingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e omschrijvingMaterialen {
            get {
                return this.omschrijvingMaterialenField;
            }
            set {
                this.omschrijvingMaterialenField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGOppervlaktewaterlichaamgraven {
        
        private XXXOmschrijving50e[] typeGraafActiviteitField;
        
        private OmvangWaardeWater[] afmetingNieuwTeGravenField;
        
        private OmvangWaardeWater[] afmetingVerbredingField;
        
        private OmvangWaardeWater taludNieuwTeGravenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeGraafActiviteit")]
        public XXXOmschrijving50e[] typeGraafActiviteit {
            get {
                return this.typeGraafActiviteitField;
            }
            set {
                this.typeGraafActiviteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingNieuwTeGraven", IsNullable=true)]
        public OmvangWaardeWater[] afmetingNieuwTeGraven {
            get {
                return this.afmetingNieuwTeGravenField;
            }
            set {
                this.afmetingNieuwTeGravenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingVerbreding", IsNullable=true)]
        public OmvangWaardeWater[] afmetingVerbreding {
            get {
                return this.afmetingVerbredingField;
            }
            set {
                this.afmetingVerbredingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWater taludNieuwTeGraven {
            get {
                return this.taludNieuwTeGravenField;
            }
            set {
                this.taludNieuwTeGravenField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren {
        
        private XXXOmschrijving100e[] typeOverigeActiviteitenField;
        
        private XXXOmschrijving150e typeOverigeActiviteitentypeLozingswerkField;
        
        private XXXOmschrijving150e typeOverigeActiviteiten_typeOverigeActiviteiten_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeOverigeActiviteiten")]
        public XXXOmschrijving100e[] typeOverigeActiviteiten {
            get {
                return this.typeOverigeActiviteitenField;
            }
            set {
                this.typeOverigeActiviteitenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeOverigeActiviteitentypeLozingswerk {
            get {
                return this.typeOverigeActiviteitentypeLozingswerkField;
            }
            set {
                this.typeOverigeActiviteitentypeLozingswerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeOverigeActiviteiten_typeOverigeActiviteiten_other {
            get {
                return this.typeOverigeActiviteiten_typeOverigeActiviteiten_otherField;
            }
            set {
                this.typeOverigeActiviteiten_typeOverigeActiviteiten_otherField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGSteigerofvlonderbouwenwijzigenofverwijderen {
        
        private XXXOmschrijving50e[] typeAanvraagSteigerVlonderField;
        
        private OmvangWaardeKunstwerk[] huidigeAfmetingSteigerField;
        
        private OmvangWaardeKunstwerk[] huidigeAfmetingVlonderField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagSteigerVlonder")]
        public XXXOmschrijving50e[] typeAanvraagSteigerVlonder {
            get {
                return this.typeAanvraagSteigerVlonderField;
            }
            set {
                this.typeAanvraagSteigerVlonderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingSteiger", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingSteiger {
            get {
                return this.huidigeAfmetingSteigerField;
            }
            set {
                this.huidigeAfmetingSteigerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingVlonder", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingVlonder {
            get {
                return this.huidigeAfmetingVlonderField;
            }
            set {
                this.huidigeAfmetingVlonderField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGVersneldeafvoerregenwaterdoorverhardoppervlak {
        
        private XXXOmschrijving100e[] typeAanvraagVerhardOppervlakField;
        
        private XXXOmschrijving150e typeAanvraagVerhardOppervlak_otherField;
        
        private XXXOmschrijving150e soortOfTypeVerhardingField;
        
        private AanvraagWaardeDataType oppervlakteVerhardingField;
        
        private XXXOmschrijving750e wijzeVanAfvoerHemelwaterField;
        
        private XXXOmschrijving750e maatregelIvmVerhardingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVerhardOppervlak")]
        public XXXOmschrijving100e[] typeAanvraagVerhardOppervlak {
            get {
                return this.typeAanvraagVerhardOppervlakField;
            }
            set {
                this.typeAanvraagVerhardOppervlakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeAanvraagVerhardOppervlak_other {
            get {
                return this.typeAanvraagVerhardOppervlak_otherField;
            }
            set {
                this.typeAanvraagVerhardOppervlak_otherField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e soortOfTypeVerharding {
            get {
                return this.soortOfTypeVerhardingField;
            }
            set {
                this.soortOfTypeVerhardingField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType oppervlakteVerharding {
            get {
                return this.oppervlakteVerhardingField;
            }
            set {
                this.oppervlakteVerhardingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e wijzeVanAfvoerHemelwater {
            get {
                return this.wijzeVanAfvoerHemelwaterField;
            }
            set {
                this.wijzeVanAfvoerHemelwaterField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e maatregelIvmVerharding {
            get {
                return this.maatregelIvmVerhardingField;
            }
            set {
                this.maatregelIvmVerhardingField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOBGWaterpeilwijzigen {
        
        private XXXOmschrijving100e welkePeilWijzigingField;
        
        private OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverhogingField;
        
        private OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverlagingField;
        
        private Datume beginDatumGewenstePeilAfwijkingField;
        
        private Datume eindDatumGewenstePeilAfwijkingField;
        
        private XXXOmschrijving20e peilRegulerendeWerkenField;
        
        private AanvraagTijdWaardeDataType peilRegulerendeWerken_pompCapaciteitField;
        
        private XXXOmschrijving150e peilRegulerendeWerken_peilRegulerendeWerken_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving100e welkePeilWijziging {
            get {
                return this.welkePeilWijzigingField;
            }
            set {
                this.welkePeilWijzigingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverhoging {
            get {
                return this.welkePeilWijziging_gewenstePeilverhogingField;
            }
            set {
                this.welkePeilWijziging_gewenstePeilverhogingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverlaging {
            get {
                return this.welkePeilWijziging_gewenstePeilverlagingField;
            }
            set {
                this.welkePeilWijziging_gewenstePeilverlagingField = value;
            }
        }
        
        /// <remarks/>
        public Datume beginDatumGewenstePeilAfwijking {
            get {
                return this.beginDatumGewenstePeilAfwijkingField;
            }
            set {
                this.beginDatumGewenstePeilAfwijkingField = value;
            }
        }
        
        /// <remarks/>
        public Datume eindDatumGewenstePeilAfwijking {
            get {
                return this.eindDatumGewenstePeilAfwijkingField;
            }
            set {
                this.eindDatumGewenstePeilAfwijkingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e peilRegulerendeWerken {
            get {
                return this.peilRegulerendeWerkenField;
            }
            set {
                this.peilRegulerendeWerkenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType peilRegulerendeWerken_pompCapaciteit {
            get {
                return this.peilRegulerendeWerken_pompCapaciteitField;
            }
            set {
                this.peilRegulerendeWerken_pompCapaciteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e peilRegulerendeWerken_peilRegulerendeWerken_other {
            get {
                return this.peilRegulerendeWerken_peilRegulerendeWerken_otherField;
            }
            set {
                this.peilRegulerendeWerken_peilRegulerendeWerken_otherField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGOnderdeelkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WWVOnderdeelGrp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OMVOnderdeelGrp))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VRGOnderdeelGrp {
        
        private XXXNonNegativeInteger10e volgnummerField;
        
        private XXXOmschrijving150e soortField;
        
        private XXXOmschrijving500e toelichtingField;
        
        private XXXOmschrijving500e preciseringLocatieField;
        
        private XXXOmschrijving20e plichtStatusField;
        
        private XXXNonNegativeInteger12e geschatteKostenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e volgnummer {
            get {
                return this.volgnummerField;
            }
            set {
                this.volgnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soort {
            get {
                return this.soortField;
            }
            set {
                this.soortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving500e toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving500e preciseringLocatie {
            get {
                return this.preciseringLocatieField;
            }
            set {
                this.preciseringLocatieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e plichtStatus {
            get {
                return this.plichtStatusField;
            }
            set {
                this.plichtStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger12e geschatteKosten {
            get {
                return this.geschatteKostenField;
            }
            set {
                this.geschatteKostenField = value;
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
