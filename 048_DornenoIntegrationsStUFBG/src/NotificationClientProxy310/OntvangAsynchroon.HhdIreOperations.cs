/*
 * Sends StUF BG 0310 messages (ireLk01, ireSa01, ireSa03, ireSh01 and hhdSh03) to a SOAP endpoint
 * and returns the Bv03Bericht that each call gets back. All of these calls go through the
 * SoapHttpClientProtocol base class in up to three ways: blocking through Invoke, a Begin/End pair
 * through BeginInvoke and EndInvoke, and event-based through InvokeAsync. The event-based way
 * shares state with the class for each operation: a SendOrPostCallback field that is created when
 * first needed, and a completion event. A private handler joins the two by turning the base
 * class's InvokeCompletedEventArgs into event args for that operation.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndhhdSh03(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call to finish if it is still running. It rethrows any
            // exception the call raised, whether a SOAP fault or a transport error, so failures
            // show up here and not when the call was started.
            object[] results = this.EndInvoke(asyncResult);
            // The results array holds the deserialized return values in order. There is one return
            // element, so index 0 is the Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void hhdSh03Async(Dorneno.Integrations.StUF.BG.v0310.hhdSh03 hhdSh031) {
            // Passes null as userState, so hhdSh03Completed reports a null UserState for this
            // call.
            this.hhdSh03Async(hhdSh031, null);
        }

        /// <remarks/>
        public void hhdSh03Async(Dorneno.Integrations.StUF.BG.v0310.hhdSh03 hhdSh031, object userState) {
            // The delegate is created on first use and kept in the field, so later calls reuse the
            // same instance instead of allocating a new one each time.
            if ((this.hhdSh03OperationCompleted == null)) {
                this.hhdSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnhhdSh03OperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the base class
            // posts the callback through the synchronization context captured here, so a call made
            // on a UI thread completes on that thread. userState is passed unchanged to the event
            // and is the token that CancelAsync takes.
            this.InvokeAsync("hhdSh03", new object[] {
                        hhdSh031}, this.hhdSh03OperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the base class reports completion and raises the typed hhdSh03Completed event.
        /// </summary>
        private void OnhhdSh03OperationCompleted(object arg) {
            // If there is no subscriber, the outcome is discarded, including any error.
            if ((this.hhdSh03Completed != null)) {
                // The cast relies on InvokeAsync passing InvokeCompletedEventArgs to its callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across unchanged, so
                // subscribers need to check Error and Cancelled before they read the result.
                this.hhdSh03Completed(this, new hhdSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht ireLk01([System.Xml.Serialization.XmlElementAttribute("ireLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.IRELk01 ireLk011) {
            // Invoke serializes ireLk011 as the bare body element named by the parameter attribute
            // and sends it with the SOAPAction given in the method attribute. It then blocks until
            // the reply has been read, and a SOAP fault is thrown as a SoapException. The string
            // must match this method's name, because the base class uses it to find the method and
            // its serialization settings.
            object[] results = this.Invoke("ireLk01", new object[] {
                        ireLk011});
            // Index 0 is the single Bv03Bericht element named by the return attribute.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginireLk01(Dorneno.Integrations.StUF.BG.v0310.IRELk01 ireLk011, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. callback runs when the request ends, and
            // the returned IAsyncResult must be passed to EndireLk01 to get the reply or the
            // error.
            return this.BeginInvoke("ireLk01", new object[] {
                        ireLk011}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndireLk01(System.IAsyncResult asyncResult) {
            // Any failure from the request started by BeginireLk01 is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void ireLk01Async(Dorneno.Integrations.StUF.BG.v0310.IRELk01 ireLk011) {
            // A null userState means ireLk01Completed cannot tell this call apart from other calls
            // that were also started without a state.
            this.ireLk01Async(ireLk011, null);
        }

        /// <remarks/>
        public void ireLk01Async(Dorneno.Integrations.StUF.BG.v0310.IRELk01 ireLk011, object userState) {
            // Same lazy creation as for hhdSh03. Each operation keeps its own callback field.
            if ((this.ireLk01OperationCompleted == null)) {
                this.ireLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnireLk01OperationCompleted);
            }
            // The operation name must match the method of the same name, which holds the SOAP
            // attributes used for serialization.
            this.InvokeAsync("ireLk01", new object[] {
                        ireLk011}, this.ireLk01OperationCompleted, userState);
        }

        /// <summary>
        /// Changes the untyped completion into ireLk01Completed.
        /// </summary>
        private void OnireLk01OperationCompleted(object arg) {
            // With no handler attached, the reply and any error are discarded.
            if ((this.ireLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ireLk01Completed(this, new ireLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht ireSa01([System.Xml.Serialization.XmlElementAttribute("ireSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.IRESa01 ireSa011) {
            // Blocking call for ireSa01. The request is the bare ireSa01 element in the bg 0310
            // namespace, and the reply is read as Bv03Bericht.
            object[] results = this.Invoke("ireSa01", new object[] {
                        ireSa011});
            // A fault never reaches this line, because Invoke has already thrown.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginireSa01(Dorneno.Integrations.StUF.BG.v0310.IRESa01 ireSa011, System.AsyncCallback callback, object asyncState) {
            // Begin half of ireSa01. It must be finished with EndireSa01, using the IAsyncResult
            // returned here.
            return this.BeginInvoke("ireSa01", new object[] {
                        ireSa011}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndireSa01(System.IAsyncResult asyncResult) {
            // Blocks if the request has not finished yet.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void ireSa01Async(Dorneno.Integrations.StUF.BG.v0310.IRESa01 ireSa011) {
            this.ireSa01Async(ireSa011, null);
        }

        /// <remarks/>
        public void ireSa01Async(Dorneno.Integrations.StUF.BG.v0310.IRESa01 ireSa011, object userState) {
            // Creates the ireSa01 callback once and reuses it for later calls.
            if ((this.ireSa01OperationCompleted == null)) {
                this.ireSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnireSa01OperationCompleted);
            }
            // userState comes back in ireSa01CompletedEventArgs and can be passed to CancelAsync.
            this.InvokeAsync("ireSa01", new object[] {
                        ireSa011}, this.ireSa01OperationCompleted, userState);
        }

        private void OnireSa01OperationCompleted(object arg) {
            // Nothing is raised if no one subscribed to ireSa01Completed.
            if ((this.ireSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled come from the base class and are not changed here.
                this.ireSa01Completed(this, new ireSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht ireSa03([System.Xml.Serialization.XmlElementAttribute("ireSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ireSa03 ireSa031) {
            // Blocking call for ireSa03. Its parameter type is ireSa03, so the argument is
            // serialized as an ireSa03 element.
            object[] results = this.Invoke("ireSa03", new object[] {
                        ireSa031});
            // The reply has the same shape as the other operations: one Bv03Bericht at index 0.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginireSa03(Dorneno.Integrations.StUF.BG.v0310.ireSa03 ireSa031, System.AsyncCallback callback, object asyncState) {
            // Returns at once. The IAsyncResult carries asyncState back to the callback.
            return this.BeginInvoke("ireSa03", new object[] {
                        ireSa031}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndireSa03(System.IAsyncResult asyncResult) {
            // Rethrows any error from the ireSa03 request.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void ireSa03Async(Dorneno.Integrations.StUF.BG.v0310.ireSa03 ireSa031) {
            this.ireSa03Async(ireSa031, null);
        }

        /// <remarks/>
        public void ireSa03Async(Dorneno.Integrations.StUF.BG.v0310.ireSa03 ireSa031, object userState) {
            // Keeps one callback delegate for all ireSa03 event-based calls.
            if ((this.ireSa03OperationCompleted == null)) {
                this.ireSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnireSa03OperationCompleted);
            }
            // The completion is posted back through the context captured at this call.
            this.InvokeAsync("ireSa03", new object[] {
                        ireSa031}, this.ireSa03OperationCompleted, userState);
        }

        private void OnireSa03OperationCompleted(object arg) {
            // If no one is listening, the completion is ignored.
            if ((this.ireSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ireSa03Completed(this, new ireSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht ireSh01([System.Xml.Serialization.XmlElementAttribute("ireSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ireSh01 ireSh011) {
            // Blocking call for ireSh01. It is serialized as the bare ireSh01 element and blocks
            // until the Bv03Bericht reply has been parsed or a fault is thrown.
            object[] results = this.Invoke("ireSh01", new object[] {
                        ireSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginireSh01(Dorneno.Integrations.StUF.BG.v0310.ireSh01 ireSh011, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of ireSh01. It must be paired with EndireSh01.
            return this.BeginInvoke("ireSh01", new object[] {
                        ireSh011}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndireSh01(System.IAsyncResult asyncResult) {
            // Waits for the ireSh01 request if needed, then rethrows its error or returns its
            // results.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void ireSh01Async(Dorneno.Integrations.StUF.BG.v0310.ireSh01 ireSh011) {
            // Passes null as userState to the overload below.
            this.ireSh01Async(ireSh011, null);
        }

        /// <remarks/>
        public void ireSh01Async(Dorneno.Integrations.StUF.BG.v0310.ireSh01 ireSh011, object userState) {
            // Same single-creation pattern as for the other operations.
            if ((this.ireSh01OperationCompleted == null)) {
                this.ireSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnireSh01OperationCompleted);
            }
            // Sends ireSh011 without blocking. OnireSh01OperationCompleted runs when it finishes.
            this.InvokeAsync("ireSh01", new object[] {
                        ireSh011}, this.ireSh01OperationCompleted, userState);
        }

        private void OnireSh01OperationCompleted(object arg) {
            // Without a subscriber to ireSh01Completed, the result is dropped.
            if ((this.ireSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the untyped results in ireSh01CompletedEventArgs and raises the event with
                // this proxy as sender.
                this.ireSh01Completed(this, new ireSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
