/*
 * Sends StUF BG 0310 request messages over SOAP through the OntvangAsynchroon client proxy and
 * reads back a Bv03Bericht reply. Each operation comes in up to three forms: a blocking call over
 * Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and an event-based Async form. The
 * Async form hands a cached SendOrPostCallback to InvokeAsync, and that callback reaches a private
 * handler that raises the matching Completed event. Each form passes the operation name as a
 * string plus a one-element argument array, and the blocking and End forms take the reply from
 * index 0 of the result array.
 */
#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void gemLk01Async(Dorneno.Integrations.StUF.BG.v0310.GEMLk01 gemLk011, object userState) {
            // The callback delegate is created once and kept in the field, so later calls reuse it
            // instead of allocating a new delegate each time.
            if ((this.gemLk01OperationCompleted == null)) {
                this.gemLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OngemLk01OperationCompleted);
            }
            // InvokeAsync returns at once, and when the call finishes, the stored callback
            // receives an InvokeCompletedEventArgs, normally on the synchronization context that
            // was current when the call began. The string must match the proxy method that carries
            // the SOAP attributes, because the base class looks up the message layout by that
            // name.
            this.InvokeAsync("gemLk01", new object[] {
                        gemLk011}, this.gemLk01OperationCompleted, userState);
        }

        /// <summary>
        /// Completion handlers run in the order the responses finish, not the order the requests
        /// were sent, so callers that issue several calls tell them apart by their userState.
        /// </summary>
        private void OngemLk01OperationCompleted(object arg) {
            // With no subscriber on the event, the result and any error of the call are dropped
            // without notice.
            if ((this.gemLk01Completed != null)) {
                // The cast holds because InvokeAsync always completes with
                // InvokeCompletedEventArgs, which carries the results, any error, the cancel flag
                // and the caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array is passed into the typed event args. Reading the typed
                // result later throws if Error is set or the call was cancelled.
                this.gemLk01Completed(this, new gemLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gemSa01([System.Xml.Serialization.XmlElementAttribute("gemSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.GEMSa01 gemSa011) {
            // With Bare parameter style, the single argument becomes the whole SOAP body element
            // named gemSa01, and Invoke blocks until the reply is parsed or throws on a SOAP fault
            // or transport error.
            object[] results = this.Invoke("gemSa01", new object[] {
                        gemSa011});
            // Index 0 holds the deserialized Bv03Bericht return element, because the method has no
            // out or ref parameters that would add further entries.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingemSa01(Dorneno.Integrations.StUF.BG.v0310.GEMSa01 gemSa011, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking, and the returned IAsyncResult must later
            // go to EndgemSa01 to get the reply.
            return this.BeginInvoke("gemSa01", new object[] {
                        gemSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgemSa01(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any fault from it here, so
            // errors of the Begin form surface only at this point.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void gemSa01Async(Dorneno.Integrations.StUF.BG.v0310.GEMSa01 gemSa011) {
            // Passes a null userState, so completions of overlapping calls made through this
            // overload can't be told apart by their state.
            this.gemSa01Async(gemSa011, null);
        }
        
        /// <remarks/>
        public void gemSa01Async(Dorneno.Integrations.StUF.BG.v0310.GEMSa01 gemSa011, object userState) {
            // Same lazy, reused callback pattern as for gemLk01, with its own field per operation
            // so completions are routed to the right event.
            if ((this.gemSa01OperationCompleted == null)) {
                this.gemSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OngemSa01OperationCompleted);
            }
            // The request array layout matches the blocking gemSa01 call, so the same body element
            // is sent either way.
            this.InvokeAsync("gemSa01", new object[] {
                        gemSa011}, this.gemSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises gemSa01Completed only when a handler is attached, and wraps the base-class
        /// completion data in the operation's own event args type.
        /// </summary>
        private void OngemSa01OperationCompleted(object arg) {
            if ((this.gemSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gemSa01Completed(this, new gemSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gemSa03([System.Xml.Serialization.XmlElementAttribute("gemSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.gemSa03 gemSa031) {
            // The argument type here is gemSa03, while gemSa01 takes GEMSa01, so each operation
            // has to be given its own message class. The reply is again read as a Bv03Bericht.
            object[] results = this.Invoke("gemSa03", new object[] {
                        gemSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingemSa03(Dorneno.Integrations.StUF.BG.v0310.gemSa03 gemSa031, System.AsyncCallback callback, object asyncState) {
            // Begin form of gemSa03, and its IAsyncResult is consumed by EndgemSa03.
            return this.BeginInvoke("gemSa03", new object[] {
                        gemSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgemSa03(System.IAsyncResult asyncResult) {
            // Blocks until gemSa03 completes, and then throws any error from the call or returns
            // its first result.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void gemSa03Async(Dorneno.Integrations.StUF.BG.v0310.gemSa03 gemSa031) {
            // Convenience overload that forwards a null userState to the full Async form.
            this.gemSa03Async(gemSa031, null);
        }
        
        /// <remarks/>
        public void gemSa03Async(Dorneno.Integrations.StUF.BG.v0310.gemSa03 gemSa031, object userState) {
            // Lazily creates and caches the gemSa03 completion callback before the first
            // asynchronous call.
            if ((this.gemSa03OperationCompleted == null)) {
                this.gemSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OngemSa03OperationCompleted);
            }
            this.InvokeAsync("gemSa03", new object[] {
                        gemSa031}, this.gemSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion into gemSa03Completed, and nothing happens when no handler
        /// is subscribed.
        /// </summary>
        private void OngemSa03OperationCompleted(object arg) {
            if ((this.gemSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gemSa03Completed(this, new gemSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gemSh01([System.Xml.Serialization.XmlElementAttribute("gemSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.gemSh01 gemSh011) {
            // Blocking gemSh01 call. Its body element is gemSh01 in the bg 0310 namespace, and the
            // reply element is Bv03Bericht in the StUF0301 namespace.
            object[] results = this.Invoke("gemSh01", new object[] {
                        gemSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingemSh01(Dorneno.Integrations.StUF.BG.v0310.gemSh01 gemSh011, System.AsyncCallback callback, object asyncState) {
            // The callback and asyncState go unchanged to BeginInvoke, and asyncState comes back
            // on the IAsyncResult.
            return this.BeginInvoke("gemSh01", new object[] {
                        gemSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgemSh01(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BegingemSh01 for this proxy.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void gemSh01Async(Dorneno.Integrations.StUF.BG.v0310.gemSh01 gemSh011) {
            // Forwards to the two-argument overload with no userState.
            this.gemSh01Async(gemSh011, null);
        }
        
        /// <remarks/>
        public void gemSh01Async(Dorneno.Integrations.StUF.BG.v0310.gemSh01 gemSh011, object userState) {
            // Caches the gemSh01 completion callback on first use.
            if ((this.gemSh01OperationCompleted == null)) {
                this.gemSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OngemSh01OperationCompleted);
            }
            this.InvokeAsync("gemSh01", new object[] {
                        gemSh011}, this.gemSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises gemSh01Completed with the results, error, cancel flag and userState copied from
        /// the base-class completion data.
        /// </summary>
        private void OngemSh01OperationCompleted(object arg) {
            if ((this.gemSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gemSh01Completed(this, new gemSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gemSh03([System.Xml.Serialization.XmlElementAttribute("gemSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.gemSh03 gemSh031) {
            // Blocking gemSh03 call, which follows the same send-and-cast pattern as the other
            // operations.
            object[] results = this.Invoke("gemSh03", new object[] {
                        gemSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingemSh03(Dorneno.Integrations.StUF.BG.v0310.gemSh03 gemSh031, System.AsyncCallback callback, object asyncState) {
            // Begin form of gemSh03, which returns immediately with an IAsyncResult for
            // EndgemSh03.
            return this.BeginInvoke("gemSh03", new object[] {
                        gemSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgemSh03(System.IAsyncResult asyncResult) {
            // Any error from the gemSh03 request is thrown here instead of at BegingemSh03.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void gemSh03Async(Dorneno.Integrations.StUF.BG.v0310.gemSh03 gemSh031) {
            // Forwards to the full Async form with a null userState.
            this.gemSh03Async(gemSh031, null);
        }
        
        /// <remarks/>
        public void gemSh03Async(Dorneno.Integrations.StUF.BG.v0310.gemSh03 gemSh031, object userState) {
            // Caches the gemSh03 completion callback on first use.
            if ((this.gemSh03OperationCompleted == null)) {
                this.gemSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OngemSh03OperationCompleted);
            }
            this.InvokeAsync("gemSh03", new object[] {
                        gemSh031}, this.gemSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises gemSh03Completed only if a handler is attached.
        /// </summary>
        private void OngemSh03OperationCompleted(object arg) {
            if ((this.gemSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gemSh03Completed(this, new gemSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gorLk01([System.Xml.Serialization.XmlElementAttribute("gorLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.GORLk01 gorLk011) {
            // Blocking gorLk01 call. It sends a GORLk01 body element and waits for the Bv03Bericht
            // reply.
            object[] results = this.Invoke("gorLk01", new object[] {
                        gorLk011});
            // The first and only entry of the result array is the reply message, cast to its
            // declared type.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
    }
}

#pragma warning restore 1591
