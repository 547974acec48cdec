/*
 * Exposes sixteen SOAP operations as methods on the StandardCCService client, each built from the
 * same four parts. A blocking method passes its single request object to Invoke and casts the
 * first result to the matching response type. Two Async overloads start the same request through
 * InvokeAsync without blocking. A private handler turns the library's completion arguments into
 * that operation's own Completed event. Each operation has its own async state, a
 * SendOrPostCallback field built on first use and then reused, and its outcome is lost unless a
 * handler is subscribed to its Completed event before the call finishes.
 */
namespace Dorneno.Kcs.Phone.Mitel.AdvCCService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    public partial class StandardCCService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sends the advSetACDAgentMakeBusy request and blocks until the reply has been read. The
        /// attribute sets the SOAPAction header to the urn value. Literal use with Bare style makes
        /// the request object itself the body element, named by the parameter's XmlElement
        /// attribute, with no wrapper around it. The return attribute names the response element
        /// that the reply is read from. A SOAP fault from the server surfaces as an exception
        /// thrown by Invoke, so no response is returned in that case.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetACDAgentMakeBusy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetACDAgentMakeBusyResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetACDAgentMakeBusyResponse advSetACDAgentMakeBusy([System.Xml.Serialization.XmlElementAttribute("advSetACDAgentMakeBusy", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetACDAgentMakeBusy advSetACDAgentMakeBusy1) {
            // Invoke looks up this method's SOAP metadata by the name string, so the string must
            // stay equal to the method name. The one-element array matches the single Bare
            // parameter.
            object[] results = this.Invoke("advSetACDAgentMakeBusy", new object[] {
                        advSetACDAgentMakeBusy1});
            // With Bare style the reply body carries one element, so the deserialized response is
            // the only entry and sits at index zero.
            return ((advSetACDAgentMakeBusyResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null user state, so this completion can't be told apart from
        /// other outstanding ones by UserState.
        /// </summary>
        public void advSetACDAgentMakeBusyAsync(advSetACDAgentMakeBusy advSetACDAgentMakeBusy1) {
            this.advSetACDAgentMakeBusyAsync(advSetACDAgentMakeBusy1, null);
        }
        
        /// <summary>
        /// Starts the request on the library's async path and returns at once. The outcome arrives
        /// later through advSetACDAgentMakeBusyCompleted. userState is handed back unchanged in the
        /// event args, and a distinct value for each outstanding call lets the handler match
        /// replies and lets CancelAsync target one call.
        /// </summary>
        public void advSetACDAgentMakeBusyAsync(advSetACDAgentMakeBusy advSetACDAgentMakeBusy1, object userState) {
            // The callback delegate is created on the first async call only and is reused after
            // that, so repeated calls don't allocate a new one each time.
            if ((this.advSetACDAgentMakeBusyOperationCompleted == null)) {
                this.advSetACDAgentMakeBusyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetACDAgentMakeBusyOperationCompleted);
            }
            // InvokeAsync posts the callback through the SynchronizationContext that is current
            // when it is called. A call started on a UI thread therefore raises its Completed
            // event back on that thread.
            this.InvokeAsync("advSetACDAgentMakeBusy", new object[] {
                        advSetACDAgentMakeBusy1}, this.advSetACDAgentMakeBusyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async request ends, whether it succeeded, failed or was cancelled. Within
        /// this class, arg comes from InvokeAsync above, which is why the cast to
        /// InvokeCompletedEventArgs holds.
        /// </summary>
        private void OnadvSetACDAgentMakeBusyOperationCompleted(object arg) {
            // If nothing is subscribed, the outcome, including any Error, is dropped without
            // notice.
            if ((this.advSetACDAgentMakeBusyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on as the library reported
                // them, wrapped in this operation's own args type.
                this.advSetACDAgentMakeBusyCompleted(this, new advSetACDAgentMakeBusyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advSetAutoAnswer and blocks for the reply, with the same SOAPAction, Literal and
        /// Bare settings as the other operations. The request and response element names come from
        /// the explicit XmlElement attributes, so renaming the .NET types alone doesn't change what
        /// goes over the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetAutoAnswer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetAutoAnswerResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetAutoAnswerResponse advSetAutoAnswer([System.Xml.Serialization.XmlElementAttribute("advSetAutoAnswer", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetAutoAnswer advSetAutoAnswer1) {
            // The name string passed here is what Invoke uses to find this method's metadata; it
            // is separate from the urn in the SOAPAction header, and both read advSetAutoAnswer.
            object[] results = this.Invoke("advSetAutoAnswer", new object[] {
                        advSetAutoAnswer1});
            // If the reply can't be read as an advSetAutoAnswerResponse element, Invoke throws
            // before this cast is reached.
            return ((advSetAutoAnswerResponse)(results[0]));
        }
        
        /// <summary>
        /// Overload for callers that don't need to tell completions apart; it forwards a null
        /// state.
        /// </summary>
        public void advSetAutoAnswerAsync(advSetAutoAnswer advSetAutoAnswer1) {
            this.advSetAutoAnswerAsync(advSetAutoAnswer1, null);
        }
        
        /// <summary>
        /// Returns before any network work is done. On failure the exception is delivered in the
        /// Error property of the Completed args rather than thrown to the caller.
        /// </summary>
        public void advSetAutoAnswerAsync(advSetAutoAnswer advSetAutoAnswer1, object userState) {
            // After the first async call, this field keeps pointing at
            // OnadvSetAutoAnswerOperationCompleted for the life of the client.
            if ((this.advSetAutoAnswerOperationCompleted == null)) {
                this.advSetAutoAnswerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetAutoAnswerOperationCompleted);
            }
            // Uses the same operation name as the blocking method, so both paths send an identical
            // request.
            this.InvokeAsync("advSetAutoAnswer", new object[] {
                        advSetAutoAnswer1}, this.advSetAutoAnswerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the library's completion args for advSetAutoAnswer and raises
        /// advSetAutoAnswerCompleted with them.
        /// </summary>
        private void OnadvSetAutoAnswerOperationCompleted(object arg) {
            // Subscribers must attach before the request finishes, because the outcome is not
            // stored for late subscribers.
            if ((this.advSetAutoAnswerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when the call was stopped through CancelAsync with its
                // userState; in that case Results carries no usable response.
                this.advSetAutoAnswerCompleted(this, new advSetAutoAnswerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advSetACD2AgentPresenceAllGroups and blocks until the reply is read or Invoke
        /// throws. The whole request, whatever fields it holds, is serialized as the single body
        /// element named in the parameter attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advSetACD2AgentPresenceAllGroups", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advSetACD2AgentPresenceAllGroupsResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advSetACD2AgentPresenceAllGroupsResponse advSetACD2AgentPresenceAllGroups([System.Xml.Serialization.XmlElementAttribute("advSetACD2AgentPresenceAllGroups", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advSetACD2AgentPresenceAllGroups advSetACD2AgentPresenceAllGroups1) {
            // A null request object is passed straight to Invoke here; this method does no
            // checking of its own.
            object[] results = this.Invoke("advSetACD2AgentPresenceAllGroups", new object[] {
                        advSetACD2AgentPresenceAllGroups1});
            // The response object is returned to the caller as read from the reply, with no
            // further processing in this method.
            return ((advSetACD2AgentPresenceAllGroupsResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the two-argument overload with a null user state.
        /// </summary>
        public void advSetACD2AgentPresenceAllGroupsAsync(advSetACD2AgentPresenceAllGroups advSetACD2AgentPresenceAllGroups1) {
            this.advSetACD2AgentPresenceAllGroupsAsync(advSetACD2AgentPresenceAllGroups1, null);
        }
        
        /// <summary>
        /// Non-blocking form of advSetACD2AgentPresenceAllGroups; its result appears only through
        /// advSetACD2AgentPresenceAllGroupsCompleted.
        /// </summary>
        public void advSetACD2AgentPresenceAllGroupsAsync(advSetACD2AgentPresenceAllGroups advSetACD2AgentPresenceAllGroups1, object userState) {
            // Creates the callback on first use, so the handler method is bound once per client
            // instance.
            if ((this.advSetACD2AgentPresenceAllGroupsOperationCompleted == null)) {
                this.advSetACD2AgentPresenceAllGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvSetACD2AgentPresenceAllGroupsOperationCompleted);
            }
            // The request array and userState travel with the pending call and come back in the
            // completion args.
            this.InvokeAsync("advSetACD2AgentPresenceAllGroups", new object[] {
                        advSetACD2AgentPresenceAllGroups1}, this.advSetACD2AgentPresenceAllGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion point for advSetACD2AgentPresenceAllGroups, reached on the context that
        /// started the call.
        /// </summary>
        private void OnadvSetACD2AgentPresenceAllGroupsOperationCompleted(object arg) {
            if ((this.advSetACD2AgentPresenceAllGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with this client as sender, so one handler can serve several
                // client instances and still tell them apart.
                this.advSetACD2AgentPresenceAllGroupsCompleted(this, new advSetACD2AgentPresenceAllGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advLoginACDAgent and blocks the calling thread until the reply arrives or the
        /// client's Timeout elapses, in which case Invoke throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advLoginACDAgent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advLoginACDAgentResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advLoginACDAgentResponse advLoginACDAgent([System.Xml.Serialization.XmlElementAttribute("advLoginACDAgent", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advLoginACDAgent advLoginACDAgent1) {
            // The method name, the SOAPAction urn and the XmlElement names all read
            // advLoginACDAgent, and they must stay consistent for the request to be recognized.
            object[] results = this.Invoke("advLoginACDAgent", new object[] {
                        advLoginACDAgent1});
            // Hands back the deserialized advLoginACDAgentResponse unchanged.
            return ((advLoginACDAgentResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts advLoginACDAgent asynchronously with a null user state.
        /// </summary>
        public void advLoginACDAgentAsync(advLoginACDAgent advLoginACDAgent1) {
            this.advLoginACDAgentAsync(advLoginACDAgent1, null);
        }
        
        /// <summary>
        /// Starts advLoginACDAgent without blocking and reports back through
        /// advLoginACDAgentCompleted, carrying userState unchanged.
        /// </summary>
        public void advLoginACDAgentAsync(advLoginACDAgent advLoginACDAgent1, object userState) {
            // The callback field is built here only once; later calls reuse it.
            if ((this.advLoginACDAgentOperationCompleted == null)) {
                this.advLoginACDAgentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvLoginACDAgentOperationCompleted);
            }
            // The callback passed here is the field, not a new delegate, so all advLoginACDAgent
            // completions go through the same handler.
            this.InvokeAsync("advLoginACDAgent", new object[] {
                        advLoginACDAgent1}, this.advLoginACDAgentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion of an async advLoginACDAgent call into the
        /// advLoginACDAgentCompleted event.
        /// </summary>
        private void OnadvLoginACDAgentOperationCompleted(object arg) {
            // A missing subscriber means the reply or error of this call is thrown away.
            if ((this.advLoginACDAgentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is set instead of Results when the request failed, so handlers should
                // check Error and Cancelled before reading the result.
                this.advLoginACDAgentCompleted(this, new advLoginACDAgentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advLoginExternalACDAgent and blocks for the reply; it has its own SOAPAction,
        /// request element and response element, separate from advLoginACDAgent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advLoginExternalACDAgent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advLoginExternalACDAgentResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advLoginExternalACDAgentResponse advLoginExternalACDAgent([System.Xml.Serialization.XmlElementAttribute("advLoginExternalACDAgent", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advLoginExternalACDAgent advLoginExternalACDAgent1) {
            // The single request object becomes the entire SOAP body because of the Bare parameter
            // style.
            object[] results = this.Invoke("advLoginExternalACDAgent", new object[] {
                        advLoginExternalACDAgent1});
            // The cast matches the return XmlElement attribute above; changing one without the
            // other breaks reading the reply.
            return ((advLoginExternalACDAgentResponse)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null user state.
        /// </summary>
        public void advLoginExternalACDAgentAsync(advLoginExternalACDAgent advLoginExternalACDAgent1) {
            this.advLoginExternalACDAgentAsync(advLoginExternalACDAgent1, null);
        }
        
        /// <summary>
        /// Async form of advLoginExternalACDAgent; returns immediately and raises
        /// advLoginExternalACDAgentCompleted later.
        /// </summary>
        public void advLoginExternalACDAgentAsync(advLoginExternalACDAgent advLoginExternalACDAgent1, object userState) {
            // The callback is created on the first call and kept in the field from then on.
            if ((this.advLoginExternalACDAgentOperationCompleted == null)) {
                this.advLoginExternalACDAgentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvLoginExternalACDAgentOperationCompleted);
            }
            // The context captured here decides which thread later runs the completion handler.
            this.InvokeAsync("advLoginExternalACDAgent", new object[] {
                        advLoginExternalACDAgent1}, this.advLoginExternalACDAgentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the library once the async advLoginExternalACDAgent request has finished.
        /// </summary>
        private void OnadvLoginExternalACDAgentOperationCompleted(object arg) {
            if ((this.advLoginExternalACDAgentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the library's result, error, cancel flag and user state into
                // advLoginExternalACDAgentCompletedEventArgs.
                this.advLoginExternalACDAgentCompleted(this, new advLoginExternalACDAgentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advLogoutExternalACDAgent and blocks for the reply; a server fault or transport
        /// failure is thrown from Invoke instead of being returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advLogoutExternalACDAgent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advLogoutExternalACDAgentResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advLogoutExternalACDAgentResponse advLogoutExternalACDAgent([System.Xml.Serialization.XmlElementAttribute("advLogoutExternalACDAgent", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advLogoutExternalACDAgent advLogoutExternalACDAgent1) {
            // The operation name string must match this method's name for Invoke to find its SOAP
            // attributes.
            object[] results = this.Invoke("advLogoutExternalACDAgent", new object[] {
                        advLogoutExternalACDAgent1});
            // Only one value comes back, so index zero is the whole result.
            return ((advLogoutExternalACDAgentResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts advLogoutExternalACDAgent asynchronously with no user state.
        /// </summary>
        public void advLogoutExternalACDAgentAsync(advLogoutExternalACDAgent advLogoutExternalACDAgent1) {
            this.advLogoutExternalACDAgentAsync(advLogoutExternalACDAgent1, null);
        }
        
        /// <summary>
        /// Non-blocking advLogoutExternalACDAgent; the caller learns the outcome only from
        /// advLogoutExternalACDAgentCompleted.
        /// </summary>
        public void advLogoutExternalACDAgentAsync(advLogoutExternalACDAgent advLogoutExternalACDAgent1, object userState) {
            // Lazily binds OnadvLogoutExternalACDAgentOperationCompleted the first time this path
            // runs.
            if ((this.advLogoutExternalACDAgentOperationCompleted == null)) {
                this.advLogoutExternalACDAgentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvLogoutExternalACDAgentOperationCompleted);
            }
            // Passes userState through so the completion can be matched to this particular call.
            this.InvokeAsync("advLogoutExternalACDAgent", new object[] {
                        advLogoutExternalACDAgent1}, this.advLogoutExternalACDAgentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for advLogoutExternalACDAgent, receiving the library's
        /// InvokeCompletedEventArgs.
        /// </summary>
        private void OnadvLogoutExternalACDAgentOperationCompleted(object arg) {
            // The event is checked for subscribers so that raising it never runs on a null
            // delegate.
            if ((this.advLogoutExternalACDAgentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args keep the raw Results array; reading it is left to the args type.
                this.advLogoutExternalACDAgentCompleted(this, new advLogoutExternalACDAgentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advLogoutACDAgent and blocks for the reply, using its own urn for the SOAPAction
        /// header and its own request and response element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advLogoutACDAgent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advLogoutACDAgentResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advLogoutACDAgentResponse advLogoutACDAgent([System.Xml.Serialization.XmlElementAttribute("advLogoutACDAgent", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advLogoutACDAgent advLogoutACDAgent1) {
            // Serializes advLogoutACDAgent1 as the body element and sends it synchronously.
            object[] results = this.Invoke("advLogoutACDAgent", new object[] {
                        advLogoutACDAgent1});
            // Returns the reply as an advLogoutACDAgentResponse.
            return ((advLogoutACDAgentResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts advLogoutACDAgent asynchronously with a null state.
        /// </summary>
        public void advLogoutACDAgentAsync(advLogoutACDAgent advLogoutACDAgent1) {
            this.advLogoutACDAgentAsync(advLogoutACDAgent1, null);
        }
        
        /// <summary>
        /// Async form of advLogoutACDAgent; completion is reported through
        /// advLogoutACDAgentCompleted on the calling context.
        /// </summary>
        public void advLogoutACDAgentAsync(advLogoutACDAgent advLogoutACDAgent1, object userState) {
            // Created on first use; all later advLogoutACDAgent async calls share this delegate.
            if ((this.advLogoutACDAgentOperationCompleted == null)) {
                this.advLogoutACDAgentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvLogoutACDAgentOperationCompleted);
            }
            // Queues the request and returns before the reply arrives.
            this.InvokeAsync("advLogoutACDAgent", new object[] {
                        advLogoutACDAgent1}, this.advLogoutACDAgentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the end of an async advLogoutACDAgent call.
        /// </summary>
        private void OnadvLogoutACDAgentOperationCompleted(object arg) {
            if ((this.advLogoutACDAgentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Success, failure and cancellation all reach subscribers through this one event.
                this.advLogoutACDAgentCompleted(this, new advLogoutACDAgentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advCancelACDWorkTimer and blocks until the reply is read; the request object is
        /// the body element itself, with no wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advCancelACDWorkTimer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advCancelACDWorkTimerResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advCancelACDWorkTimerResponse advCancelACDWorkTimer([System.Xml.Serialization.XmlElementAttribute("advCancelACDWorkTimer", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advCancelACDWorkTimer advCancelACDWorkTimer1) {
            // The request array carries exactly one element, matching the single Bare parameter.
            object[] results = this.Invoke("advCancelACDWorkTimer", new object[] {
                        advCancelACDWorkTimer1});
            // A fault never reaches this cast, because Invoke throws first.
            return ((advCancelACDWorkTimerResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null user state.
        /// </summary>
        public void advCancelACDWorkTimerAsync(advCancelACDWorkTimer advCancelACDWorkTimer1) {
            this.advCancelACDWorkTimerAsync(advCancelACDWorkTimer1, null);
        }
        
        /// <summary>
        /// Non-blocking advCancelACDWorkTimer that reports through advCancelACDWorkTimerCompleted
        /// and carries userState back unchanged.
        /// </summary>
        public void advCancelACDWorkTimerAsync(advCancelACDWorkTimer advCancelACDWorkTimer1, object userState) {
            // Binds the completion handler once and keeps it for later calls.
            if ((this.advCancelACDWorkTimerOperationCompleted == null)) {
                this.advCancelACDWorkTimerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvCancelACDWorkTimerOperationCompleted);
            }
            // Uses the same operation name as the blocking method, so both paths send the same
            // request.
            this.InvokeAsync("advCancelACDWorkTimer", new object[] {
                        advCancelACDWorkTimer1}, this.advCancelACDWorkTimerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises advCancelACDWorkTimerCompleted once the async call is done.
        /// </summary>
        private void OnadvCancelACDWorkTimerOperationCompleted(object arg) {
            if ((this.advCancelACDWorkTimerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed along so handlers can tell a failed or cancelled
                // call from a successful one.
                this.advCancelACDWorkTimerCompleted(this, new advCancelACDWorkTimerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advCancelACDResezeWorkTimer and blocks for the reply. The name is used as it
        /// stands in the method, the urn and both element names, and all of them must agree.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advCancelACDResezeWorkTimer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advCancelACDResezeWorkTimerResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advCancelACDResezeWorkTimerResponse advCancelACDResezeWorkTimer([System.Xml.Serialization.XmlElementAttribute("advCancelACDResezeWorkTimer", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advCancelACDResezeWorkTimer advCancelACDResezeWorkTimer1) {
            // Invoke resolves the operation through this exact string.
            object[] results = this.Invoke("advCancelACDResezeWorkTimer", new object[] {
                        advCancelACDResezeWorkTimer1});
            // Returns the reply cast to advCancelACDResezeWorkTimerResponse.
            return ((advCancelACDResezeWorkTimerResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void advCancelACDResezeWorkTimerAsync(advCancelACDResezeWorkTimer advCancelACDResezeWorkTimer1) {
            this.advCancelACDResezeWorkTimerAsync(advCancelACDResezeWorkTimer1, null);
        }
        
        /// <summary>
        /// Async form of advCancelACDResezeWorkTimer; the result comes back through
        /// advCancelACDResezeWorkTimerCompleted.
        /// </summary>
        public void advCancelACDResezeWorkTimerAsync(advCancelACDResezeWorkTimer advCancelACDResezeWorkTimer1, object userState) {
            // The callback field is filled on the first call only.
            if ((this.advCancelACDResezeWorkTimerOperationCompleted == null)) {
                this.advCancelACDResezeWorkTimerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvCancelACDResezeWorkTimerOperationCompleted);
            }
            // The request and userState are held by the library until the call completes.
            this.InvokeAsync("advCancelACDResezeWorkTimer", new object[] {
                        advCancelACDResezeWorkTimer1}, this.advCancelACDResezeWorkTimerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for advCancelACDResezeWorkTimer.
        /// </summary>
        private void OnadvCancelACDResezeWorkTimerOperationCompleted(object arg) {
            if ((this.advCancelACDResezeWorkTimerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the library's outcome unchanged into the operation's args type.
                this.advCancelACDResezeWorkTimerCompleted(this, new advCancelACDResezeWorkTimerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends advGetEvent and blocks until the reply is read. Each call is a separate request
        /// and response pair, so repeated retrieval means calling it again.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetEvent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("advGetEventResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public advGetEventResponse advGetEvent([System.Xml.Serialization.XmlElementAttribute("advGetEvent", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] advGetEvent advGetEvent1) {
            // Sends the single advGetEvent request object as the body.
            object[] results = this.Invoke("advGetEvent", new object[] {
                        advGetEvent1});
            // The first result is the deserialized advGetEventResponse.
            return ((advGetEventResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts advGetEvent asynchronously without a user state.
        /// </summary>
        public void advGetEventAsync(advGetEvent advGetEvent1) {
            this.advGetEventAsync(advGetEvent1, null);
        }
        
        /// <summary>
        /// Non-blocking advGetEvent; its outcome arrives through advGetEventCompleted on the
        /// context that started it.
        /// </summary>
        public void advGetEventAsync(advGetEvent advGetEvent1, object userState) {
            // Built once; later advGetEvent async calls reuse the same callback.
            if ((this.advGetEventOperationCompleted == null)) {
                this.advGetEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvGetEventOperationCompleted);
            }
            // Returns immediately, so a caller can keep working on its thread while the reply is
            // awaited.
            this.InvokeAsync("advGetEvent", new object[] {
                        advGetEvent1}, this.advGetEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on completion of an async advGetEvent call.
        /// </summary>
        private void OnadvGetEventOperationCompleted(object arg) {
            if ((this.advGetEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands Results, Error, Cancelled and UserState to subscribers of
                // advGetEventCompleted.
                this.advGetEventCompleted(this, new advGetEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends registerEventHandler and blocks for the reply, with the same Literal and Bare
        /// rules as the adv operations; only the urn and element names differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:registerEventHandler", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("registerEventHandlerResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public registerEventHandlerResponse registerEventHandler([System.Xml.Serialization.XmlElementAttribute("registerEventHandler", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] registerEventHandler registerEventHandler1) {
            // Invoke uses this name to find the method; renaming the method without changing the
            // string breaks the call.
            object[] results = this.Invoke("registerEventHandler", new object[] {
                        registerEventHandler1});
            // Returns the deserialized registerEventHandlerResponse.
            return ((registerEventHandlerResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null state.
        /// </summary>
        public void registerEventHandlerAsync(registerEventHandler registerEventHandler1) {
            this.registerEventHandlerAsync(registerEventHandler1, null);
        }
        
        /// <summary>
        /// Async registerEventHandler that reports back through registerEventHandlerCompleted.
        /// </summary>
        public void registerEventHandlerAsync(registerEventHandler registerEventHandler1, object userState) {
            // The callback is created lazily and then reused for this operation only.
            if ((this.registerEventHandlerOperationCompleted == null)) {
                this.registerEventHandlerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterEventHandlerOperationCompleted);
            }
            // Sends the same request as the blocking method, on the library's async path.
            this.InvokeAsync("registerEventHandler", new object[] {
                        registerEventHandler1}, this.registerEventHandlerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion point of registerEventHandler calls.
        /// </summary>
        private void OnregisterEventHandlerOperationCompleted(object arg) {
            if ((this.registerEventHandlerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises registerEventHandlerCompleted with this client as sender and the
                // library's outcome in the args.
                this.registerEventHandlerCompleted(this, new registerEventHandlerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends getCallStatus and blocks until the reply is read or an exception is thrown.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCallStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCallStatusResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public getCallStatusResponse getCallStatus([System.Xml.Serialization.XmlElementAttribute("getCallStatus", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] getCallStatus getCallStatus1) {
            // Serializes getCallStatus1 under the element name given by its parameter attribute.
            object[] results = this.Invoke("getCallStatus", new object[] {
                        getCallStatus1});
            // The single result is cast to getCallStatusResponse.
            return ((getCallStatusResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts getCallStatus asynchronously with a null user state.
        /// </summary>
        public void getCallStatusAsync(getCallStatus getCallStatus1) {
            this.getCallStatusAsync(getCallStatus1, null);
        }
        
        /// <summary>
        /// Non-blocking getCallStatus; its result appears only in getCallStatusCompleted.
        /// </summary>
        public void getCallStatusAsync(getCallStatus getCallStatus1, object userState) {
            // Binds OngetCallStatusOperationCompleted on the first async call.
            if ((this.getCallStatusOperationCompleted == null)) {
                this.getCallStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallStatusOperationCompleted);
            }
            // userState is stored with the pending request and returned in the completion.
            this.InvokeAsync("getCallStatus", new object[] {
                        getCallStatus1}, this.getCallStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of async getCallStatus calls.
        /// </summary>
        private void OngetCallStatusOperationCompleted(object arg) {
            if ((this.getCallStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An error from the call arrives here in Error rather than being thrown.
                this.getCallStatusCompleted(this, new getCallStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends getDeviceConfiguration and blocks for the reply; the request and response element
        /// names come from the XmlElement attributes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getDeviceConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDeviceConfigurationResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public getDeviceConfigurationResponse getDeviceConfiguration([System.Xml.Serialization.XmlElementAttribute("getDeviceConfiguration", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] getDeviceConfiguration getDeviceConfiguration1) {
            // Sends the single request object as the whole body.
            object[] results = this.Invoke("getDeviceConfiguration", new object[] {
                        getDeviceConfiguration1});
            // Returns the reply as a getDeviceConfigurationResponse.
            return ((getDeviceConfigurationResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts getDeviceConfiguration asynchronously without a user state.
        /// </summary>
        public void getDeviceConfigurationAsync(getDeviceConfiguration getDeviceConfiguration1) {
            this.getDeviceConfigurationAsync(getDeviceConfiguration1, null);
        }
        
        /// <summary>
        /// Async form of getDeviceConfiguration, completed through getDeviceConfigurationCompleted.
        /// </summary>
        public void getDeviceConfigurationAsync(getDeviceConfiguration getDeviceConfiguration1, object userState) {
            // The callback is created on first use and kept afterwards.
            if ((this.getDeviceConfigurationOperationCompleted == null)) {
                this.getDeviceConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDeviceConfigurationOperationCompleted);
            }
            // The completion is posted back to the context that is current at this point.
            this.InvokeAsync("getDeviceConfiguration", new object[] {
                        getDeviceConfiguration1}, this.getDeviceConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getDeviceConfiguration.
        /// </summary>
        private void OngetDeviceConfigurationOperationCompleted(object arg) {
            if ((this.getDeviceConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome into getDeviceConfigurationCompletedEventArgs.
                this.getDeviceConfigurationCompleted(this, new getDeviceConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends getPhoneNumberId and blocks until the reply is read; faults are thrown by Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getPhoneNumberId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getPhoneNumberIdResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public getPhoneNumberIdResponse getPhoneNumberId([System.Xml.Serialization.XmlElementAttribute("getPhoneNumberId", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] getPhoneNumberId getPhoneNumberId1) {
            // The operation name matches the method name, as Invoke requires.
            object[] results = this.Invoke("getPhoneNumberId", new object[] {
                        getPhoneNumberId1});
            // Index zero holds the only returned value, the getPhoneNumberIdResponse.
            return ((getPhoneNumberIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts getPhoneNumberId asynchronously with a null state.
        /// </summary>
        public void getPhoneNumberIdAsync(getPhoneNumberId getPhoneNumberId1) {
            this.getPhoneNumberIdAsync(getPhoneNumberId1, null);
        }
        
        /// <summary>
        /// Non-blocking getPhoneNumberId that reports through getPhoneNumberIdCompleted.
        /// </summary>
        public void getPhoneNumberIdAsync(getPhoneNumberId getPhoneNumberId1, object userState) {
            // The delegate is built once per client for this operation.
            if ((this.getPhoneNumberIdOperationCompleted == null)) {
                this.getPhoneNumberIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPhoneNumberIdOperationCompleted);
            }
            // Queues the request, together with userState, and returns at once.
            this.InvokeAsync("getPhoneNumberId", new object[] {
                        getPhoneNumberId1}, this.getPhoneNumberIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an async getPhoneNumberId call ends.
        /// </summary>
        private void OngetPhoneNumberIdOperationCompleted(object arg) {
            if ((this.getPhoneNumberIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error tell subscribers whether Results holds a reply.
                this.getPhoneNumberIdCompleted(this, new getPhoneNumberIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends getLineAppearanceId and blocks for the reply; a fault is thrown instead of
        /// returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getLineAppearanceId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getLineAppearanceIdResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public getLineAppearanceIdResponse getLineAppearanceId([System.Xml.Serialization.XmlElementAttribute("getLineAppearanceId", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] getLineAppearanceId getLineAppearanceId1) {
            // The one-element array matches the Bare style's single body element.
            object[] results = this.Invoke("getLineAppearanceId", new object[] {
                        getLineAppearanceId1});
            // Returns the reply cast to getLineAppearanceIdResponse.
            return ((getLineAppearanceIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void getLineAppearanceIdAsync(getLineAppearanceId getLineAppearanceId1) {
            this.getLineAppearanceIdAsync(getLineAppearanceId1, null);
        }
        
        /// <summary>
        /// Async getLineAppearanceId, with the result delivered through
        /// getLineAppearanceIdCompleted.
        /// </summary>
        public void getLineAppearanceIdAsync(getLineAppearanceId getLineAppearanceId1, object userState) {
            // The callback field is filled on the first async call only.
            if ((this.getLineAppearanceIdOperationCompleted == null)) {
                this.getLineAppearanceIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLineAppearanceIdOperationCompleted);
            }
            // Uses the same name string as the blocking method.
            this.InvokeAsync("getLineAppearanceId", new object[] {
                        getLineAppearanceId1}, this.getLineAppearanceIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getLineAppearanceId.
        /// </summary>
        private void OngetLineAppearanceIdOperationCompleted(object arg) {
            if ((this.getLineAppearanceIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with this client as sender and the library's outcome passed
                // through.
                this.getLineAppearanceIdCompleted(this, new getLineAppearanceIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends getIcpId and blocks until the reply arrives or Invoke throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getIcpId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getIcpIdResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public getIcpIdResponse getIcpId([System.Xml.Serialization.XmlElementAttribute("getIcpId", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] getIcpId getIcpId1) {
            // Serializes getIcpId1 as the body element named in its parameter attribute.
            object[] results = this.Invoke("getIcpId", new object[] {
                        getIcpId1});
            // Returns the single deserialized getIcpIdResponse.
            return ((getIcpIdResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts getIcpId asynchronously with no user state.
        /// </summary>
        public void getIcpIdAsync(getIcpId getIcpId1) {
            this.getIcpIdAsync(getIcpId1, null);
        }
        
        /// <summary>
        /// Non-blocking getIcpId; the outcome arrives later through getIcpIdCompleted.
        /// </summary>
        public void getIcpIdAsync(getIcpId getIcpId1, object userState) {
            // Binds OngetIcpIdOperationCompleted once and reuses it.
            if ((this.getIcpIdOperationCompleted == null)) {
                this.getIcpIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIcpIdOperationCompleted);
            }
            // The completion is posted to the context captured when this call is made.
            this.InvokeAsync("getIcpId", new object[] {
                        getIcpId1}, this.getIcpIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the end of an async getIcpId call.
        /// </summary>
        private void OngetIcpIdOperationCompleted(object arg) {
            if ((this.getIcpIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState reach getIcpIdCompleted subscribers as
                // the library reported them.
                this.getIcpIdCompleted(this, new getIcpIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
