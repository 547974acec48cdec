/*
 * Wraps SOAP document/literal calls to a StUF BG 0310 endpoint, where every request shown is one
 * StUF message object and every reply is read back as a Bv03Bericht. Operations are offered in up
 * to three forms: a blocking call through Invoke, a Begin/End pair through BeginInvoke and
 * EndInvoke, and an event-based call through InvokeAsync whose completion handler raises a
 * per-operation Completed event. The event-based form keeps one SendOrPostCallback per operation
 * in a field, built on first use and then reused. The operation-name strings passed to the base
 * class must match the proxy method names, because the base class finds the SOAP metadata by that
 * name.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using Dorneno.Integrations.StUF.BG.v0310;

    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void wozSh01Async(Dorneno.Integrations.StUF.BG.v0310.wozSh01 wozSh011, object userState) {
            // The callback delegate is created only on the first asynchronous call and cached, so
            // later calls reuse the same instance instead of allocating a new one.
            if ((this.wozSh01OperationCompleted == null)) {
                this.wozSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwozSh01OperationCompleted);
            }
            // InvokeAsync returns at once, and the cached callback runs when the reply arrives or
            // the call fails; userState comes back unchanged in the event arguments so a caller
            // can match overlapping requests.
            this.InvokeAsync("wozSh01", new object[] {
                        wozSh011}, this.wozSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that InvokeAsync hands to the callback and
        /// repackages them as the operation-specific event arguments.
        /// </summary>
        private void OnwozSh01OperationCompleted(object arg) {
            // With no subscriber the completed result, including any error, is discarded silently,
            // so callers of wozSh01Async must attach to wozSh01Completed before calling.
            if ((this.wozSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged; a failed call
                // arrives here with Error set instead of being thrown.
                this.wozSh01Completed(this, new wozSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wozSh03([System.Xml.Serialization.XmlElementAttribute("wozSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wozSh03 wozSh031) {
            // Invoke blocks until the response is deserialized; a SOAP fault or transport failure
            // is thrown from here, not returned. Because ParameterStyle is Bare, the single
            // argument becomes the body element itself rather than being wrapped in an element
            // named after the operation.
            object[] results = this.Invoke("wozSh03", new object[] {
                        wozSh031});
            // With a bare literal response the one return element is the first and only result, so
            // index 0 holds the Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwozSh03(Dorneno.Integrations.StUF.BG.v0310.wozSh03 wozSh031, System.AsyncCallback callback, object asyncState) {
            // Starts the same exchange without blocking; the caller must later pass the returned
            // IAsyncResult to EndwozSh03 to get the reply.
            return this.BeginInvoke("wozSh03", new object[] {
                        wozSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwozSh03(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet and rethrows any failure from the
            // exchange at this point.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wozSh03Async(Dorneno.Integrations.StUF.BG.v0310.wozSh03 wozSh031) {
            // Passing null as the user state means the completed event cannot tell this call apart
            // from other concurrent wozSh03 calls.
            this.wozSh03Async(wozSh031, null);
        }
        
        /// <remarks/>
        public void wozSh03Async(Dorneno.Integrations.StUF.BG.v0310.wozSh03 wozSh031, object userState) {
            // The same lazy caching as in wozSh01Async, but in a separate field, so completions of
            // different operations never share a handler.
            if ((this.wozSh03OperationCompleted == null)) {
                this.wozSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwozSh03OperationCompleted);
            }
            // For example, two overlapping calls with user states 1 and 2 raise wozSh03Completed
            // twice, each carrying its own state and result.
            this.InvokeAsync("wozSh03", new object[] {
                        wozSh031}, this.wozSh03OperationCompleted, userState);
        }
        
        private void OnwozSh03OperationCompleted(object arg) {
            // Skips event creation when nobody listens; subscribers added after the reply has
            // arrived do not receive it.
            if ((this.wozSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wozSh03Completed(this, new wozSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wplLk01([System.Xml.Serialization.XmlElementAttribute("wplLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WPLLk01 wplLk011) {
            // The request element wplLk01 is serialized from a WPLLk01 object; the differing
            // capitalization between the C# type and the XML name is fixed by the XmlElement
            // attribute on the parameter.
            object[] results = this.Invoke("wplLk01", new object[] {
                        wplLk011});
            // Casts the first result to Bv03Bericht, the element the return attribute maps to in
            // the StUF0301 namespace.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwplLk01(Dorneno.Integrations.StUF.BG.v0310.WPLLk01 wplLk011, System.AsyncCallback callback, object asyncState) {
            // The callback, if given, runs on completion, and asyncState is returned through
            // IAsyncResult.AsyncState.
            return this.BeginInvoke("wplLk01", new object[] {
                        wplLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwplLk01(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginwplLk01 for this proxy; it yields the
            // deserialized reply or throws the stored failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wplLk01Async(Dorneno.Integrations.StUF.BG.v0310.WPLLk01 wplLk011) {
            this.wplLk01Async(wplLk011, null);
        }
        
        /// <remarks/>
        public void wplLk01Async(Dorneno.Integrations.StUF.BG.v0310.WPLLk01 wplLk011, object userState) {
            // wplLk01 keeps its own cached callback, created once and reused for all later
            // asynchronous wplLk01 calls.
            if ((this.wplLk01OperationCompleted == null)) {
                this.wplLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwplLk01OperationCompleted);
            }
            // Control returns before the SOAP exchange finishes; the result is delivered only
            // through wplLk01Completed.
            this.InvokeAsync("wplLk01", new object[] {
                        wplLk011}, this.wplLk01OperationCompleted, userState);
        }
        
        private void OnwplLk01OperationCompleted(object arg) {
            // The handler runs only if wplLk01Completed has subscribers; otherwise the outcome of
            // the call is dropped.
            if ((this.wplLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wplLk01Completed(this, new wplLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wplSa01([System.Xml.Serialization.XmlElementAttribute("wplSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WPLSa01 wplSa011) {
            // As with the other blocking operations, the call waits for the reply and turns a SOAP
            // fault into an exception.
            object[] results = this.Invoke("wplSa01", new object[] {
                        wplSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwplSa01(Dorneno.Integrations.StUF.BG.v0310.WPLSa01 wplSa011, System.AsyncCallback callback, object asyncState) {
            // Starts wplSa01 asynchronously; EndwplSa01 must be called with the returned handle to
            // collect the reply or its error.
            return this.BeginInvoke("wplSa01", new object[] {
                        wplSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwplSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wplSa01Async(Dorneno.Integrations.StUF.BG.v0310.WPLSa01 wplSa011) {
            // Convenience overload that supplies a null user state.
            this.wplSa01Async(wplSa011, null);
        }
        
        /// <remarks/>
        public void wplSa01Async(Dorneno.Integrations.StUF.BG.v0310.WPLSa01 wplSa011, object userState) {
            // The wplSa01 callback is built on first use and reused after that.
            if ((this.wplSa01OperationCompleted == null)) {
                this.wplSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwplSa01OperationCompleted);
            }
            this.InvokeAsync("wplSa01", new object[] {
                        wplSa011}, this.wplSa01OperationCompleted, userState);
        }
        
        private void OnwplSa01OperationCompleted(object arg) {
            // An empty invocation list means the result is discarded.
            if ((this.wplSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wplSa01Completed(this, new wplSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wplSa03([System.Xml.Serialization.XmlElementAttribute("wplSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wplSa03 wplSa031) {
            // The payload type wplSa03 and the element name wplSa03 coincide, so the XmlElement
            // attribute here mainly fixes the namespace.
            object[] results = this.Invoke("wplSa03", new object[] {
                        wplSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwplSa03(Dorneno.Integrations.StUF.BG.v0310.wplSa03 wplSa031, System.AsyncCallback callback, object asyncState) {
            // The operation name string selects the wplSa03 metadata, so it must stay equal to
            // that method's name.
            return this.BeginInvoke("wplSa03", new object[] {
                        wplSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwplSa03(System.IAsyncResult asyncResult) {
            // Blocks until completion and either returns the reply or rethrows the stored
            // exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wplSa03Async(Dorneno.Integrations.StUF.BG.v0310.wplSa03 wplSa031) {
            this.wplSa03Async(wplSa031, null);
        }
        
        /// <remarks/>
        public void wplSa03Async(Dorneno.Integrations.StUF.BG.v0310.wplSa03 wplSa031, object userState) {
            // Lazy creation of the wplSa03 completion callback, which is then reused.
            if ((this.wplSa03OperationCompleted == null)) {
                this.wplSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwplSa03OperationCompleted);
            }
            this.InvokeAsync("wplSa03", new object[] {
                        wplSa031}, this.wplSa03OperationCompleted, userState);
        }
        
        private void OnwplSa03OperationCompleted(object arg) {
            // If no handler is attached, nothing observes the reply or error.
            if ((this.wplSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wplSa03Completed(this, new wplSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wplSh01([System.Xml.Serialization.XmlElementAttribute("wplSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wplSh01 wplSh011) {
            // Only a blocking form of wplSh01 is offered here; it sends the message and waits for
            // the acknowledgement.
            object[] results = this.Invoke("wplSh01", new object[] {
                        wplSh011});
            // The reply is the single Bv03Bericht element, read from index 0 of the results.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
    }
}
