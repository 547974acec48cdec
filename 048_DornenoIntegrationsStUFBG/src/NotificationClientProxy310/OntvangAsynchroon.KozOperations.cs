/*
 * Sends StUF BG 0310 koz messages to a SOAP service over HTTP, adding one group of members per
 * operation to the proxy class. The kozSa01, kozSa03, kozSh01 and kozSh03 operations each offer
 * three calling styles that all end in the base protocol: a blocking call through Invoke, a
 * Begin/End pair through BeginInvoke and EndInvoke, and an event style through InvokeAsync.
 * kozLk01 appears here only in the event style. In the event style, a lazily built
 * SendOrPostCallback routes completion into a private handler, which raises the operation's
 * Completed event.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Passes a null user state, so handlers of kozLk01Completed receive null as UserState and
        /// the call cannot be targeted by CancelAsync with a state object.
        /// </summary>
        public void kozLk01Async(Dorneno.Integrations.StUF.BG.v0310.KOZLk01 kozLk011) {
            this.kozLk01Async(kozLk011, null);
        }
        
        /// <summary>
        /// Starts the call without blocking; the result comes back only through kozLk01Completed
        /// and never as a return value.
        /// </summary>
        public void kozLk01Async(Dorneno.Integrations.StUF.BG.v0310.KOZLk01 kozLk011, object userState) {
            // The callback delegate is built on the first call and reused by later calls, so no
            // new delegate is made per request.
            if ((this.kozLk01OperationCompleted == null)) {
                this.kozLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkozLk01OperationCompleted);
            }
            // The operation name string must match a method on this class that carries the SOAP
            // method attribute, because the base protocol looks up serialization details by that
            // name; the single-element array is the message argument.
            this.InvokeAsync("kozLk01", new object[] {
                        kozLk011}, this.kozLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// The base protocol posts this back through the synchronization context captured when
        /// InvokeAsync was called, so a caller on a UI thread gets the event on that thread.
        /// </summary>
        private void OnkozLk01OperationCompleted(object arg) {
            // With no subscriber, the reply and any error or cancellation are dropped without
            // notice.
            if ((this.kozLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the untyped completion data into the operation-specific event args,
                // keeping Results, Error, Cancelled and UserState as they came.
                this.kozLk01Completed(this, new kozLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The URI becomes the SOAPAction header. With literal use and bare parameters, the kozSa01
        /// object is serialized directly as the SOAP body element, with no wrapper element named
        /// after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kozSa01([System.Xml.Serialization.XmlElementAttribute("kozSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.KOZSa01 kozSa011) {
            // Blocks the calling thread until the HTTP reply arrives; a SOAP fault from the server
            // surfaces here as a SoapException rather than as a return value.
            object[] results = this.Invoke("kozSa01", new object[] {
                        kozSa011});
            // Slot zero of the results array holds the deserialized return value; any out
            // parameters would follow it.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <summary>
        /// Every BeginkozSa01 must be matched by one EndkozSa01 with the same IAsyncResult to
        /// collect the reply or its exception.
        /// </summary>
        public System.IAsyncResult BeginkozSa01(Dorneno.Integrations.StUF.BG.v0310.KOZSa01 kozSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kozSa01", new object[] {
                        kozSa011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkozSa01(System.IAsyncResult asyncResult) {
            // If the call has not finished, EndInvoke waits for it; an error raised during the
            // call is thrown here.
            object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}

		public void kozSa01Async(Dorneno.Integrations.StUF.BG.v0310.KOZSa01 kozSa011) {
            this.kozSa01Async(kozSa011, null);
        }
        
        /// <summary>
        /// Same flow as kozLk01Async, using its own callback field and event, so completions of
        /// different operations never cross.
        /// </summary>
        public void kozSa01Async(Dorneno.Integrations.StUF.BG.v0310.KOZSa01 kozSa011, object userState) {
            if ((this.kozSa01OperationCompleted == null)) {
                this.kozSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkozSa01OperationCompleted);
            }
            this.InvokeAsync("kozSa01", new object[] {
                        kozSa011}, this.kozSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and does nothing if no handler is attached to
        /// kozSa01Completed.
        /// </summary>
        private void OnkozSa01OperationCompleted(object arg) {
            if ((this.kozSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kozSa01Completed(this, new kozSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// kozSa03 sends a different body element from kozSa01 but expects the same Bv03Bericht
        /// reply element in the StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kozSa03([System.Xml.Serialization.XmlElementAttribute("kozSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kozSa03 kozSa031) {
            // The name passed to Invoke selects this method's SOAPAction and element mapping; a
            // mismatch would send the wrong message shape.
            object[] results = this.Invoke("kozSa03", new object[] {
                        kozSa031});
            // The cast succeeds only if the reply deserialized as a Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// The callback, if given, runs on a pool thread when the reply is ready; asyncState is
        /// returned unchanged through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginkozSa03(Dorneno.Integrations.StUF.BG.v0310.kozSa03 kozSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kozSa03", new object[] {
                        kozSa031}, callback, asyncState);
        }
        
        /// <summary>
        /// Calling this early blocks until the reply is in.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkozSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}

		public void kozSa03Async(Dorneno.Integrations.StUF.BG.v0310.kozSa03 kozSa031) {
            this.kozSa03Async(kozSa031, null);
        }
        
        /// <summary>
        /// The user state is returned in kozSa03CompletedEventArgs and can be passed to CancelAsync
        /// to cancel this call.
        /// </summary>
        public void kozSa03Async(Dorneno.Integrations.StUF.BG.v0310.kozSa03 kozSa031, object userState) {
            if ((this.kozSa03OperationCompleted == null)) {
                this.kozSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkozSa03OperationCompleted);
            }
            this.InvokeAsync("kozSa03", new object[] {
                        kozSa031}, this.kozSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises kozSa03Completed only when it has subscribers.
        /// </summary>
        private void OnkozSa03OperationCompleted(object arg) {
            if ((this.kozSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kozSa03Completed(this, new kozSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern as the other operations, for the kozSh01 element in the bg 0310
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kozSh01([System.Xml.Serialization.XmlElementAttribute("kozSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kozSh01 kozSh011) {
            // Synchronous send of the kozSh01 body; transport and fault errors are thrown to the
            // caller.
            object[] results = this.Invoke("kozSh01", new object[] {
                        kozSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginkozSh01(Dorneno.Integrations.StUF.BG.v0310.kozSh01 kozSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kozSh01", new object[] {
                        kozSh011}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call started by BeginkozSh01 and returns its reply.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkozSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}

		public void kozSh01Async(Dorneno.Integrations.StUF.BG.v0310.kozSh01 kozSh011) {
            this.kozSh01Async(kozSh011, null);
        }
        
        /// <summary>
        /// Uses kozSh01OperationCompleted, which is created once on the first event-style call.
        /// </summary>
        public void kozSh01Async(Dorneno.Integrations.StUF.BG.v0310.kozSh01 kozSh011, object userState) {
            if ((this.kozSh01OperationCompleted == null)) {
                this.kozSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkozSh01OperationCompleted);
            }
            this.InvokeAsync("kozSh01", new object[] {
                        kozSh011}, this.kozSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the generic completion into kozSh01CompletedEventArgs for subscribers.
        /// </summary>
        private void OnkozSh01OperationCompleted(object arg) {
            if ((this.kozSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kozSh01Completed(this, new kozSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Last operation group, binding the kozSh03 element with the same literal, bare settings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kozSh03([System.Xml.Serialization.XmlElementAttribute("kozSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kozSh03 kozSh031) {
            // Sends kozSh03 and waits for the Bv03Bericht reply.
            object[] results = this.Invoke("kozSh03", new object[] {
                        kozSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginkozSh03(Dorneno.Integrations.StUF.BG.v0310.kozSh03 kozSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kozSh03", new object[] {
                        kozSh031}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginkozSh03; reuse of an IAsyncResult is not supported by the base protocol.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkozSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}

		public void kozSh03Async(Dorneno.Integrations.StUF.BG.v0310.kozSh03 kozSh031) {
            this.kozSh03Async(kozSh031, null);
        }
        
        /// <summary>
        /// Non-blocking kozSh03 call; completion is reported only through kozSh03Completed.
        /// </summary>
        public void kozSh03Async(Dorneno.Integrations.StUF.BG.v0310.kozSh03 kozSh031, object userState) {
            if ((this.kozSh03OperationCompleted == null)) {
                this.kozSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkozSh03OperationCompleted);
            }
            this.InvokeAsync("kozSh03", new object[] {
                        kozSh031}, this.kozSh03OperationCompleted, userState);
        }
        
        private void OnkozSh03OperationCompleted(object arg) {
            if ((this.kozSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers should check Error and Cancelled before reading results, since a
                // failed call carries no reply.
                this.kozSh03Completed(this, new kozSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
