/*
 * Sends StUF BG 0310 messages as SOAP document/literal requests and returns the Bv03Bericht
 * element each operation replies with. Most operations come in three forms that all go through the
 * base SoapHttpClientProtocol: a blocking call built on Invoke, a Begin/End pair built on
 * BeginInvoke and EndInvoke, and an event-based form built on InvokeAsync. The event-based form
 * shares state with the rest of the class. Each operation keeps a cached SendOrPostCallback field
 * and raises a matching Completed event once the response or error arrives. The operation name
 * string passed to the base methods must match the C# method that carries the SOAP attributes,
 * because the base class finds the method's mapping by that name.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Convenience overload that passes a null userState. Null is not tracked as an identity,
        /// so several such calls can be outstanding at once, but CancelAsync cannot single one of
        /// them out.
        /// </summary>
        public void npsSa01Async(Dorneno.Integrations.StUF.BG.v0310.NPSSa01 npsSa011) {
            this.npsSa01Async(npsSa011, null);
        }
        
        /// <summary>
        /// A non-null userState identifies this call, for example to CancelAsync. It must not
        /// already be in use by another call that is still outstanding on this proxy.
        /// </summary>
        public void npsSa01Async(Dorneno.Integrations.StUF.BG.v0310.NPSSa01 npsSa011, object userState) {
            // Creates the callback delegate the first time it is needed and reuses it on later
            // calls, so repeated calls do not allocate a new delegate.
            if ((this.npsSa01OperationCompleted == null)) {
                this.npsSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnpsSa01OperationCompleted);
            }
            // InvokeAsync returns at once. Serialization, transport and SOAP faults are not thrown
            // here. They are reported through the Error property of the completion arguments.
            this.InvokeAsync("npsSa01", new object[] {
                        npsSa011}, this.npsSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the SynchronizationContext captured when InvokeAsync was called, for
        /// example the UI thread in a WinForms app. Handlers can therefore touch that context's
        /// objects directly.
        /// </summary>
        private void OnnpsSa01OperationCompleted(object arg) {
            // With no subscribers the result, including any error, is dropped without notice.
            if ((this.npsSa01Completed != null)) {
                // InvokeAsync hands the completion callback an InvokeCompletedEventArgs, so this
                // cast holds for callbacks queued through the method above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Rewraps the raw results array in the operation-specific args type so handlers
                // get a typed result together with Error, Cancelled and the caller's userState.
                this.npsSa01Completed(this, new npsSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first argument is sent as the SOAPAction header. Bare parameter style makes the
        /// npsSa03 element itself the SOAP body, with no wrapper element named after the method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht npsSa03([System.Xml.Serialization.XmlElementAttribute("npsSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.npsSa03 npsSa031) {
            // Blocks until the response arrives. A SOAP fault is raised here as a SoapException,
            // and a transport failure as a WebException.
            object[] results = this.Invoke("npsSa03", new object[] {
                        npsSa031});
            // With Bare style and one return element, the results array holds just that element at
            // index 0, already deserialized as Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts the request without blocking. The callback runs on a thread-pool thread, not on a
        /// captured context, and EndnpsSa03 must later be given the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginnpsSa03(Dorneno.Integrations.StUF.BG.v0310.npsSa03 npsSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("npsSa03", new object[] {
                        npsSa031}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request begun by BeginnpsSa03 completes. Any fault or transport error
        /// is thrown here rather than from the Begin call.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnpsSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void npsSa03Async(Dorneno.Integrations.StUF.BG.v0310.npsSa03 npsSa031) {
            this.npsSa03Async(npsSa031, null);
        }
        
        /// <summary>
        /// Same lazy-delegate and event pattern as npsSa01Async, but completion raises
        /// npsSa03Completed.
        /// </summary>
        public void npsSa03Async(Dorneno.Integrations.StUF.BG.v0310.npsSa03 npsSa031, object userState) {
            if ((this.npsSa03OperationCompleted == null)) {
                this.npsSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnpsSa03OperationCompleted);
            }
            this.InvokeAsync("npsSa03", new object[] {
                        npsSa031}, this.npsSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises npsSa03Completed on the captured context when handlers are attached, and does
        /// nothing otherwise.
        /// </summary>
        private void OnnpsSa03OperationCompleted(object arg) {
            if ((this.npsSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.npsSa03Completed(this, new npsSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction header and the body element are npsSh01, and the reply is again a
        /// Bv03Bericht in the StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht npsSh01([System.Xml.Serialization.XmlElementAttribute("npsSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.npsSh01 npsSh011) {
            // Synchronous form. Errors surface as exceptions, unlike npsSh01Async, which reports
            // them on its event args.
            object[] results = this.Invoke("npsSh01", new object[] {
                        npsSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndnpsSh01, passing it the IAsyncResult returned here.
        /// </summary>
        public System.IAsyncResult BeginnpsSh01(Dorneno.Integrations.StUF.BG.v0310.npsSh01 npsSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("npsSh01", new object[] {
                        npsSh011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnpsSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void npsSh01Async(Dorneno.Integrations.StUF.BG.v0310.npsSh01 npsSh011) {
            this.npsSh01Async(npsSh011, null);
        }
        
        /// <summary>
        /// The first call creates npsSh01OperationCompleted, and later calls reuse it.
        /// </summary>
        public void npsSh01Async(Dorneno.Integrations.StUF.BG.v0310.npsSh01 npsSh011, object userState) {
            if ((this.npsSh01OperationCompleted == null)) {
                this.npsSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnpsSh01OperationCompleted);
            }
            this.InvokeAsync("npsSh01", new object[] {
                        npsSh011}, this.npsSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of npsSh01Async to npsSh01Completed subscribers.
        /// </summary>
        private void OnnpsSh01OperationCompleted(object arg) {
            if ((this.npsSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.npsSh01Completed(this, new npsSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction header and the body element are npsSh03 in the bg/0310 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht npsSh03([System.Xml.Serialization.XmlElementAttribute("npsSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.npsSh03 npsSh031) {
            // Invoke looks up the serialization mapping by this name, so it must stay identical to
            // the method name npsSh03.
            object[] results = this.Invoke("npsSh03", new object[] {
                        npsSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginnpsSh03(Dorneno.Integrations.StUF.BG.v0310.npsSh03 npsSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("npsSh03", new object[] {
                        npsSh031}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnpsSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void npsSh03Async(Dorneno.Integrations.StUF.BG.v0310.npsSh03 npsSh031) {
            this.npsSh03Async(npsSh031, null);
        }
        
        /// <summary>
        /// Same pattern as the other Async methods. The cached delegate field is specific to
        /// npsSh03.
        /// </summary>
        public void npsSh03Async(Dorneno.Integrations.StUF.BG.v0310.npsSh03 npsSh031, object userState) {
            if ((this.npsSh03OperationCompleted == null)) {
                this.npsSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnpsSh03OperationCompleted);
            }
            this.InvokeAsync("npsSh03", new object[] {
                        npsSh031}, this.npsSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises npsSh03Completed with the Results, Error, Cancelled and UserState values reported
        /// by the base class.
        /// </summary>
        private void OnnpsSh03OperationCompleted(object arg) {
            if ((this.npsSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.npsSh03Completed(this, new npsSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The C# parameter type is OPRLk01, but it is serialized under the element name oprLk01 in
        /// the bg/0310 namespace, and the SOAPAction header carries the same name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht oprLk01([System.Xml.Serialization.XmlElementAttribute("oprLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.OPRLk01 oprLk011) {
            // The string must match the method name oprLk01, which differs in case from the
            // parameter type OPRLk01.
            object[] results = this.Invoke("oprLk01", new object[] {
                        oprLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts oprLk01 without blocking. Complete it with EndoprLk01.
        /// </summary>
        public System.IAsyncResult BeginoprLk01(Dorneno.Integrations.StUF.BG.v0310.OPRLk01 oprLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("oprLk01", new object[] {
                        oprLk011}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws if the request begun by BeginoprLk01 failed. Otherwise it returns the single
        /// Bv03Bericht element.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndoprLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void oprLk01Async(Dorneno.Integrations.StUF.BG.v0310.OPRLk01 oprLk011) {
            this.oprLk01Async(oprLk011, null);
        }
        
        /// <summary>
        /// The callback is cached in oprLk01OperationCompleted on the first call.
        /// </summary>
        public void oprLk01Async(Dorneno.Integrations.StUF.BG.v0310.OPRLk01 oprLk011, object userState) {
            if ((this.oprLk01OperationCompleted == null)) {
                this.oprLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoprLk01OperationCompleted);
            }
            this.InvokeAsync("oprLk01", new object[] {
                        oprLk011}, this.oprLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for oprLk01Async. It raises oprLk01Completed only when there are
        /// subscribers.
        /// </summary>
        private void OnoprLk01OperationCompleted(object arg) {
            if ((this.oprLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error and Cancelled before reading the result from these
                // args.
                this.oprLk01Completed(this, new oprLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
