namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MONUMEIngreepmonument {
        
        private XXXOmschrijving100e[] monOnderdelenField;
        
        private XXXOmschrijving750e[] monOnderdelenDakenGotenField;
        
        private XXXOmschrijving750e[] monOnderdelen_KozijnenRamenDeurenField;
        
        private XXXOmschrijving750e[] monOnderdelenGevelsField;
        
        private XXXOmschrijving750e[] monOnderdelenCascoConstructieField;
        
        private XXXOmschrijving750e[] monOnderdelenBinnenwerkField;
        
        private XXXOmschrijving750e[] monOnderdelenBuitenwerkField;
        
        private XXXOmschrijving750e[] monOnderdelenOrgelField;
        
        private XXXOmschrijving30e[] monOnderdelenBijzondereOnderdelenAlgemeenField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeenBliksemafleidingField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeen_BrandtrappenField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeenReclameBebordingField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeenBijzondereInstallatiesField;
        
        private XXXOmschrijving30e[] monOnderdelenMolensGemalenSluizenField;
        
        private XXXOmschrijving30e[] monOnderdelenMolensGemalenSluizen_WzField;
        
        private XXXOmschrijving50e[] monOnderdelenDijkenDijklichamenField;
        
        private XXXOmschrijving750e[] monOnderdelenTuinenParkenField;
        
        private XXXOmschrijving150e monOnderdelen_1ArcheologischMonumentField;
        
        private XXXOmschrijving150e monOnderdelenAndersField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelen")]
        public XXXOmschrijving100e[] MonOnderdelen {
            get {
                return this.monOnderdelenField;
            }
            set {
                this.monOnderdelenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenDakenGoten", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenDakenGoten {
            get {
                return this.monOnderdelenDakenGotenField;
            }
            set {
                this.monOnderdelenDakenGotenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelen_KozijnenRamenDeuren", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelen_KozijnenRamenDeuren {
            get {
                return this.monOnderdelen_KozijnenRamenDeurenField;
            }
            set {
                this.monOnderdelen_KozijnenRamenDeurenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenGevels", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenGevels {
            get {
                return this.monOnderdelenGevelsField;
            }
            set {
                this.monOnderdelenGevelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenCascoConstructie", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenCascoConstructie {
            get {
                return this.monOnderdelenCascoConstructieField;
            }
            set {
                this.monOnderdelenCascoConstructieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBinnenwerk", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenBinnenwerk {
            get {
                return this.monOnderdelenBinnenwerkField;
            }
            set {
                this.monOnderdelenBinnenwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBuitenwerk", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenBuitenwerk {
            get {
                return this.monOnderdelenBuitenwerkField;
            }
            set {
                this.monOnderdelenBuitenwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenOrgel", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenOrgel {
            get {
                return this.monOnderdelenOrgelField;
            }
            set {
                this.monOnderdelenOrgelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBijzondereOnderdelenAlgemeen", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenBijzondereOnderdelenAlgemeen {
            get {
                return this.monOnderdelenBijzondereOnderdelenAlgemeenField;
            }
            set {
                this.monOnderdelenBijzondereOnderdelenAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenBliksemafleiding", IsNullable=true)]
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeenBliksemafleiding {
            get {
                return this.bijzondereOnderdelenAlgemeenBliksemafleidingField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenBliksemafleidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeen_Brandtrappen", IsNullable=true)]
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeen_Brandtrappen {
            get {
                return this.bijzondereOnderdelenAlgemeen_BrandtrappenField;
            }
            set {
                this.bijzondereOnderdelenAlgemeen_BrandtrappenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenReclameBebording", IsNullable=true)]
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeenReclameBebording {
            get {
                return this.bijzondereOnderdelenAlgemeenReclameBebordingField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenReclameBebordingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenBijzondereInstallaties", IsNullable=true)]
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeenBijzondereInstallaties {
            get {
                return this.bijzondereOnderdelenAlgemeenBijzondereInstallatiesField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenBijzondereInstallatiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenMolensGemalenSluizen", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenMolensGemalenSluizen {
            get {
                return this.monOnderdelenMolensGemalenSluizenField;
            }
            set {
                this.monOnderdelenMolensGemalenSluizenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenMolensGemalenSluizen_Wz", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenMolensGemalenSluizen_Wz {
            get {
                return this.monOnderdelenMolensGemalenSluizen_WzField;
            }
            set {
                this.monOnderdelenMolensGemalenSluizen_WzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenDijkenDijklichamen", IsNullable=true)]
        public XXXOmschrijving50e[] MonOnderdelenDijkenDijklichamen {
            get {
                return this.monOnderdelenDijkenDijklichamenField;
            }
            set {
                this.monOnderdelenDijkenDijklichamenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenTuinenParken", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenTuinenParken {
            get {
                return this.monOnderdelenTuinenParkenField;
            }
            set {
                this.monOnderdelenTuinenParkenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e MonOnderdelen_1ArcheologischMonument {
            get {
                return this.monOnderdelen_1ArcheologischMonumentField;
            }
            set {
                this.monOnderdelen_1ArcheologischMonumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e MonOnderdelenAnders {
            get {
                return this.monOnderdelenAndersField;
            }
            set {
                this.monOnderdelenAndersField = value;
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
