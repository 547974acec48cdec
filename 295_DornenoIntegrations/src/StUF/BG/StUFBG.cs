namespace Dorneno.Integrations.StUF.BG {
    using Dorneno.Integrations.Apm;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBericht {
        
        private foutBerichtStuurgegevens stuurgegevensField;
        
        private foutBerichtBody bodyField;
        
        public foutBerichtStuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public foutBerichtBody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevens {
        
        private string berichtsoortField;
        
        private string entiteittypeField;
        
        private string sectormodelField;
        
        private string versieStUFField;
        
        private string versieSectormodelField;
        
        private Dorneno.Integrations.StUF.BG.v0310.Systeem zenderField;
        
        private Dorneno.Integrations.StUF.BG.v0310.Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private object itemField;
        
        public string berichtsoort {
            get {
                return this.berichtsoortField;
            }
            set {
                this.berichtsoortField = value;
            }
        }
        
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        public string sectormodel {
            get {
                return this.sectormodelField;
            }
            set {
                this.sectormodelField = value;
            }
        }
        
        public string versieStUF {
            get {
                return this.versieStUFField;
            }
            set {
                this.versieStUFField = value;
            }
        }
        
        public string versieSectormodel {
            get {
                return this.versieSectormodelField;
            }
            set {
                this.versieSectormodelField = value;
            }
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Systeem zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Systeem ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        public string referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        public string tijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("antwoord", typeof(foutBerichtStuurgegevensAntwoord))]
        [System.Xml.Serialization.XmlElementAttribute("bevestiging", typeof(foutBerichtStuurgegevensBevestiging))]
        [System.Xml.Serialization.XmlElementAttribute("fout", typeof(foutBerichtStuurgegevensFout))]
        [System.Xml.Serialization.XmlElementAttribute("kennisgeving", typeof(foutBerichtStuurgegevensKennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("vraag", typeof(foutBerichtStuurgegevensVraag))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtBody {
        
        private string codeField;
        
        private FoutPlek plekField;
        
        private string omschrijvingField;
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        public FoutPlek plek {
            get {
                return this.plekField;
            }
            set {
                this.plekField = value;
            }
        }
        
        public string omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevensAntwoord {
        
        private bool indicatorVervolgvraagField;
        
        private bool indicatorAfnemerIndicatieField;
        
        private string crossRefNummerField;
        
        private string foutmeldingField;
        
        public foutBerichtStuurgegevensAntwoord() {
            this.indicatorVervolgvraagField = false;
            this.indicatorAfnemerIndicatieField = false;
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorVervolgvraag {
            get {
                return this.indicatorVervolgvraagField;
            }
            set {
                this.indicatorVervolgvraagField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorAfnemerIndicatie {
            get {
                return this.indicatorAfnemerIndicatieField;
            }
            set {
                this.indicatorAfnemerIndicatieField = value;
            }
        }
        
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
        
        public string foutmelding {
            get {
                return this.foutmeldingField;
            }
            set {
                this.foutmeldingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevensBevestiging {
        
        private string crossRefNummerField;
        
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevensFout {
        
        private string crossRefNummerField;
        
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevensKennisgeving {
        
        private Dorneno.Integrations.StUF.BG.v0310.Mutatiesoort mutatiesoortField;
        
        private Dorneno.Integrations.StUF.BG.v0310.IndicatorOvername indicatorOvernameField;
        
        private string tijdstipMutatieField;
        
        public Dorneno.Integrations.StUF.BG.v0310.Mutatiesoort mutatiesoort {
            get {
                return this.mutatiesoortField;
            }
            set {
                this.mutatiesoortField = value;
            }
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.IndicatorOvername indicatorOvername {
            get {
                return this.indicatorOvernameField;
            }
            set {
                this.indicatorOvernameField = value;
            }
        }
        
        public string tijdstipMutatie {
            get {
                return this.tijdstipMutatieField;
            }
            set {
                this.tijdstipMutatieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevensVraag {
        
        private string sorteringField;
        
        private string maximumAantalField;
        
        private bool indicatorHistorischField;
        
        private bool indicatorVervolgvraagField;
        
        private bool indicatorAfnemerIndicatieField;
        
        public foutBerichtStuurgegevensVraag() {
            this.sorteringField = "0";
            this.maximumAantalField = "15";
            this.indicatorHistorischField = false;
            this.indicatorVervolgvraagField = false;
            this.indicatorAfnemerIndicatieField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("15")]
        public string maximumAantal {
            get {
                return this.maximumAantalField;
            }
            set {
                this.maximumAantalField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorHistorisch {
            get {
                return this.indicatorHistorischField;
            }
            set {
                this.indicatorHistorischField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorVervolgvraag {
            get {
                return this.indicatorVervolgvraagField;
            }
            set {
                this.indicatorVervolgvraagField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorAfnemerIndicatie {
            get {
                return this.indicatorAfnemerIndicatieField;
            }
            set {
                this.indicatorAfnemerIndicatieField = value;
            }
        }
    }
}
namespace Dorneno.Integrations.ExternalData.Provider0204 {
    using System.ComponentModel;
    using System.Diagnostics;
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using Dorneno.Integrations.Apm;
    using Dorneno.Integrations.StUF.BG.v0204;
    using Dorneno.Integrations.StUF.BG;
    
    
    /// <summary>
    /// This class was generated by the System.ServiceModel Tooling.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BgSynchroon0204Client : System.ServiceModel.ClientBase<Dorneno.Integrations.ExternalData.Provider0204.IBgSynchroon0204>, Dorneno.Integrations.ExternalData.Provider0204.IBgSynchroon0204 {
        
        public BgSynchroon0204Client() {
        }
        
        public BgSynchroon0204Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BgSynchroon0204Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BgSynchroon0204Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BgSynchroon0204Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Dorneno.Integrations.ExternalData.Provider0204.SynchroonAntwoordBericht0204Response beantwoordSynchroneVraag(Dorneno.Integrations.ExternalData.Provider0204.VraagBericht0204Request request) {
            return base.Channel.beantwoordSynchroneVraag(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Dorneno.Integrations.ExternalData.Provider0204.SynchroonAntwoordBericht0204Response beantwoordSynchroneVraagIntegraal(Dorneno.Integrations.ExternalData.Provider0204.VraagBericht0204Request request) {
            return base.Channel.beantwoordSynchroneVraagIntegraal(request);
        }

        public Dorneno.Integrations.StUF.BG.v0204.synchroonAntwoordBericht beantwoordSynchroneVraag(Dorneno.Integrations.StUF.BG.v0204.vraagBericht vraagBericht) {
            var span = Transaction.CreateSpanForCurrentTransaction("StUFBG", "beantwoordSynchroneVraag", "0204", this.Endpoint.Address.Uri.ToString());
            Dorneno.Integrations.ExternalData.Provider0204.VraagBericht0204Request inValue = new Dorneno.Integrations.ExternalData.Provider0204.VraagBericht0204Request();
            inValue.vraagBericht = vraagBericht;
            Dorneno.Integrations.ExternalData.Provider0204.SynchroonAntwoordBericht0204Response retVal;
            try {
                retVal = ((Dorneno.Integrations.ExternalData.Provider0204.IBgSynchroon0204)(this)).beantwoordSynchroneVraag(inValue);
            } finally {
                span?.End();
            }
            return retVal.synchroonAntwoordBericht;
        }
        
        public Dorneno.Integrations.StUF.BG.v0204.synchroonAntwoordBericht beantwoordSynchroneVraagIntegraal(Dorneno.Integrations.StUF.BG.v0204.vraagBericht vraagBericht) {
            var span = Transaction.CreateSpanForCurrentTransaction("StUFBG", "beantwoordSynchroneVraagIntegraal", "0204", this.Endpoint.Address.Uri.ToString());
            Dorneno.Integrations.ExternalData.Provider0204.VraagBericht0204Request inValue = new Dorneno.Integrations.ExternalData.Provider0204.VraagBericht0204Request();
            inValue.vraagBericht = vraagBericht;
            Dorneno.Integrations.ExternalData.Provider0204.SynchroonAntwoordBericht0204Response retVal;
            try {
                retVal = ((Dorneno.Integrations.ExternalData.Provider0204.IBgSynchroon0204)(this)).beantwoordSynchroneVraagIntegraal(inValue);
            } finally {
                span?.End();
            }
            return retVal.synchroonAntwoordBericht;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FaultResponseWrapper {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="foutBericht", Namespace="http://www.egem.nl/StUF/StUF0204", Order=0)]
        public Dorneno.Integrations.StUF.BG.foutBericht faultResponse;
        
        public FaultResponseWrapper() {
        }
        
        public FaultResponseWrapper(Dorneno.Integrations.StUF.BG.foutBericht foutBericht) {
            this.faultResponse = foutBericht;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VraagBericht0204Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0204.vraagBericht vraagBericht;
        
        public VraagBericht0204Request() {
        }
        
        public VraagBericht0204Request(Dorneno.Integrations.StUF.BG.v0204.vraagBericht vraagBericht) {
            this.vraagBericht = vraagBericht;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SynchroonAntwoordBericht0204Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", Order=0)]
        public Dorneno.Integrations.StUF.BG.v0204.synchroonAntwoordBericht synchroonAntwoordBericht;
        
        public SynchroonAntwoordBericht0204Response() {
        }
        
        public SynchroonAntwoordBericht0204Response(Dorneno.Integrations.StUF.BG.v0204.synchroonAntwoordBericht response) {
            this.synchroonAntwoordBericht = response;
        }
    }
}
