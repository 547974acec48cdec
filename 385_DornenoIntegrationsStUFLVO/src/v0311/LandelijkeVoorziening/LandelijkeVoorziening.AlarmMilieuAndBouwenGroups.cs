namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="XXXOmschrijving500-e", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class XXXOmschrijving500e
    {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        /// <remarks/>
        public XXXOmschrijving500e()
        {
            this.exactField = true;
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="XXXNonNegativeInteger12-e", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class XXXNonNegativeInteger12e
    {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        /// <remarks/>
        public XXXNonNegativeInteger12e()
        {
            this.exactField = true;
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VRGOnderdeel-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class VRGOnderdeelkerngegevens : VRGOnderdeelGrp {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class OMVOnderdeelGrp : VRGOnderdeelGrp {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("onderdeelAlarminstallatie", typeof(AlarminstallatieGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelBeperkteOmgevingsvergunningMilieu", typeof(BeperkteOmgevingsvergunningMilieuGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelBouwen", typeof(BouwenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelGebruik", typeof(GebruikGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelGebruikGeslotenStortplaats", typeof(GebruikGeslotenStortplaatsGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelGrondwaterbeschermingsgebieden", typeof(GrondwaterbeschermingsgebiedenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelHandelenInStrijdMetRegelsRuimtelijkeOrdening", typeof(HandelenInStrijdMetRegelsRuimtelijkeOrdeningGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelHandelingenMetGevolgenVoorBeschermdeNatuurgebieden", typeof(HandelingenMetGevolgenVoorBeschermdeNatuurgebiedenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelHandelingenMetGevolgenVoorBeschermdePlant-EnDiersoorten", typeof(HandelingenMetGevolgenVoorBeschermdePlantEnDiersoortenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelIn-OfUitrit", typeof(InOfUitritGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelKappen", typeof(KappenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelMeldingLozingOpDeBodemOfDeRioleringBuitenInrichtingen", typeof(MeldingLozingOpDeBodemOfDeRioleringBuitenInrichtingenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelMilieu", typeof(MilieuGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelMonumenten", typeof(MonumentenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelReclame", typeof(ReclameGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelRoerendeZaken", typeof(RoerendeZakenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelSlopen", typeof(SlopenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelSlopenInBeschermdStadsOfDorpsgezicht", typeof(SlopenInBeschermdStadsOfDorpsgezichtGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelSlopenOgvRuimte", typeof(SlopenOgvRuimteGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelWegAanleggenOfVeranderen", typeof(WegAanleggenOfVeranderenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelWerkOfWerkzaamhedenUitvoeren", typeof(WerkOfWerkzaamhedenUitvoerenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelWijzigingMilieu", typeof(WijzigingMilieuGrp))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class AlarminstallatieGrp {
        private ALARMIAlgemeen aLARMIAlgemeenField;
        
        /// <remarks/>
        public ALARMIAlgemeen ALARMIAlgemeen {
            get {
                return this.aLARMIAlgemeenField;
            }
            set {
                this.aLARMIAlgemeenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class ALARMIAlgemeen {
        
        private XXXOmschrijving750e soortAlarmField;
        
        private XXXOmschrijving750e contactpersonenField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving750e SoortAlarm {
            get {
                return this.soortAlarmField;
            }
            set {
                this.soortAlarmField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e Contactpersonen {
            get {
                return this.contactpersonenField;
            }
            set {
                this.contactpersonenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BeperkteOmgevingsvergunningMilieuGrp {
        private BOMActiviteiten bOMActiviteitenField;
        
        private BOMMeldingAIM bOMMeldingAIMField;
        
        /// <remarks/>
        public BOMActiviteiten BOMActiviteiten {
            get {
                return this.bOMActiviteitenField;
            }
            set {
                this.bOMActiviteitenField = value;
            }
        }
        
        /// <remarks/>
        public BOMMeldingAIM BOMMeldingAIM {
            get {
                return this.bOMMeldingAIMField;
            }
            set {
                this.bOMMeldingAIMField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOMActiviteiten {
        
        private XXXOmschrijving750e[] activiteitenKeuzeField;
        
        private XXXOmschrijving20e activiteitenKeuzeMilieueffectRaportageField;
        
        private XXXOmschrijving20e milieueffectRapportOpstellenField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActiviteitenKeuze")]
        public XXXOmschrijving750e[] ActiviteitenKeuze {
            get {
                return this.activiteitenKeuzeField;
            }
            set {
                this.activiteitenKeuzeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e ActiviteitenKeuzeMilieueffectRaportage {
            get {
                return this.activiteitenKeuzeMilieueffectRaportageField;
            }
            set {
                this.activiteitenKeuzeMilieueffectRaportageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MilieueffectRapportOpstellen {
            get {
                return this.milieueffectRapportOpstellenField;
            }
            set {
                this.milieueffectRapportOpstellenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOMMeldingAIM {
        
        private XXXOmschrijving100e hoeMeldingIndienenField;
        
        private XXXOmschrijving750e toelichtingMeldingAIMField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving100e HoeMeldingIndienen {
            get {
                return this.hoeMeldingIndienenField;
            }
            set {
                this.hoeMeldingIndienenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingMeldingAIM {
            get {
                return this.toelichtingMeldingAIMField;
            }
            set {
                this.toelichtingMeldingAIMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BouwenGrp {
        private BOUWENZorgwoningen bOUWENZorgwoningenField;
        
        private BOUWENDevergunning bOUWENDevergunningField;
        
        private BOUWENWaargaatubouwen bOUWENWaargaatubouwenField;
        
        private BOUWENVeranderingafmetingen bOUWENVeranderingafmetingenField;
        
        private BOUWENSeizoensgebondenentijdelijk bOUWENSeizoensgebondenentijdelijkField;
        
        private BOUWENGebruik bOUWENGebruikField;
        
        private BOUWENHoeveelheidwoningeneenheden bOUWENHoeveelheidwoningeneenhedenField;
        
        private BOUWENGebruikOppervlakten bOUWENGebruikOppervlaktenField;
        
        private BOUWENUiterlijkbouwwerkenkosten bOUWENUiterlijkbouwwerkenkostenField;
        
        private BOUWENWonenenzorg bOUWENWonenenzorgField;

        /// <remarks/>
        public BOUWENZorgwoningen BOUWENZorgwoningen {
            get {
                return this.bOUWENZorgwoningenField;
            }
            set {
                this.bOUWENZorgwoningenField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENDevergunning BOUWENDevergunning {
            get {
                return this.bOUWENDevergunningField;
            }
            set {
                this.bOUWENDevergunningField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENWaargaatubouwen BOUWENWaargaatubouwen {
            get {
                return this.bOUWENWaargaatubouwenField;
            }
            set {
                this.bOUWENWaargaatubouwenField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENVeranderingafmetingen BOUWENVeranderingafmetingen {
            get {
                return this.bOUWENVeranderingafmetingenField;
            }
            set {
                this.bOUWENVeranderingafmetingenField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENSeizoensgebondenentijdelijk BOUWENSeizoensgebondenentijdelijk {
            get {
                return this.bOUWENSeizoensgebondenentijdelijkField;
            }
            set {
                this.bOUWENSeizoensgebondenentijdelijkField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENGebruik BOUWENGebruik {
            get {
                return this.bOUWENGebruikField;
            }
            set {
                this.bOUWENGebruikField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENHoeveelheidwoningeneenheden BOUWENHoeveelheidwoningeneenheden {
            get {
                return this.bOUWENHoeveelheidwoningeneenhedenField;
            }
            set {
                this.bOUWENHoeveelheidwoningeneenhedenField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENGebruikOppervlakten BOUWENGebruikOppervlakten {
            get {
                return this.bOUWENGebruikOppervlaktenField;
            }
            set {
                this.bOUWENGebruikOppervlaktenField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENUiterlijkbouwwerkenkosten BOUWENUiterlijkbouwwerkenkosten {
            get {
                return this.bOUWENUiterlijkbouwwerkenkostenField;
            }
            set {
                this.bOUWENUiterlijkbouwwerkenkostenField = value;
            }
        }
        
        /// <remarks/>
        public BOUWENWonenenzorg BOUWENWonenenzorg {
            get {
                return this.bOUWENWonenenzorgField;
            }
            set {
                this.bOUWENWonenenzorgField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENZorgwoningen {
        
        private XXXOmschrijving20e sprakeVanZorgwoningField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e SprakeVanZorgwoning {
            get {
                return this.sprakeVanZorgwoningField;
            }
            set {
                this.sprakeVanZorgwoningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENDevergunning {
        
        private XXXOmschrijving50e bouwvormField;
        
        private XXXOmschrijving750e toelichtingBouwwerkzaamhedenField;
        
        private XXXOmschrijving30e typeBouwvergunningField;
        
        private XXXOmschrijving20e faseringReguliereBouwvergunningField;
        
        private XXXOmschrijving20e eerdereBouwvergunningField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving50e Bouwvorm {
            get {
                return this.bouwvormField;
            }
            set {
                this.bouwvormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingBouwwerkzaamheden {
            get {
                return this.toelichtingBouwwerkzaamhedenField;
            }
            set {
                this.toelichtingBouwwerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving30e TypeBouwvergunning {
            get {
                return this.typeBouwvergunningField;
            }
            set {
                this.typeBouwvergunningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e FaseringReguliereBouwvergunning {
            get {
                return this.faseringReguliereBouwvergunningField;
            }
            set {
                this.faseringReguliereBouwvergunningField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e EerdereBouwvergunning {
            get {
                return this.eerdereBouwvergunningField;
            }
            set {
                this.eerdereBouwvergunningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENWaargaatubouwen {
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENVeranderingafmetingen {
        
        private XXXOmschrijving20e veranderingBrutoOppervlakteBouwwerkField;
        
        private XXXNonNegativeInteger6e brutoOppervlakteBouwwerkVoorField;
        
        private XXXNonNegativeInteger6e brutoOppervlakteBouwwerkNaField;
        
        private XXXOmschrijving20e veranderingBrutoInhoudBouwwerkField;
        
        private XXXNonNegativeInteger6e brutoInhoudBouwwerkVoorField;
        
        private XXXNonNegativeInteger6e brutoInhoudBouwwerkNaField;
        
        private XXXOmschrijving20e veranderingBebouwdeOppervlakteTerreinField;
        
        private XXXNonNegativeInteger6e bebouwdeOppervlakteTerreinVoorField;
        
        private XXXNonNegativeInteger6e bebouwdeOppervlakteTerreinNaField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e VeranderingBrutoOppervlakteBouwwerk {
            get {
                return this.veranderingBrutoOppervlakteBouwwerkField;
            }
            set {
                this.veranderingBrutoOppervlakteBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoOppervlakteBouwwerkVoor {
            get {
                return this.brutoOppervlakteBouwwerkVoorField;
            }
            set {
                this.brutoOppervlakteBouwwerkVoorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoOppervlakteBouwwerkNa {
            get {
                return this.brutoOppervlakteBouwwerkNaField;
            }
            set {
                this.brutoOppervlakteBouwwerkNaField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e VeranderingBrutoInhoudBouwwerk {
            get {
                return this.veranderingBrutoInhoudBouwwerkField;
            }
            set {
                this.veranderingBrutoInhoudBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoInhoudBouwwerkVoor {
            get {
                return this.brutoInhoudBouwwerkVoorField;
            }
            set {
                this.brutoInhoudBouwwerkVoorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoInhoudBouwwerkNa {
            get {
                return this.brutoInhoudBouwwerkNaField;
            }
            set {
                this.brutoInhoudBouwwerkNaField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e VeranderingBebouwdeOppervlakteTerrein {
            get {
                return this.veranderingBebouwdeOppervlakteTerreinField;
            }
            set {
                this.veranderingBebouwdeOppervlakteTerreinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BebouwdeOppervlakteTerreinVoor {
            get {
                return this.bebouwdeOppervlakteTerreinVoorField;
            }
            set {
                this.bebouwdeOppervlakteTerreinVoorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BebouwdeOppervlakteTerreinNa {
            get {
                return this.bebouwdeOppervlakteTerreinNaField;
            }
            set {
                this.bebouwdeOppervlakteTerreinNaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class BOUWENSeizoensgebondenentijdelijk {
        
        private XXXOmschrijving20e seizoensgebondenBouwwerkField;
        
        private XXXOmschrijving20e beginSeizoenBouwField;
        
        private XXXOmschrijving20e eindSeizoenBouwField;
        
        private XXXOmschrijving20e tijdelijkBouwwerkField;
        
        private XXXNonNegativeInteger6e instandhoudTermijntijdelijkBouwField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e SeizoensgebondenBouwwerk {
            get {
                return this.seizoensgebondenBouwwerkField;
            }
            set {
                this.seizoensgebondenBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e BeginSeizoenBouw {
            get {
                return this.beginSeizoenBouwField;
            }
            set {
                this.beginSeizoenBouwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e EindSeizoenBouw {
            get {
                return this.eindSeizoenBouwField;
            }
            set {
                this.eindSeizoenBouwField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e TijdelijkBouwwerk {
            get {
                return this.tijdelijkBouwwerkField;
            }
            set {
                this.tijdelijkBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e InstandhoudTermijntijdelijkBouw {
            get {
                return this.instandhoudTermijntijdelijkBouwField;
            }
            set {
                this.instandhoudTermijntijdelijkBouwField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
