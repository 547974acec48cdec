/*
 * Sends the SOAP operations hhdLk01, hhdSa01, hhdSa03, hhdSh01 and hhdSh03 over HTTP and reads
 * back a Bv03Bericht reply. Each request object is the entire message body (literal, bare). Each
 * operation has a blocking call through the base class Invoke and a Begin/End pair over
 * BeginInvoke and EndInvoke. Some also have an event-based form, where an Async method starts the
 * call and a private handler raises a Completed event. The string passed to the base calls names
 * the proxy method whose attributes give the SOAPAction and element names, so it must match that
 * method's name exactly.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht hhdLk01([System.Xml.Serialization.XmlElementAttribute("hhdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.HHDLk01 hhdLk011) {
            // Invoke serializes the argument as the whole SOAP body with no wrapper element. It
            // posts the body to the proxy's Url with SOAPAction taken from the attribute's first
            // argument, then blocks until the reply is read. A SOAP fault surfaces here as a
            // SoapException, not as a return value.
            object[] results = this.Invoke("hhdLk01", new object[] {
                        hhdLk011});
            // Element 0 holds the deserialized return element, the Bv03Bericht in the StUF0301
            // namespace named by the return attribute.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhhdLk01(Dorneno.Integrations.StUF.BG.v0310.HHDLk01 hhdLk011, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The callback runs when the reply arrives,
            // and asyncState is handed back on the returned IAsyncResult.
            return this.BeginInvoke("hhdLk01", new object[] {
                        hhdLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndhhdLk01(System.IAsyncResult asyncResult) {
            // Takes the IAsyncResult returned by BeginhhdLk01. It waits if the call is still
            // running and rethrows any transport or SOAP error here rather than in the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void hhdLk01Async(Dorneno.Integrations.StUF.BG.v0310.HHDLk01 hhdLk011) {
            // With a null userState, the Completed event carries no token that tells this call
            // apart from others started the same way.
            this.hhdLk01Async(hhdLk011, null);
        }
        
        /// <remarks/>
        public void hhdLk01Async(Dorneno.Integrations.StUF.BG.v0310.HHDLk01 hhdLk011, object userState) {
            // The delegate is built on the first asynchronous call and kept in the field, so later
            // calls on the same proxy reuse it.
            if ((this.hhdLk01OperationCompleted == null)) {
                this.hhdLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnhhdLk01OperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the cached callback is posted to
            // the synchronization context that was current here, so a call started on a UI thread
            // completes on that thread.
            this.InvokeAsync("hhdLk01", new object[] {
                        hhdLk011}, this.hhdLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs made by the base class and recasts it as the
        /// operation's own event arguments.
        /// </summary>
        private void OnhhdLk01OperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            if ((this.hhdLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through unchanged, so a handler must check them before
                // reading the result.
                this.hhdLk01Completed(this, new hhdLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht hhdSa01([System.Xml.Serialization.XmlElementAttribute("hhdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.HHDSa01 hhdSa011) {
            // Same path as hhdLk01, but the SOAPAction and request element come from the hhdSa01
            // attributes above.
            object[] results = this.Invoke("hhdSa01", new object[] {
                        hhdSa011});
            // The reply type is the same Bv03Bericht as in the other operations; only the request
            // differs.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhhdSa01(Dorneno.Integrations.StUF.BG.v0310.HHDSa01 hhdSa011, System.AsyncCallback callback, object asyncState) {
            // The method name string selects the hhdSa01 metadata; a typo here sends the request
            // under the wrong operation or fails the lookup.
            return this.BeginInvoke("hhdSa01", new object[] {
                        hhdSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndhhdSa01(System.IAsyncResult asyncResult) {
            // Pair only with an IAsyncResult from BeginhhdSa01; faults are raised at this point.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void hhdSa01Async(Dorneno.Integrations.StUF.BG.v0310.HHDSa01 hhdSa011) {
            // Forwards with a null userState, like the other single-argument overloads.
            this.hhdSa01Async(hhdSa011, null);
        }
        
        /// <remarks/>
        public void hhdSa01Async(Dorneno.Integrations.StUF.BG.v0310.HHDSa01 hhdSa011, object userState) {
            // Uses its own cached field, so completions of hhdSa01 never reach another operation's
            // handler.
            if ((this.hhdSa01OperationCompleted == null)) {
                this.hhdSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnhhdSa01OperationCompleted);
            }
            // The userState is returned in the event arguments and lets the caller match the
            // completion to this request.
            this.InvokeAsync("hhdSa01", new object[] {
                        hhdSa011}, this.hhdSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the posted callback, on the context captured when hhdSa01Async was called.
        /// </summary>
        private void OnhhdSa01OperationCompleted(object arg) {
            if ((this.hhdSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // hhdSa01-specific arguments.
                this.hhdSa01Completed(this, new hhdSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht hhdSa03([System.Xml.Serialization.XmlElementAttribute("hhdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.hhdSa03 hhdSa031) {
            // The request type for this operation is hhdSa03, lower-case like its element name,
            // and it is serialized under the 0310 sector namespace.
            object[] results = this.Invoke("hhdSa03", new object[] {
                        hhdSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhhdSa03(Dorneno.Integrations.StUF.BG.v0310.hhdSa03 hhdSa031, System.AsyncCallback callback, object asyncState) {
            // Follows the same Begin pattern; the callback and asyncState are passed to the base
            // class untouched.
            return this.BeginInvoke("hhdSa03", new object[] {
                        hhdSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndhhdSa03(System.IAsyncResult asyncResult) {
            // Blocks until the hhdSa03 call ends if it has not yet finished.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void hhdSa03Async(Dorneno.Integrations.StUF.BG.v0310.hhdSa03 hhdSa031) {
            this.hhdSa03Async(hhdSa031, null);
        }
        
        /// <remarks/>
        public void hhdSa03Async(Dorneno.Integrations.StUF.BG.v0310.hhdSa03 hhdSa031, object userState) {
            // The delegate is created once and reused for every later hhdSa03Async call on this
            // instance.
            if ((this.hhdSa03OperationCompleted == null)) {
                this.hhdSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnhhdSa03OperationCompleted);
            }
            // Returns before the request is sent; the outcome arrives only through
            // hhdSa03Completed.
            this.InvokeAsync("hhdSa03", new object[] {
                        hhdSa031}, this.hhdSa03OperationCompleted, userState);
        }
        
        private void OnhhdSa03OperationCompleted(object arg) {
            // Without a handler, a failed hhdSa03 call goes unreported.
            if ((this.hhdSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hhdSa03Completed(this, new hhdSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht hhdSh01([System.Xml.Serialization.XmlElementAttribute("hhdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.hhdSh01 hhdSh011) {
            // Synchronous hhdSh01 call; the request element and SOAPAction both come from the
            // attributes on this method.
            object[] results = this.Invoke("hhdSh01", new object[] {
                        hhdSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhhdSh01(Dorneno.Integrations.StUF.BG.v0310.hhdSh01 hhdSh011, System.AsyncCallback callback, object asyncState) {
            // Starts hhdSh01 asynchronously; the reply must be collected with EndhhdSh01.
            return this.BeginInvoke("hhdSh01", new object[] {
                        hhdSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndhhdSh01(System.IAsyncResult asyncResult) {
            // Rethrows any error of the call begun with BeginhhdSh01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void hhdSh01Async(Dorneno.Integrations.StUF.BG.v0310.hhdSh01 hhdSh011) {
            this.hhdSh01Async(hhdSh011, null);
        }
        
        /// <remarks/>
        public void hhdSh01Async(Dorneno.Integrations.StUF.BG.v0310.hhdSh01 hhdSh011, object userState) {
            // Lazy creation matches the other operations; the field is private to hhdSh01.
            if ((this.hhdSh01OperationCompleted == null)) {
                this.hhdSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnhhdSh01OperationCompleted);
            }
            // The completion is delivered to OnhhdSh01OperationCompleted via the cached delegate.
            this.InvokeAsync("hhdSh01", new object[] {
                        hhdSh011}, this.hhdSh01OperationCompleted, userState);
        }
        
        private void OnhhdSh01OperationCompleted(object arg) {
            // The handler is read before invoking, and no event is raised if nothing is
            // subscribed.
            if ((this.hhdSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hhdSh01Completed(this, new hhdSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht hhdSh03([System.Xml.Serialization.XmlElementAttribute("hhdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.hhdSh03 hhdSh031) {
            // Synchronous hhdSh03 call, built like the others but with request type hhdSh03.
            object[] results = this.Invoke("hhdSh03", new object[] {
                        hhdSh031});
            // The cast expects the Bv03Bericht reply element declared in the return attribute.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhhdSh03(Dorneno.Integrations.StUF.BG.v0310.hhdSh03 hhdSh031, System.AsyncCallback callback, object asyncState) {
            // Begins hhdSh03 asynchronously; callback and asyncState are handled as in the other
            // Begin methods.
            return this.BeginInvoke("hhdSh03", new object[] {
                        hhdSh031}, callback, asyncState);
        }
    }
}
