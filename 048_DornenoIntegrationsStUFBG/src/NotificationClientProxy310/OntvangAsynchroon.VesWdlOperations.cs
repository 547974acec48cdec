#pragma warning disable 1591
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vesSa01([System.Xml.Serialization.XmlElementAttribute("vesSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] VESSa01 vesSa011) {
            // The string passed to Invoke is matched against this method's name to find its SOAP
            // attributes, so renaming the method means changing the string too. The call blocks
            // until the reply arrives, and a SOAP fault surfaces as an exception.
            object[] results = this.Invoke("vesSa01", new object[] {
                        vesSa011});
            // Under bare style the body holds one element, so the reply comes back as a one-item
            // array; slot 0 is the deserialized Bv03Bericht.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvesSa01(VESSa01 vesSa011, System.AsyncCallback callback, object asyncState) {
            // Returns at once; callback runs when the exchange ends, and asyncState is handed back
            // through the returned IAsyncResult.
            return this.BeginInvoke("vesSa01", new object[] {
                        vesSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvesSa01(System.IAsyncResult asyncResult) {
            // Takes the IAsyncResult from BeginvesSa01, waits if the call is still running, and
            // throws any error the request hit.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vesSa01Async(VESSa01 vesSa011) {
            // Shorthand that starts the call with no user state.
            this.vesSa01Async(vesSa011, null);
        }
        
        /// <remarks/>
        public void vesSa01Async(VESSa01 vesSa011, object userState) {
            // The delegate is built only the first time and kept, so later calls reuse one
            // callback instead of allocating a new one.
            if ((this.vesSa01OperationCompleted == null)) {
                this.vesSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvesSa01OperationCompleted);
            }
            // Starts the request and returns at once; on completion the delegate is invoked
            // through the caller's synchronization context, so handlers can run on the thread that
            // started the call.
            this.InvokeAsync("vesSa01", new object[] {
                        vesSa011}, this.vesSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs that InvokeAsync passes to the delegate set up in
        /// vesSa01Async.
        /// </summary>
        private void OnvesSa01OperationCompleted(object arg) {
            // With no subscriber the result and any error are dropped without notice.
            if ((this.vesSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied as they are; reading the
                // typed result is left to vesSa01CompletedEventArgs.
                this.vesSa01Completed(this, new vesSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vesSa03([System.Xml.Serialization.XmlElementAttribute("vesSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] vesSa03 vesSa031) {
            // Same flow as vesSa01, but the body element is vesSa03 and its type is the vesSa03
            // class, not VESSa01.
            object[] results = this.Invoke("vesSa03", new object[] {
                        vesSa031});
            // The reply element and namespace are the same as for every operation in this class,
            // so the cast target is always Bv03Bericht.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvesSa03(vesSa03 vesSa031, System.AsyncCallback callback, object asyncState) {
            // The method name string must match vesSa03 for the framework to find the right SOAP
            // action.
            return this.BeginInvoke("vesSa03", new object[] {
                        vesSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvesSa03(System.IAsyncResult asyncResult) {
            // Must get the IAsyncResult returned by BeginvesSa03, not one from another operation's
            // Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vesSa03Async(vesSa03 vesSa031) {
            // Passes null as user state to the full overload.
            this.vesSa03Async(vesSa031, null);
        }
        
        /// <remarks/>
        public void vesSa03Async(vesSa03 vesSa031, object userState) {
            // Lazy one-time setup of this operation's own completion delegate, kept apart from the
            // other operations' delegates.
            if ((this.vesSa03OperationCompleted == null)) {
                this.vesSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvesSa03OperationCompleted);
            }
            // Results are routed to OnvesSa03OperationCompleted, which raises vesSa03Completed.
            this.InvokeAsync("vesSa03", new object[] {
                        vesSa031}, this.vesSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished vesSa03Async call, including failed or cancelled ones.
        /// </summary>
        private void OnvesSa03OperationCompleted(object arg) {
            if ((this.vesSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An error or cancellation is not thrown here; handlers have to check Error and
                // Cancelled on the event args.
                this.vesSa03Completed(this, new vesSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vesSh01([System.Xml.Serialization.XmlElementAttribute("vesSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] vesSh01 vesSh011) {
            // vesSh01 follows the same pattern, with a vesSh01 element in the bg 0310 namespace as
            // the body.
            object[] results = this.Invoke("vesSh01", new object[] {
                        vesSh011});
            // Slot 0 holds the single bare reply element.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvesSh01(vesSh01 vesSh011, System.AsyncCallback callback, object asyncState) {
            // asyncState is handed back unchanged to the caller's callback.
            return this.BeginInvoke("vesSh01", new object[] {
                        vesSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvesSh01(System.IAsyncResult asyncResult) {
            // Throws here if the request started by BeginvesSh01 failed.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vesSh01Async(vesSh01 vesSh011) {
            // Starts the call with null user state.
            this.vesSh01Async(vesSh011, null);
        }
        
        /// <remarks/>
        public void vesSh01Async(vesSh01 vesSh011, object userState) {
            // One delegate per operation, created only on the first Async call.
            if ((this.vesSh01OperationCompleted == null)) {
                this.vesSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvesSh01OperationCompleted);
            }
            // The userState given here comes back unchanged in the completed event.
            this.InvokeAsync("vesSh01", new object[] {
                        vesSh011}, this.vesSh01OperationCompleted, userState);
        }
        
        private void OnvesSh01OperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.vesSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw result array goes to vesSh01CompletedEventArgs, which reads the
                // Bv03Bericht out of it.
                this.vesSh01Completed(this, new vesSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vesSh03([System.Xml.Serialization.XmlElementAttribute("vesSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] vesSh03 vesSh031) {
            // vesSh03 sends a vesSh03 element; the reply type is still Bv03Bericht.
            object[] results = this.Invoke("vesSh03", new object[] {
                        vesSh031});
            // The cast relies on the single reply element mapping to Bv03Bericht.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvesSh03(vesSh03 vesSh031, System.AsyncCallback callback, object asyncState) {
            // Pair each Begin with one EndvesSh03 call to collect the result or error.
            return this.BeginInvoke("vesSh03", new object[] {
                        vesSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvesSh03(System.IAsyncResult asyncResult) {
            // Blocks until the exchange ends if it has not already.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vesSh03Async(vesSh03 vesSh031) {
            // Forwards to the two-argument overload with no user state.
            this.vesSh03Async(vesSh031, null);
        }
        
        /// <remarks/>
        public void vesSh03Async(vesSh03 vesSh031, object userState) {
            if ((this.vesSh03OperationCompleted == null)) {
                // The delegate is kept in a field so repeat calls reuse it.
                this.vesSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvesSh03OperationCompleted);
            }
            // Returns without waiting; the result arrives through vesSh03Completed.
            this.InvokeAsync("vesSh03", new object[] {
                        vesSh031}, this.vesSh03OperationCompleted, userState);
        }
        
        private void OnvesSh03OperationCompleted(object arg) {
            if ((this.vesSh03Completed != null)) {
                // The cast is valid because InvokeAsync always passes InvokeCompletedEventArgs to
                // this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vesSh03Completed(this, new vesSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wdlLk01([System.Xml.Serialization.XmlElementAttribute("wdlLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WDLLk01 wdlLk011) {
            // wdlLk01 sends a WDLLk01 message under the wdlLk01 element name and uses the same
            // Invoke path as the ves operations.
            object[] results = this.Invoke("wdlLk01", new object[] {
                        wdlLk011});
            // The reply is read from slot 0, as in the other operations.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwdlLk01(WDLLk01 wdlLk011, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; finish it with EndwdlLk01.
            return this.BeginInvoke("wdlLk01", new object[] {
                        wdlLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwdlLk01(System.IAsyncResult asyncResult) {
            // Waits for and unpacks the result of the matching BeginwdlLk01 call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wdlLk01Async(WDLLk01 wdlLk011) {
            // Passes null as user state to the two-argument wdlLk01Async overload.
            this.wdlLk01Async(wdlLk011, null);
        }
    }
}

#pragma warning restore 1591
