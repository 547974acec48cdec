/*
 * Client calls for five SOAP operations of a StUF BG 0310 web service, each of which returns a
 * Bv03Bericht reply. Most operations come in three forms, and all of them go through the base
 * SoapHttpClientProtocol: a blocking call through Invoke, a Begin/End pair through BeginInvoke and
 * EndInvoke, and an event-based call through InvokeAsync. In the event form, each operation has
 * its own SendOrPostCallback field, created on first use. That callback points at a private
 * handler that packs the completion data into typed event args and raises the matching Completed
 * event. The string passed to Invoke, BeginInvoke and InvokeAsync names the proxy method whose
 * SOAP attributes control serialization, so it must match that method's name exactly.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndrsdSa01(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call started by the matching Begin method finishes and
            // rethrows any fault that call raised. The asyncResult must come from that Begin call
            // on this same instance.
            object[] results = this.EndInvoke(asyncResult);
            // The reply is the single element of the results array; a null entry passes through
            // the cast as null.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rsdSa01Async(Dorneno.Integrations.StUF.BG.v0310.RSDSa01 rsdSa011) {
            // With a null userState, the completion event cannot tell this call apart from other
            // pending rsdSa01 calls.
            this.rsdSa01Async(rsdSa011, null);
        }

        /// <remarks/>
        public void rsdSa01Async(Dorneno.Integrations.StUF.BG.v0310.RSDSa01 rsdSa011, object userState) {
            // The delegate is built once and reused for every later call, so all pending rsdSa01
            // calls share one completion route.
            if ((this.rsdSa01OperationCompleted == null)) {
                this.rsdSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrsdSa01OperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the callback is
            // posted through the synchronization context that was current when the call was made,
            // and userState is handed back unchanged.
            this.InvokeAsync("rsdSa01", new object[] {
                        rsdSa011}, this.rsdSa01OperationCompleted, userState);
        }
        
        private void OnrsdSa01OperationCompleted(object arg) {
            // With no subscriber, the outcome of the call, including any error, is dropped without
            // notice.
            if ((this.rsdSa01Completed != null)) {
                // The cast holds because InvokeAsync passes an InvokeCompletedEventArgs to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reading the reply only makes sense when Error is null and Cancelled is false;
                // both flags are carried over as they came.
                this.rsdSa01Completed(this, new rsdSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht rsdSa03([System.Xml.Serialization.XmlElementAttribute("rsdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.rsdSa03 rsdSa031) {
            // With the Bare parameter style, rsdSa031 itself becomes the SOAP body element rsdSa03
            // and is sent with the SOAPAction from the attribute. The call then blocks until the
            // reply arrives, and a SOAP fault surfaces as a SoapException.
            object[] results = this.Invoke("rsdSa03", new object[] {
                        rsdSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrsdSa03(Dorneno.Integrations.StUF.BG.v0310.rsdSa03 rsdSa031, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must later be passed to EndrsdSa03 to collect the reply.
            // The callback runs when the call finishes, and asyncState is exposed as the
            // AsyncState of the result.
            return this.BeginInvoke("rsdSa03", new object[] {
                        rsdSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndrsdSa03(System.IAsyncResult asyncResult) {
            // Calling this before the call finishes blocks the caller until it does.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rsdSa03Async(Dorneno.Integrations.StUF.BG.v0310.rsdSa03 rsdSa031) {
            // Same as the two-argument form with no userState.
            this.rsdSa03Async(rsdSa031, null);
        }
        
        /// <remarks/>
        public void rsdSa03Async(Dorneno.Integrations.StUF.BG.v0310.rsdSa03 rsdSa031, object userState) {
            // This field is separate from the rsdSa01 one, so a finished rsdSa03 call raises only
            // rsdSa03Completed.
            if ((this.rsdSa03OperationCompleted == null)) {
                this.rsdSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrsdSa03OperationCompleted);
            }
            // The operation name here must match the proxy method rsdSa03, whose attributes decide
            // how the request is serialized.
            this.InvokeAsync("rsdSa03", new object[] {
                        rsdSa031}, this.rsdSa03OperationCompleted, userState);
        }
        
        private void OnrsdSa03OperationCompleted(object arg) {
            // The event is read once per completion, so handlers added after the call started
            // still get notified.
            if ((this.rsdSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rsdSa03Completed(this, new rsdSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht rsdSh01([System.Xml.Serialization.XmlElementAttribute("rsdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.rsdSh01 rsdSh011) {
            // The request element lives in the sector bg 0310 namespace, while the return
            // attribute reads the reply as Bv03Bericht in the StUF0301 namespace.
            object[] results = this.Invoke("rsdSh01", new object[] {
                        rsdSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrsdSh01(Dorneno.Integrations.StUF.BG.v0310.rsdSh01 rsdSh011, System.AsyncCallback callback, object asyncState) {
            // Works like BeginrsdSa03 but targets rsdSh01, so its IAsyncResult belongs with
            // EndrsdSh01.
            return this.BeginInvoke("rsdSh01", new object[] {
                        rsdSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndrsdSh01(System.IAsyncResult asyncResult) {
            // Passing an IAsyncResult from another operation's Begin method would make the cast to
            // Bv03Bericht depend on that operation's reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rsdSh01Async(Dorneno.Integrations.StUF.BG.v0310.rsdSh01 rsdSh011) {
            // Forwards with a null userState.
            this.rsdSh01Async(rsdSh011, null);
        }
        
        /// <remarks/>
        public void rsdSh01Async(Dorneno.Integrations.StUF.BG.v0310.rsdSh01 rsdSh011, object userState) {
            // Created lazily on the first event-based rsdSh01 call.
            if ((this.rsdSh01OperationCompleted == null)) {
                this.rsdSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrsdSh01OperationCompleted);
            }
            this.InvokeAsync("rsdSh01", new object[] {
                        rsdSh011}, this.rsdSh01OperationCompleted, userState);
        }
        
        private void OnrsdSh01OperationCompleted(object arg) {
            // Without a handler, the reply or fault of rsdSh01 is lost.
            if ((this.rsdSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rsdSh01Completed(this, new rsdSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht rsdSh03([System.Xml.Serialization.XmlElementAttribute("rsdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.rsdSh03 rsdSh031) {
            // Blocks the calling thread for the whole round trip; the timeout and URL come from
            // the inherited protocol settings.
            object[] results = this.Invoke("rsdSh03", new object[] {
                        rsdSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrsdSh03(Dorneno.Integrations.StUF.BG.v0310.rsdSh03 rsdSh031, System.AsyncCallback callback, object asyncState) {
            // The request object is wrapped in a one-element array, matching the single Bare
            // parameter of rsdSh03.
            return this.BeginInvoke("rsdSh03", new object[] {
                        rsdSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndrsdSh03(System.IAsyncResult asyncResult) {
            // Any fault from the rsdSh03 call is thrown here rather than in BeginrsdSh03.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rsdSh03Async(Dorneno.Integrations.StUF.BG.v0310.rsdSh03 rsdSh031) {
            this.rsdSh03Async(rsdSh031, null);
        }
        
        /// <remarks/>
        public void rsdSh03Async(Dorneno.Integrations.StUF.BG.v0310.rsdSh03 rsdSh031, object userState) {
            // The null check avoids building a new delegate on every call.
            if ((this.rsdSh03OperationCompleted == null)) {
                this.rsdSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrsdSh03OperationCompleted);
            }
            this.InvokeAsync("rsdSh03", new object[] {
                        rsdSh031}, this.rsdSh03OperationCompleted, userState);
        }
        
        private void OnrsdSh03OperationCompleted(object arg) {
            // With no subscriber, the completion is discarded.
            if ((this.rsdSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState lets a handler match this completion to the call that started it.
                this.rsdSh03Completed(this, new rsdSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht sbdLk01([System.Xml.Serialization.XmlElementAttribute("sbdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.SBDLk01 sbdLk011) {
            // The parameter type is SBDLk01, but the XML element name comes from the attribute as
            // sbdLk01 and must be what the service expects.
            object[] results = this.Invoke("sbdLk01", new object[] {
                        sbdLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsbdLk01(Dorneno.Integrations.StUF.BG.v0310.SBDLk01 sbdLk011, System.AsyncCallback callback, object asyncState) {
            // The reply for this call is collected with EndsbdLk01.
            return this.BeginInvoke("sbdLk01", new object[] {
                        sbdLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndsbdLk01(System.IAsyncResult asyncResult) {
            // Blocks until the sbdLk01 call finishes and then returns its reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void sbdLk01Async(Dorneno.Integrations.StUF.BG.v0310.SBDLk01 sbdLk011) {
            // Forwards with a null userState.
            this.sbdLk01Async(sbdLk011, null);
        }
        
        /// <remarks/>
        public void sbdLk01Async(Dorneno.Integrations.StUF.BG.v0310.SBDLk01 sbdLk011, object userState) {
            // This field is kept for the lifetime of the proxy and shared by all event-based
            // sbdLk01 calls.
            if ((this.sbdLk01OperationCompleted == null)) {
                this.sbdLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsbdLk01OperationCompleted);
            }
            // Returns at once; the result arrives later through OnsbdLk01OperationCompleted.
            this.InvokeAsync("sbdLk01", new object[] {
                        sbdLk011}, this.sbdLk01OperationCompleted, userState);
        }
        
        private void OnsbdLk01OperationCompleted(object arg) {
            // Completion data for sbdLk01 is dropped when nothing is subscribed.
            if ((this.sbdLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the raw results array, so the Bv03Bericht is extracted from
                // them rather than here.
                this.sbdLk01Completed(this, new sbdLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
