    /*
     * Sends five StUF-BG messages (wgdSh03, wozLk01, wozSa01, wozSa03, wozSh01) as SOAP
     * document-literal calls through the SoapHttpClientProtocol base class, and returns the
     * Bv03Bericht the endpoint answers with. Every operation has a blocking call, a Begin/End pair
     * linked by an IAsyncResult, and an event-based Async method. The first four Async forms
     * lazily create a per-operation SendOrPostCallback field and pass it to InvokeAsync. The
     * matching On...Completed handler then wraps the base-class results in typed event args and
     * raises that operation's Completed event. The name string passed to Invoke, BeginInvoke and
     * InvokeAsync is the name of the attributed method, which the base class uses to find the SOAP
     * action and the XML mapping.
     */
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorneno.Integrations.StUF.BG.v0310;
    
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wgdSh03([System.Xml.Serialization.XmlElementAttribute("wgdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wgdSh03 wgdSh031) {
            // Invoke blocks until the response arrives, and a SOAP fault surfaces as an exception,
            // so the next line runs only on success. The message is wrapped in a one-element array
            // because the base class takes parameters by position.
            object[] results = this.Invoke("wgdSh03", new object[] {
                        wgdSh031});
            // With bare parameter style the response body holds a single Bv03Bericht element, so
            // it is the first and only entry of results and the cast matches the return attribute.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwgdSh03(wgdSh03 wgdSh031, System.AsyncCallback callback, object asyncState) {
            // Returns at once; callback and asyncState travel with the IAsyncResult, which must
            // later be handed to EndwgdSh03 to obtain the answer or rethrow a failure.
            return this.BeginInvoke("wgdSh03", new object[] {
                        wgdSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwgdSh03(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running, then yields the deserialized
            // results or throws the error the request ended with.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wgdSh03Async(wgdSh03 wgdSh031) {
            // Passes null as userState, so the event args for this call carry a null UserState.
            this.wgdSh03Async(wgdSh031, null);
        }
        
        /// <remarks/>
        public void wgdSh03Async(wgdSh03 wgdSh031, object userState) {
            // The delegate is created once per proxy instance on first use and reused by every
            // later call.
            if ((this.wgdSh03OperationCompleted == null)) {
                this.wgdSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwgdSh03OperationCompleted);
            }
            // InvokeAsync starts the request and returns; on completion the base class posts the
            // callback through the synchronization context captured here, so the handler runs on
            // the caller's context when one exists.
            this.InvokeAsync("wgdSh03", new object[] {
                        wgdSh031}, this.wgdSh03OperationCompleted, userState);
        }
        
        private void OnwgdSh03OperationCompleted(object arg) {
            // With no subscriber the result, including any error, is dropped; the check happens
            // only at completion, so a handler attached after the call starts still receives it.
            if ((this.wgdSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed to the typed args, so
                // subscribers read a Bv03Bericht instead of casting the raw object array.
                this.wgdSh03Completed(this, new wgdSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wozLk01([System.Xml.Serialization.XmlElementAttribute("wozLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WOZLk01 wozLk011) {
            // Same blocking pattern as wgdSh03; only the action, element name and parameter type
            // differ.
            object[] results = this.Invoke("wozLk01", new object[] {
                        wozLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwozLk01(WOZLk01 wozLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wozLk01", new object[] {
                        wozLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwozLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wozLk01Async(WOZLk01 wozLk011) {
            // Forwards with a null userState to the overload below.
            this.wozLk01Async(wozLk011, null);
        }
        
        /// <remarks/>
        public void wozLk01Async(WOZLk01 wozLk011, object userState) {
            // Each operation keeps its own callback field, so a wozLk01 completion raises
            // wozLk01Completed and no other operation's event.
            if ((this.wozLk01OperationCompleted == null)) {
                this.wozLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwozLk01OperationCompleted);
            }
            this.InvokeAsync("wozLk01", new object[] {
                        wozLk011}, this.wozLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the posted callback once the wozLk01 request ends; arg is the
        /// InvokeCompletedEventArgs the base class posts, which the cast below relies on.
        /// </summary>
        private void OnwozLk01OperationCompleted(object arg) {
            if ((this.wozLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wozLk01Completed(this, new wozLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wozSa01([System.Xml.Serialization.XmlElementAttribute("wozSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WOZSa01 wozSa011) {
            // Same request/response shape again, sending a WOZSa01 message under the wozSa01
            // action.
            object[] results = this.Invoke("wozSa01", new object[] {
                        wozSa011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwozSa01(WOZSa01 wozSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wozSa01", new object[] {
                        wozSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwozSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wozSa01Async(WOZSa01 wozSa011) {
            this.wozSa01Async(wozSa011, null);
        }
        
        /// <remarks/>
        public void wozSa01Async(WOZSa01 wozSa011, object userState) {
            // The field is assigned only while null, so the handler chosen on the first Async call
            // is kept for the life of the proxy.
            if ((this.wozSa01OperationCompleted == null)) {
                this.wozSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwozSa01OperationCompleted);
            }
            this.InvokeAsync("wozSa01", new object[] {
                        wozSa011}, this.wozSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// An exception thrown by a wozSa01Completed subscriber surfaces from this handler on the
        /// posting context, not from wozSa01Async, which has already returned.
        /// </summary>
        private void OnwozSa01OperationCompleted(object arg) {
            if ((this.wozSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wozSa01Completed(this, new wozSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wozSa03([System.Xml.Serialization.XmlElementAttribute("wozSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wozSa03 wozSa031) {
            // The XML element name comes from the parameter attribute, not from the wozSa03 type
            // name, so renaming the type does not change the wire format.
            object[] results = this.Invoke("wozSa03", new object[] {
                        wozSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwozSa03(wozSa03 wozSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wozSa03", new object[] {
                        wozSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwozSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wozSa03Async(wozSa03 wozSa031) {
            this.wozSa03Async(wozSa031, null);
        }
        
        /// <remarks/>
        public void wozSa03Async(wozSa03 wozSa031, object userState) {
            // Same lazy setup as the other operations, keyed to wozSa03.
            if ((this.wozSa03OperationCompleted == null)) {
                this.wozSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwozSa03OperationCompleted);
            }
            this.InvokeAsync("wozSa03", new object[] {
                        wozSa031}, this.wozSa03OperationCompleted, userState);
        }
        
        private void OnwozSa03OperationCompleted(object arg) {
            if ((this.wozSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wozSa03Completed(this, new wozSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wozSh01([System.Xml.Serialization.XmlElementAttribute("wozSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wozSh01 wozSh011) {
            // Blocking call for wozSh01, returning the Bv03Bericht from the first result slot.
            object[] results = this.Invoke("wozSh01", new object[] {
                        wozSh011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwozSh01(wozSh01 wozSh011, System.AsyncCallback callback, object asyncState) {
            // A caller's state object passed here can be read back from the IAsyncResult's
            // AsyncState inside the callback.
            return this.BeginInvoke("wozSh01", new object[] {
                        wozSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwozSh01(System.IAsyncResult asyncResult) {
            // A failed request throws here rather than in BeginwozSh01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wozSh01Async(wozSh01 wozSh011) {
            // Passes null as userState, so notifications for this call carry no caller state.
            this.wozSh01Async(wozSh011, null);
        }
    }
}
