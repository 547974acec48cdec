/*
 * Sends one message object per operation to a remote SOAP service and returns the Bv03Bericht
 * element the service replies with. Each method passes an operation name string to the base
 * SoapHttpClientProtocol, which uses it to find the method carrying that name and its SOAP
 * attributes, then builds and posts the request. Synchronous calls block and return the first
 * result. Begin/End pairs follow the IAsyncResult pattern. The ...Async overloads start a call and
 * report back through a ...Completed event, using a callback delegate per operation that is
 * created on first use and reused afterwards.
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
        /// Passes a null userState, so calls started through this overload cannot be told apart
        /// later, for example by CancelAsync(userState).
        /// </summary>
        public void arvSa03Async(Dorneno.Integrations.StUF.BG.v0310.arvSa03 arvSa031) {
            this.arvSa03Async(arvSa031, null);
        }
        
        /// <summary>
        /// Event-based start for arvSa03: returns at once, and the outcome, including any fault,
        /// arrives only through arvSa03Completed.
        /// </summary>
        public void arvSa03Async(Dorneno.Integrations.StUF.BG.v0310.arvSa03 arvSa031, object userState) {
            // Builds the delegate lazily so that repeated calls share one instance instead of
            // allocating a new one each time.
            if ((this.arvSa03OperationCompleted == null)) {
                this.arvSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnarvSa03OperationCompleted);
            }
            // The base class runs the request in the background and posts the callback back
            // through the synchronization context captured here. On a UI thread, the completion
            // handler therefore runs on that thread.
            this.InvokeAsync("arvSa03", new object[] {
                        arvSa031}, this.arvSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion data and forwards it to subscribers. If nobody has
        /// subscribed, the result and any error are silently dropped.
        /// </summary>
        private void OnarvSa03OperationCompleted(object arg) {
            if ((this.arvSa03Completed != null)) {
                // The base class always passes an InvokeCompletedEventArgs here, which is why the
                // cast is made without a check.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors and cancellation are not thrown here. They travel in the event args, and
                // reading the result when Error is set raises that error instead.
                this.arvSa03Completed(this, new arvSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal use with Bare style means the argument is serialized as the SOAP body element
        /// itself, named by its XmlElement attribute, rather than wrapped in an element named after
        /// the method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/avrLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht avrLk01([System.Xml.Serialization.XmlElementAttribute("avrLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.AVRLk01 avrLk011) {
            // Blocks until the reply arrives. A SOAP fault or transport failure surfaces as an
            // exception thrown from Invoke.
            object[] results = this.Invoke("avrLk01", new object[] {
                        avrLk011});
            // The reply has exactly one part, the Bv03Bericht element declared by the return
            // attribute, so index 0 holds the whole response.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking. The caller must later pass the returned IAsyncResult
        /// to EndavrLk01 to get the reply or any exception.
        /// </summary>
        public System.IAsyncResult BeginavrLk01(Dorneno.Integrations.StUF.BG.v0310.AVRLk01 avrLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("avrLk01", new object[] {
                        avrLk011}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the call is still running. Exceptions raised during the call are rethrown here
        /// rather than in the callback.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndavrLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null userState.
        /// </summary>
        public void avrLk01Async(Dorneno.Integrations.StUF.BG.v0310.AVRLk01 avrLk011) {
            this.avrLk01Async(avrLk011, null);
        }
        
        /// <summary>
        /// Works like arvSa03Async: the completion delegate for avrLk01 is cached on first use and
        /// the result is delivered via avrLk01Completed.
        /// </summary>
        public void avrLk01Async(Dorneno.Integrations.StUF.BG.v0310.AVRLk01 avrLk011, object userState) {
            if ((this.avrLk01OperationCompleted == null)) {
                this.avrLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnavrLk01OperationCompleted);
            }
            this.InvokeAsync("avrLk01", new object[] {
                        avrLk011}, this.avrLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion data into avrLk01CompletedEventArgs, which carry
        /// the Bv03Bericht in their result array. Without subscribers the outcome is ignored.
        /// </summary>
        private void OnavrLk01OperationCompleted(object arg) {
            if ((this.avrLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.avrLk01Completed(this, new avrLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Maps to the avrSa01 SOAP action. The request element name comes from the parameter
        /// attribute, while the response is again a Bv03Bericht in its own namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/avrSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht avrSa01([System.Xml.Serialization.XmlElementAttribute("avrSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.AVRSa01 avrSa011) {
            // Synchronous send of avrSa01. Faults surface as exceptions from Invoke.
            object[] results = this.Invoke("avrSa01", new object[] {
                        avrSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// The caller owns the returned IAsyncResult and must end it with EndavrSa01.
        /// </summary>
        public System.IAsyncResult BeginavrSa01(Dorneno.Integrations.StUF.BG.v0310.AVRSa01 avrSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("avrSa01", new object[] {
                        avrSa011}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here if the call failed. Otherwise it returns the single reply element.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndavrSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void avrSa01Async(Dorneno.Integrations.StUF.BG.v0310.AVRSa01 avrSa011) {
            this.avrSa01Async(avrSa011, null);
        }
        
        /// <summary>
        /// The first call caches the completion delegate. Every later avrSa01Async call reuses it
        /// and reports through avrSa01Completed.
        /// </summary>
        public void avrSa01Async(Dorneno.Integrations.StUF.BG.v0310.AVRSa01 avrSa011, object userState) {
            if ((this.avrSa01OperationCompleted == null)) {
                this.avrSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnavrSa01OperationCompleted);
            }
            this.InvokeAsync("avrSa01", new object[] {
                        avrSa011}, this.avrSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing when avrSa01Completed has no handlers.
        /// </summary>
        private void OnavrSa01OperationCompleted(object arg) {
            if ((this.avrSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.avrSa01Completed(this, new avrSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter type here is the lower-case avrSa03 class, which is a different type from
        /// the capitalised request classes used by the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/avrSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht avrSa03([System.Xml.Serialization.XmlElementAttribute("avrSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.avrSa03 avrSa031) {
            // Blocks until the avrSa03 reply arrives.
            object[] results = this.Invoke("avrSa03", new object[] {
                        avrSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of avrSa03, completed through EndavrSa03.
        /// </summary>
        public System.IAsyncResult BeginavrSa03(Dorneno.Integrations.StUF.BG.v0310.avrSa03 avrSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("avrSa03", new object[] {
                        avrSa031}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure from the call and otherwise returns the reply element.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndavrSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void avrSa03Async(Dorneno.Integrations.StUF.BG.v0310.avrSa03 avrSa031) {
            this.avrSa03Async(avrSa031, null);
        }
        
        /// <summary>
        /// Shares the pattern of the other ...Async methods. Its completion delegate is kept
        /// separate from that of arvSa03, so each event fires only for its own operation.
        /// </summary>
        public void avrSa03Async(Dorneno.Integrations.StUF.BG.v0310.avrSa03 avrSa031, object userState) {
            if ((this.avrSa03OperationCompleted == null)) {
                this.avrSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnavrSa03OperationCompleted);
            }
            this.InvokeAsync("avrSa03", new object[] {
                        avrSa031}, this.avrSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of avrSa03 to avrSa03Completed if any handler is attached.
        /// </summary>
        private void OnavrSa03OperationCompleted(object arg) {
            if ((this.avrSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.avrSa03Completed(this, new avrSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The brtLk01 operation follows the same Bare, literal layout and reply type as the other
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht brtLk01([System.Xml.Serialization.XmlElementAttribute("brtLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.BRTLk01 brtLk011) {
            // Blocks until the brtLk01 reply arrives. A fault surfaces as an exception.
            object[] results = this.Invoke("brtLk01", new object[] {
                        brtLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts brtLk01 without blocking. The caller must finish it with EndbrtLk01.
        /// </summary>
        public System.IAsyncResult BeginbrtLk01(Dorneno.Integrations.StUF.BG.v0310.BRTLk01 brtLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("brtLk01", new object[] {
                        brtLk011}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows any call failure and returns the single reply element.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndbrtLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void brtLk01Async(Dorneno.Integrations.StUF.BG.v0310.BRTLk01 brtLk011) {
            this.brtLk01Async(brtLk011, null);
        }
        
        /// <summary>
        /// Caches the brtLk01 completion delegate on first use, then queues the call with the given
        /// userState.
        /// </summary>
        public void brtLk01Async(Dorneno.Integrations.StUF.BG.v0310.BRTLk01 brtLk011, object userState) {
            if ((this.brtLk01OperationCompleted == null)) {
                this.brtLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbrtLk01OperationCompleted);
            }
            this.InvokeAsync("brtLk01", new object[] {
                        brtLk011}, this.brtLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data in brtLk01CompletedEventArgs for subscribers. When there are
        /// none, the result is lost.
        /// </summary>
        private void OnbrtLk01OperationCompleted(object arg) {
            if ((this.brtLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.brtLk01Completed(this, new brtLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
