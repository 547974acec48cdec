/*
 * Client-side SOAP calls that send a set of request messages to a remote service, offering each
 * one in up to three calling styles built on the base SoapHttpClientProtocol. The blocking method
 * sends the request through Invoke and casts the single returned object to Bv03Bericht. The
 * Begin/End pair does the same work split across an IAsyncResult. The event-based Async method
 * hands a cached SendOrPostCallback to InvokeAsync, and that callback rewraps the base completion
 * data into an operation-specific event args object and raises the matching Completed event. For
 * pndLk01, only the event-based overload that takes a user state appears here.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void pndLk01Async(Dorneno.Integrations.StUF.BG.v0310.PNDLk01 pndLk011, object userState) {
            // The completion delegate is built on first use and kept in a field, so later calls
            // reuse that one instance instead of allocating a new one each time.
            if ((this.pndLk01OperationCompleted == null)) {
                this.pndLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnpndLk01OperationCompleted);
            }
            // The operation name must match a method of this proxy that carries the SOAP mapping
            // attributes, and the request travels as a one-element array. InvokeAsync returns at
            // once, and the callback is later posted through the synchronization context captured
            // when the call started, such as a UI thread.
            this.InvokeAsync("pndLk01", new object[] {
                        pndLk011}, this.pndLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class reports that the pndLk01 call has finished; arg carries the raw
        /// results, any error, the cancel flag and the caller's user state.
        /// </summary>
        private void OnpndLk01OperationCompleted(object arg) {
            // With no subscriber to pndLk01Completed, the outcome is dropped without notice,
            // including any error from the call.
            if ((this.pndLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancel flag and user state are copied into the typed args, so
                // handlers can get the reply without working with the base args type.
                this.pndLk01Completed(this, new pndLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht pndSa01([System.Xml.Serialization.XmlElementAttribute("pndSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.PNDSa01 pndSa011) {
            // Invoke blocks until the reply arrives, and a SOAP fault surfaces as an exception
            // rather than as a result. Because the message is mapped Bare, the request is the body
            // element itself and the reply has one part, so results holds one item.
            object[] results = this.Invoke("pndSa01", new object[] {
                        pndSa011});
            // The cast relies on the reply deserializing as the Bv03Bericht element declared by
            // the return attribute above.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpndSa01(Dorneno.Integrations.StUF.BG.v0310.PNDSa01 pndSa011, System.AsyncCallback callback, object asyncState) {
            // Starts the same pndSa01 exchange without blocking. The callback and asyncState pass
            // through unchanged, and the returned handle must later be given to EndpndSa01.
            return this.BeginInvoke("pndSa01", new object[] {
                        pndSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndpndSa01(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure from it, so
            // errors show up here rather than in BeginpndSa01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void pndSa01Async(Dorneno.Integrations.StUF.BG.v0310.PNDSa01 pndSa011) {
            // A null user state gives the Completed handler no token to tell this call apart from
            // other pending calls.
            this.pndSa01Async(pndSa011, null);
        }
        
        /// <remarks/>
        public void pndSa01Async(Dorneno.Integrations.StUF.BG.v0310.PNDSa01 pndSa011, object userState) {
            // The delegate is created lazily, once, in the same way as for the other operations.
            if ((this.pndSa01OperationCompleted == null)) {
                this.pndSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnpndSa01OperationCompleted);
            }
            this.InvokeAsync("pndSa01", new object[] {
                        pndSa011}, this.pndSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base completion data for pndSa01 and raises pndSa01Completed through the
        /// context that InvokeAsync captured.
        /// </summary>
        private void OnpndSa01OperationCompleted(object arg) {
            if ((this.pndSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pndSa01Completed(this, new pndSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht pndSa03([System.Xml.Serialization.XmlElementAttribute("pndSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.pndSa03 pndSa031) {
            // pndSa03 follows the same blocking pattern. Its request type is the lower-case
            // pndSa03 class, not a PND-prefixed one, and its reply is again a Bv03Bericht.
            object[] results = this.Invoke("pndSa03", new object[] {
                        pndSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpndSa03(Dorneno.Integrations.StUF.BG.v0310.pndSa03 pndSa031, System.AsyncCallback callback, object asyncState) {
            // The returned handle belongs to this pndSa03 call and must be passed to EndpndSa03,
            // not to the End method of another operation.
            return this.BeginInvoke("pndSa03", new object[] {
                        pndSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndpndSa03(System.IAsyncResult asyncResult) {
            // Blocks until pndSa03 completes if it has not already done so, and rethrows any
            // transport or SOAP error.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void pndSa03Async(Dorneno.Integrations.StUF.BG.v0310.pndSa03 pndSa031) {
            // This is a convenience overload; the completion event then carries a null UserState.
            this.pndSa03Async(pndSa031, null);
        }
        
        /// <remarks/>
        public void pndSa03Async(Dorneno.Integrations.StUF.BG.v0310.pndSa03 pndSa031, object userState) {
            // The pndSa03 delegate field is filled on the first event-based call and reused
            // afterwards.
            if ((this.pndSa03OperationCompleted == null)) {
                this.pndSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnpndSa03OperationCompleted);
            }
            this.InvokeAsync("pndSa03", new object[] {
                        pndSa031}, this.pndSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises pndSa03Completed only when a handler is attached; otherwise the result of the
        /// call is discarded.
        /// </summary>
        private void OnpndSa03OperationCompleted(object arg) {
            if ((this.pndSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pndSa03Completed(this, new pndSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht pndSh01([System.Xml.Serialization.XmlElementAttribute("pndSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.pndSh01 pndSh011) {
            // This is the synchronous pndSh01 exchange. The request is serialized as the pndSh01
            // element of the sector namespace, and the reply is one Bv03Bericht.
            object[] results = this.Invoke("pndSh01", new object[] {
                        pndSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpndSh01(Dorneno.Integrations.StUF.BG.v0310.pndSh01 pndSh011, System.AsyncCallback callback, object asyncState) {
            // Returns immediately; callback, if given, is invoked when the pndSh01 reply or
            // failure is ready.
            return this.BeginInvoke("pndSh01", new object[] {
                        pndSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndpndSh01(System.IAsyncResult asyncResult) {
            // Pairs with BeginpndSh01. The array holds the single deserialized reply part, which
            // is cast on the next line.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void pndSh01Async(Dorneno.Integrations.StUF.BG.v0310.pndSh01 pndSh011) {
            // Forwards to the two-argument overload with no user state.
            this.pndSh01Async(pndSh011, null);
        }
        
        /// <remarks/>
        public void pndSh01Async(Dorneno.Integrations.StUF.BG.v0310.pndSh01 pndSh011, object userState) {
            // The delegate is cached in its own field, so each operation keeps a separate
            // completion path.
            if ((this.pndSh01OperationCompleted == null)) {
                this.pndSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnpndSh01OperationCompleted);
            }
            this.InvokeAsync("pndSh01", new object[] {
                        pndSh011}, this.pndSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base InvokeCompletedEventArgs into pndSh01CompletedEventArgs before raising
        /// pndSh01Completed.
        /// </summary>
        private void OnpndSh01OperationCompleted(object arg) {
            if ((this.pndSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pndSh01Completed(this, new pndSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht pndSh03([System.Xml.Serialization.XmlElementAttribute("pndSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.pndSh03 pndSh031) {
            // This is the synchronous pndSh03 exchange, built the same way as pndSh01 but with its
            // own request element and SOAP action.
            object[] results = this.Invoke("pndSh03", new object[] {
                        pndSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpndSh03(Dorneno.Integrations.StUF.BG.v0310.pndSh03 pndSh031, System.AsyncCallback callback, object asyncState) {
            // Starts pndSh03 without blocking; asyncState comes back unchanged on the
            // IAsyncResult.
            return this.BeginInvoke("pndSh03", new object[] {
                        pndSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndpndSh03(System.IAsyncResult asyncResult) {
            // Any error from the pndSh03 call is rethrown here when the result is collected.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void pndSh03Async(Dorneno.Integrations.StUF.BG.v0310.pndSh03 pndSh031) {
            // Forwards to the two-argument overload with a null user state.
            this.pndSh03Async(pndSh031, null);
        }
        
        /// <remarks/>
        public void pndSh03Async(Dorneno.Integrations.StUF.BG.v0310.pndSh03 pndSh031, object userState) {
            // The pndSh03 delegate is created once and then reused for later calls.
            if ((this.pndSh03OperationCompleted == null)) {
                this.pndSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnpndSh03OperationCompleted);
            }
            this.InvokeAsync("pndSh03", new object[] {
                        pndSh031}, this.pndSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Rewraps the completion data for pndSh03 and raises pndSh03Completed when a handler is
        /// attached.
        /// </summary>
        private void OnpndSh03OperationCompleted(object arg) {
            if ((this.pndSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pndSh03Completed(this, new pndSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
