/*
 * Sends StUF BG 0310 messages to a SOAP endpoint through the SoapHttpClientProtocol base class and
 * returns the Bv03Bericht reply. Each operation can offer up to three ways to call it: a blocking
 * call, a Begin/End pair built on IAsyncResult, and an event-based Async pair. The Async pair
 * stores a SendOrPostCallback, creating it only once, and that callback routes completion into a
 * private handler that raises the matching Completed event. Every path passes the operation name
 * as a string, which the base class uses to find the method and its SOAP attributes, and wraps the
 * single message object in a one-element argument array.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void wdlLk01Async(Dorneno.Integrations.StUF.BG.v0310.WDLLk01 wdlLk011, object userState) {
            // The callback delegate is built only on the first call and is reused by every later
            // wdlLk01Async call on this instance, so repeated calls don't allocate a new delegate.
            if ((this.wdlLk01OperationCompleted == null)) {
                this.wdlLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdlLk01OperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the base class calls the cached
            // callback with an InvokeCompletedEventArgs, on the synchronization context captured
            // at this call. userState comes back unchanged in the event args, which lets a caller
            // tell overlapping calls apart.
            this.InvokeAsync("wdlLk01", new object[] {
                        wdlLk011}, this.wdlLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when a wdlLk01Async call finishes. If nothing is subscribed to wdlLk01Completed,
        /// the outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnwdlLk01OperationCompleted(object arg) {
            if ((this.wdlLk01Completed != null)) {
                // This cast holds because the base class passes InvokeCompletedEventArgs to
                // callbacks given to InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args. A
                // failure reaches subscribers here as Error and is not thrown to the code that
                // called wdlLk01Async.
                this.wdlLk01Completed(this, new wdlLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdlSa01([System.Xml.Serialization.XmlElementAttribute("wdlSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WDLSa01 wdlSa011) {
            // Blocks until the reply arrives. Because the parameter style is Bare, the WDLSa01
            // object itself is serialized as the wdlSa01 element of the SOAP body. A SOAP fault
            // from the server comes back as an exception from Invoke, not as a return value.
            object[] results = this.Invoke("wdlSa01", new object[] {
                        wdlSa011});
            // Invoke puts the return value first in its array, so index 0 holds the deserialized
            // Bv03Bericht element.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwdlSa01(Dorneno.Integrations.StUF.BG.v0310.WDLSa01 wdlSa011, System.AsyncCallback callback, object asyncState) {
            // Starts the same exchange as wdlSa01 without blocking. The callback, if given, fires
            // on completion, and the returned IAsyncResult must be passed to EndwdlSa01 to get the
            // reply.
            return this.BeginInvoke("wdlSa01", new object[] {
                        wdlSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdlSa01(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure of the
            // exchange, so errors appear here rather than in BeginwdlSa01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wdlSa01Async(Dorneno.Integrations.StUF.BG.v0310.WDLSa01 wdlSa011) {
            // Passes a null userState, so completion events from calls made through this overload
            // carry no state that tells them apart.
            this.wdlSa01Async(wdlSa011, null);
        }
        
        /// <remarks/>
        public void wdlSa01Async(Dorneno.Integrations.StUF.BG.v0310.WDLSa01 wdlSa011, object userState) {
            // Uses the same one-time delegate caching as wdlLk01Async. The handler stored here is
            // the one that raises wdlSa01Completed.
            if ((this.wdlSa01OperationCompleted == null)) {
                this.wdlSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdlSa01OperationCompleted);
            }
            this.InvokeAsync("wdlSa01", new object[] {
                        wdlSa011}, this.wdlSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Works like the wdlLk01 handler, but here the first element of Results is the Bv03Bericht
        /// reply to wdlSa01.
        /// </summary>
        private void OnwdlSa01OperationCompleted(object arg) {
            if ((this.wdlSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdlSa01Completed(this, new wdlSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdlSa03([System.Xml.Serialization.XmlElementAttribute("wdlSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wdlSa03 wdlSa031) {
            // wdlSa03 differs from wdlSa01 only in its message type, element name and SOAP action.
            // The reply is again a Bv03Bericht in the StUF0301 namespace.
            object[] results = this.Invoke("wdlSa03", new object[] {
                        wdlSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwdlSa03(Dorneno.Integrations.StUF.BG.v0310.wdlSa03 wdlSa031, System.AsyncCallback callback, object asyncState) {
            // The name string must match the synchronous method's name, because the base class
            // reads the SOAP metadata from that method.
            return this.BeginInvoke("wdlSa03", new object[] {
                        wdlSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdlSa03(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult that BeginwdlSa03 returned. Index 0 again holds the
            // reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wdlSa03Async(Dorneno.Integrations.StUF.BG.v0310.wdlSa03 wdlSa031) {
            this.wdlSa03Async(wdlSa031, null);
        }
        
        /// <remarks/>
        public void wdlSa03Async(Dorneno.Integrations.StUF.BG.v0310.wdlSa03 wdlSa031, object userState) {
            // The first call caches the delegate, and every later call reuses it.
            if ((this.wdlSa03OperationCompleted == null)) {
                this.wdlSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdlSa03OperationCompleted);
            }
            this.InvokeAsync("wdlSa03", new object[] {
                        wdlSa031}, this.wdlSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// If no wdlSa03Completed subscriber is present when the call finishes, the result is
        /// discarded.
        /// </summary>
        private void OnwdlSa03OperationCompleted(object arg) {
            if ((this.wdlSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdlSa03Completed(this, new wdlSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdlSh01([System.Xml.Serialization.XmlElementAttribute("wdlSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wdlSh01 wdlSh011) {
            // Works the same way for wdlSh01: the message becomes the wdlSh01 body element, and
            // SOAP faults surface as exceptions.
            object[] results = this.Invoke("wdlSh01", new object[] {
                        wdlSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwdlSh01(Dorneno.Integrations.StUF.BG.v0310.wdlSh01 wdlSh011, System.AsyncCallback callback, object asyncState) {
            // The name passed here must equal "wdlSh01" exactly, or the base class can't find the
            // method's SOAP attributes.
            return this.BeginInvoke("wdlSh01", new object[] {
                        wdlSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdlSh01(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the exchange, and otherwise returns the Bv03Bericht at index
            // 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wdlSh01Async(Dorneno.Integrations.StUF.BG.v0310.wdlSh01 wdlSh011) {
            // Forwards with a null userState to the two-argument overload.
            this.wdlSh01Async(wdlSh011, null);
        }
        
        /// <remarks/>
        public void wdlSh01Async(Dorneno.Integrations.StUF.BG.v0310.wdlSh01 wdlSh011, object userState) {
            // Caches the callback on first use, so wdlSh01Async calls share one delegate.
            if ((this.wdlSh01OperationCompleted == null)) {
                this.wdlSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdlSh01OperationCompleted);
            }
            this.InvokeAsync("wdlSh01", new object[] {
                        wdlSh011}, this.wdlSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the base class's completion data to wdlSh01Completed subscribers, with any error
        /// packed into the args rather than thrown.
        /// </summary>
        private void OnwdlSh01OperationCompleted(object arg) {
            if ((this.wdlSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdlSh01Completed(this, new wdlSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdlSh03([System.Xml.Serialization.XmlElementAttribute("wdlSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wdlSh03 wdlSh031) {
            // Blocking wdlSh03 call, following the same Bare, literal encoding as the other
            // operations in this class.
            object[] results = this.Invoke("wdlSh03", new object[] {
                        wdlSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwdlSh03(Dorneno.Integrations.StUF.BG.v0310.wdlSh03 wdlSh031, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of wdlSh03, to be paired with EndwdlSh03.
            return this.BeginInvoke("wdlSh03", new object[] {
                        wdlSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdlSh03(System.IAsyncResult asyncResult) {
            // Waits for the exchange if needed and rethrows its failure, so callers should be
            // ready for exceptions here.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wdlSh03Async(Dorneno.Integrations.StUF.BG.v0310.wdlSh03 wdlSh031) {
            // A null userState is passed on, so the completion event carries no caller state.
            this.wdlSh03Async(wdlSh031, null);
        }
        
        /// <remarks/>
        public void wdlSh03Async(Dorneno.Integrations.StUF.BG.v0310.wdlSh03 wdlSh031, object userState) {
            // Reuses one delegate across calls, like the other Async methods in this class.
            if ((this.wdlSh03OperationCompleted == null)) {
                this.wdlSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdlSh03OperationCompleted);
            }
            this.InvokeAsync("wdlSh03", new object[] {
                        wdlSh031}, this.wdlSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion handler. It raises wdlSh03Completed only when there is a subscriber,
        /// with the reply found in the first element of Results.
        /// </summary>
        private void OnwdlSh03OperationCompleted(object arg) {
            if ((this.wdlSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdlSh03Completed(this, new wdlSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
