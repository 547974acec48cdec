/*
 * Sends SOAP requests for five operations of one service, and each operation reads a single
 * Bv03Bericht reply. Every operation runs through the transport of the SoapHttpClientProtocol base
 * class in up to three styles: a blocking call through Invoke, a Begin/End pair through
 * BeginInvoke and EndInvoke, and an event-based call through InvokeAsync. tdlLk01 has only an End
 * method and the event-based pair, while tdlSa01, tdlSa03, tdlSh01 and tdlSh03 have all three
 * styles. For the event-based style, each operation caches one SendOrPostCallback in a field, and
 * that callback routes completion to a private handler that raises the operation's Completed
 * event. A Begin call must be paired with its End call, because End is where the reply is read and
 * where any failure is thrown.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Xml.Serialization;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Takes the IAsyncResult from a BeginInvoke call for "tdlLk01" and blocks until that call
        /// has finished.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtdlLk01(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any transport or SOAP fault raised during the call, so errors
            // from the Begin side appear here rather than in the callback.
            object[] results = this.EndInvoke(asyncResult);
            // The reply sits at index 0 of the returned values; if that slot holds any other type,
            // the cast throws InvalidCastException.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <summary>
        /// Passes null as the user state, so every completion from this overload carries the same
        /// UserState and cannot be told apart by it.
        /// </summary>
        public void tdlLk01Async(Dorneno.Integrations.StUF.BG.v0310.TDLLk01 tdlLk011) {
            this.tdlLk01Async(tdlLk011, null);
        }

        /// <summary>
        /// userState comes back unchanged in the event args, which lets a caller with several
        /// pending calls match each completion to its request.
        /// </summary>
        public void tdlLk01Async(Dorneno.Integrations.StUF.BG.v0310.TDLLk01 tdlLk011, object userState) {
            // The delegate is built on the first event-based call and kept in the field, so later
            // calls reuse the same instance.
            if ((this.tdlLk01OperationCompleted == null)) {
                this.tdlLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OntdlLk01OperationCompleted);
            }
            // The single request object goes in a one-element array because the base class takes
            // parameters in method-parameter order, and the name string must match the operation's
            // method name so the base class can find its SOAP binding.
            this.InvokeAsync("tdlLk01", new object[] {
                        tdlLk011}, this.tdlLk01OperationCompleted, userState);
        }

        /// <summary>
        /// Runs in the synchronization context that InvokeAsync captured when the call started, for
        /// example a UI thread, instead of on the network thread.
        /// </summary>
        private void OntdlLk01OperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any Error, so a failed call
            // goes unnoticed unless someone listens.
            if ((this.tdlLk01Completed != null)) {
                // The base class passes its InvokeCompletedEventArgs as the single state object,
                // which is why the plain object argument can be cast back.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation's own
                // event args, and the event is raised with this proxy as sender.
                this.tdlLk01Completed(this, new tdlLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tdlSa01([System.Xml.Serialization.XmlElementAttribute("tdlSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.TDLSa01 tdlSa011) {
            // Blocks until the reply arrives. With Bare style and Literal use, tdlSa011 is
            // serialized directly as the body element named by its XmlElement attribute, with no
            // wrapper element, and a SOAP fault is thrown as an exception.
            object[] results = this.Invoke("tdlSa01", new object[] {
                        tdlSa011});
            // The Bv03Bericht element named by the return attribute is deserialized into slot 0.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintdlSa01(Dorneno.Integrations.StUF.BG.v0310.TDLSa01 tdlSa011, System.AsyncCallback callback, object asyncState) {
            // Returns at once. callback runs on completion with asyncState available as the
            // result's AsyncState, and it should call EndtdlSa01 to get the reply or the error.
            return this.BeginInvoke("tdlSa01", new object[] {
                        tdlSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtdlSa01(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult that BegintdlSa01 returned, and it blocks if that call
            // is still running.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void tdlSa01Async(Dorneno.Integrations.StUF.BG.v0310.TDLSa01 tdlSa011) {
            // Same as the two-argument overload, but with a null user state.
            this.tdlSa01Async(tdlSa011, null);
        }
        
        /// <remarks/>
        public void tdlSa01Async(Dorneno.Integrations.StUF.BG.v0310.TDLSa01 tdlSa011, object userState) {
            // Lazy creation here works the same way as for tdlLk01, with one cached delegate per
            // operation.
            if ((this.tdlSa01OperationCompleted == null)) {
                this.tdlSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OntdlSa01OperationCompleted);
            }
            // The reply reaches subscribers only through tdlSa01Completed, because this method
            // returns nothing.
            this.InvokeAsync("tdlSa01", new object[] {
                        tdlSa011}, this.tdlSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Each operation has its own handler and event, so tdlSa01 completions never raise another
        /// operation's event.
        /// </summary>
        private void OntdlSa01OperationCompleted(object arg) {
            if ((this.tdlSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tdlSa01Completed(this, new tdlSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tdlSa03([System.Xml.Serialization.XmlElementAttribute("tdlSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.tdlSa03 tdlSa031) {
            // The parameter type is tdlSa03 rather than a TDL-prefixed class, but the request is
            // still serialized as the tdlSa03 body element in the sector namespace.
            object[] results = this.Invoke("tdlSa03", new object[] {
                        tdlSa031});
            // The reply type is the same Bv03Bericht as for the other operations, so callers can
            // handle every reply with shared code.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintdlSa03(Dorneno.Integrations.StUF.BG.v0310.tdlSa03 tdlSa031, System.AsyncCallback callback, object asyncState) {
            // The array passed here must match what Invoke would get, one element holding the
            // request, so the binding the base class looks up by the "tdlSa03" name applies to
            // both paths.
            return this.BeginInvoke("tdlSa03", new object[] {
                        tdlSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtdlSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void tdlSa03Async(Dorneno.Integrations.StUF.BG.v0310.tdlSa03 tdlSa031) {
            this.tdlSa03Async(tdlSa031, null);
        }
        
        /// <remarks/>
        public void tdlSa03Async(Dorneno.Integrations.StUF.BG.v0310.tdlSa03 tdlSa031, object userState) {
            // Checking for null before assigning means a callback set earlier in the field is kept
            // rather than replaced.
            if ((this.tdlSa03OperationCompleted == null)) {
                this.tdlSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OntdlSa03OperationCompleted);
            }
            this.InvokeAsync("tdlSa03", new object[] {
                        tdlSa031}, this.tdlSa03OperationCompleted, userState);
        }
        
        private void OntdlSa03OperationCompleted(object arg) {
            if ((this.tdlSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the outcome from tdlSa03CompletedEventArgs and should check
                // Error and Cancelled before using Results.
                this.tdlSa03Completed(this, new tdlSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tdlSh01([System.Xml.Serialization.XmlElementAttribute("tdlSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.tdlSh01 tdlSh011) {
            // A fault returned by the service surfaces here as an exception instead of a value in
            // results.
            object[] results = this.Invoke("tdlSh01", new object[] {
                        tdlSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintdlSh01(Dorneno.Integrations.StUF.BG.v0310.tdlSh01 tdlSh011, System.AsyncCallback callback, object asyncState) {
            // Follows the same Begin pattern, and EndtdlSh01 must later be called with the
            // returned IAsyncResult to collect the reply.
            return this.BeginInvoke("tdlSh01", new object[] {
                        tdlSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtdlSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void tdlSh01Async(Dorneno.Integrations.StUF.BG.v0310.tdlSh01 tdlSh011) {
            this.tdlSh01Async(tdlSh011, null);
        }
        
        /// <remarks/>
        public void tdlSh01Async(Dorneno.Integrations.StUF.BG.v0310.tdlSh01 tdlSh011, object userState) {
            if ((this.tdlSh01OperationCompleted == null)) {
                this.tdlSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OntdlSh01OperationCompleted);
            }
            // Starts the call and returns immediately. The outcome arrives later through
            // OntdlSh01OperationCompleted, which is posted in the caller's context.
            this.InvokeAsync("tdlSh01", new object[] {
                        tdlSh011}, this.tdlSh01OperationCompleted, userState);
        }
        
        private void OntdlSh01OperationCompleted(object arg) {
            if ((this.tdlSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An event raised after a failed call still carries invokeArgs.Results, so
                // subscribers must look at Error first.
                this.tdlSh01Completed(this, new tdlSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tdlSh03([System.Xml.Serialization.XmlElementAttribute("tdlSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.tdlSh03 tdlSh031) {
            // Blocking request for tdlSh03, serialized the same way as the other operations
            // through Bare style and Literal use.
            object[] results = this.Invoke("tdlSh03", new object[] {
                        tdlSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintdlSh03(Dorneno.Integrations.StUF.BG.v0310.tdlSh03 tdlSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("tdlSh03", new object[] {
                        tdlSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtdlSh03(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the Begin call, and if the call is still running it waits
            // for it to finish.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void tdlSh03Async(Dorneno.Integrations.StUF.BG.v0310.tdlSh03 tdlSh031) {
            this.tdlSh03Async(tdlSh031, null);
        }
        
        /// <remarks/>
        public void tdlSh03Async(Dorneno.Integrations.StUF.BG.v0310.tdlSh03 tdlSh031, object userState) {
            if ((this.tdlSh03OperationCompleted == null)) {
                this.tdlSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OntdlSh03OperationCompleted);
            }
            // userState and the cached callback are handed to InvokeAsync, which carries them
            // through to the completion handler.
            this.InvokeAsync("tdlSh03", new object[] {
                        tdlSh031}, this.tdlSh03OperationCompleted, userState);
        }
        
        private void OntdlSh03OperationCompleted(object arg) {
            if ((this.tdlSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raising the event last, after the args are built, means subscribers always get a
                // complete args object.
                this.tdlSh03Completed(this, new tdlSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
