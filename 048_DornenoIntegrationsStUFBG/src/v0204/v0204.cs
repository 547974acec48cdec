namespace Dorneno.Integrations.StUF.BG.v0204 {
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Xml.Schema;
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="StUFSOAPBindingSynchroon", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(VBOVBOOSUrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSPRSOUDrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(KDOZKRrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(KDOKDOFILrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSPRSKNDrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSPRSHUWrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSNATrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSIDBrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(Relatie))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(HHDPRSrel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(ADRADROSUrel))]
public partial class BGSynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol, IBGSynchroon {
    
    private System.Threading.SendOrPostCallback beantwoordSynchroneVraagOperationCompleted;
    
    private System.Threading.SendOrPostCallback beantwoordSynchroneVraagIntegraalOperationCompleted;

    /// <remarks/>
    public BGSynchroon() {
        this.Url = "http://just.do.it/BGSynchroon";
    }

    /// <remarks/>
    public event beantwoordSynchroneVraagIntegraalCompletedEventHandler beantwoordSynchroneVraagIntegraalCompleted;

    /// <remarks/>
    public event beantwoordSynchroneVraagCompletedEventHandler beantwoordSynchroneVraagCompleted;

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0204/beantwoordSynchroneVraagIntegraal", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
    [return: System.Xml.Serialization.XmlElementAttribute("synchroonAntwoordBericht", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public synchroonAntwoordBericht beantwoordSynchroneVraagIntegraal([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")] vraagBericht vraagBericht) {
        object[] results = this.Invoke("beantwoordSynchroneVraagIntegraal", new object[] {
                    vraagBericht});
        return ((synchroonAntwoordBericht)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbeantwoordSynchroneVraagIntegraal(vraagBericht vraagBericht, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("beantwoordSynchroneVraagIntegraal", new object[] {
                    vraagBericht}, callback, asyncState);
    }
    
    /// <remarks/>
    public synchroonAntwoordBericht EndbeantwoordSynchroneVraagIntegraal(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((synchroonAntwoordBericht)(results[0]));
    }
    
    /// <remarks/>
    public void beantwoordSynchroneVraagIntegraalAsync(vraagBericht vraagBericht) {
        this.beantwoordSynchroneVraagIntegraalAsync(vraagBericht, null);
    }
    
    /// <remarks/>
    public void beantwoordSynchroneVraagIntegraalAsync(vraagBericht vraagBericht, object userState) {
        if ((this.beantwoordSynchroneVraagIntegraalOperationCompleted == null)) {
            this.beantwoordSynchroneVraagIntegraalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbeantwoordSynchroneVraagIntegraalOperationCompleted);
        }
        this.InvokeAsync("beantwoordSynchroneVraagIntegraal", new object[] {
                    vraagBericht}, this.beantwoordSynchroneVraagIntegraalOperationCompleted, userState);
    }
    
    private void OnbeantwoordSynchroneVraagIntegraalOperationCompleted(object arg) {
        if ((this.beantwoordSynchroneVraagIntegraalCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.beantwoordSynchroneVraagIntegraalCompleted(this, new beantwoordSynchroneVraagIntegraalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0204/beantwoordSynchroneVraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
    [return: System.Xml.Serialization.XmlElementAttribute("synchroonAntwoordBericht", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public synchroonAntwoordBericht beantwoordSynchroneVraag([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")] vraagBericht vraagBericht) {
        object[] results = this.Invoke("beantwoordSynchroneVraag", new object[] {
                    vraagBericht});
        return ((synchroonAntwoordBericht)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbeantwoordSynchroneVraag(vraagBericht vraagBericht, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("beantwoordSynchroneVraag", new object[] {
                    vraagBericht}, callback, asyncState);
    }
    
    /// <remarks/>
    public synchroonAntwoordBericht EndbeantwoordSynchroneVraag(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((synchroonAntwoordBericht)(results[0]));
    }
    
    /// <remarks/>
    public void beantwoordSynchroneVraagAsync(vraagBericht vraagBericht) {
        this.beantwoordSynchroneVraagAsync(vraagBericht, null);
    }
    
    /// <remarks/>
    public void beantwoordSynchroneVraagAsync(vraagBericht vraagBericht, object userState) {
        if ((this.beantwoordSynchroneVraagOperationCompleted == null)) {
            this.beantwoordSynchroneVraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbeantwoordSynchroneVraagOperationCompleted);
        }
        this.InvokeAsync("beantwoordSynchroneVraag", new object[] {
                    vraagBericht}, this.beantwoordSynchroneVraagOperationCompleted, userState);
    }
    
    private void OnbeantwoordSynchroneVraagOperationCompleted(object arg) {
        if ((this.beantwoordSynchroneVraagCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.beantwoordSynchroneVraagCompleted(this, new beantwoordSynchroneVraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }

    string IBGSynchroon.Url {
        get {
            return this.Url;
        }
        set {
            this.Url = value;
        }
    }

    bool IBGSynchroon.UseDefaultCredentials {
        get {
            return this.UseDefaultCredentials;
        }
        set {
            this.UseDefaultCredentials = value;
        }
    }

    System.Security.Cryptography.X509Certificates.X509CertificateCollection IBGSynchroon.ClientCertificates => this.ClientCertificates;
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
public partial class vraagBericht {
    
    private stuurgegevens stuurgegevensField;
    
    private vraagBerichtBody bodyField;
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns {
        get {
            this.xsn = new System.Xml.Serialization.XmlSerializerNamespaces();
            this.xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0204");
            this.xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0204");
            return this.xsn;
        }
        set {
            this.xsn = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
    public stuurgegevens stuurgegevens {
        get {
            return this.stuurgegevensField;
        }
        set {
            this.stuurgegevensField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public vraagBerichtBody body {
        get {
            return this.bodyField;
        }
        set {
            this.bodyField = value;
        }
    }
    
        [System.NonSerializedAttribute()]
        private System.Xml.Serialization.XmlSerializerNamespaces xsn = new System.Xml.Serialization.XmlSerializerNamespaces();
    }
}
