#pragma warning disable 1591

namespace Dorneno.Kcs.Phone.Mitel.AdvCCService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Threading;
    using System.ComponentModel;
    using System.Xml.Serialization;

    
    /// <remarks/>
    public partial class StandardCCService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:monitorObject", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("monitorObjectResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public monitorObjectResponse monitorObject([System.Xml.Serialization.XmlElementAttribute("monitorObject", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] monitorObject monitorObject1) {
            // Invoke blocks until the reply arrives and finds the SOAP settings by matching the
            // name monitorObject to this method's attributes. Because the binding is literal and
            // bare, monitorObject1 becomes the entire body element rather than a wrapped
            // parameter. A SOAP fault surfaces here as an exception instead of a return value.
            object[] results = this.Invoke("monitorObject", new object[] {
                        monitorObject1});
            // Slot 0 holds the deserialized monitorObjectResponse element; the method declares no
            // out parameters, so nothing else in the array is read.
            return ((monitorObjectResponse)(results[0]));
        }
        
        /// <remarks/>
        public void monitorObjectAsync(monitorObject monitorObject1) {
            // Passing null as userState leaves the completion event unable to tell this call apart
            // from other calls made without a userState, so use the other overload when several
            // requests may be in flight.
            this.monitorObjectAsync(monitorObject1, null);
        }
        
        /// <remarks/>
        public void monitorObjectAsync(monitorObject monitorObject1, object userState) {
            // The callback is built on the first asynchronous call and kept in the field, so
            // repeated calls reuse one delegate instead of allocating a new one each time.
            if ((this.monitorObjectOperationCompleted == null)) {
                this.monitorObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmonitorObjectOperationCompleted);
            }
            // InvokeAsync returns at once, and the completion callback is posted through the
            // synchronization context that is current at this call, so a call started on a UI
            // thread reports back on that thread. A non-null userState also lets CancelAsync
            // target this one request.
            this.InvokeAsync("monitorObject", new object[] {
                        monitorObject1}, this.monitorObjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished asynchronous monitorObject call, whether it succeeded,
        /// faulted or was cancelled; arg is the InvokeCompletedEventArgs that the base class posts.
        /// </summary>
        private void OnmonitorObjectOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            if ((this.monitorObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed across unchanged, so
                // subscribers see the outcome the base class recorded and should check Error and
                // Cancelled before using the response.
                this.monitorObjectCompleted(this, new monitorObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:monitorFeatures", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("monitorFeaturesResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public monitorFeaturesResponse monitorFeatures([System.Xml.Serialization.XmlElementAttribute("monitorFeatures", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] monitorFeatures monitorFeatures1) {
            // Follows the same blocking path as monitorObject: the request goes out with SOAP
            // action urn:monitorFeatures, and the thread waits for the monitorFeaturesResponse
            // element or a fault exception.
            object[] results = this.Invoke("monitorFeatures", new object[] {
                        monitorFeatures1});
            // The cast relies on the deserializer having produced the type named in the return
            // attribute; slot 0 is the only slot this method reads.
            return ((monitorFeaturesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void monitorFeaturesAsync(monitorFeatures monitorFeatures1) {
            // Forwards with a null userState, which leaves the caller no token to distinguish
            // concurrent monitorFeatures completions.
            this.monitorFeaturesAsync(monitorFeatures1, null);
        }
        
        /// <remarks/>
        public void monitorFeaturesAsync(monitorFeatures monitorFeatures1, object userState) {
            // monitorFeaturesOperationCompleted stays null until the first asynchronous call and
            // then holds the one delegate used for every later call.
            if ((this.monitorFeaturesOperationCompleted == null)) {
                this.monitorFeaturesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmonitorFeaturesOperationCompleted);
            }
            // The request array has one element because the bare style maps the single
            // monitorFeatures object straight onto the body.
            this.InvokeAsync("monitorFeatures", new object[] {
                        monitorFeatures1}, this.monitorFeaturesOperationCompleted, userState);
        }
        
        private void OnmonitorFeaturesOperationCompleted(object arg) {
            // The event is read when the call ends, not when it starts, so a handler attached
            // after the call began but before the reply arrived still receives it.
            if ((this.monitorFeaturesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds monitorFeaturesCompletedEventArgs from the four base values and passes
                // this client as the sender.
                this.monitorFeaturesCompleted(this, new monitorFeaturesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:monitorPRGPresence", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("monitorPRGPresenceResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public monitorPRGPresenceResponse monitorPRGPresence([System.Xml.Serialization.XmlElementAttribute("monitorPRGPresence", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] monitorPRGPresence monitorPRGPresence1) {
            // Sends monitorPRGPresence1 as the body with action urn:monitorPRGPresence and blocks;
            // timeouts and transport errors raised by the base class propagate out of this call.
            object[] results = this.Invoke("monitorPRGPresence", new object[] {
                        monitorPRGPresence1});
            // Hands the caller the deserialized monitorPRGPresenceResponse taken from the first
            // result slot.
            return ((monitorPRGPresenceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void monitorPRGPresenceAsync(monitorPRGPresence monitorPRGPresence1) {
            // Convenience overload that supplies a null userState, so the completion event carries
            // null in UserState.
            this.monitorPRGPresenceAsync(monitorPRGPresence1, null);
        }
        
        /// <remarks/>
        public void monitorPRGPresenceAsync(monitorPRGPresence monitorPRGPresence1, object userState) {
            // Creates the presence callback lazily; the field is shared by every asynchronous
            // monitorPRGPresence call on this client instance.
            if ((this.monitorPRGPresenceOperationCompleted == null)) {
                this.monitorPRGPresenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmonitorPRGPresenceOperationCompleted);
            }
            // Control returns to the caller before any network reply, and the outcome arrives only
            // through OnmonitorPRGPresenceOperationCompleted.
            this.InvokeAsync("monitorPRGPresence", new object[] {
                        monitorPRGPresence1}, this.monitorPRGPresenceOperationCompleted, userState);
        }
        
        private void OnmonitorPRGPresenceOperationCompleted(object arg) {
            // If nothing subscribes to monitorPRGPresenceCompleted, the finished call leaves no
            // trace.
            if ((this.monitorPRGPresenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base outcome in monitorPRGPresenceCompletedEventArgs, with this client
                // as the sender.
                this.monitorPRGPresenceCompleted(this, new monitorPRGPresenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:stopPRGPresenceMonitor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("stopPRGPresenceMonitorResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public stopPRGPresenceMonitorResponse stopPRGPresenceMonitor([System.Xml.Serialization.XmlElementAttribute("stopPRGPresenceMonitor", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] stopPRGPresenceMonitor stopPRGPresenceMonitor1) {
            // Blocking call for action urn:stopPRGPresenceMonitor, in which the whole
            // stopPRGPresenceMonitor object is the request body.
            object[] results = this.Invoke("stopPRGPresenceMonitor", new object[] {
                        stopPRGPresenceMonitor1});
            // The element name in the return attribute decides which reply element lands in slot 0
            // as stopPRGPresenceMonitorResponse.
            return ((stopPRGPresenceMonitorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void stopPRGPresenceMonitorAsync(stopPRGPresenceMonitor stopPRGPresenceMonitor1) {
            // The result can still be received through the event, but without a userState there is
            // nothing to tell overlapping calls apart.
            this.stopPRGPresenceMonitorAsync(stopPRGPresenceMonitor1, null);
        }
        
        /// <remarks/>
        public void stopPRGPresenceMonitorAsync(stopPRGPresenceMonitor stopPRGPresenceMonitor1, object userState) {
            // First use builds the stopPRGPresenceMonitor callback, and later calls reuse it.
            if ((this.stopPRGPresenceMonitorOperationCompleted == null)) {
                this.stopPRGPresenceMonitorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstopPRGPresenceMonitorOperationCompleted);
            }
            // The userState handed in here comes back unchanged in the completion event args.
            this.InvokeAsync("stopPRGPresenceMonitor", new object[] {
                        stopPRGPresenceMonitor1}, this.stopPRGPresenceMonitorOperationCompleted, userState);
        }
        
        private void OnstopPRGPresenceMonitorOperationCompleted(object arg) {
            // Raises stopPRGPresenceMonitorCompleted only when someone listens; otherwise nothing
            // observes the end of the call.
            if ((this.stopPRGPresenceMonitorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the response, error, cancellation flag and userState of
                // this request.
                this.stopPRGPresenceMonitorCompleted(this, new stopPRGPresenceMonitorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:stopFeatureMonitor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("stopFeatureMonitorResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public stopFeatureMonitorResponse stopFeatureMonitor([System.Xml.Serialization.XmlElementAttribute("stopFeatureMonitor", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] stopFeatureMonitor stopFeatureMonitor1) {
            // Synchronous stopFeatureMonitor request with action urn:stopFeatureMonitor; the
            // calling thread is held for the whole round trip.
            object[] results = this.Invoke("stopFeatureMonitor", new object[] {
                        stopFeatureMonitor1});
            // The cast to stopFeatureMonitorResponse matches the element name declared in the
            // return attribute.
            return ((stopFeatureMonitorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void stopFeatureMonitorAsync(stopFeatureMonitor stopFeatureMonitor1) {
            // Same as calling the two-argument overload with null for userState.
            this.stopFeatureMonitorAsync(stopFeatureMonitor1, null);
        }
        
        /// <remarks/>
        public void stopFeatureMonitorAsync(stopFeatureMonitor stopFeatureMonitor1, object userState) {
            // Creating the delegate here, instead of once per call, keeps a single callback for
            // all stopFeatureMonitor completions.
            if ((this.stopFeatureMonitorOperationCompleted == null)) {
                this.stopFeatureMonitorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstopFeatureMonitorOperationCompleted);
            }
            // Starts the request in the background, and the base class tracks it by userState
            // until the callback runs.
            this.InvokeAsync("stopFeatureMonitor", new object[] {
                        stopFeatureMonitor1}, this.stopFeatureMonitorOperationCompleted, userState);
        }
        
        private void OnstopFeatureMonitorOperationCompleted(object arg) {
            // A cancelled or faulted call still reaches this check, because the base class reports
            // every outcome through the same callback.
            if ((this.stopFeatureMonitorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive Error or Cancelled set in those cases and must inspect them
                // before using the response.
                this.stopFeatureMonitorCompleted(this, new stopFeatureMonitorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:stopMonitor", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("stopMonitorResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public stopMonitorResponse stopMonitor([System.Xml.Serialization.XmlElementAttribute("stopMonitor", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] stopMonitor stopMonitor1) {
            // Sends stopMonitor1 with action urn:stopMonitor and waits; the base class sends the
            // request to this client's Url.
            object[] results = this.Invoke("stopMonitor", new object[] {
                        stopMonitor1});
            // Slot 0 carries the stopMonitorResponse element, which is this method's only result.
            return ((stopMonitorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void stopMonitorAsync(stopMonitor stopMonitor1) {
            // A null userState is adequate when at most one stopMonitor call is pending at a time.
            this.stopMonitorAsync(stopMonitor1, null);
        }
        
        /// <remarks/>
        public void stopMonitorAsync(stopMonitor stopMonitor1, object userState) {
            // The stopMonitor callback is created only once for each client instance.
            if ((this.stopMonitorOperationCompleted == null)) {
                this.stopMonitorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstopMonitorOperationCompleted);
            }
            // Returns immediately, and OnstopMonitorOperationCompleted is invoked later with the
            // outcome.
            this.InvokeAsync("stopMonitor", new object[] {
                        stopMonitor1}, this.stopMonitorOperationCompleted, userState);
        }
        
        private void OnstopMonitorOperationCompleted(object arg) {
            // Handlers are looked up at completion, so detaching one before the reply means it
            // never sees this call.
            if ((this.stopMonitorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to subscribers is this client instance, so one handler can
                // serve several clients and still tell them apart.
                this.stopMonitorCompleted(this, new stopMonitorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:makeCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("makeCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public makeCallResponse makeCall([System.Xml.Serialization.XmlElementAttribute("makeCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] makeCall makeCall1) {
            // For example, the HTTP request carries SOAPAction urn:makeCall and a body of exactly
            // one makeCall element built from makeCall1, and the makeCallResponse element in the
            // reply body is deserialized into slot 0 of the results.
            object[] results = this.Invoke("makeCall", new object[] {
                        makeCall1});
            // Returns that deserialized makeCallResponse; a fault would already have thrown inside
            // Invoke, so this line runs only after a normal reply.
            return ((makeCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void makeCallAsync(makeCall makeCall1) {
            // Equivalent to calling makeCallAsync(makeCall1, null).
            this.makeCallAsync(makeCall1, null);
        }
        
        /// <remarks/>
        public void makeCallAsync(makeCall makeCall1, object userState) {
            // The makeCall callback is created once per client and always points at
            // OnmakeCallOperationCompleted.
            if ((this.makeCallOperationCompleted == null)) {
                this.makeCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmakeCallOperationCompleted);
            }
            // With a non-null userState, CancelAsync(userState) can cancel this particular
            // makeCall request while it is pending.
            this.InvokeAsync("makeCall", new object[] {
                        makeCall1}, this.makeCallOperationCompleted, userState);
        }
        
        private void OnmakeCallOperationCompleted(object arg) {
            // makeCallCompleted is read at completion time, not when the call starts.
            if ((this.makeCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args give subscribers the response together with the error, the
                // cancellation flag and the original userState.
                this.makeCallCompleted(this, new makeCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:consultationCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultationCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public consultationCallResponse consultationCall([System.Xml.Serialization.XmlElementAttribute("consultationCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] consultationCall consultationCall1) {
            // Blocking request under action urn:consultationCall; a fault returned by the service
            // is raised as an exception from Invoke.
            object[] results = this.Invoke("consultationCall", new object[] {
                        consultationCall1});
            // Casts the first result slot to consultationCallResponse, the type named in the
            // return attribute.
            return ((consultationCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void consultationCallAsync(consultationCall consultationCall1) {
            // Delegates to the two-argument overload with no userState.
            this.consultationCallAsync(consultationCall1, null);
        }
        
        /// <remarks/>
        public void consultationCallAsync(consultationCall consultationCall1, object userState) {
            // The first asynchronous consultationCall builds the callback, and later calls reuse
            // it.
            if ((this.consultationCallOperationCompleted == null)) {
                this.consultationCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconsultationCallOperationCompleted);
            }
            // The one-element array holds only the request object, because the bare style maps it
            // directly to the body.
            this.InvokeAsync("consultationCall", new object[] {
                        consultationCall1}, this.consultationCallOperationCompleted, userState);
        }
        
        private void OnconsultationCallOperationCompleted(object arg) {
            // When no handler is attached, the result of this asynchronous consultationCall is
            // discarded.
            if ((this.consultationCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive consultationCallCompletedEventArgs built from the base
                // outcome.
                this.consultationCallCompleted(this, new consultationCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:clearCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("clearCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public clearCallResponse clearCall([System.Xml.Serialization.XmlElementAttribute("clearCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] clearCall clearCall1) {
            // Sends clearCall1 as the literal body under urn:clearCall and waits for the
            // clearCallResponse element.
            object[] results = this.Invoke("clearCall", new object[] {
                        clearCall1});
            // The single result slot is returned as the typed response.
            return ((clearCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void clearCallAsync(clearCall clearCall1) {
            // No userState is supplied, so the event args carry null in UserState.
            this.clearCallAsync(clearCall1, null);
        }
        
        /// <remarks/>
        public void clearCallAsync(clearCall clearCall1, object userState) {
            // Lazily creates the clearCall completion delegate and stores it for reuse.
            if ((this.clearCallOperationCompleted == null)) {
                this.clearCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnclearCallOperationCompleted);
            }
            // The response is delivered later through clearCallCompleted and never as a return
            // value.
            this.InvokeAsync("clearCall", new object[] {
                        clearCall1}, this.clearCallOperationCompleted, userState);
        }
        
        private void OnclearCallOperationCompleted(object arg) {
            // Without a clearCallCompleted subscriber, errors from the asynchronous clearCall go
            // unreported.
            if ((this.clearCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Converts the base outcome into clearCallCompletedEventArgs for the subscribers.
                this.clearCallCompleted(this, new clearCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:cancelConsCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("cancelConsCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public cancelConsCallResponse cancelConsCall([System.Xml.Serialization.XmlElementAttribute("cancelConsCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] cancelConsCall cancelConsCall1) {
            // Synchronous cancelConsCall request under action urn:cancelConsCall, blocking until
            // the reply or a fault.
            object[] results = this.Invoke("cancelConsCall", new object[] {
                        cancelConsCall1});
            // Returns the cancelConsCallResponse found in slot 0.
            return ((cancelConsCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void cancelConsCallAsync(cancelConsCall cancelConsCall1) {
            // Forwards with null, so concurrent cancelConsCall completions cannot be matched to
            // their requests.
            this.cancelConsCallAsync(cancelConsCall1, null);
        }
        
        /// <remarks/>
        public void cancelConsCallAsync(cancelConsCall cancelConsCall1, object userState) {
            // Each operation has its own callback field, so cancelConsCall completions are routed
            // only to their own handler and event.
            if ((this.cancelConsCallOperationCompleted == null)) {
                this.cancelConsCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelConsCallOperationCompleted);
            }
            // The request starts in the background, and the handler below runs when it ends.
            this.InvokeAsync("cancelConsCall", new object[] {
                        cancelConsCall1}, this.cancelConsCallOperationCompleted, userState);
        }
        
        private void OncancelConsCallOperationCompleted(object arg) {
            if ((this.cancelConsCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome to cancelConsCallCompleted subscribers in its typed form.
                this.cancelConsCallCompleted(this, new cancelConsCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:conferenceCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("conferenceCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public conferenceCallResponse conferenceCall([System.Xml.Serialization.XmlElementAttribute("conferenceCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] conferenceCall conferenceCall1) {
            // Blocking conferenceCall request; the element name and namespace in the parameter
            // attribute fix how conferenceCall1 appears in the body.
            object[] results = this.Invoke("conferenceCall", new object[] {
                        conferenceCall1});
            // The reply's conferenceCallResponse element comes back in the first slot.
            return ((conferenceCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void conferenceCallAsync(conferenceCall conferenceCall1) {
            // Passes null for userState.
            this.conferenceCallAsync(conferenceCall1, null);
        }
        
        /// <remarks/>
        public void conferenceCallAsync(conferenceCall conferenceCall1, object userState) {
            // The conferenceCall delegate is built on first use and kept for later calls.
            if ((this.conferenceCallOperationCompleted == null)) {
                this.conferenceCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconferenceCallOperationCompleted);
            }
            // Queues the asynchronous conferenceCall with this client's shared callback and the
            // caller's userState.
            this.InvokeAsync("conferenceCall", new object[] {
                        conferenceCall1}, this.conferenceCallOperationCompleted, userState);
        }
        
        private void OnconferenceCallOperationCompleted(object arg) {
            // Checked only when the call finishes, so late subscribers still get the result.
            if ((this.conferenceCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises conferenceCallCompleted with this client as the sender.
                this.conferenceCallCompleted(this, new conferenceCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:splitConferenceCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("splitConferenceCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public splitConferenceCallResponse splitConferenceCall([System.Xml.Serialization.XmlElementAttribute("splitConferenceCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] splitConferenceCall splitConferenceCall1) {
            // Sends splitConferenceCall1 under urn:splitConferenceCall and blocks until the reply
            // arrives.
            object[] results = this.Invoke("splitConferenceCall", new object[] {
                        splitConferenceCall1});
            // The cast yields splitConferenceCallResponse, the only value the reply carries.
            return ((splitConferenceCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void splitConferenceCallAsync(splitConferenceCall splitConferenceCall1) {
            // Shorthand for the overload that takes a userState, with null passed.
            this.splitConferenceCallAsync(splitConferenceCall1, null);
        }
        
        /// <remarks/>
        public void splitConferenceCallAsync(splitConferenceCall splitConferenceCall1, object userState) {
            // Built only once; the callback type is SendOrPostCallback because the base class
            // posts completion through a synchronization context.
            if ((this.splitConferenceCallOperationCompleted == null)) {
                this.splitConferenceCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsplitConferenceCallOperationCompleted);
            }
            // Non-blocking, and the outcome arrives through
            // OnsplitConferenceCallOperationCompleted.
            this.InvokeAsync("splitConferenceCall", new object[] {
                        splitConferenceCall1}, this.splitConferenceCallOperationCompleted, userState);
        }
        
        private void OnsplitConferenceCallOperationCompleted(object arg) {
            if ((this.splitConferenceCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args for splitConferenceCall carry the base results, error,
                // cancellation flag and userState.
                this.splitConferenceCallCompleted(this, new splitConferenceCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:newCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("newCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public newCallResponse newCall([System.Xml.Serialization.XmlElementAttribute("newCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] newCall newCall1) {
            // Blocking newCall request under action urn:newCall; exceptions from the transport or
            // from a SOAP fault leave this method directly.
            object[] results = this.Invoke("newCall", new object[] {
                        newCall1});
            // Slot 0 holds the newCallResponse.
            return ((newCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void newCallAsync(newCall newCall1) {
            // Overload with a null userState.
            this.newCallAsync(newCall1, null);
        }
        
        /// <remarks/>
        public void newCallAsync(newCall newCall1, object userState) {
            // A single reused callback serves all asynchronous newCall requests.
            if ((this.newCallOperationCompleted == null)) {
                this.newCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnewCallOperationCompleted);
            }
            // The caller's userState is the only link between this request and its later
            // completion event.
            this.InvokeAsync("newCall", new object[] {
                        newCall1}, this.newCallOperationCompleted, userState);
        }
        
        private void OnnewCallOperationCompleted(object arg) {
            if ((this.newCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the context that was captured when newCallAsync was called, since this
                // handler runs through that posted callback.
                this.newCallCompleted(this, new newCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:answerCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("answerCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public answerCallResponse answerCall([System.Xml.Serialization.XmlElementAttribute("answerCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] answerCall answerCall1) {
            // Synchronous answerCall request under urn:answerCall; the thread waits for the whole
            // round trip.
            object[] results = this.Invoke("answerCall", new object[] {
                        answerCall1});
            // Returns the reply element typed as answerCallResponse.
            return ((answerCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void answerCallAsync(answerCall answerCall1) {
            // Calls the full overload with null for userState.
            this.answerCallAsync(answerCall1, null);
        }
        
        /// <remarks/>
        public void answerCallAsync(answerCall answerCall1, object userState) {
            // Creates the answerCall callback on first use.
            if ((this.answerCallOperationCompleted == null)) {
                this.answerCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnanswerCallOperationCompleted);
            }
            // Starts the request and returns before the service replies.
            this.InvokeAsync("answerCall", new object[] {
                        answerCall1}, this.answerCallOperationCompleted, userState);
        }
        
        private void OnanswerCallOperationCompleted(object arg) {
            // An unsubscribed answerCallCompleted means the outcome, including any error, is lost.
            if ((this.answerCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the outcome to answerCallCompleted in typed form.
                this.answerCallCompleted(this, new answerCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:holdCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("holdCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public holdCallResponse holdCall([System.Xml.Serialization.XmlElementAttribute("holdCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] holdCall holdCall1) {
            // Blocking holdCall request with action urn:holdCall and the holdCall object as the
            // whole body.
            object[] results = this.Invoke("holdCall", new object[] {
                        holdCall1});
            // Returns slot 0 as holdCallResponse.
            return ((holdCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void holdCallAsync(holdCall holdCall1) {
            // Overload without a userState.
            this.holdCallAsync(holdCall1, null);
        }
        
        /// <remarks/>
        public void holdCallAsync(holdCall holdCall1, object userState) {
            // Lazy delegate, with one per client for holdCall.
            if ((this.holdCallOperationCompleted == null)) {
                this.holdCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnholdCallOperationCompleted);
            }
            // Completion is reported only through holdCallCompleted.
            this.InvokeAsync("holdCall", new object[] {
                        holdCall1}, this.holdCallOperationCompleted, userState);
        }
        
        private void OnholdCallOperationCompleted(object arg) {
            // Skipped when no handler is attached.
            if ((this.holdCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the base outcome into holdCallCompletedEventArgs.
                this.holdCallCompleted(this, new holdCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:retrieveCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("retrieveCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public retrieveCallResponse retrieveCall([System.Xml.Serialization.XmlElementAttribute("retrieveCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] retrieveCall retrieveCall1) {
            // Blocking retrieveCall request under urn:retrieveCall.
            object[] results = this.Invoke("retrieveCall", new object[] {
                        retrieveCall1});
            // Returns the deserialized retrieveCallResponse.
            return ((retrieveCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void retrieveCallAsync(retrieveCall retrieveCall1) {
            // Uses a null userState.
            this.retrieveCallAsync(retrieveCall1, null);
        }
        
        /// <remarks/>
        public void retrieveCallAsync(retrieveCall retrieveCall1, object userState) {
            // One shared callback serves retrieveCall.
            if ((this.retrieveCallOperationCompleted == null)) {
                this.retrieveCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretrieveCallOperationCompleted);
            }
            // Background request, whose result arrives through retrieveCallCompleted.
            this.InvokeAsync("retrieveCall", new object[] {
                        retrieveCall1}, this.retrieveCallOperationCompleted, userState);
        }
        
        private void OnretrieveCallOperationCompleted(object arg) {
            // Ignored if nothing has subscribed by the time the reply arrives.
            if ((this.retrieveCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completion for retrieveCall.
                this.retrieveCallCompleted(this, new retrieveCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:transferCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("transferCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public transferCallResponse transferCall([System.Xml.Serialization.XmlElementAttribute("transferCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] transferCall transferCall1) {
            // Blocking transferCall request under action urn:transferCall; a service fault is
            // thrown from here.
            object[] results = this.Invoke("transferCall", new object[] {
                        transferCall1});
            // Hands back the transferCallResponse taken from slot 0.
            return ((transferCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void transferCallAsync(transferCall transferCall1) {
            // Null userState overload, for use when transfer requests do not overlap.
            this.transferCallAsync(transferCall1, null);
        }
        
        /// <remarks/>
        public void transferCallAsync(transferCall transferCall1, object userState) {
            // Builds the transferCall callback once and reuses it.
            if ((this.transferCallOperationCompleted == null)) {
                this.transferCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OntransferCallOperationCompleted);
            }
            // The userState passed here both identifies this request in the event and lets
            // CancelAsync target it.
            this.InvokeAsync("transferCall", new object[] {
                        transferCall1}, this.transferCallOperationCompleted, userState);
        }
        
        private void OntransferCallOperationCompleted(object arg) {
            // The transferCallCompleted subscribers are looked up when the request ends.
            if ((this.transferCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the response, error, cancellation flag and userState to
                // transferCallCompleted.
                this.transferCallCompleted(this, new transferCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:camponCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("camponCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public camponCallResponse camponCall([System.Xml.Serialization.XmlElementAttribute("camponCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] camponCall camponCall1) {
            // Blocking camponCall request with action urn:camponCall.
            object[] results = this.Invoke("camponCall", new object[] {
                        camponCall1});
            // Returns the camponCallResponse element from the first slot.
            return ((camponCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void camponCallAsync(camponCall camponCall1) {
            // Forwards with no userState.
            this.camponCallAsync(camponCall1, null);
        }
        
        /// <remarks/>
        public void camponCallAsync(camponCall camponCall1, object userState) {
            // Lazily creates the camponCall callback, which is shared by later calls.
            if ((this.camponCallOperationCompleted == null)) {
                this.camponCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OncamponCallOperationCompleted);
            }
            // Returns at once, and the handler below runs when the request ends.
            this.InvokeAsync("camponCall", new object[] {
                        camponCall1}, this.camponCallOperationCompleted, userState);
        }
        
        private void OncamponCallOperationCompleted(object arg) {
            // With no subscriber, the asynchronous camponCall result is dropped.
            if ((this.camponCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in camponCallCompletedEventArgs.
                this.camponCallCompleted(this, new camponCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:alternateCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("alternateCallResponse", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")]
        public alternateCallResponse alternateCall([System.Xml.Serialization.XmlElementAttribute("alternateCall", Namespace="http://mitel.com/oig/cc/standard/StandardCCService")] alternateCall alternateCall1) {
            // Blocking alternateCall request under urn:alternateCall; the thread waits for the
            // reply or a fault exception.
            object[] results = this.Invoke("alternateCall", new object[] {
                        alternateCall1});
            // Returns slot 0 typed as alternateCallResponse.
            return ((alternateCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void alternateCallAsync(alternateCall alternateCall1) {
            // Null userState overload.
            this.alternateCallAsync(alternateCall1, null);
        }
        
        /// <remarks/>
        public void alternateCallAsync(alternateCall alternateCall1, object userState) {
            // Creates the alternateCall callback once and keeps it for reuse.
            if ((this.alternateCallOperationCompleted == null)) {
                this.alternateCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnalternateCallOperationCompleted);
            }
            // Starts the request in the background with the caller's userState.
            this.InvokeAsync("alternateCall", new object[] {
                        alternateCall1}, this.alternateCallOperationCompleted, userState);
        }
        
        private void OnalternateCallOperationCompleted(object arg) {
            // Checked at completion, so the set of handlers present then decides who is notified.
            if ((this.alternateCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises alternateCallCompleted with this client as the sender and the base
                // outcome in typed form.
                this.alternateCallCompleted(this, new alternateCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
