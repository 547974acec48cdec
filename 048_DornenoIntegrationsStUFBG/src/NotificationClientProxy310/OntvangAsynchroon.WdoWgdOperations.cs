/*
 * Client-side SOAP calls for the wdoSh03, wgdLk01, wgdSa01, wgdSa03 and wgdSh01 operations, each
 * of which sends one request object and gets back a Bv03Bericht. The operations with a synchronous
 * method call Invoke, which blocks until the reply arrives. Every operation offers a Begin/End
 * pair for the IAsyncResult pattern. Every operation also offers an event-based Async overload
 * pair that hands completion to a private handler. That handler repackages the outcome as typed
 * event arguments and raises the operation's Completed event. The only shared state is the lazily
 * created SendOrPostCallback field for each operation, reused by every later Async call of that
 * operation.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Finishes a wdoSh03 call started with the matching Begin call and must get that call's
        /// IAsyncResult. EndInvoke blocks if the reply has not arrived and throws if the call
        /// failed. Element 0 of its result array is the deserialized response body.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdoSh03(System.IAsyncResult asyncResult) {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so the caller cannot tell apart several concurrent wdoSh03
        /// calls in the Completed handler.
        /// </summary>
        public void wdoSh03Async(Dorneno.Integrations.StUF.BG.v0310.wdoSh03 wdoSh031) {
            this.wdoSh03Async(wdoSh031, null);
        }
        
        public void wdoSh03Async(Dorneno.Integrations.StUF.BG.v0310.wdoSh03 wdoSh031, object userState) {
            // The callback delegate is built on the first Async call and then kept in the field,
            // so later calls do not allocate a new one.
            if ((this.wdoSh03OperationCompleted == null)) {
                this.wdoSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdoSh03OperationCompleted);
            }
            // The string must match the operation name so the base class can find its SOAP
            // metadata. The callback is posted through the synchronization context that is current
            // when this method is called. On a UI thread, for example, Completed handlers
            // therefore run on that thread.
            this.InvokeAsync("wdoSh03", new object[] {
                        wdoSh031}, this.wdoSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the library's untyped completion data. If nothing is subscribed to
        /// wdoSh03Completed, the result and any error are silently discarded.
        /// </summary>
        private void OnwdoSh03OperationCompleted(object arg) {
            if ((this.wdoSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged, so a
                // failed call still raises the event, with Error set.
                this.wdoSh03Completed(this, new wdoSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// With document/literal and bare parameters, the request object is serialized as the whole
        /// SOAP body element wgdLk01 in the bg 0310 namespace. The first argument is sent as the
        /// SOAPAction header. The reply body must be a Bv03Bericht element in the StUF0301
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wgdLk01([System.Xml.Serialization.XmlElementAttribute("wgdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WGDLk01 wgdLk011) {
            // Blocks the calling thread until the response is read. A SOAP fault from the server
            // surfaces here as a SoapException.
            object[] results = this.Invoke("wgdLk01", new object[] {
                        wgdLk011});
            // The reply has one body part, so index 0 is the whole result.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Returns without waiting. If callback is null, the caller must wait on the returned
        /// handle or call EndwgdLk01 directly, which then blocks.
        /// </summary>
        public System.IAsyncResult BeginwgdLk01(Dorneno.Integrations.StUF.BG.v0310.WGDLk01 wgdLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wgdLk01", new object[] {
                        wgdLk011}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called exactly once per BeginwgdLk01 result, with that same IAsyncResult, to
        /// collect the reply or the exception.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwgdLk01(System.IAsyncResult asyncResult) {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        /// <summary>
        /// Convenience overload with no user state.
        /// </summary>
        public void wgdLk01Async(Dorneno.Integrations.StUF.BG.v0310.WGDLk01 wgdLk011) {
            this.wgdLk01Async(wgdLk011, null);
        }
        
        public void wgdLk01Async(Dorneno.Integrations.StUF.BG.v0310.WGDLk01 wgdLk011, object userState) {
            // Same lazy, one-time creation of the completion callback as for the other operations.
            if ((this.wgdLk01OperationCompleted == null)) {
                this.wgdLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwgdLk01OperationCompleted);
            }
            this.InvokeAsync("wgdLk01", new object[] {
                        wgdLk011}, this.wgdLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises wgdLk01Completed with typed arguments built from the untyped completion data, and
        /// does nothing if there are no subscribers.
        /// </summary>
        private void OnwgdLk01OperationCompleted(object arg) {
            if ((this.wgdLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wgdLk01Completed(this, new wgdLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as wgdLk01, except that the body element is wgdSa01 and the action URI ends
        /// in wgdSa01. The reply type is the same Bv03Bericht.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wgdSa01([System.Xml.Serialization.XmlElementAttribute("wgdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WGDSa01 wgdSa011) {
            // Synchronous round trip. The single-element array carries the WGDSa01 request as the
            // only body part.
            object[] results = this.Invoke("wgdSa01", new object[] {
                        wgdSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts wgdSa01 without blocking. asyncState is returned to the callback through
        /// IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginwgdSa01(Dorneno.Integrations.StUF.BG.v0310.WGDSa01 wgdSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wgdSa01", new object[] {
                        wgdSa011}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginwgdSa01 call, rethrowing any transport or SOAP error.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwgdSa01(System.IAsyncResult asyncResult) {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void wgdSa01Async(Dorneno.Integrations.StUF.BG.v0310.WGDSa01 wgdSa011) {
            this.wgdSa01Async(wgdSa011, null);
        }
        
        /// <summary>
        /// userState identifies this call in the wgdSa01Completed handler, so concurrent calls
        /// should each pass a distinct object.
        /// </summary>
        public void wgdSa01Async(Dorneno.Integrations.StUF.BG.v0310.WGDSa01 wgdSa011, object userState) {
            if ((this.wgdSa01OperationCompleted == null)) {
                this.wgdSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwgdSa01OperationCompleted);
            }
            this.InvokeAsync("wgdSa01", new object[] {
                        wgdSa011}, this.wgdSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// The cast to InvokeCompletedEventArgs holds because InvokeAsync always supplies that type
        /// to this callback.
        /// </summary>
        private void OnwgdSa01OperationCompleted(object arg) {
            if ((this.wgdSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wgdSa01Completed(this, new wgdSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here the parameter type is the class spelled wgdSa03, the same as the operation and
        /// element name, unlike the upper-case WGDLk01 and WGDSa01 types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wgdSa03([System.Xml.Serialization.XmlElementAttribute("wgdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wgdSa03 wgdSa031) {
            // The request is serialized according to the XmlElement attribute on the parameter.
            object[] results = this.Invoke("wgdSa03", new object[] {
                        wgdSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for wgdSa03. The returned handle is what EndwgdSa03 expects.
        /// </summary>
        public System.IAsyncResult BeginwgdSa03(Dorneno.Integrations.StUF.BG.v0310.wgdSa03 wgdSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wgdSa03", new object[] {
                        wgdSa031}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the wgdSa03 reply is available, then casts the first result to Bv03Bericht.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwgdSa03(System.IAsyncResult asyncResult) {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void wgdSa03Async(Dorneno.Integrations.StUF.BG.v0310.wgdSa03 wgdSa031) {
            this.wgdSa03Async(wgdSa031, null);
        }
        
        /// <summary>
        /// Uses its own callback field, so completions of wgdSa03 never raise another operation's
        /// event.
        /// </summary>
        public void wgdSa03Async(Dorneno.Integrations.StUF.BG.v0310.wgdSa03 wgdSa031, object userState) {
            if ((this.wgdSa03OperationCompleted == null)) {
                this.wgdSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwgdSa03OperationCompleted);
            }
            this.InvokeAsync("wgdSa03", new object[] {
                        wgdSa031}, this.wgdSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to wgdSa03Completed subscribers, if any.
        /// </summary>
        private void OnwgdSa03OperationCompleted(object arg) {
            if ((this.wgdSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wgdSa03Completed(this, new wgdSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The body element is wgdSh01 in the bg 0310 namespace. The parameter type is the
        /// lower-case wgdSh01 class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wgdSh01([System.Xml.Serialization.XmlElementAttribute("wgdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wgdSh01 wgdSh011) {
            // Synchronous wgdSh01 call. It honours the proxy's Timeout and Url settings inherited
            // from the base class.
            object[] results = this.Invoke("wgdSh01", new object[] {
                        wgdSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of wgdSh01. callback runs on a thread-pool thread, not on the
        /// caller's synchronization context.
        /// </summary>
        public System.IAsyncResult BeginwgdSh01(Dorneno.Integrations.StUF.BG.v0310.wgdSh01 wgdSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wgdSh01", new object[] {
                        wgdSh011}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a wgdSh01 call and returns the deserialized Bv03Bericht.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwgdSh01(System.IAsyncResult asyncResult) {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void wgdSh01Async(Dorneno.Integrations.StUF.BG.v0310.wgdSh01 wgdSh011) {
            this.wgdSh01Async(wgdSh011, null);
        }
        
        /// <summary>
        /// Event-based start of wgdSh01. The outcome arrives only through wgdSh01Completed.
        /// </summary>
        public void wgdSh01Async(Dorneno.Integrations.StUF.BG.v0310.wgdSh01 wgdSh011, object userState) {
            if ((this.wgdSh01OperationCompleted == null)) {
                this.wgdSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwgdSh01OperationCompleted);
            }
            this.InvokeAsync("wgdSh01", new object[] {
                        wgdSh011}, this.wgdSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Last step of the wgdSh01 event path. It builds wgdSh01CompletedEventArgs from the
        /// results, error, cancel flag and user state.
        /// </summary>
        private void OnwgdSh01OperationCompleted(object arg) {
            if ((this.wgdSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wgdSh01Completed(this, new wgdSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
