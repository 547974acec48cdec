/*
 * Sends StUF BG 0310 notification messages to a SOAP endpoint and returns the Bv03Bericht
 * acknowledgement that comes back. Each message type is sent as a document/literal request with a
 * bare parameter style, so the argument object itself becomes the SOAP body element. Most
 * operations can be called in three ways. The blocking call uses Invoke. The Begin/End pair uses
 * the IAsyncResult pattern. The event-based Async overloads use InvokeAsync, which routes
 * completion through a lazily created SendOrPostCallback field into a per-operation Completed
 * event.
 */
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Threading;
using System.Web.Services;


namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310
{
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion callback for a wrdSa03 call started through InvokeAsync. If nothing is
        /// subscribed to wrdSa03Completed, the result, error and cancellation state are dropped
        /// silently.
        /// </summary>
        private void OnwrdSa03OperationCompleted(object arg) {
            if ((this.wrdSa03Completed != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast holds
                // for every callback it sends. It would fail if the method were wired to any other
                // source.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wrdSa03Completed(this, new wrdSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The first argument is the SOAPAction header value. Literal use with Bare style puts the
        /// wrdSh01 element directly in the body rather than inside a wrapper element named after
        /// the method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wrdSh01([System.Xml.Serialization.XmlElementAttribute("wrdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wrdSh01 wrdSh011) {
            // Invoke serializes the argument array by reflecting on this method's attributes, so
            // the operation name must match this method's name. A SOAP fault from the service
            // comes back as a thrown exception rather than as a result.
            object[] results = this.Invoke("wrdSh01", new object[] {
                        wrdSh011});
            // The response has one out value, so slot 0 holds the deserialized Bv03Bericht. It may
            // be null if the reply body carries no such element.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The caller must pass the returned IAsyncResult
        /// to EndwrdSh01 to get the reply or to see any exception.
        /// </summary>
        public System.IAsyncResult BeginwrdSh01(Dorneno.Integrations.StUF.BG.v0310.wrdSh01 wrdSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wrdSh01", new object[] {
                        wrdSh011}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the call completes and rethrows any failure. Pass it only the
        /// IAsyncResult that BeginwrdSh01 returned.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwrdSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so completion handlers cannot tell apart overlapping calls
        /// started through this overload.
        /// </summary>
        public void wrdSh01Async(Dorneno.Integrations.StUF.BG.v0310.wrdSh01 wrdSh011) {
            this.wrdSh01Async(wrdSh011, null);
        }
        
        /// <summary>
        /// The userState travels unchanged to the UserState of the wrdSh01Completed event args,
        /// which lets callers match a completion to its request.
        /// </summary>
        public void wrdSh01Async(Dorneno.Integrations.StUF.BG.v0310.wrdSh01 wrdSh011, object userState) {
            // The delegate is created on the first call only, and later calls reuse the same
            // instance stored in the field.
            if ((this.wrdSh01OperationCompleted == null)) {
                this.wrdSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwrdSh01OperationCompleted);
            }
            // The callback is posted through the synchronization context captured when the call is
            // made. In a UI app, wrdSh01Completed therefore fires on the calling thread.
            this.InvokeAsync("wrdSh01", new object[] {
                        wrdSh011}, this.wrdSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion args into wrdSh01CompletedEventArgs. Results, Error,
        /// Cancelled and UserState are carried across unchanged.
        /// </summary>
        private void OnwrdSh01OperationCompleted(object arg) {
            if ((this.wrdSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wrdSh01Completed(this, new wrdSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same document/literal bare binding as wrdSh01. Only the SOAPAction and the body element
        /// differ, and the reply is again a Bv03Bericht.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wrdSh03([System.Xml.Serialization.XmlElementAttribute("wrdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wrdSh03 wrdSh031) {
            object[] results = this.Invoke("wrdSh03", new object[] {
                        wrdSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// IAsyncResult start for wrdSh03. Pair it with EndwrdSh03 on the same instance.
        /// </summary>
        public System.IAsyncResult BeginwrdSh03(Dorneno.Integrations.StUF.BG.v0310.wrdSh03 wrdSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wrdSh03", new object[] {
                        wrdSh031}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any transport or SOAP failure of the wrdSh03 call. Otherwise it returns the
        /// reply from result slot 0.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwrdSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void wrdSh03Async(Dorneno.Integrations.StUF.BG.v0310.wrdSh03 wrdSh031) {
            this.wrdSh03Async(wrdSh031, null);
        }
        
        /// <summary>
        /// This follows the same lazy callback setup as wrdSh01Async, but it uses its own field.
        /// That way each operation's completions reach only its own event.
        /// </summary>
        public void wrdSh03Async(Dorneno.Integrations.StUF.BG.v0310.wrdSh03 wrdSh031, object userState) {
            if ((this.wrdSh03OperationCompleted == null)) {
                this.wrdSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwrdSh03OperationCompleted);
            }
            this.InvokeAsync("wrdSh03", new object[] {
                        wrdSh031}, this.wrdSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises wrdSh03Completed only when it has a subscriber. Otherwise the outcome is
        /// discarded.
        /// </summary>
        private void OnwrdSh03OperationCompleted(object arg) {
            if ((this.wrdSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wrdSh03Completed(this, new wrdSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter type is WYKLk01, while the XML element name and SOAPAction use the
        /// lowercase wykLk01. The serializer goes by the attribute name, not the class name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wykLk01([System.Xml.Serialization.XmlElementAttribute("wykLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WYKLk01 wykLk011) {
            object[] results = this.Invoke("wykLk01", new object[] {
                        wykLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// The operation name string must stay "wykLk01" to match this proxy's method. The type
        /// name does not affect it.
        /// </summary>
        public System.IAsyncResult BeginwykLk01(Dorneno.Integrations.StUF.BG.v0310.WYKLk01 wykLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wykLk01", new object[] {
                        wykLk011}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a wykLk01 call started with BeginwykLk01. It blocks if that call is still running.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwykLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void wykLk01Async(Dorneno.Integrations.StUF.BG.v0310.WYKLk01 wykLk011) {
            this.wykLk01Async(wykLk011, null);
        }
        
        /// <summary>
        /// Event-based wykLk01 call. Its outcome is reported through wykLk01Completed together with
        /// the given userState.
        /// </summary>
        public void wykLk01Async(Dorneno.Integrations.StUF.BG.v0310.WYKLk01 wykLk011, object userState) {
            if ((this.wykLk01OperationCompleted == null)) {
                this.wykLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwykLk01OperationCompleted);
            }
            this.InvokeAsync("wykLk01", new object[] {
                        wykLk011}, this.wykLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds wykLk01CompletedEventArgs from the InvokeCompletedEventArgs that InvokeAsync
        /// passes in.
        /// </summary>
        private void OnwykLk01OperationCompleted(object arg) {
            if ((this.wykLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wykLk01Completed(this, new wykLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a WYKSa01 object as the wykSa01 body element. The reply element is Bv03Bericht in
        /// the StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wykSa01([System.Xml.Serialization.XmlElementAttribute("wykSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WYKSa01 wykSa011) {
            object[] results = this.Invoke("wykSa01", new object[] {
                        wykSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginwykSa01(Dorneno.Integrations.StUF.BG.v0310.WYKSa01 wykSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wykSa01", new object[] {
                        wykSa011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwykSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void wykSa01Async(Dorneno.Integrations.StUF.BG.v0310.WYKSa01 wykSa011) {
            this.wykSa01Async(wykSa011, null);
        }
        
        /// <summary>
        /// Lazily creates and stores the callback that routes completion to
        /// OnwykSa01OperationCompleted. It then starts the request with the caller's userState.
        /// </summary>
        public void wykSa01Async(Dorneno.Integrations.StUF.BG.v0310.WYKSa01 wykSa011, object userState) {
            if ((this.wykSa01OperationCompleted == null)) {
                this.wykSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwykSa01OperationCompleted);
            }
            this.InvokeAsync("wykSa01", new object[] {
                        wykSa011}, this.wykSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of a wykSa01 call to wykSa01Completed subscribers. Errors reach
        /// them through the event args rather than as a thrown exception.
        /// </summary>
        private void OnwykSa01OperationCompleted(object arg) {
            if ((this.wykSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wykSa01Completed(this, new wykSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike wykSa01, this parameter uses the lowercase wykSa03 type. The element and
        /// SOAPAction still follow the same naming scheme.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wykSa03([System.Xml.Serialization.XmlElementAttribute("wykSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wykSa03 wykSa031) {
            // Blocking call that rethrows any SOAP fault or transport error and otherwise returns
            // the acknowledgement.
            object[] results = this.Invoke("wykSa03", new object[] {
                        wykSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
    }
}
