/*
 * Sends StUF BG 0310 request messages to a remote SOAP endpoint, each operation getting a
 * Bv03Bericht back. Each operation here is offered in up to three calling styles, all running
 * through the SoapHttpClientProtocol base: a blocking call through Invoke, a Begin/End pair on the
 * IAsyncResult pattern, and an event-based call through InvokeAsync that reports to a Completed
 * event. The name string handed to the base must match a method of this class that carries the
 * SoapDocumentMethod attribute, because the base reads that method's attributes to serialize the
 * call. For its event-based style, each operation keeps one lazily created SendOrPostCallback
 * field and reuses it across calls.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts gorLk01 without blocking; the returned IAsyncResult must later be passed to
        /// EndgorLk01, callback fires when the exchange ends, and asyncState comes back as the
        /// result's AsyncState.
        /// </summary>
        public System.IAsyncResult BegingorLk01(Dorneno.Integrations.StUF.BG.v0310.GORLk01 gorLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("gorLk01", new object[] {
                        gorLk011}, callback, asyncState);
        }

        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgorLk01(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet and rethrows any transport error or
            // SOAP fault raised during the call, so failures surface here rather than in the Begin
            // method.
            object[] results = this.EndInvoke(asyncResult);
            // The response carries one return value, so index 0 holds the deserialized Bv03Bericht
            // body element.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        public void gorLk01Async(Dorneno.Integrations.StUF.BG.v0310.GORLk01 gorLk011) {
            // Same as the overload below with no user state, so the completion event carries a
            // null UserState.
            this.gorLk01Async(gorLk011, null);
        }

        public void gorLk01Async(Dorneno.Integrations.StUF.BG.v0310.GORLk01 gorLk011, object userState) {
            // The delegate is built on the first event-based call and kept, so every later call
            // reuses the same completion handler.
            if ((this.gorLk01OperationCompleted == null)) {
                this.gorLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OngorLk01OperationCompleted);
            }
            // Returns at once; when the reply or an error arrives, the base posts the callback
            // through the synchronization context captured at this call, so with a UI context the
            // handler runs on the calling thread.
            this.InvokeAsync("gorLk01", new object[] {
                        gorLk011}, this.gorLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs built by the base and turns it into the
        /// operation-specific event arguments.
        /// </summary>
        private void OngorLk01OperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped without notice.
            if ((this.gorLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through as given, so a subscriber has to check
                // them before using the results.
                this.gorLk01Completed(this, new gorLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sets the SOAPAction value; with literal use and Bare style the GORSa01 object is
        /// serialized directly as the body element gorSa01, with no wrapper element around it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gorSa01([System.Xml.Serialization.XmlElementAttribute("gorSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.GORSa01 gorSa011) {
            // Blocks the calling thread for the whole HTTP round trip; a fault returned by the
            // server is thrown here as an exception.
            object[] results = this.Invoke("gorSa01", new object[] {
                        gorSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of gorSa01; pair it with EndgorSa01 using the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegingorSa01(Dorneno.Integrations.StUF.BG.v0310.GORSa01 gorSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("gorSa01", new object[] {
                        gorSa011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgorSa01(System.IAsyncResult asyncResult) {
            // Blocks until done and rethrows any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void gorSa01Async(Dorneno.Integrations.StUF.BG.v0310.GORSa01 gorSa011) {
            // Shortcut that passes a null user state.
            this.gorSa01Async(gorSa011, null);
        }
        
        public void gorSa01Async(Dorneno.Integrations.StUF.BG.v0310.GORSa01 gorSa011, object userState) {
            // Created once and reused for all later gorSa01Async calls on this instance.
            if ((this.gorSa01OperationCompleted == null)) {
                this.gorSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OngorSa01OperationCompleted);
            }
            // Completion is posted to OngorSa01OperationCompleted on the captured synchronization
            // context.
            this.InvokeAsync("gorSa01", new object[] {
                        gorSa011}, this.gorSa01OperationCompleted, userState);
        }
        
        private void OngorSa01OperationCompleted(object arg) {
            // Nothing is reported if no handler is attached.
            if ((this.gorSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gorSa01Completed(this, new gorSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as gorSa01, but the body element is gorSa03 and the request type is the
        /// class gorSa03.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gorSa03([System.Xml.Serialization.XmlElementAttribute("gorSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.gorSa03 gorSa031) {
            // Blocking call; faults are thrown as exceptions.
            object[] results = this.Invoke("gorSa03", new object[] {
                        gorSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of gorSa03; finish it with EndgorSa03.
        /// </summary>
        public System.IAsyncResult BegingorSa03(Dorneno.Integrations.StUF.BG.v0310.gorSa03 gorSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("gorSa03", new object[] {
                        gorSa031}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgorSa03(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any error from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void gorSa03Async(Dorneno.Integrations.StUF.BG.v0310.gorSa03 gorSa031) {
            // Shortcut that passes a null user state.
            this.gorSa03Async(gorSa031, null);
        }
        
        public void gorSa03Async(Dorneno.Integrations.StUF.BG.v0310.gorSa03 gorSa031, object userState) {
            // Lazily created and then reused by every later gorSa03Async call.
            if ((this.gorSa03OperationCompleted == null)) {
                this.gorSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OngorSa03OperationCompleted);
            }
            this.InvokeAsync("gorSa03", new object[] {
                        gorSa031}, this.gorSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the base's completion data to gorSa03Completed subscribers, if any.
        /// </summary>
        private void OngorSa03OperationCompleted(object arg) {
            if ((this.gorSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gorSa03Completed(this, new gorSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Body element gorSh01 is written directly from the gorSh01 object, with no wrapper, under
        /// this SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gorSh01([System.Xml.Serialization.XmlElementAttribute("gorSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.gorSh01 gorSh011) {
            // Blocking round trip; a server fault is thrown here.
            object[] results = this.Invoke("gorSh01", new object[] {
                        gorSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of gorSh01; finish it with EndgorSh01.
        /// </summary>
        public System.IAsyncResult BegingorSh01(Dorneno.Integrations.StUF.BG.v0310.gorSh01 gorSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("gorSh01", new object[] {
                        gorSh011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgorSh01(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void gorSh01Async(Dorneno.Integrations.StUF.BG.v0310.gorSh01 gorSh011) {
            // Shortcut that passes a null user state.
            this.gorSh01Async(gorSh011, null);
        }
        
        public void gorSh01Async(Dorneno.Integrations.StUF.BG.v0310.gorSh01 gorSh011, object userState) {
            // Built once per instance and reused for later calls.
            if ((this.gorSh01OperationCompleted == null)) {
                this.gorSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OngorSh01OperationCompleted);
            }
            this.InvokeAsync("gorSh01", new object[] {
                        gorSh011}, this.gorSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion to gorSh01Completed; the outcome is lost if nobody subscribes.
        /// </summary>
        private void OngorSh01OperationCompleted(object arg) {
            if ((this.gorSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gorSh01Completed(this, new gorSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Body element gorSh03 goes out as the bare request element under this SOAPAction, and the
        /// reply is read from the Bv03Bericht element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht gorSh03([System.Xml.Serialization.XmlElementAttribute("gorSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.gorSh03 gorSh031) {
            // Blocking call; a fault from the server is thrown as an exception.
            object[] results = this.Invoke("gorSh03", new object[] {
                        gorSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of gorSh03; finish it with EndgorSh03.
        /// </summary>
        public System.IAsyncResult BegingorSh03(Dorneno.Integrations.StUF.BG.v0310.gorSh03 gorSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("gorSh03", new object[] {
                        gorSh031}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndgorSh03(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void gorSh03Async(Dorneno.Integrations.StUF.BG.v0310.gorSh03 gorSh031) {
            // Shortcut that passes a null user state.
            this.gorSh03Async(gorSh031, null);
        }
        
        public void gorSh03Async(Dorneno.Integrations.StUF.BG.v0310.gorSh03 gorSh031, object userState) {
            // Lazily created and shared by every later gorSh03Async call.
            if ((this.gorSh03OperationCompleted == null)) {
                this.gorSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OngorSh03OperationCompleted);
            }
            this.InvokeAsync("gorSh03", new object[] {
                        gorSh031}, this.gorSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion to gorSh03Completed subscribers; with none attached, the result and
        /// any error are discarded.
        /// </summary>
        private void OngorSh03OperationCompleted(object arg) {
            if ((this.gorSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gorSh03Completed(this, new gorSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
