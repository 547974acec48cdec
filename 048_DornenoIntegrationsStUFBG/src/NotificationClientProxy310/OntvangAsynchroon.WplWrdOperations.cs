/*
 * Sends request objects for the wplSh01, wplSh03, wrdLk01, wrdSa01 and wrdSa03 operations to a
 * SOAP service over HTTP and returns the Bv03Bericht that the service sends back. Operations are
 * offered in up to three styles. A blocking call goes through Invoke. A Begin/End pair goes
 * through BeginInvoke and EndInvoke. An event-based call goes through InvokeAsync and later raises
 * the operation's Completed event. The event-based style keeps one SendOrPostCallback field per
 * operation on the proxy instance, created on first use and reused afterwards. Every style sends
 * the request as the only element of an argument array and reads the reply from index 0 of the
 * result array.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginwplSh01(Dorneno.Integrations.StUF.BG.v0310.wplSh01 wplSh011, System.AsyncCallback callback, object asyncState) {
            // The string must name a proxy method marked with the SOAP method attribute, because
            // the base class finds the message mapping by that name. The returned IAsyncResult is
            // the handle EndwplSh01 needs later.
            return this.BeginInvoke("wplSh01", new object[] {
                        wplSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwplSh01(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished and rethrows any failure of the
            // exchange, so errors from BeginwplSh01 surface here and not at the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            // There is one return value and no out or ref parameters, so the result array holds
            // only the deserialized reply at index 0. The cast expects it to be a Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wplSh01Async(Dorneno.Integrations.StUF.BG.v0310.wplSh01 wplSh011) {
            // Forwards with a null user state, so Completed handlers see null as UserState for
            // calls started through this overload.
            this.wplSh01Async(wplSh011, null);
        }
        
        /// <remarks/>
        public void wplSh01Async(Dorneno.Integrations.StUF.BG.v0310.wplSh01 wplSh011, object userState) {
            // The delegate is built once per proxy instance and then reused by every later
            // wplSh01Async call instead of being allocated per call.
            if ((this.wplSh01OperationCompleted == null)) {
                this.wplSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwplSh01OperationCompleted);
            }
            // Returns without waiting. When the exchange ends, the base class calls the stored
            // callback with an InvokeCompletedEventArgs that carries the results, the error, the
            // cancel flag and the user state.
            this.InvokeAsync("wplSh01", new object[] {
                        wplSh011}, this.wplSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an event-based wplSh01 call ends. If no handler is attached to
        /// wplSh01Completed, the outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnwplSh01OperationCompleted(object arg) {
            if ((this.wplSh01Completed != null)) {
                // This cast holds because InvokeAsync hands its completion callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState into the operation's own
                // event-args type so handlers get a typed result. The proxy itself is passed as
                // sender.
                this.wplSh01Completed(this, new wplSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wplSh03([System.Xml.Serialization.XmlElementAttribute("wplSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wplSh03 wplSh031) {
            // Blocks the calling thread until the reply arrives. In bare literal style the wplSh03
            // object is serialized as the whole SOAP body element, and a SOAP fault comes back as
            // an exception thrown from Invoke.
            object[] results = this.Invoke("wplSh03", new object[] {
                        wplSh031});
            // For example, a successful call yields a one-element array, so results[0] is the
            // Bv03Bericht read from the reply's Bv03Bericht element.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwplSh03(Dorneno.Integrations.StUF.BG.v0310.wplSh03 wplSh031, System.AsyncCallback callback, object asyncState) {
            // If a callback is given, it fires when the call finishes and should pass the
            // IAsyncResult it receives to EndwplSh03 to get the reply or the error.
            return this.BeginInvoke("wplSh03", new object[] {
                        wplSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwplSh03(System.IAsyncResult asyncResult) {
            // Expects the IAsyncResult returned by BeginwplSh03. EndInvoke waits for that call and
            // rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wplSh03Async(Dorneno.Integrations.StUF.BG.v0310.wplSh03 wplSh031) {
            // Uses a null user state, as in the other single-argument overloads.
            this.wplSh03Async(wplSh031, null);
        }
        
        /// <remarks/>
        public void wplSh03Async(Dorneno.Integrations.StUF.BG.v0310.wplSh03 wplSh031, object userState) {
            // Created lazily as for wplSh01. After the first call the field always points at
            // OnwplSh03OperationCompleted.
            if ((this.wplSh03OperationCompleted == null)) {
                this.wplSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwplSh03OperationCompleted);
            }
            // The completion path runs through OnwplSh03OperationCompleted, which raises
            // wplSh03Completed.
            this.InvokeAsync("wplSh03", new object[] {
                        wplSh031}, this.wplSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber to wplSh03Completed, the reply or error of the call is discarded.
        /// </summary>
        private void OnwplSh03OperationCompleted(object arg) {
            if ((this.wplSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wplSh03Completed(this, new wplSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wrdLk01([System.Xml.Serialization.XmlElementAttribute("wrdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WRDLk01 wrdLk011) {
            // The WRDLk01 request is serialized under the element name wrdLk01 in the sector
            // namespace, as the parameter attribute sets, and not under its class name.
            object[] results = this.Invoke("wrdLk01", new object[] {
                        wrdLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwrdLk01(Dorneno.Integrations.StUF.BG.v0310.WRDLk01 wrdLk011, System.AsyncCallback callback, object asyncState) {
            // Starts wrdLk01 without blocking. Each Begin call needs a matching EndwrdLk01 to
            // collect its reply.
            return this.BeginInvoke("wrdLk01", new object[] {
                        wrdLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwrdLk01(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the wrdLk01 exchange and otherwise returns the single reply
            // from index 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wrdLk01Async(Dorneno.Integrations.StUF.BG.v0310.WRDLk01 wrdLk011) {
            this.wrdLk01Async(wrdLk011, null);
        }
        
        /// <remarks/>
        public void wrdLk01Async(Dorneno.Integrations.StUF.BG.v0310.WRDLk01 wrdLk011, object userState) {
            // One callback delegate per instance serves every wrdLk01Async call, and each call is
            // told apart only by its userState.
            if ((this.wrdLk01OperationCompleted == null)) {
                this.wrdLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwrdLk01OperationCompleted);
            }
            this.InvokeAsync("wrdLk01", new object[] {
                        wrdLk011}, this.wrdLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises wrdLk01Completed only when a handler is attached. The event args carry the error
        /// instead of throwing it.
        /// </summary>
        private void OnwrdLk01OperationCompleted(object arg) {
            if ((this.wrdLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wrdLk01Completed(this, new wrdLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wrdSa01([System.Xml.Serialization.XmlElementAttribute("wrdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WRDSa01 wrdSa011) {
            // The WRDSa01 request travels as a wrdSa01 element, set by the parameter attribute,
            // and the reply is read as a Bv03Bericht in the StUF0301 namespace, set by the return
            // attribute.
            object[] results = this.Invoke("wrdSa01", new object[] {
                        wrdSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwrdSa01(Dorneno.Integrations.StUF.BG.v0310.WRDSa01 wrdSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wrdSa01", new object[] {
                        wrdSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwrdSa01(System.IAsyncResult asyncResult) {
            // Must be called once with the handle from BeginwrdSa01. It waits for completion and
            // rethrows errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wrdSa01Async(Dorneno.Integrations.StUF.BG.v0310.WRDSa01 wrdSa011) {
            this.wrdSa01Async(wrdSa011, null);
        }
        
        /// <remarks/>
        public void wrdSa01Async(Dorneno.Integrations.StUF.BG.v0310.WRDSa01 wrdSa011, object userState) {
            // Builds the wrdSa01 completion delegate on the first event-based call only.
            if ((this.wrdSa01OperationCompleted == null)) {
                this.wrdSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwrdSa01OperationCompleted);
            }
            this.InvokeAsync("wrdSa01", new object[] {
                        wrdSa011}, this.wrdSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion arguments into wrdSa01CompletedEventArgs for
        /// wrdSa01Completed subscribers.
        /// </summary>
        private void OnwrdSa01OperationCompleted(object arg) {
            if ((this.wrdSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wrdSa01Completed(this, new wrdSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wrdSa03([System.Xml.Serialization.XmlElementAttribute("wrdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wrdSa03 wrdSa031) {
            // Blocking call for wrdSa03. Like the other sync methods, it throws on a SOAP fault or
            // transport failure instead of returning a value.
            object[] results = this.Invoke("wrdSa03", new object[] {
                        wrdSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwrdSa03(Dorneno.Integrations.StUF.BG.v0310.wrdSa03 wrdSa031, System.AsyncCallback callback, object asyncState) {
            // Begins wrdSa03 and returns at once. Pair it with EndwrdSa03.
            return this.BeginInvoke("wrdSa03", new object[] {
                        wrdSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwrdSa03(System.IAsyncResult asyncResult) {
            // The reply is taken from index 0 of the result array and cast to Bv03Bericht.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wrdSa03Async(Dorneno.Integrations.StUF.BG.v0310.wrdSa03 wrdSa031) {
            // Uses a null user state.
            this.wrdSa03Async(wrdSa031, null);
        }
        
        /// <remarks/>
        public void wrdSa03Async(Dorneno.Integrations.StUF.BG.v0310.wrdSa03 wrdSa031, object userState) {
            // Lazily assigns the wrdSa03 completion callback, which is kept in the field for later
            // calls.
            if ((this.wrdSa03OperationCompleted == null)) {
                this.wrdSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwrdSa03OperationCompleted);
            }
            // Starts the wrdSa03 exchange and hands the stored callback to the base class, which
            // invokes it when the call ends.
            this.InvokeAsync("wrdSa03", new object[] {
                        wrdSa031}, this.wrdSa03OperationCompleted, userState);
        }
    }
}
