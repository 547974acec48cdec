/*
 * A SOAP client for five StUF BG 0310 messages: sbdSa01, sbdSa03, sbdSh01, sbdSh03 and tdlLk01.
 * Each message is sent through SoapHttpClientProtocol as one bare document-literal element, and
 * the reply is read back as a Bv03Bericht. Each of the four sbd operations offers three ways to
 * call it: a blocking call, a Begin/End pair built on IAsyncResult, and an event-based Async
 * method. The event-based path depends on a per-operation SendOrPostCallback field and a Completed
 * event, and their names must match the ones used in this class.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht sbdSa01([System.Xml.Serialization.XmlElementAttribute("sbdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] SBDSa01 sbdSa011) {
            // Invoke finds the SOAP action and XML mapping by this method-name string, so the
            // string must stay equal to the C# method name; renaming one without the other breaks
            // the call at run time.
            object[] results = this.Invoke("sbdSa01", new object[] {
                        sbdSa011});
            // Bare style with no out parameters leaves the deserialized reply as the only entry,
            // at index 0; a SOAP fault is thrown by Invoke before this cast is reached.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsbdSa01(SBDSa01 sbdSa011, System.AsyncCallback callback, object asyncState) {
            // Returns at once with an IAsyncResult; the caller must pass it to EndsbdSa01 to get
            // the reply or the fault, and the callback, if given, runs when the request finishes.
            return this.BeginInvoke("sbdSa01", new object[] {
                        sbdSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndsbdSa01(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the request if it is still running and rethrows any transport or
            // SOAP error, so exceptions from the Begin path show up here rather than in
            // BeginsbdSa01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void sbdSa01Async(SBDSa01 sbdSa011) {
            // Passes a null userState, so the Completed handler cannot tell overlapping calls
            // apart by state.
            this.sbdSa01Async(sbdSa011, null);
        }
        
        /// <remarks/>
        public void sbdSa01Async(SBDSa01 sbdSa011, object userState) {
            // The delegate is created on first use and then reused, so every later async call
            // shares one callback instance instead of allocating a new one.
            if ((this.sbdSa01OperationCompleted == null)) {
                this.sbdSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsbdSa01OperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and later posts
            // OnsbdSa01OperationCompleted through it, so UI-thread callers get the event on their
            // own thread.
            this.InvokeAsync("sbdSa01", new object[] {
                        sbdSa011}, this.sbdSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the framework's InvokeCompletedEventArgs; if no handler is attached to
        /// sbdSa01Completed, the reply or error is silently dropped.
        /// </summary>
        private void OnsbdSa01OperationCompleted(object arg) {
            if ((this.sbdSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed on unchanged; reading the
                // typed result is expected to rethrow Error when the call failed or was cancelled.
                this.sbdSa01Completed(this, new sbdSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht sbdSa03([System.Xml.Serialization.XmlElementAttribute("sbdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] sbdSa03 sbdSa031) {
            // Same pattern as sbdSa01, with the sbdSa03 message as the single bare body element;
            // the string must match the method name.
            object[] results = this.Invoke("sbdSa03", new object[] {
                        sbdSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsbdSa03(sbdSa03 sbdSa031, System.AsyncCallback callback, object asyncState) {
            // Pair the returned IAsyncResult with EndsbdSa03, not with another operation's End
            // method, since the result is cast to this operation's reply.
            return this.BeginInvoke("sbdSa03", new object[] {
                        sbdSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndsbdSa03(System.IAsyncResult asyncResult) {
            // Blocks until completion and rethrows the call's error, if any.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void sbdSa03Async(sbdSa03 sbdSa031) {
            // Uses a null userState, as the other parameterless Async overloads do.
            this.sbdSa03Async(sbdSa031, null);
        }
        
        /// <remarks/>
        public void sbdSa03Async(sbdSa03 sbdSa031, object userState) {
            // The callback is created lazily and cached per operation, the same as for sbdSa01.
            if ((this.sbdSa03OperationCompleted == null)) {
                this.sbdSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsbdSa03OperationCompleted);
            }
            this.InvokeAsync("sbdSa03", new object[] {
                        sbdSa031}, this.sbdSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sbdSa03Completed only when a handler is attached; otherwise the outcome is
        /// dropped.
        /// </summary>
        private void OnsbdSa03OperationCompleted(object arg) {
            if ((this.sbdSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sbdSa03Completed(this, new sbdSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht sbdSh01([System.Xml.Serialization.XmlElementAttribute("sbdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] sbdSh01 sbdSh011) {
            // Sends the sbdSh01 message; the action and reply element come from the attributes on
            // this method, found by the name string.
            object[] results = this.Invoke("sbdSh01", new object[] {
                        sbdSh011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsbdSh01(sbdSh01 sbdSh011, System.AsyncCallback callback, object asyncState) {
            // Starts sbdSh01 without blocking; finish it with EndsbdSh01.
            return this.BeginInvoke("sbdSh01", new object[] {
                        sbdSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndsbdSh01(System.IAsyncResult asyncResult) {
            // Index 0 holds the Bv03Bericht reply; a fault surfaces as an exception from
            // EndInvoke.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void sbdSh01Async(sbdSh01 sbdSh011) {
            this.sbdSh01Async(sbdSh011, null);
        }
        
        /// <remarks/>
        public void sbdSh01Async(sbdSh01 sbdSh011, object userState) {
            // The cached delegate means every sbdSh01Async call is routed to one shared completion
            // method.
            if ((this.sbdSh01OperationCompleted == null)) {
                this.sbdSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsbdSh01OperationCompleted);
            }
            this.InvokeAsync("sbdSh01", new object[] {
                        sbdSh011}, this.sbdSh01OperationCompleted, userState);
        }
        
        private void OnsbdSh01OperationCompleted(object arg) {
            // The null check avoids the cost of building event args when nobody listens.
            if ((this.sbdSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sbdSh01Completed(this, new sbdSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht sbdSh03([System.Xml.Serialization.XmlElementAttribute("sbdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] sbdSh03 sbdSh031) {
            // The sbdSh03 request follows the same single-element, single-result shape as the
            // other operations.
            object[] results = this.Invoke("sbdSh03", new object[] {
                        sbdSh031});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsbdSh03(sbdSh03 sbdSh031, System.AsyncCallback callback, object asyncState) {
            // Finish with EndsbdSh03 to get the reply or rethrow its error.
            return this.BeginInvoke("sbdSh03", new object[] {
                        sbdSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndsbdSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void sbdSh03Async(sbdSh03 sbdSh031) {
            this.sbdSh03Async(sbdSh031, null);
        }
        
        /// <remarks/>
        public void sbdSh03Async(sbdSh03 sbdSh031, object userState) {
            // The callback is created lazily on the first sbdSh03Async call and reused afterwards.
            if ((this.sbdSh03OperationCompleted == null)) {
                this.sbdSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsbdSh03OperationCompleted);
            }
            this.InvokeAsync("sbdSh03", new object[] {
                        sbdSh031}, this.sbdSh03OperationCompleted, userState);
        }
        
        private void OnsbdSh03OperationCompleted(object arg) {
            // Wraps the framework completion data in the typed sbdSh03CompletedEventArgs before
            // raising the event.
            if ((this.sbdSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sbdSh03Completed(this, new sbdSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht tdlLk01([System.Xml.Serialization.XmlElementAttribute("tdlLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] TDLLk01 tdlLk011) {
            // Sends the tdlLk01 message under the name "tdlLk01", which must equal this method's
            // name for Invoke to resolve its metadata.
            object[] results = this.Invoke("tdlLk01", new object[] {
                        tdlLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintdlLk01(TDLLk01 tdlLk011, System.AsyncCallback callback, object asyncState) {
            // Starts tdlLk01 asynchronously and returns the IAsyncResult that tracks the pending
            // request.
            return this.BeginInvoke("tdlLk01", new object[] {
                        tdlLk011}, callback, asyncState);
        }
    }
}
