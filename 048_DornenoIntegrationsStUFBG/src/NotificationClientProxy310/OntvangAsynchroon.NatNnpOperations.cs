/*
 * Generated SOAP client operations for natLk01, natSa01, natSa03, nnpLk01 and nnpSa01, each of
 * which sends one StUF BG 0310 request object and gets back a Bv03Bericht. Each operation follows
 * the same pattern, with some of the natLk01 members declared in another part of this partial
 * class. The synchronous method blocks on Invoke. The Begin/End pair uses the IAsyncResult
 * pattern. The Async overloads start InvokeAsync and report through a per-operation completion
 * callback, which raises the matching Completed event. The lazily created SendOrPostCallback
 * fields and the Completed events are the only state these members share.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnatLk01(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call started by BeginnatLk01 finishes, and it must
            // receive that same IAsyncResult. A SOAP fault or transport error from the call is
            // thrown here rather than at Begin.
            object[] results = this.EndInvoke(asyncResult);
            // The proxy returns the response body as a one-element array, so index 0 holds the
            // deserialized Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void natLk01Async(Dorneno.Integrations.StUF.BG.v0310.NATLk01 natLk011) {
            // Passing a null userState means the caller cannot tell overlapping natLk01 calls
            // apart in the Completed event.
            this.natLk01Async(natLk011, null);
        }
        
        /// <remarks/>
        public void natLk01Async(Dorneno.Integrations.StUF.BG.v0310.NATLk01 natLk011, object userState) {
            // The callback delegate is created on the first async call and reused afterwards, so
            // repeated calls do not allocate a new delegate each time.
            if ((this.natLk01OperationCompleted == null)) {
                this.natLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnatLk01OperationCompleted);
            }
            // The string must match the name of the proxy method that carries the SOAP attributes
            // for natLk01, because the base class resolves the request and response mapping
            // through that name. Each simultaneous call needs its own distinct userState, because
            // reusing one still in flight makes InvokeAsync throw.
            this.InvokeAsync("natLk01", new object[] {
                        natLk011}, this.natLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync calls this method when the call ends, passing an InvokeCompletedEventArgs as
        /// the untyped argument.
        /// </summary>
        private void OnnatLk01OperationCompleted(object arg) {
            // If no handler is subscribed, the result and any error are silently discarded.
            if ((this.natLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed event args, so
                // handlers read the Bv03Bericht from there instead of receiving an exception.
                this.natLk01Completed(this, new natLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/natSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht natSa01([System.Xml.Serialization.XmlElementAttribute("natSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.NATSa01 natSa011) {
            // Because of the Bare parameter style, the NATSa01 object itself is serialized as the
            // natSa01 body element rather than being wrapped in an element named after the
            // operation. The thread waits here until the reply or a fault arrives.
            object[] results = this.Invoke("natSa01", new object[] {
                        natSa011});
            // Casting index 0 gives the Bv03Bericht read from the StUF0301 namespace declared on
            // the return value.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginnatSa01(Dorneno.Integrations.StUF.BG.v0310.NATSa01 natSa011, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must later be handed to EndnatSa01. The callback is
            // invoked when the call completes, and asyncState comes back through
            // IAsyncResult.AsyncState.
            return this.BeginInvoke("natSa01", new object[] {
                        natSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnatSa01(System.IAsyncResult asyncResult) {
            // Calling this before completion blocks the caller, and any fault from the natSa01
            // call is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void natSa01Async(Dorneno.Integrations.StUF.BG.v0310.NATSa01 natSa011) {
            // This overload is the same as calling the two-argument form with no state object.
            this.natSa01Async(natSa011, null);
        }
        
        /// <remarks/>
        public void natSa01Async(Dorneno.Integrations.StUF.BG.v0310.NATSa01 natSa011, object userState) {
            // This delegate is separate from the natLk01 one, so completions of different
            // operations raise different events.
            if ((this.natSa01OperationCompleted == null)) {
                this.natSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnatSa01OperationCompleted);
            }
            // The callback runs when natSa01 finishes, and userState is carried through to the
            // event args.
            this.InvokeAsync("natSa01", new object[] {
                        natSa011}, this.natSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// This method maps the generic completion data onto the natSa01-specific event.
        /// </summary>
        private void OnnatSa01OperationCompleted(object arg) {
            if ((this.natSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error and Cancelled before using the result, because a
                // failed call still raises this event.
                this.natSa01Completed(this, new natSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/natSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht natSa03([System.Xml.Serialization.XmlElementAttribute("natSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.natSa03 natSa031) {
            // The parameter type is natSa03 as spelled in the generated contract. Like the other
            // calls, the object is sent bare as the body element in the sector namespace.
            object[] results = this.Invoke("natSa03", new object[] {
                        natSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginnatSa03(Dorneno.Integrations.StUF.BG.v0310.natSa03 natSa031, System.AsyncCallback callback, object asyncState) {
            // This starts natSa03 without blocking, and pairs with EndnatSa03.
            return this.BeginInvoke("natSa03", new object[] {
                        natSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnatSa03(System.IAsyncResult asyncResult) {
            // The IAsyncResult must come from BeginnatSa03. Passing one from a different operation
            // would not produce a natSa03 result.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void natSa03Async(Dorneno.Integrations.StUF.BG.v0310.natSa03 natSa031) {
            // This overload uses a null userState, as the single-argument overloads for the other
            // operations do.
            this.natSa03Async(natSa031, null);
        }
        
        /// <remarks/>
        public void natSa03Async(Dorneno.Integrations.StUF.BG.v0310.natSa03 natSa031, object userState) {
            // The natSa03 completion delegate is created on first use and kept in its own field.
            if ((this.natSa03OperationCompleted == null)) {
                this.natSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnatSa03OperationCompleted);
            }
            // The request array has exactly one element, matching the single bare body parameter.
            this.InvokeAsync("natSa03", new object[] {
                        natSa031}, this.natSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// This completion handler is wired up only through natSa03Async. It is not reached by the
        /// Begin/End or synchronous paths.
        /// </summary>
        private void OnnatSa03OperationCompleted(object arg) {
            if ((this.natSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, so a handler shared by several proxies can
                // tell which one completed.
                this.natSa03Completed(this, new natSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht nnpLk01([System.Xml.Serialization.XmlElementAttribute("nnpLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.NNPLk01 nnpLk011) {
            // nnpLk01 uses the same contract shape as the nat operations but with an NNPLk01
            // request. The response is still a Bv03Bericht.
            object[] results = this.Invoke("nnpLk01", new object[] {
                        nnpLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginnnpLk01(Dorneno.Integrations.StUF.BG.v0310.NNPLk01 nnpLk011, System.AsyncCallback callback, object asyncState) {
            // Completion is signalled through the callback and the returned handle. No Completed
            // event is raised on this path.
            return this.BeginInvoke("nnpLk01", new object[] {
                        nnpLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnnpLk01(System.IAsyncResult asyncResult) {
            // This is where nnpLk01 faults surface for the Begin/End pattern.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void nnpLk01Async(Dorneno.Integrations.StUF.BG.v0310.NNPLk01 nnpLk011) {
            // This is the null-state shortcut for nnpLk01Async.
            this.nnpLk01Async(nnpLk011, null);
        }
        
        /// <remarks/>
        public void nnpLk01Async(Dorneno.Integrations.StUF.BG.v0310.NNPLk01 nnpLk011, object userState) {
            // The delegate stays null until the first nnpLk01Async call.
            if ((this.nnpLk01OperationCompleted == null)) {
                this.nnpLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnnpLk01OperationCompleted);
            }
            // The base class runs the call and posts completion to nnpLk01OperationCompleted.
            this.InvokeAsync("nnpLk01", new object[] {
                        nnpLk011}, this.nnpLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler runs once per finished nnpLk01Async call.
        /// </summary>
        private void OnnnpLk01OperationCompleted(object arg) {
            if ((this.nnpLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error are forwarded unchanged, so a handler sees exactly what the
                // base class reported.
                this.nnpLk01Completed(this, new nnpLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht nnpSa01([System.Xml.Serialization.XmlElementAttribute("nnpSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.NNPSa01 nnpSa011) {
            // nnpSa01 sends an NNPSa01 body element and blocks until the Bv03Bericht reply
            // arrives.
            object[] results = this.Invoke("nnpSa01", new object[] {
                        nnpSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginnnpSa01(Dorneno.Integrations.StUF.BG.v0310.NNPSa01 nnpSa011, System.AsyncCallback callback, object asyncState) {
            // This is the Begin half for nnpSa01. Every call should be paired with EndnnpSa01 to
            // collect the result or the exception.
            return this.BeginInvoke("nnpSa01", new object[] {
                        nnpSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndnnpSa01(System.IAsyncResult asyncResult) {
            // This unpacks the single Bv03Bericht from the completed call, or throws its fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void nnpSa01Async(Dorneno.Integrations.StUF.BG.v0310.NNPSa01 nnpSa011) {
            // The shortcut passes null as the user state.
            this.nnpSa01Async(nnpSa011, null);
        }
        
        /// <remarks/>
        public void nnpSa01Async(Dorneno.Integrations.StUF.BG.v0310.NNPSa01 nnpSa011, object userState) {
            // The nnpSa01 delegate is reused across calls once it is set.
            if ((this.nnpSa01OperationCompleted == null)) {
                this.nnpSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnnpSa01OperationCompleted);
            }
            // This is the last of the event-based calls in this part. Its completion routes only
            // to nnpSa01Completed.
            this.InvokeAsync("nnpSa01", new object[] {
                        nnpSa011}, this.nnpSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// This adapts the untyped completion data for nnpSa01 subscribers.
        /// </summary>
        private void OnnnpSa01OperationCompleted(object arg) {
            if ((this.nnpSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args give handlers the Bv03Bericht, or the error, together with the
                // caller's userState.
                this.nnpSa01Completed(this, new nnpSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
