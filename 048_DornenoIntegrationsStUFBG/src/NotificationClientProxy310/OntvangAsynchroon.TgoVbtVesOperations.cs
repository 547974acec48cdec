/*
 * A SOAP client proxy that sends StUF BG 0310 messages to a remote service and receives a
 * Bv03Bericht back for each one. Each operation can be called in three ways: a blocking call
 * through Invoke, a Begin/End pair built on BeginInvoke and EndInvoke, and an event-based Async
 * method whose completion comes back through a lazily created SendOrPostCallback and is raised as
 * a Completed event. The base SoapHttpClientProtocol does the XML serialization and HTTP
 * transport. Every path reads the service's answer from element 0 of the object array the base
 * class returns.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Finishes a call started by the matching begin method, so it needs the same IAsyncResult.
        /// EndInvoke rethrows any failure the call hit, and element 0 of its result array holds the
        /// deserialized Bv03Bericht.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtgoSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the Completed event cannot tell this call apart from other
        /// pending calls that also had no state.
        /// </summary>
        public void tgoSh03Async(Dorneno.Integrations.StUF.BG.v0310.tgoSh03 tgoSh031) {
            this.tgoSh03Async(tgoSh031, null);
        }
        
        public void tgoSh03Async(Dorneno.Integrations.StUF.BG.v0310.tgoSh03 tgoSh031, object userState) {
            // The callback delegate is created on the first async call and then reused by later
            // calls instead of being rebuilt each time.
            if ((this.tgoSh03OperationCompleted == null)) {
                this.tgoSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OntgoSh03OperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the completion callback is posted
            // to the synchronization context that was current when the call started, so handlers
            // can run on, for example, the UI thread.
            this.InvokeAsync("tgoSh03", new object[] {
                        tgoSh031}, this.tgoSh03OperationCompleted, userState);
        }
        
        private void OntgoSh03OperationCompleted(object arg) {
            // If nothing has subscribed to the event, the result and any error are dropped without
            // notice.
            if ((this.tgoSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied from the base-class arguments
                // unchanged. Results may not hold a usable answer when Error is set or Cancelled
                // is true.
                this.tgoSh03Completed(this, new tgoSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal with Bare parameter style means the argument is written directly as the
        /// SOAP body element, with no wrapper element around it. The first attribute argument is
        /// sent as the SOAPAction value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vbtLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht vbtLk01([System.Xml.Serialization.XmlElementAttribute("vbtLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.VBTLk01 vbtLk011) {
            // Invoke blocks until the HTTP response arrives and is deserialized, and it throws on
            // SOAP faults or transport errors. The array holds the return value first.
            object[] results = this.Invoke("vbtLk01", new object[] {
                        vbtLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// The returned IAsyncResult has to be passed to EndvbtLk01 to get the answer or to see any
        /// exception. The callback and asyncState are handed to the base class unchanged.
        /// </summary>
        public System.IAsyncResult BeginvbtLk01(Dorneno.Integrations.StUF.BG.v0310.VBTLk01 vbtLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vbtLk01", new object[] {
                        vbtLk011}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts element 0 to Bv03Bericht, following the return element mapping declared on
        /// vbtLk01.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndvbtLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void vbtLk01Async(Dorneno.Integrations.StUF.BG.v0310.VBTLk01 vbtLk011) {
            this.vbtLk01Async(vbtLk011, null);
        }
        
        /// <summary>
        /// Works the same way as the other Async methods: one delegate per operation, created once
        /// and reused, so each operation's completions go to its own event.
        /// </summary>
        public void vbtLk01Async(Dorneno.Integrations.StUF.BG.v0310.VBTLk01 vbtLk011, object userState) {
            if ((this.vbtLk01OperationCompleted == null)) {
                this.vbtLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvbtLk01OperationCompleted);
            }
            this.InvokeAsync("vbtLk01", new object[] {
                        vbtLk011}, this.vbtLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base-class arguments in the operation's own event-args type, which gives
        /// handlers access to the results.
        /// </summary>
        private void OnvbtLk01OperationCompleted(object arg) {
            if ((this.vbtLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vbtLk01Completed(this, new vbtLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation is declared the same way as vbtLk01 but has its own SOAPAction and
        /// request element name. The reply is mapped to the same Bv03Bericht element in the
        /// StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vbtSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht vbtSa01([System.Xml.Serialization.XmlElementAttribute("vbtSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.VBTSa01 vbtSa011) {
            // The operation name passed here has to match this method's name, because the base
            // class looks up the serialization mapping by that name.
            object[] results = this.Invoke("vbtSa01", new object[] {
                        vbtSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvbtSa01(Dorneno.Integrations.StUF.BG.v0310.VBTSa01 vbtSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vbtSa01", new object[] {
                        vbtSa011}, callback, asyncState);
        }
        
        /// <summary>
        /// Calling End more than once, or with a result from another operation, is not checked
        /// here. That case is left to EndInvoke.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndvbtSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void vbtSa01Async(Dorneno.Integrations.StUF.BG.v0310.VBTSa01 vbtSa011) {
            this.vbtSa01Async(vbtSa011, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the Completed event args, so callers can match a
        /// completion to the call that started it.
        /// </summary>
        public void vbtSa01Async(Dorneno.Integrations.StUF.BG.v0310.VBTSa01 vbtSa011, object userState) {
            if ((this.vbtSa01OperationCompleted == null)) {
                this.vbtSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvbtSa01OperationCompleted);
            }
            this.InvokeAsync("vbtSa01", new object[] {
                        vbtSa011}, this.vbtSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the posted context, not on the thread that did the network work.
        /// </summary>
        private void OnvbtSa01OperationCompleted(object arg) {
            if ((this.vbtSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vbtSa01Completed(this, new vbtSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter type is named vbtSa03, the same as the operation itself. The request
        /// element uses that name in the sector bg 0310 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vbtSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht vbtSa03([System.Xml.Serialization.XmlElementAttribute("vbtSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.vbtSa03 vbtSa031) {
            // A failure here reaches the caller as an exception. No Bv03Bericht is returned in
            // that case.
            object[] results = this.Invoke("vbtSa03", new object[] {
                        vbtSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvbtSa03(Dorneno.Integrations.StUF.BG.v0310.vbtSa03 vbtSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vbtSa03", new object[] {
                        vbtSa031}, callback, asyncState);
        }
        
        /// <summary>
        /// The cast expects the first result to be a Bv03Bericht. Any other type would throw
        /// InvalidCastException.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndvbtSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void vbtSa03Async(Dorneno.Integrations.StUF.BG.v0310.vbtSa03 vbtSa031) {
            this.vbtSa03Async(vbtSa031, null);
        }
        
        /// <summary>
        /// The callback for vbtSa03 is kept apart from those of the other operations, so each
        /// completion raises only the vbtSa03Completed event.
        /// </summary>
        public void vbtSa03Async(Dorneno.Integrations.StUF.BG.v0310.vbtSa03 vbtSa031, object userState) {
            if ((this.vbtSa03OperationCompleted == null)) {
                this.vbtSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvbtSa03OperationCompleted);
            }
            this.InvokeAsync("vbtSa03", new object[] {
                        vbtSa031}, this.vbtSa03OperationCompleted, userState);
        }
        
        private void OnvbtSa03OperationCompleted(object arg) {
            if ((this.vbtSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vbtSa03Completed(this, new vbtSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The vesLk01 operation follows the same pattern as the vbt operations and also returns a
        /// Bv03Bericht.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht vesLk01([System.Xml.Serialization.XmlElementAttribute("vesLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.VESLk01 vesLk011) {
            object[] results = this.Invoke("vesLk01", new object[] {
                        vesLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// The begin method does not block. The request is sent while the caller goes on, and the
        /// answer is collected with EndvesLk01.
        /// </summary>
        public System.IAsyncResult BeginvesLk01(Dorneno.Integrations.StUF.BG.v0310.VESLk01 vesLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vesLk01", new object[] {
                        vesLk011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndvesLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void vesLk01Async(Dorneno.Integrations.StUF.BG.v0310.VESLk01 vesLk011) {
            this.vesLk01Async(vesLk011, null);
        }
        
        /// <summary>
        /// Calling this twice before the first call finishes starts two separate requests, and both
        /// report through the same event.
        /// </summary>
        public void vesLk01Async(Dorneno.Integrations.StUF.BG.v0310.VESLk01 vesLk011, object userState) {
            if ((this.vesLk01OperationCompleted == null)) {
                this.vesLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvesLk01OperationCompleted);
            }
            this.InvokeAsync("vesLk01", new object[] {
                        vesLk011}, this.vesLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Error and cancellation reach subscribers only through the event args. Nothing is thrown
        /// from here.
        /// </summary>
        private void OnvesLk01OperationCompleted(object arg) {
            if ((this.vesLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vesLk01Completed(this, new vesLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
