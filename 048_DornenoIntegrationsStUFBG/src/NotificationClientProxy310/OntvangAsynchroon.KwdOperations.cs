/*
 * Sends five SOAP request messages from the BG 0310 sector namespace to a remote endpoint and
 * reads back a Bv03Bericht reply for each, using the inherited SoapHttpClientProtocol machinery.
 * Each operation follows one pattern: a blocking call built on Invoke, a Begin/End pair for the
 * IAsyncResult model, and for most operations an event-based variant. That variant reports
 * completion through a lazily cached SendOrPostCallback field and a matching Completed event. The
 * operation name string passed to Invoke, BeginInvoke and InvokeAsync must match the attributed
 * synchronous method, because the base class reads that method's SOAP metadata by name.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first argument becomes the SOAPAction header. Literal use with Bare parameter style
        /// serializes the single argument as the whole body element, named kwdLk01 in the sector
        /// namespace, with no wrapper. The reply body is read as a Bv03Bericht element in the
        /// StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht kwdLk01([System.Xml.Serialization.XmlElementAttribute("kwdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KWDLk01 kwdLk011) {
            // Invoke blocks until the response arrives, and a SOAP fault surfaces as a thrown
            // SoapException rather than as a return value. Renaming the method without changing
            // this string breaks the metadata lookup.
            object[] results = this.Invoke("kwdLk01", new object[] {
                        kwdLk011});
            // Bare style has one return part, so the deserialized reply is element 0 of the
            // results array.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback runs when the reply arrives, and
        /// asyncState travels on the returned IAsyncResult. Hand that result to EndkwdLk01 on the
        /// same proxy to get the reply.
        /// </summary>
        public System.IAsyncResult BeginkwdLk01(KWDLk01 kwdLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kwdLk01", new object[] {
                        kwdLk011}, callback, asyncState);
        }
        
        public Bv03Bericht EndkwdLk01(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running. It rethrows any error from the call,
            // including a SOAP fault, on the thread that calls End.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void kwdLk01Async(KWDLk01 kwdLk011) {
            // Shorthand that passes a null userState, so the Completed handler sees null in
            // UserState.
            this.kwdLk01Async(kwdLk011, null);
        }
        
        public void kwdLk01Async(KWDLk01 kwdLk011, object userState) {
            // The delegate is created on first use and then kept in the field, so later calls on
            // this proxy reuse one delegate bound to OnkwdLk01OperationCompleted.
            if ((this.kwdLk01OperationCompleted == null)) {
                this.kwdLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkwdLk01OperationCompleted);
            }
            // Returns at once. When the call ends in success, error or cancellation, the base
            // class posts the callback through the synchronization context captured here, so a UI
            // caller is notified on its own thread.
            this.InvokeAsync("kwdLk01", new object[] {
                        kwdLk011}, this.kwdLk01OperationCompleted, userState);
        }
        
        private void OnkwdLk01OperationCompleted(object arg) {
            // With no handler attached, the outcome, including any error, is discarded and nothing
            // is raised or thrown.
            if ((this.kwdLk01Completed != null)) {
                // The posted argument is the base class's completion args. Its Results, Error,
                // Cancelled and UserState are handed on to the operation-specific args type for
                // subscribers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kwdLk01Completed(this, new kwdLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as kwdLk01; only the SOAPAction and the body element name kwdSa01 differ,
        /// and the reply element is the same.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht kwdSa01([System.Xml.Serialization.XmlElementAttribute("kwdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KWDSa01 kwdSa011) {
            // The string kwdSa01 must match the method name for the base class to find the
            // attributes above.
            object[] results = this.Invoke("kwdSa01", new object[] {
                        kwdSa011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// As with BeginkwdLk01, each Begin call needs its own End call with the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginkwdSa01(KWDSa01 kwdSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kwdSa01", new object[] {
                        kwdSa011}, callback, asyncState);
        }
        
        public Bv03Bericht EndkwdSa01(System.IAsyncResult asyncResult) {
            // Faults and transport errors from the asynchronous call are thrown here, not from
            // BeginkwdSa01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void kwdSa01Async(KWDSa01 kwdSa011) {
            this.kwdSa01Async(kwdSa011, null);
        }
        
        public void kwdSa01Async(KWDSa01 kwdSa011, object userState) {
            // One-time lazy creation as for kwdLk01. The field belongs to this proxy instance, so
            // separate proxies keep separate delegates.
            if ((this.kwdSa01OperationCompleted == null)) {
                this.kwdSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkwdSa01OperationCompleted);
            }
            this.InvokeAsync("kwdSa01", new object[] {
                        kwdSa011}, this.kwdSa01OperationCompleted, userState);
        }
        
        private void OnkwdSa01OperationCompleted(object arg) {
            if ((this.kwdSa01Completed != null)) {
                // The cast holds because InvokeAsync was given this method's delegate, and the
                // base class posts its completion args to it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kwdSa01Completed(this, new kwdSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request type differs per operation, but the reply element is Bv03Bericht here too,
        /// so callers of every operation handle one response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht kwdSa03([System.Xml.Serialization.XmlElementAttribute("kwdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kwdSa03 kwdSa031) {
            // The argument array holds exactly one element because Bare style maps the single
            // parameter to the whole body.
            object[] results = this.Invoke("kwdSa03", new object[] {
                        kwdSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginkwdSa03(Dorneno.Integrations.StUF.BG.v0310.kwdSa03 kwdSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kwdSa03", new object[] {
                        kwdSa031}, callback, asyncState);
        }
        
        public Bv03Bericht EndkwdSa03(System.IAsyncResult asyncResult) {
            // Reads the reply of a call started by BeginkwdSa03. An IAsyncResult from another
            // Begin method would not carry a Bv03Bericht from this operation.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void kwdSa03Async(Dorneno.Integrations.StUF.BG.v0310.kwdSa03 kwdSa031) {
            this.kwdSa03Async(kwdSa031, null);
        }
        
        public void kwdSa03Async(Dorneno.Integrations.StUF.BG.v0310.kwdSa03 kwdSa031, object userState) {
            // Null check guards against rebuilding the delegate on each call. Calls made after the
            // first reuse the stored instance.
            if ((this.kwdSa03OperationCompleted == null)) {
                this.kwdSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkwdSa03OperationCompleted);
            }
            this.InvokeAsync("kwdSa03", new object[] {
                        kwdSa031}, this.kwdSa03OperationCompleted, userState);
        }
        
        private void OnkwdSa03OperationCompleted(object arg) {
            // Event and delegate field are per operation, so a kwdSa03 completion never raises the
            // Completed events of the other operations.
            if ((this.kwdSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kwdSa03Completed(this, new kwdSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction and body element kwdSh01, with the same literal, bare binding and Bv03Bericht
        /// reply as the operations above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht kwdSh01([System.Xml.Serialization.XmlElementAttribute("kwdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kwdSh01 kwdSh011) {
            object[] results = this.Invoke("kwdSh01", new object[] {
                        kwdSh011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginkwdSh01(Dorneno.Integrations.StUF.BG.v0310.kwdSh01 kwdSh011, System.AsyncCallback callback, object asyncState) {
            // The callback may run on a thread-pool thread, unlike the event-based variant, which
            // posts through the captured context.
            return this.BeginInvoke("kwdSh01", new object[] {
                        kwdSh011}, callback, asyncState);
        }
        
        public Bv03Bericht EndkwdSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void kwdSh01Async(Dorneno.Integrations.StUF.BG.v0310.kwdSh01 kwdSh011) {
            this.kwdSh01Async(kwdSh011, null);
        }
        
        public void kwdSh01Async(Dorneno.Integrations.StUF.BG.v0310.kwdSh01 kwdSh011, object userState) {
            // Same lazy, per-instance delegate caching as the other event-based variants.
            if ((this.kwdSh01OperationCompleted == null)) {
                this.kwdSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkwdSh01OperationCompleted);
            }
            this.InvokeAsync("kwdSh01", new object[] {
                        kwdSh011}, this.kwdSh01OperationCompleted, userState);
        }
        
        private void OnkwdSh01OperationCompleted(object arg) {
            if ((this.kwdSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState here is the value given to kwdSh01Async, or null when the one-argument
                // overload was used.
                this.kwdSh01Completed(this, new kwdSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Request element kwdSh03 in the sector namespace, sent under its own SOAPAction, with a
        /// Bv03Bericht reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht kwdSh03([System.Xml.Serialization.XmlElementAttribute("kwdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kwdSh03 kwdSh031) {
            // Blocks like the other synchronous calls and throws on a SOAP fault.
            object[] results = this.Invoke("kwdSh03", new object[] {
                        kwdSh031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginkwdSh03(Dorneno.Integrations.StUF.BG.v0310.kwdSh03 kwdSh031, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must later go to the base class's EndInvoke. The
            // Bv03Bericht reply is then element 0 of the results, as in the End methods above.
            return this.BeginInvoke("kwdSh03", new object[] {
                        kwdSh031}, callback, asyncState);
        }
    }
}
