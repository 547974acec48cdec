/*
 * Sends StUF BG 0310 request messages over SOAP and returns each reply as a Bv03Bericht. The
 * operations wykSh01, wykSh03, zkrLk01 and zkrSa01 each come in three calling styles, and wykSa03
 * has the asynchronous two. The styles are a blocking call through Invoke, a Begin/End pair
 * through BeginInvoke and EndInvoke, and an event-based call through InvokeAsync. Every style
 * passes the operation name as a string and the request wrapped in a one-element array. For the
 * event style, a cached SendOrPostCallback per operation turns the framework's completion
 * arguments into that operation's Completed event.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    
    
    /// <remarks/>
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginwykSa03(Dorneno.Integrations.StUF.BG.v0310.wykSa03 wykSa031, System.AsyncCallback callback, object asyncState) {
            // The string must match the name of a proxy method carrying the SOAP attributes,
            // because the protocol looks up the operation's metadata by that name. The callback
            // and asyncState are handed through unchanged to the caller's completion handling.
            return this.BeginInvoke("wykSa03", new object[] {
                        wykSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwykSa03(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call started by BeginwykSa03 if it is still running, and it
            // rethrows any SOAP fault or transport error raised during that call.
            object[] results = this.EndInvoke(asyncResult);
            // The response message holds a single return value, so the reply object is always at
            // index 0.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void wykSa03Async(Dorneno.Integrations.StUF.BG.v0310.wykSa03 wykSa031) {
            // Passing null as userState gives the call no caller-supplied token, so CancelAsync
            // cannot single it out later.
            this.wykSa03Async(wykSa031, null);
        }
        
        /// <remarks/>
        public void wykSa03Async(Dorneno.Integrations.StUF.BG.v0310.wykSa03 wykSa031, object userState) {
            // The delegate is built on the first call only and then reused, so repeated calls do
            // not allocate a new callback each time.
            if ((this.wykSa03OperationCompleted == null)) {
                this.wykSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwykSa03OperationCompleted);
            }
            // InvokeAsync returns at once, and the completion is later posted through the callback
            // on the synchronization context captured at this point, for example the UI thread.
            this.InvokeAsync("wykSa03", new object[] {
                        wykSa031}, this.wykSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call finishes, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnwykSa03OperationCompleted(object arg) {
            // With no handler subscribed, the outcome is dropped, and that includes any error, so
            // the caller never sees it.
            if ((this.wykSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed along with Error, Cancelled and UserState, so a
                // handler can tell a fault or cancellation apart from a real reply before it reads
                // the result.
                this.wykSa03Completed(this, new wykSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wykSh01([System.Xml.Serialization.XmlElementAttribute("wykSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wykSh01 wykSh011) {
            // With the Bare style, the wykSh01 object itself becomes the body element, under the
            // name and namespace set on the parameter, with no wrapper element around it. This
            // call blocks until the reply arrives or a fault is thrown.
            object[] results = this.Invoke("wykSh01", new object[] {
                        wykSh011});
            // The return attribute maps the reply body element Bv03Bericht in the StUF0301
            // namespace, so that element arrives deserialized at index 0.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwykSh01(Dorneno.Integrations.StUF.BG.v0310.wykSh01 wykSh011, System.AsyncCallback callback, object asyncState) {
            // Starts the same wykSh01 exchange without blocking, and the matching EndwykSh01 must
            // then be called with the returned IAsyncResult.
            return this.BeginInvoke("wykSh01", new object[] {
                        wykSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwykSh01(System.IAsyncResult asyncResult) {
            // If the server returned a fault, it surfaces here as an exception and not at
            // BeginwykSh01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wykSh01Async(Dorneno.Integrations.StUF.BG.v0310.wykSh01 wykSh011) {
            // Uses the null-userState overload, just as the wykSa03 pair does.
            this.wykSh01Async(wykSh011, null);
        }
        
        /// <remarks/>
        public void wykSh01Async(Dorneno.Integrations.StUF.BG.v0310.wykSh01 wykSh011, object userState) {
            // The callback field for wykSh01 is filled in on first use, so it is still null before
            // any asynchronous wykSh01 call.
            if ((this.wykSh01OperationCompleted == null)) {
                this.wykSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwykSh01OperationCompleted);
            }
            // The userState given here comes back unchanged in the Completed event arguments,
            // which lets a caller match replies to overlapping requests.
            this.InvokeAsync("wykSh01", new object[] {
                        wykSh011}, this.wykSh01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework's InvokeCompletedEventArgs into the wykSh01-specific argument
        /// type.
        /// </summary>
        private void OnwykSh01OperationCompleted(object arg) {
            if ((this.wykSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wykSh01Completed(this, new wykSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wykSh03([System.Xml.Serialization.XmlElementAttribute("wykSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wykSh03 wykSh031) {
            // Same bare document-literal mapping as wykSh01, but the request element is named
            // wykSh03. The reply element is still Bv03Bericht.
            object[] results = this.Invoke("wykSh03", new object[] {
                        wykSh031});
            // The cast fails if the deserialized reply is not a Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwykSh03(Dorneno.Integrations.StUF.BG.v0310.wykSh03 wykSh031, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke uses the same metadata lookup as Invoke, so renaming the string without
            // the method breaks both the synchronous and asynchronous paths.
            return this.BeginInvoke("wykSh03", new object[] {
                        wykSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwykSh03(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult produced by BeginwykSh03 and no other, since EndInvoke
            // reads the pending call from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wykSh03Async(Dorneno.Integrations.StUF.BG.v0310.wykSh03 wykSh031) {
            // Forwards to the two-argument overload with null as the state.
            this.wykSh03Async(wykSh031, null);
        }
        
        /// <remarks/>
        public void wykSh03Async(Dorneno.Integrations.StUF.BG.v0310.wykSh03 wykSh031, object userState) {
            // The check-then-assign runs on the calling thread, and it creates the wykSh03
            // callback at most once in normal single-threaded use.
            if ((this.wykSh03OperationCompleted == null)) {
                this.wykSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwykSh03OperationCompleted);
            }
            // Only the wykSh03 callback is given here, so completions are never routed to another
            // operation's event.
            this.InvokeAsync("wykSh03", new object[] {
                        wykSh031}, this.wykSh03OperationCompleted, userState);
        }
        
        /// <summary>
        /// The argument arrives as object because SendOrPostCallback is untyped, so it is cast back
        /// to InvokeCompletedEventArgs.
        /// </summary>
        private void OnwykSh03OperationCompleted(object arg) {
            if ((this.wykSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wykSh03Completed(this, new wykSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht zkrLk01([System.Xml.Serialization.XmlElementAttribute("zkrLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ZKRLk01 zkrLk011) {
            // The request type is ZKRLk01, but the body element is serialized under the lower-case
            // name zkrLk01 in the bg 0310 namespace, as the parameter attribute states.
            object[] results = this.Invoke("zkrLk01", new object[] {
                        zkrLk011});
            // Even though this request uses a different message type, the reply is the same
            // Bv03Bericht as for the other operations.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzkrLk01(Dorneno.Integrations.StUF.BG.v0310.ZKRLk01 zkrLk011, System.AsyncCallback callback, object asyncState) {
            // Wraps the ZKRLk01 request in the same one-element argument array that the
            // synchronous call uses.
            return this.BeginInvoke("zkrLk01", new object[] {
                        zkrLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndzkrLk01(System.IAsyncResult asyncResult) {
            // Blocks the calling thread if the zkrLk01 exchange has not finished yet.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void zkrLk01Async(Dorneno.Integrations.StUF.BG.v0310.ZKRLk01 zkrLk011) {
            // Convenience overload for callers that do not need a state token.
            this.zkrLk01Async(zkrLk011, null);
        }
        
        /// <remarks/>
        public void zkrLk01Async(Dorneno.Integrations.StUF.BG.v0310.ZKRLk01 zkrLk011, object userState) {
            // The zkrLk01 callback is created lazily, following the same pattern as the other
            // operations.
            if ((this.zkrLk01OperationCompleted == null)) {
                this.zkrLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzkrLk01OperationCompleted);
            }
            // Starts the zkrLk01 exchange in the background and returns before any reply arrives.
            this.InvokeAsync("zkrLk01", new object[] {
                        zkrLk011}, this.zkrLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises zkrLk01Completed with the outcome, whether the call succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void OnzkrLk01OperationCompleted(object arg) {
            if ((this.zkrLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zkrLk01Completed(this, new zkrLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht zkrSa01([System.Xml.Serialization.XmlElementAttribute("zkrSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ZKRSa01 zkrSa011) {
            // The ZKRSa01 object is sent as the bare zkrSa01 body element. This operation is the
            // last one here to follow the blocking Invoke pattern.
            object[] results = this.Invoke("zkrSa01", new object[] {
                        zkrSa011});
            // Index 0 holds the deserialized Bv03Bericht reply element.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzkrSa01(Dorneno.Integrations.StUF.BG.v0310.ZKRSa01 zkrSa011, System.AsyncCallback callback, object asyncState) {
            // Pairs with EndzkrSa01, and the asyncState is available later from the returned
            // IAsyncResult.
            return this.BeginInvoke("zkrSa01", new object[] {
                        zkrSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndzkrSa01(System.IAsyncResult asyncResult) {
            // Any fault from the zkrSa01 call is rethrown here, when the result is collected.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void zkrSa01Async(Dorneno.Integrations.StUF.BG.v0310.ZKRSa01 zkrSa011) {
            // Passes null as the state, so this call cannot be told apart from other untokened
            // zkrSa01 calls.
            this.zkrSa01Async(zkrSa011, null);
        }
        
        /// <remarks/>
        public void zkrSa01Async(Dorneno.Integrations.StUF.BG.v0310.ZKRSa01 zkrSa011, object userState) {
            // Builds the zkrSa01 completion callback only on the first asynchronous call.
            if ((this.zkrSa01OperationCompleted == null)) {
                this.zkrSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzkrSa01OperationCompleted);
            }
            // The completion is raised on the captured synchronization context, so handlers must
            // not assume they run on a thread-pool thread.
            this.InvokeAsync("zkrSa01", new object[] {
                        zkrSa011}, this.zkrSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// If zkrSa01Completed has no subscribers, the reply or error from the call is discarded.
        /// </summary>
        private void OnzkrSa01OperationCompleted(object arg) {
            if ((this.zkrSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zkrSa01Completed(this, new zkrSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
