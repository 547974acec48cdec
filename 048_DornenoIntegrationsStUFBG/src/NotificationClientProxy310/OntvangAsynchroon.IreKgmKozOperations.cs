/*
 * Sends five StUF BG 0310 messages to a SOAP service and hands back the Bv03Bericht element that
 * each reply carries. Every operation gets a blocking call through Invoke and a Begin/End pair
 * through BeginInvoke and EndInvoke. The first four also get an event-based form: InvokeAsync
 * reports to a SendOrPostCallback that is built once and kept in a field, and that callback raises
 * the matching Completed event. The attributes on each blocking method set the SOAP action, the
 * body element name and the namespaces used on the wire by all the other forms of that operation.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht ireSh03([System.Xml.Serialization.XmlElementAttribute("ireSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ireSh03 ireSh031) {
            // Because the style is Bare and the use is Literal, the argument goes straight into
            // the SOAP body as an ireSh03 element in the bg/0310 namespace, with no wrapper
            // element. Invoke blocks until the reply arrives. A SOAP fault comes back as a thrown
            // exception, not as a result.
            object[] results = this.Invoke("ireSh03", new object[] {
                        ireSh031});
            // The reply has one return part, so results holds a single entry. The cast throws if
            // that entry is not a Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginireSh03(Dorneno.Integrations.StUF.BG.v0310.ireSh03 ireSh031, System.AsyncCallback callback, object asyncState) {
            // Reuses the "ireSh03" name, so the SOAP metadata on ireSh03 also governs this
            // request. The caller must later pass the returned IAsyncResult to EndireSh03 to get
            // the reply.
            return this.BeginInvoke("ireSh03", new object[] {
                        ireSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndireSh03(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call if it has not finished yet. Any failure from the
            // request, including a SOAP fault, is thrown here rather than in BeginireSh03.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void ireSh03Async(Dorneno.Integrations.StUF.BG.v0310.ireSh03 ireSh031) {
            // Passes a null userState, so the Completed handler cannot tell apart overlapping
            // calls made through this overload.
            this.ireSh03Async(ireSh031, null);
        }
        
        /// <remarks/>
        public void ireSh03Async(Dorneno.Integrations.StUF.BG.v0310.ireSh03 ireSh031, object userState) {
            // The delegate is created only on the first call and reused after that, so each later
            // call skips allocating a new one.
            if ((this.ireSh03OperationCompleted == null)) {
                this.ireSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnireSh03OperationCompleted);
            }
            // Returns at once. When the request ends, whether it succeeded, failed or was
            // cancelled, the saved callback runs through the synchronization context captured for
            // this call. On a UI thread that means the handler runs back on that thread.
            this.InvokeAsync("ireSh03", new object[] {
                        ireSh031}, this.ireSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// The argument is always the InvokeCompletedEventArgs that InvokeAsync builds, which is
        /// why the unchecked cast below holds.
        /// </summary>
        private void OnireSh03OperationCompleted(object arg) {
            // With no handler attached, the outcome is dropped, and that includes any error from
            // the request.
            if ((this.ireSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the raw results, error, cancel flag and userState into the typed args.
                // Reading the typed result is left to ireSh03CompletedEventArgs, so an error in
                // the request shows up there and not as an exception here.
                this.ireSh03Completed(this, new ireSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kgmLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kgmLk01([System.Xml.Serialization.XmlElementAttribute("kgmLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.KGMLk01 kgmLk011) {
            // Same flow as ireSh03, with the KGMLk01 object written as the bare body element
            // kgmLk01. The SOAP action is the one in the attribute above.
            object[] results = this.Invoke("kgmLk01", new object[] {
                        kgmLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginkgmLk01(Dorneno.Integrations.StUF.BG.v0310.KGMLk01 kgmLk011, System.AsyncCallback callback, object asyncState) {
            // Must be matched by a call to EndkgmLk01 with the returned IAsyncResult to get the
            // reply or any exception.
            return this.BeginInvoke("kgmLk01", new object[] {
                        kgmLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkgmLk01(System.IAsyncResult asyncResult) {
            // Blocks if the call is still running, and throws any failure from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void kgmLk01Async(Dorneno.Integrations.StUF.BG.v0310.KGMLk01 kgmLk011) {
            // A null userState leaves nothing to match this call in the handler.
            this.kgmLk01Async(kgmLk011, null);
        }
        
        /// <remarks/>
        public void kgmLk01Async(Dorneno.Integrations.StUF.BG.v0310.KGMLk01 kgmLk011, object userState) {
            // Built lazily once, then reused by every later kgmLk01Async call on this instance.
            if ((this.kgmLk01OperationCompleted == null)) {
                this.kgmLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkgmLk01OperationCompleted);
            }
            // Completion is reported through the saved callback, not returned. Results and errors
            // reach callers only via the kgmLk01Completed event.
            this.InvokeAsync("kgmLk01", new object[] {
                        kgmLk011}, this.kgmLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises kgmLk01Completed only when there is a subscriber. Otherwise the result and any
        /// error are silently discarded.
        /// </summary>
        private void OnkgmLk01OperationCompleted(object arg) {
            if ((this.kgmLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kgmLk01Completed(this, new kgmLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kgmSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kgmSa01([System.Xml.Serialization.XmlElementAttribute("kgmSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.KGMSa01 kgmSa011) {
            // Sends the KGMSa01 object as the bare kgmSa01 element. Invoke throws on a SOAP fault,
            // and the single reply element is cast to Bv03Bericht.
            object[] results = this.Invoke("kgmSa01", new object[] {
                        kgmSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginkgmSa01(Dorneno.Integrations.StUF.BG.v0310.KGMSa01 kgmSa011, System.AsyncCallback callback, object asyncState) {
            // Starts kgmSa01 without blocking. EndkgmSa01 must receive the returned IAsyncResult.
            return this.BeginInvoke("kgmSa01", new object[] {
                        kgmSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkgmSa01(System.IAsyncResult asyncResult) {
            // Waits if needed, then returns the reply's only element or throws the request's
            // failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void kgmSa01Async(Dorneno.Integrations.StUF.BG.v0310.KGMSa01 kgmSa011) {
            // Forwards with a null userState.
            this.kgmSa01Async(kgmSa011, null);
        }
        
        /// <remarks/>
        public void kgmSa01Async(Dorneno.Integrations.StUF.BG.v0310.KGMSa01 kgmSa011, object userState) {
            // Created once per instance and reused, like the other operations' completion
            // delegates.
            if ((this.kgmSa01OperationCompleted == null)) {
                this.kgmSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkgmSa01OperationCompleted);
            }
            this.InvokeAsync("kgmSa01", new object[] {
                        kgmSa011}, this.kgmSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion data in kgmSa01CompletedEventArgs and raises kgmSa01Completed
        /// if anyone is listening.
        /// </summary>
        private void OnkgmSa01OperationCompleted(object arg) {
            if ((this.kgmSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kgmSa01Completed(this, new kgmSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kgmSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kgmSa03([System.Xml.Serialization.XmlElementAttribute("kgmSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kgmSa03 kgmSa031) {
            // The parameter type here is the lower-case kgmSa03 class. It is still written as a
            // bare kgmSa03 element in the bg/0310 namespace.
            object[] results = this.Invoke("kgmSa03", new object[] {
                        kgmSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginkgmSa03(Dorneno.Integrations.StUF.BG.v0310.kgmSa03 kgmSa031, System.AsyncCallback callback, object asyncState) {
            // The result comes only from EndkgmSa03 with this IAsyncResult.
            return this.BeginInvoke("kgmSa03", new object[] {
                        kgmSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkgmSa03(System.IAsyncResult asyncResult) {
            // Throws any exception the request raised, and otherwise casts the single result to
            // Bv03Bericht.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void kgmSa03Async(Dorneno.Integrations.StUF.BG.v0310.kgmSa03 kgmSa031) {
            // Null userState, so handlers get no value to match the call with.
            this.kgmSa03Async(kgmSa031, null);
        }
        
        /// <remarks/>
        public void kgmSa03Async(Dorneno.Integrations.StUF.BG.v0310.kgmSa03 kgmSa031, object userState) {
            // Lazily creates the callback on first use and keeps it for later calls.
            if ((this.kgmSa03OperationCompleted == null)) {
                this.kgmSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkgmSa03OperationCompleted);
            }
            this.InvokeAsync("kgmSa03", new object[] {
                        kgmSa031}, this.kgmSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a kgmSa03Completed subscriber, the completion, including an error, has no
        /// effect.
        /// </summary>
        private void OnkgmSa03OperationCompleted(object arg) {
            if ((this.kgmSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kgmSa03Completed(this, new kgmSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kozLk01([System.Xml.Serialization.XmlElementAttribute("kozLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.KOZLk01 kozLk011) {
            // Sends the KOZLk01 object as the bare kozLk01 element. It blocks until the reply is
            // cast to Bv03Bericht or a fault is thrown.
            object[] results = this.Invoke("kozLk01", new object[] {
                        kozLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginkozLk01(Dorneno.Integrations.StUF.BG.v0310.KOZLk01 kozLk011, System.AsyncCallback callback, object asyncState) {
            // Besides the blocking kozLk01 call, this Begin/End pair is the way to run kozLk01
            // without blocking.
            return this.BeginInvoke("kozLk01", new object[] {
                        kozLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkozLk01(System.IAsyncResult asyncResult) {
            // Waits for the call to finish and rethrows its failure, or returns the single reply
            // element.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
    }
}
