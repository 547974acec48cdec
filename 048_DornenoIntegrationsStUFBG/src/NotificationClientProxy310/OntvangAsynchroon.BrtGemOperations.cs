/*
 * Client-side SOAP calls for five StUF BG 0310 message types: brtSa01, brtSa03, brtSh01, brtSh03
 * and gemLk01. Each one sends a single request object as the bare SOAP body and reads a
 * Bv03Bericht element back. The framework's Invoke, BeginInvoke/EndInvoke and InvokeAsync methods
 * do the serialization and HTTP work, keyed by the operation name string. Four operations offer a
 * blocking call, a Begin/End pair and an event-based Async pair. The event-based path for those
 * four lazily creates a per-operation SendOrPostCallback field, and that callback raises the
 * matching Completed event.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht brtSa01([System.Xml.Serialization.XmlElementAttribute("brtSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.BRTSa01 brtSa011) {
            // Invoke looks up the SOAP metadata by this exact method name, so the string must
            // match the method carrying the SoapDocumentMethod attribute. With Bare parameter
            // style, the one-element array's object becomes the brtSa01 body element itself, with
            // no wrapper element. The call blocks until the response arrives, and a SOAP fault is
            // thrown as an exception here.
            object[] results = this.Invoke("brtSa01", new object[] {
                        brtSa011});
            // Invoke returns the return value at index 0, deserialized from the Bv03Bericht
            // element named in the return attribute. The cast throws if the deserialized object is
            // of another type.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginbrtSa01(Dorneno.Integrations.StUF.BG.v0310.BRTSa01 brtSa011, System.AsyncCallback callback, object asyncState) {
            // The call returns at once. The result must be collected with EndbrtSa01 using this
            // same IAsyncResult, either in the callback or after waiting on the handle.
            return this.BeginInvoke("brtSa01", new object[] {
                        brtSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndbrtSa01(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished, and it rethrows any fault or transport
            // error from the request. So exceptions surface here, not in BeginbrtSa01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void brtSa01Async(Dorneno.Integrations.StUF.BG.v0310.BRTSa01 brtSa011) {
            // Delegates with a null user state, so the Completed handler receives null in
            // UserState.
            this.brtSa01Async(brtSa011, null);
        }
        
        /// <remarks/>
        public void brtSa01Async(Dorneno.Integrations.StUF.BG.v0310.BRTSa01 brtSa011, object userState) {
            // The callback is built once and reused, so later calls pass the same delegate instead
            // of allocating a new one. The field stays null until the first Async call.
            if ((this.brtSa01OperationCompleted == null)) {
                this.brtSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbrtSa01OperationCompleted);
            }
            // InvokeAsync returns immediately. When the call finishes, the callback is posted
            // through the synchronization context that was current when this method ran, so on a
            // UI thread the Completed event fires back on that thread.
            this.InvokeAsync("brtSa01", new object[] {
                        brtSa011}, this.brtSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Takes object because SendOrPostCallback requires that signature. The argument is the
        /// framework's InvokeCompletedEventArgs for this call.
        /// </summary>
        private void OnbrtSa01OperationCompleted(object arg) {
            // With no subscribers, the response is discarded, and so is any error, which is never
            // reported.
            if ((this.brtSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. For example,
                // after brtSa01Async(msg, "x"), the handler sees UserState "x", and Error is set
                // instead of a usable result if the server returned a fault.
                this.brtSa01Completed(this, new brtSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht brtSa03([System.Xml.Serialization.XmlElementAttribute("brtSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.brtSa03 brtSa031) {
            // Same pattern as brtSa01, but the request type here is the lowercase brtSa03 class,
            // and it is sent as the brtSa03 element. The response is still the shared Bv03Bericht
            // type.
            object[] results = this.Invoke("brtSa03", new object[] {
                        brtSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginbrtSa03(Dorneno.Integrations.StUF.BG.v0310.brtSa03 brtSa031, System.AsyncCallback callback, object asyncState) {
            // The operation name passed to BeginInvoke must be "brtSa03" so that EndbrtSa03
            // deserializes with this operation's metadata.
            return this.BeginInvoke("brtSa03", new object[] {
                        brtSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndbrtSa03(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the brtSa03 call. The IAsyncResult must come from
            // BeginbrtSa03, not from another operation's Begin method.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void brtSa03Async(Dorneno.Integrations.StUF.BG.v0310.brtSa03 brtSa031) {
            this.brtSa03Async(brtSa031, null);
        }
        
        /// <remarks/>
        public void brtSa03Async(Dorneno.Integrations.StUF.BG.v0310.brtSa03 brtSa031, object userState) {
            if ((this.brtSa03OperationCompleted == null)) {
                // Each operation keeps its own callback field, so a brtSa03 completion raises only
                // brtSa03Completed, never the brtSa01 event.
                this.brtSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbrtSa03OperationCompleted);
            }
            this.InvokeAsync("brtSa03", new object[] {
                        brtSa031}, this.brtSa03OperationCompleted, userState);
        }
        
        private void OnbrtSa03OperationCompleted(object arg) {
            if ((this.brtSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework arguments in brtSa03CompletedEventArgs, keeping the raw
                // Results array so the response can be read from it.
                this.brtSa03Completed(this, new brtSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht brtSh01([System.Xml.Serialization.XmlElementAttribute("brtSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.brtSh01 brtSh011) {
            // brtSh01 requests go out as the brtSh01 body element. The string passed to Invoke
            // selects the SOAPAction ending in brtSh01 from the attribute above.
            object[] results = this.Invoke("brtSh01", new object[] {
                        brtSh011});
            // Index 0 holds the Bv03Bericht response. A fault never reaches this line because
            // Invoke throws first.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginbrtSh01(Dorneno.Integrations.StUF.BG.v0310.brtSh01 brtSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("brtSh01", new object[] {
                        brtSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndbrtSh01(System.IAsyncResult asyncResult) {
            // Waits for and finishes the brtSh01 call that BeginbrtSh01 started, throwing any
            // error it hit.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void brtSh01Async(Dorneno.Integrations.StUF.BG.v0310.brtSh01 brtSh011) {
            // Convenience overload: calling brtSh01Async(msg) is equivalent to calling
            // brtSh01Async(msg, null).
            this.brtSh01Async(brtSh011, null);
        }
        
        /// <remarks/>
        public void brtSh01Async(Dorneno.Integrations.StUF.BG.v0310.brtSh01 brtSh011, object userState) {
            if ((this.brtSh01OperationCompleted == null)) {
                // Lazily bound to OnbrtSh01OperationCompleted on the first brtSh01Async call and
                // reused afterwards.
                this.brtSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbrtSh01OperationCompleted);
            }
            this.InvokeAsync("brtSh01", new object[] {
                        brtSh011}, this.brtSh01OperationCompleted, userState);
        }
        
        private void OnbrtSh01OperationCompleted(object arg) {
            if ((this.brtSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the captured context. Handlers should check Error and Cancelled before
                // reading any result.
                this.brtSh01Completed(this, new brtSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht brtSh03([System.Xml.Serialization.XmlElementAttribute("brtSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.brtSh03 brtSh031) {
            // Identical flow for brtSh03. The request object is serialized as the brtSh03 element
            // in the bg 0310 namespace.
            object[] results = this.Invoke("brtSh03", new object[] {
                        brtSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginbrtSh03(Dorneno.Integrations.StUF.BG.v0310.brtSh03 brtSh031, System.AsyncCallback callback, object asyncState) {
            // Starts brtSh03 without blocking. The callback and asyncState are handed back through
            // the IAsyncResult.
            return this.BeginInvoke("brtSh03", new object[] {
                        brtSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndbrtSh03(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult from BeginbrtSh03. It rethrows any exception from the
            // request.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void brtSh03Async(Dorneno.Integrations.StUF.BG.v0310.brtSh03 brtSh031) {
            this.brtSh03Async(brtSh031, null);
        }
        
        /// <remarks/>
        public void brtSh03Async(Dorneno.Integrations.StUF.BG.v0310.brtSh03 brtSh031, object userState) {
            if ((this.brtSh03OperationCompleted == null)) {
                // Created only on the first brtSh03Async call, so the field is null until then.
                this.brtSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbrtSh03OperationCompleted);
            }
            this.InvokeAsync("brtSh03", new object[] {
                        brtSh031}, this.brtSh03OperationCompleted, userState);
        }
        
        private void OnbrtSh03OperationCompleted(object arg) {
            if ((this.brtSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the framework's outcome to brtSh03Completed subscribers as
                // brtSh03CompletedEventArgs.
                this.brtSh03Completed(this, new brtSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gemLk01([System.Xml.Serialization.XmlElementAttribute("gemLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.GEMLk01 gemLk011) {
            // Sends a GEMLk01 object as the gemLk01 body element. Unlike the brt operations, the
            // SOAPAction here ends in gemLk01.
            object[] results = this.Invoke("gemLk01", new object[] {
                        gemLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingemLk01(Dorneno.Integrations.StUF.BG.v0310.GEMLk01 gemLk011, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of gemLk01. Pair it with EndgemLk01 to get the Bv03Bericht
            // response.
            return this.BeginInvoke("gemLk01", new object[] {
                        gemLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgemLk01(System.IAsyncResult asyncResult) {
            // Completes gemLk01. Like the other End methods, it casts element 0 of the results to
            // Bv03Bericht.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void gemLk01Async(Dorneno.Integrations.StUF.BG.v0310.GEMLk01 gemLk011) {
            // Passes a null user state on to the overload that takes one.
            this.gemLk01Async(gemLk011, null);
        }
    }
}
