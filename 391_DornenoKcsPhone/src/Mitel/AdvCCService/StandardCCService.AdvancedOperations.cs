/*
 * Exposes operations of a SOAP web service as client methods on a partial class derived from
 * SoapHttpClientProtocol, each sending one request object and receiving one response object. An
 * operation takes up to three forms: a blocking method that calls Invoke and casts the first
 * result, an Async pair whose one-argument overload forwards with a null userState, and a private
 * callback that wraps the framework's InvokeCompletedEventArgs in an operation-specific event
 * argument and raises the matching Completed event. Each operation keeps its own callback delegate
 * in a field that is created on the first async call and reused. The name string given to Invoke
 * or InvokeAsync must match a method of this class, because the framework reads the SOAP action
 * and XML element mapping from that method's attributes.
 */
namespace Dorneno.Kcs.Phone.Mitel.AdvCCService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class StandardCCService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void advMonitorACDExpressAsync(advMonitorACDExpress advMonitorACDExpress1) {
            // Forwards with a null userState, so this call cannot later be told apart from other
            // null-state calls in the Completed handler, nor targeted on its own by CancelAsync.
            this.advMonitorACDExpressAsync(advMonitorACDExpress1, null);
        }
        
        /// <remarks/>
        public void advMonitorACDExpressAsync(advMonitorACDExpress advMonitorACDExpress1, object userState) {
            // The SendOrPostCallback is built only on the first async call of this operation and
            // kept in the field, so later calls reuse the same delegate instead of allocating one
            // per request.
            if ((this.advMonitorACDExpressOperationCompleted == null)) {
                this.advMonitorACDExpressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvMonitorACDExpressOperationCompleted);
            }
            // InvokeAsync returns at once; the framework sends the request in the background and,
            // when it ends, posts the callback through the synchronization context captured at
            // this point, so in a UI application the Completed event runs on the thread that
            // started the call.
            this.InvokeAsync("advMonitorACDExpress", new object[] {
                        advMonitorACDExpress1}, this.advMonitorACDExpressOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per asynchronous call when it finishes, whether it succeeded, faulted or was
        /// cancelled; it only relays the outcome and never throws the stored error itself.
        /// </summary>
        private void OnadvMonitorACDExpressOperationCompleted(object arg) {
            // The handler check happens at completion time, not when the call starts, so a handler
            // added after the Async call but before the reply arrives is still invoked; with no
            // subscriber the response and any error are dropped.
            if ((this.advMonitorACDExpressCompleted != null)) {
                // The framework hands the callback an InvokeCompletedEventArgs boxed as object, so
                // this cast is how the results, error, cancellation flag and user state are
                // recovered.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged; the response
                // object sits in the first element of Results, in the same position the blocking
                // methods read it from.
                this.advMonitorACDExpressCompleted(this, new advMonitorACDExpressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advStopMonitorACDExpressObjects", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advStopMonitorACDExpressObjectsResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advStopMonitorACDExpressObjectsResponse advStopMonitorACDExpressObjects([System.Xml.Serialization.XmlElementAttribute("advStopMonitorACDExpressObjects", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advStopMonitorACDExpressObjects advStopMonitorACDExpressObjects1) {
            // Invoke serializes the request as the single body element in the namespace named on
            // the parameter attribute, posts it to the client's Url with the action from the
            // method attribute, and blocks until the reply is read; a SOAP fault surfaces as
            // SoapException and a transport failure as WebException.
            object[] results = this.Invoke("advStopMonitorACDExpressObjects", new object[] {
                        advStopMonitorACDExpressObjects1});
            // With Bare parameter style the response element is the only value returned, so the
            // array holds one entry and index 0 is the response; the cast throws
            // InvalidCastException only if deserialization produced another type.
            return ((advStopMonitorACDExpressObjectsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advStopMonitorACDExpressObjectsAsync(advStopMonitorACDExpressObjects advStopMonitorACDExpressObjects1) {
            // A null userState is passed along, which is enough when only one stop request is
            // outstanding at a time.
            this.advStopMonitorACDExpressObjectsAsync(advStopMonitorACDExpressObjects1, null);
        }
        
        /// <remarks/>
        public void advStopMonitorACDExpressObjectsAsync(advStopMonitorACDExpressObjects advStopMonitorACDExpressObjects1, object userState) {
            // The null check runs on every call but the delegate is assigned only once, so the
            // field afterwards always points at
            // OnadvStopMonitorACDExpressObjectsOperationCompleted.
            if ((this.advStopMonitorACDExpressObjectsOperationCompleted == null)) {
                this.advStopMonitorACDExpressObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvStopMonitorACDExpressObjectsOperationCompleted);
            }
            // The request object is wrapped in a one-element array because InvokeAsync takes the
            // operation's parameters as an object array in declaration order, and this operation
            // has exactly one.
            this.InvokeAsync("advStopMonitorACDExpressObjects", new object[] {
                        advStopMonitorACDExpressObjects1}, this.advStopMonitorACDExpressObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Separate from the other operations' callbacks, so a completion of this operation can
        /// only reach advStopMonitorACDExpressObjectsCompleted and never another operation's event.
        /// </summary>
        private void OnadvStopMonitorACDExpressObjectsOperationCompleted(object arg) {
            if ((this.advStopMonitorACDExpressObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to handlers is this client instance, so a handler shared by
                // several clients can tell them apart by the sender argument.
                this.advStopMonitorACDExpressObjectsCompleted(this, new advStopMonitorACDExpressObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advMonitorConferences", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advMonitorConferencesResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advMonitorConferencesResponse advMonitorConferences([System.Xml.Serialization.XmlElementAttribute("advMonitorConferences", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advMonitorConferences advMonitorConferences1) {
            // The call blocks the current thread for the whole round trip, bounded by the
            // inherited Timeout property, which defaults to 100000 milliseconds, that is 100
            // seconds, unless set otherwise.
            object[] results = this.Invoke("advMonitorConferences", new object[] {
                        advMonitorConferences1});
            // The response is returned as deserialized; no check is made here on its content, so
            // any success or failure indication inside it must be read by the caller.
            return ((advMonitorConferencesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advMonitorConferencesAsync(advMonitorConferences advMonitorConferences1) {
            // Use the two-argument overload instead when several conference monitor requests may
            // be pending, so each completion carries a distinct state.
            this.advMonitorConferencesAsync(advMonitorConferences1, null);
        }
        
        /// <remarks/>
        public void advMonitorConferencesAsync(advMonitorConferences advMonitorConferences1, object userState) {
            // Because the delegate is created lazily, the first async call of this operation pays
            // the allocation and every later call reuses it.
            if ((this.advMonitorConferencesOperationCompleted == null)) {
                this.advMonitorConferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvMonitorConferencesOperationCompleted);
            }
            // While a call started with a given non-null userState is still pending, starting
            // another call with the same state object makes the framework throw an
            // ArgumentException, so concurrent calls need distinct state objects.
            this.InvokeAsync("advMonitorConferences", new object[] {
                        advMonitorConferences1}, this.advMonitorConferencesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the synchronization context, so code in the handler can touch UI
        /// elements when the async call was started from a UI thread.
        /// </summary>
        private void OnadvMonitorConferencesOperationCompleted(object arg) {
            if ((this.advMonitorConferencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // If the call was cancelled through CancelAsync with its userState, Cancelled
                // arrives true here and the handler should not rely on Results.
                this.advMonitorConferencesCompleted(this, new advMonitorConferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advStopMonitorConferences", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advStopMonitorConferencesResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advStopMonitorConferencesResponse advStopMonitorConferences([System.Xml.Serialization.XmlElementAttribute("advStopMonitorConferences", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advStopMonitorConferences advStopMonitorConferences1) {
            // The parameter's XmlElement attribute fixes the request element name and namespace,
            // so renaming the C# parameter or method does not change the wire format as long as
            // the attributes stay.
            object[] results = this.Invoke("advStopMonitorConferences", new object[] {
                        advStopMonitorConferences1});
            // Only the first result is read, which matches the single return element declared by
            // the return attribute above.
            return ((advStopMonitorConferencesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advStopMonitorConferencesAsync(advStopMonitorConferences advStopMonitorConferences1) {
            // The one-argument form suits fire-and-forget use where the handler needs no context
            // about which request finished.
            this.advStopMonitorConferencesAsync(advStopMonitorConferences1, null);
        }
        
        /// <remarks/>
        public void advStopMonitorConferencesAsync(advStopMonitorConferences advStopMonitorConferences1, object userState) {
            // This field and the Completed event together carry the async result; the field holds
            // the framework-level callback, the event holds the caller's handlers.
            if ((this.advStopMonitorConferencesOperationCompleted == null)) {
                this.advStopMonitorConferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvStopMonitorConferencesOperationCompleted);
            }
            // The string here names the blocking method advStopMonitorConferences, whose
            // attributes supply the action and element mapping even when it is called only
            // asynchronously.
            this.InvokeAsync("advStopMonitorConferences", new object[] {
                        advStopMonitorConferences1}, this.advStopMonitorConferencesOperationCompleted, userState);
        }
        
        private void OnadvStopMonitorConferencesOperationCompleted(object arg) {
            if ((this.advStopMonitorConferencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The userState given to advStopMonitorConferencesAsync comes back unchanged in
                // UserState, letting a handler match the reply to its request.
                this.advStopMonitorConferencesCompleted(this, new advStopMonitorConferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetACDAgentPresence", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetACDAgentPresenceResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetACDAgentPresenceResponse advSetACDAgentPresence([System.Xml.Serialization.XmlElementAttribute("advSetACDAgentPresence", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetACDAgentPresence advSetACDAgentPresence1) {
            // A failed presence change reported as a SOAP fault throws here, so callers that must
            // keep running should catch SoapException around this call.
            object[] results = this.Invoke("advSetACDAgentPresence", new object[] {
                        advSetACDAgentPresence1});
            // The cast narrows the untyped result array entry to the declared response type before
            // it reaches the caller.
            return ((advSetACDAgentPresenceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advSetACDAgentPresenceAsync(advSetACDAgentPresence advSetACDAgentPresence1) {
            // Defaults the state to null, so two presence changes started together through this
            // overload share the same null state in their completions.
            this.advSetACDAgentPresenceAsync(advSetACDAgentPresence1, null);
        }
        
        /// <remarks/>
        public void advSetACDAgentPresenceAsync(advSetACDAgentPresence advSetACDAgentPresence1, object userState) {
            // The lazy check keeps a single callback instance for every
            // advSetACDAgentPresenceAsync call made on this client.
            if ((this.advSetACDAgentPresenceOperationCompleted == null)) {
                this.advSetACDAgentPresenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetACDAgentPresenceOperationCompleted);
            }
            // Completion is reported only through advSetACDAgentPresenceCompleted, since this
            // method returns void and gives the caller nothing to wait on.
            this.InvokeAsync("advSetACDAgentPresence", new object[] {
                        advSetACDAgentPresence1}, this.advSetACDAgentPresenceOperationCompleted, userState);
        }
        
        private void OnadvSetACDAgentPresenceOperationCompleted(object arg) {
            if ((this.advSetACDAgentPresenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error holds the exception that the blocking form would have thrown, such as a
                // SoapException for a server fault, so handlers should check it before using the
                // result.
                this.advSetACDAgentPresenceCompleted(this, new advSetACDAgentPresenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetGroupMemberPresence", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetGroupMemberPresenceResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetGroupMemberPresenceResponse advSetGroupMemberPresence([System.Xml.Serialization.XmlElementAttribute("advSetGroupMemberPresence", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetGroupMemberPresence advSetGroupMemberPresence1) {
            // Each call builds a new one-element parameter array around the request, so the
            // caller's request object is what gets serialized at the moment of the call.
            object[] results = this.Invoke("advSetGroupMemberPresence", new object[] {
                        advSetGroupMemberPresence1});
            // Index 0 is the only valid index for this operation's results, since the response is
            // mapped as one bare element.
            return ((advSetGroupMemberPresenceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advSetGroupMemberPresenceAsync(advSetGroupMemberPresence advSetGroupMemberPresence1) {
            // Delegates to the state-taking overload so both forms share one code path for
            // callback setup and dispatch.
            this.advSetGroupMemberPresenceAsync(advSetGroupMemberPresence1, null);
        }
        
        /// <remarks/>
        public void advSetGroupMemberPresenceAsync(advSetGroupMemberPresence advSetGroupMemberPresence1, object userState) {
            if ((this.advSetGroupMemberPresenceOperationCompleted == null)) {
                this.advSetGroupMemberPresenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetGroupMemberPresenceOperationCompleted);
            }
            // The framework tracks this pending call by its userState, which is also the key
            // CancelAsync uses to cancel it.
            this.InvokeAsync("advSetGroupMemberPresence", new object[] {
                        advSetGroupMemberPresence1}, this.advSetGroupMemberPresenceOperationCompleted, userState);
        }
        
        private void OnadvSetGroupMemberPresenceOperationCompleted(object arg) {
            if ((this.advSetGroupMemberPresenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A new event argument object is built per completion, so handlers may keep it
                // without it being overwritten by later calls.
                this.advSetGroupMemberPresenceCompleted(this, new advSetGroupMemberPresenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advAssignCallerId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advAssignCallerIdResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advAssignCallerIdResponse advAssignCallerId([System.Xml.Serialization.XmlElementAttribute("advAssignCallerId", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advAssignCallerId advAssignCallerId1) {
            // The action URN from the method attribute goes out as the SOAPAction header, so the
            // server dispatches on it rather than on the C# method name.
            object[] results = this.Invoke("advAssignCallerId", new object[] {
                        advAssignCallerId1});
            // The caller receives the typed response; a null result would pass through this cast
            // without error and reach the caller as null.
            return ((advAssignCallerIdResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advAssignCallerIdAsync(advAssignCallerId advAssignCallerId1) {
            // Passing no state is fine when the handler only needs the response and not which
            // request produced it.
            this.advAssignCallerIdAsync(advAssignCallerId1, null);
        }
        
        /// <remarks/>
        public void advAssignCallerIdAsync(advAssignCallerId advAssignCallerId1, object userState) {
            if ((this.advAssignCallerIdOperationCompleted == null)) {
                this.advAssignCallerIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvAssignCallerIdOperationCompleted);
            }
            // The request's serialization and the network exchange happen off the calling thread,
            // so the caller continues as soon as this line returns.
            this.InvokeAsync("advAssignCallerId", new object[] {
                        advAssignCallerId1}, this.advAssignCallerIdOperationCompleted, userState);
        }
        
        private void OnadvAssignCallerIdOperationCompleted(object arg) {
            if ((this.advAssignCallerIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers run synchronously inside this callback, so a slow handler delays any
                // other work queued on the same synchronization context.
                this.advAssignCallerIdCompleted(this, new advAssignCallerIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetMsgWaitingInd", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetMsgWaitingIndResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetMsgWaitingIndResponse advSetMsgWaitingInd([System.Xml.Serialization.XmlElementAttribute("advSetMsgWaitingInd", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetMsgWaitingInd advSetMsgWaitingInd1) {
            // Like every blocking form here, this uses the Url, Credentials and Timeout set on the
            // client instance at the time of the call.
            object[] results = this.Invoke("advSetMsgWaitingInd", new object[] {
                        advSetMsgWaitingInd1});
            // The response is cast from the first entry of the result array, the only entry a bare
            // single-element reply produces.
            return ((advSetMsgWaitingIndResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advSetMsgWaitingIndAsync(advSetMsgWaitingInd advSetMsgWaitingInd1) {
            // Uses a null state, so completions from this overload cannot be cancelled one by one.
            this.advSetMsgWaitingIndAsync(advSetMsgWaitingInd1, null);
        }
        
        /// <remarks/>
        public void advSetMsgWaitingIndAsync(advSetMsgWaitingInd advSetMsgWaitingInd1, object userState) {
            if ((this.advSetMsgWaitingIndOperationCompleted == null)) {
                this.advSetMsgWaitingIndOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetMsgWaitingIndOperationCompleted);
            }
            // Each invocation of this method starts one independent request; calling it twice
            // sends two requests and raises the Completed event twice.
            this.InvokeAsync("advSetMsgWaitingInd", new object[] {
                        advSetMsgWaitingInd1}, this.advSetMsgWaitingIndOperationCompleted, userState);
        }
        
        private void OnadvSetMsgWaitingIndOperationCompleted(object arg) {
            if ((this.advSetMsgWaitingIndCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error are copied as they are, so a handler sees both a cancelled
                // and a faulted outcome through this one event.
                this.advSetMsgWaitingIndCompleted(this, new advSetMsgWaitingIndCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetTrunkMakeBusy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetTrunkMakeBusyResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetTrunkMakeBusyResponse advSetTrunkMakeBusy([System.Xml.Serialization.XmlElementAttribute("advSetTrunkMakeBusy", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetTrunkMakeBusy advSetTrunkMakeBusy1) {
            // The reply is awaited on the calling thread, so avoid this blocking form where a
            // stalled response would freeze an interface.
            object[] results = this.Invoke("advSetTrunkMakeBusy", new object[] {
                        advSetTrunkMakeBusy1});
            // The declared response type must match what the XML mapping on the return attribute
            // produces, or this cast throws.
            return ((advSetTrunkMakeBusyResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advSetTrunkMakeBusyAsync(advSetTrunkMakeBusy advSetTrunkMakeBusy1) {
            // Forwards with null state; choose the two-argument form when the handler must know
            // which trunk request finished.
            this.advSetTrunkMakeBusyAsync(advSetTrunkMakeBusy1, null);
        }
        
        /// <remarks/>
        public void advSetTrunkMakeBusyAsync(advSetTrunkMakeBusy advSetTrunkMakeBusy1, object userState) {
            if ((this.advSetTrunkMakeBusyOperationCompleted == null)) {
                this.advSetTrunkMakeBusyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetTrunkMakeBusyOperationCompleted);
            }
            // The delegate stored above is what the framework posts back on completion, tying this
            // request to OnadvSetTrunkMakeBusyOperationCompleted.
            this.InvokeAsync("advSetTrunkMakeBusy", new object[] {
                        advSetTrunkMakeBusy1}, this.advSetTrunkMakeBusyOperationCompleted, userState);
        }
        
        private void OnadvSetTrunkMakeBusyOperationCompleted(object arg) {
            if ((this.advSetTrunkMakeBusyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The response object is carried inside the copied Results array, not unwrapped
                // here.
                this.advSetTrunkMakeBusyCompleted(this, new advSetTrunkMakeBusyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advCancelTrunkMakeBusy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advCancelTrunkMakeBusyResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advCancelTrunkMakeBusyResponse advCancelTrunkMakeBusy([System.Xml.Serialization.XmlElementAttribute("advCancelTrunkMakeBusy", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advCancelTrunkMakeBusy advCancelTrunkMakeBusy1) {
            // The cancel request goes out as its own SOAP message; it shares no state with the
            // earlier set request apart from the client instance.
            object[] results = this.Invoke("advCancelTrunkMakeBusy", new object[] {
                        advCancelTrunkMakeBusy1});
            // Index 0 is read directly because the bare reply holds exactly one element.
            return ((advCancelTrunkMakeBusyResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advCancelTrunkMakeBusyAsync(advCancelTrunkMakeBusy advCancelTrunkMakeBusy1) {
            // Delegates with a null state so the simple overload needs no extra arguments from the
            // caller.
            this.advCancelTrunkMakeBusyAsync(advCancelTrunkMakeBusy1, null);
        }
        
        /// <remarks/>
        public void advCancelTrunkMakeBusyAsync(advCancelTrunkMakeBusy advCancelTrunkMakeBusy1, object userState) {
            if ((this.advCancelTrunkMakeBusyOperationCompleted == null)) {
                this.advCancelTrunkMakeBusyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvCancelTrunkMakeBusyOperationCompleted);
            }
            // The operation string matches the blocking method name advCancelTrunkMakeBusy, which
            // the framework uses to find the SOAP mapping.
            this.InvokeAsync("advCancelTrunkMakeBusy", new object[] {
                        advCancelTrunkMakeBusy1}, this.advCancelTrunkMakeBusyOperationCompleted, userState);
        }
        
        private void OnadvCancelTrunkMakeBusyOperationCompleted(object arg) {
            if ((this.advCancelTrunkMakeBusyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event fires once per completed call, carrying the outcome of that call only.
                this.advCancelTrunkMakeBusyCompleted(this, new advCancelTrunkMakeBusyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advIntrudeCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advIntrudeCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advIntrudeCallResponse advIntrudeCall([System.Xml.Serialization.XmlElementAttribute("advIntrudeCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advIntrudeCall advIntrudeCall1) {
            // A SOAP fault from the server is rethrown here as SoapException, and a timeout as
            // WebException, before any result is returned.
            object[] results = this.Invoke("advIntrudeCall", new object[] {
                        advIntrudeCall1});
            // The typed response is handed back without being inspected or changed.
            return ((advIntrudeCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advIntrudeCallAsync(advIntrudeCall advIntrudeCall1) {
            // Null state means every completion of this overload reports the same UserState value.
            this.advIntrudeCallAsync(advIntrudeCall1, null);
        }
        
        /// <remarks/>
        public void advIntrudeCallAsync(advIntrudeCall advIntrudeCall1, object userState) {
            if ((this.advIntrudeCallOperationCompleted == null)) {
                this.advIntrudeCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvIntrudeCallOperationCompleted);
            }
            // The request starts immediately; only its outcome is deferred to the callback.
            this.InvokeAsync("advIntrudeCall", new object[] {
                        advIntrudeCall1}, this.advIntrudeCallOperationCompleted, userState);
        }
        
        private void OnadvIntrudeCallOperationCompleted(object arg) {
            if ((this.advIntrudeCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender argument is the client instance that issued the call, so handlers can
                // reuse it for follow-up requests.
                this.advIntrudeCallCompleted(this, new advIntrudeCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advACDSilentMonitor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advACDSilentMonitorResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advACDSilentMonitorResponse advACDSilentMonitor([System.Xml.Serialization.XmlElementAttribute("advACDSilentMonitor", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advACDSilentMonitor advACDSilentMonitor1) {
            // Blocking calls on one client run one at a time on the caller's thread; concurrency
            // requires the Async forms or separate threads.
            object[] results = this.Invoke("advACDSilentMonitor", new object[] {
                        advACDSilentMonitor1});
            // The first result is cast to the response type declared by the return attribute's
            // element name.
            return ((advACDSilentMonitorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advACDSilentMonitorAsync(advACDSilentMonitor advACDSilentMonitor1) {
            // Forwards with a null state, which suits a single outstanding monitor request.
            this.advACDSilentMonitorAsync(advACDSilentMonitor1, null);
        }
        
        /// <remarks/>
        public void advACDSilentMonitorAsync(advACDSilentMonitor advACDSilentMonitor1, object userState) {
            if ((this.advACDSilentMonitorOperationCompleted == null)) {
                this.advACDSilentMonitorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvACDSilentMonitorOperationCompleted);
            }
            // The userState supplied here reappears in the event argument, letting a handler tie
            // each reply to the agent or call it was made for.
            this.InvokeAsync("advACDSilentMonitor", new object[] {
                        advACDSilentMonitor1}, this.advACDSilentMonitorOperationCompleted, userState);
        }
        
        private void OnadvACDSilentMonitorOperationCompleted(object arg) {
            if ((this.advACDSilentMonitorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A cancelled or faulted call still raises this event, so handlers must check
                // Cancelled and Error rather than assume success.
                this.advACDSilentMonitorCompleted(this, new advACDSilentMonitorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advACDRequestHelp", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advACDRequestHelpResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advACDRequestHelpResponse advACDRequestHelp([System.Xml.Serialization.XmlElementAttribute("advACDRequestHelp", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advACDRequestHelp advACDRequestHelp1) {
            // Sends the help request and waits for the reply; any fault surfaces as an exception
            // instead of a response object.
            object[] results = this.Invoke("advACDRequestHelp", new object[] {
                        advACDRequestHelp1});
            // As with every bare operation here, index 0 is the only entry in the result array.
            return ((advACDRequestHelpResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advACDRequestHelpAsync(advACDRequestHelp advACDRequestHelp1) {
            // Null state is passed on; use the other overload to attach context for the handler.
            this.advACDRequestHelpAsync(advACDRequestHelp1, null);
        }
        
        /// <remarks/>
        public void advACDRequestHelpAsync(advACDRequestHelp advACDRequestHelp1, object userState) {
            if ((this.advACDRequestHelpOperationCompleted == null)) {
                this.advACDRequestHelpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvACDRequestHelpOperationCompleted);
            }
            // Like the other operations, this request has its own callback field and event, so its
            // completion stays separate from other pending calls.
            this.InvokeAsync("advACDRequestHelp", new object[] {
                        advACDRequestHelp1}, this.advACDRequestHelpOperationCompleted, userState);
        }
        
        private void OnadvACDRequestHelpOperationCompleted(object arg) {
            if ((this.advACDRequestHelpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event argument is built from the completion data exactly as received from
                // the framework.
                this.advACDRequestHelpCompleted(this, new advACDRequestHelpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetACDGroupStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advGetACDGroupStatusResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advGetACDGroupStatusResponse advGetACDGroupStatus([System.Xml.Serialization.XmlElementAttribute("advGetACDGroupStatus", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advGetACDGroupStatus advGetACDGroupStatus1) {
            // The group status arrives as the response object; this method adds no caching, so
            // each call performs a new round trip.
            object[] results = this.Invoke("advGetACDGroupStatus", new object[] {
                        advGetACDGroupStatus1});
            // Returns the single deserialized response element taken from position 0.
            return ((advGetACDGroupStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advGetACDGroupStatusAsync(advGetACDGroupStatus advGetACDGroupStatus1) {
            // Forwards with no state, so repeated status polls through this overload give no way
            // to match replies to requests.
            this.advGetACDGroupStatusAsync(advGetACDGroupStatus1, null);
        }
        
        /// <remarks/>
        public void advGetACDGroupStatusAsync(advGetACDGroupStatus advGetACDGroupStatus1, object userState) {
            if ((this.advGetACDGroupStatusOperationCompleted == null)) {
                this.advGetACDGroupStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvGetACDGroupStatusOperationCompleted);
            }
            // Giving each poll a distinct userState avoids the framework's exception when a
            // previous poll with the same state is still pending.
            this.InvokeAsync("advGetACDGroupStatus", new object[] {
                        advGetACDGroupStatus1}, this.advGetACDGroupStatusOperationCompleted, userState);
        }
        
        private void OnadvGetACDGroupStatusOperationCompleted(object arg) {
            if ((this.advGetACDGroupStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive the status reply inside Results; if Error is set, that reply
                // should not be read.
                this.advGetACDGroupStatusCompleted(this, new advGetACDGroupStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advTapCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advTapCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advTapCallResponse advTapCall([System.Xml.Serialization.XmlElementAttribute("advTapCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advTapCall advTapCall1) {
            // The request is sent and the reply awaited on the calling thread, with faults thrown
            // as SoapException.
            object[] results = this.Invoke("advTapCall", new object[] {
                        advTapCall1});
            // The cast takes the first and only result as the typed response.
            return ((advTapCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advTapCallAsync(advTapCall advTapCall1) {
            // Uses null state, which is enough when the handler does not need to tell tap requests
            // apart.
            this.advTapCallAsync(advTapCall1, null);
        }
        
        /// <remarks/>
        public void advTapCallAsync(advTapCall advTapCall1, object userState) {
            if ((this.advTapCallOperationCompleted == null)) {
                this.advTapCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvTapCallOperationCompleted);
            }
            // One request per call; the outcome comes back only through advTapCallCompleted.
            this.InvokeAsync("advTapCall", new object[] {
                        advTapCall1}, this.advTapCallOperationCompleted, userState);
        }
        
        private void OnadvTapCallOperationCompleted(object arg) {
            if ((this.advTapCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancellation, error and user state are relayed unchanged to the handler.
                this.advTapCallCompleted(this, new advTapCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetACDAgentMakeBusyWithCode", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetACDAgentMakeBusyWithCodeResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetACDAgentMakeBusyWithCodeResponse advSetACDAgentMakeBusyWithCode([System.Xml.Serialization.XmlElementAttribute("advSetACDAgentMakeBusyWithCode", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetACDAgentMakeBusyWithCode advSetACDAgentMakeBusyWithCode1) {
            // This blocking form, like the others, serializes one bare request element and returns
            // one bare response element.
            object[] results = this.Invoke("advSetACDAgentMakeBusyWithCode", new object[] {
                        advSetACDAgentMakeBusyWithCode1});
            // The response is read from index 0 of the results, matching the single declared
            // return element.
            return ((advSetACDAgentMakeBusyWithCodeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void advSetACDAgentMakeBusyWithCodeAsync(advSetACDAgentMakeBusyWithCode advSetACDAgentMakeBusyWithCode1) {
            // Delegates with a null state to the two-argument overload, which builds or reuses the
            // callback.
            this.advSetACDAgentMakeBusyWithCodeAsync(advSetACDAgentMakeBusyWithCode1, null);
        }
        
        /// <remarks/>
        public void advSetACDAgentMakeBusyWithCodeAsync(advSetACDAgentMakeBusyWithCode advSetACDAgentMakeBusyWithCode1, object userState) {
            if ((this.advSetACDAgentMakeBusyWithCodeOperationCompleted == null)) {
                this.advSetACDAgentMakeBusyWithCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetACDAgentMakeBusyWithCodeOperationCompleted);
            }
            // The completion is routed through the stored delegate to
            // OnadvSetACDAgentMakeBusyWithCodeOperationCompleted and from there to its event.
            this.InvokeAsync("advSetACDAgentMakeBusyWithCode", new object[] {
                        advSetACDAgentMakeBusyWithCode1}, this.advSetACDAgentMakeBusyWithCodeOperationCompleted, userState);
        }
        
        private void OnadvSetACDAgentMakeBusyWithCodeOperationCompleted(object arg) {
            if ((this.advSetACDAgentMakeBusyWithCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get the outcome of this call only, with any fault in Error and the
                // original state in UserState.
                this.advSetACDAgentMakeBusyWithCodeCompleted(this, new advSetACDAgentMakeBusyWithCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
