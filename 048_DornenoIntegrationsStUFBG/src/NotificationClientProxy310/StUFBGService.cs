namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public void zraSa01Async(ZRASa01 zraSa011) {
            this.zraSa01Async(zraSa011, null);
        }
        
        public void zraSa01Async(ZRASa01 zraSa011, object userState) {
            if ((this.zraSa01OperationCompleted == null)) {
                this.zraSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzraSa01OperationCompleted);
            }
            this.InvokeAsync("zraSa01", new object[] {
                        zraSa011}, this.zraSa01OperationCompleted, userState);
        }
        
        private void OnzraSa01OperationCompleted(object arg) {
            if ((this.zraSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zraSa01Completed(this, new zraSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zraSa03([System.Xml.Serialization.XmlElementAttribute("zraSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zraSa03 zraSa031) {
            object[] results = this.Invoke("zraSa03", new object[] {
                        zraSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginzraSa03(zraSa03 zraSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("zraSa03", new object[] {
                        zraSa031}, callback, asyncState);
        }
        
        public Bv03Bericht EndzraSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void zraSa03Async(zraSa03 zraSa031) {
            this.zraSa03Async(zraSa031, null);
        }
        
        public void zraSa03Async(zraSa03 zraSa031, object userState) {
            if ((this.zraSa03OperationCompleted == null)) {
                this.zraSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzraSa03OperationCompleted);
            }
            this.InvokeAsync("zraSa03", new object[] {
                        zraSa031}, this.zraSa03OperationCompleted, userState);
        }
        
        private void OnzraSa03OperationCompleted(object arg) {
            if ((this.zraSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zraSa03Completed(this, new zraSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zraSh01([System.Xml.Serialization.XmlElementAttribute("zraSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zraSh01 zraSh011) {
            object[] results = this.Invoke("zraSh01", new object[] {
                        zraSh011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginzraSh01(zraSh01 zraSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("zraSh01", new object[] {
                        zraSh011}, callback, asyncState);
        }
        
        public Bv03Bericht EndzraSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void zraSh01Async(zraSh01 zraSh011) {
            this.zraSh01Async(zraSh011, null);
        }
        
        public void zraSh01Async(zraSh01 zraSh011, object userState) {
            if ((this.zraSh01OperationCompleted == null)) {
                this.zraSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzraSh01OperationCompleted);
            }
            this.InvokeAsync("zraSh01", new object[] {
                        zraSh011}, this.zraSh01OperationCompleted, userState);
        }
        
        private void OnzraSh01OperationCompleted(object arg) {
            if ((this.zraSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zraSh01Completed(this, new zraSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zraSh03([System.Xml.Serialization.XmlElementAttribute("zraSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zraSh03 zraSh031) {
            object[] results = this.Invoke("zraSh03", new object[] {
                        zraSh031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginzraSh03(zraSh03 zraSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("zraSh03", new object[] {
                        zraSh031}, callback, asyncState);
        }
        
        public Bv03Bericht EndzraSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void zraSh03Async(zraSh03 zraSh031) {
            this.zraSh03Async(zraSh031, null);
        }
        
        public void zraSh03Async(zraSh03 zraSh031, object userState) {
            if ((this.zraSh03OperationCompleted == null)) {
                this.zraSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzraSh03OperationCompleted);
            }
            this.InvokeAsync("zraSh03", new object[] {
                        zraSh031}, this.zraSh03OperationCompleted, userState);
        }
        
        private void OnzraSh03OperationCompleted(object arg) {
            if ((this.zraSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zraSh03Completed(this, new zraSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Bv03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Bv03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Bv03Bericht Bv03Bericht {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Bv03Bericht)(this.results[0]));
            }
        }
    }
}
