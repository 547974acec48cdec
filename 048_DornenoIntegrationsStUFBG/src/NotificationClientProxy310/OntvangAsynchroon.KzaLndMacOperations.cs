/*
 * Exposes five SOAP operations of a web-service client proxy; each sends one request element and
 * reads back a Bv03Bericht reply. Each operation has a blocking call and a Begin/End pair. The
 * first four also have an event-based path, which caches its SendOrPostCallback in a per-operation
 * field on first use and reports back through a private On...Completed handler. That handler wraps
 * the framework's InvokeCompletedEventArgs in an operation-specific args type and raises the
 * matching Completed event.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Document/literal with Bare parameters: the argument itself becomes the whole SOAP body
        /// element kzaSh03 in the bg/0310 namespace, with no wrapper element. The reply body is
        /// read as a single Bv03Bericht element in the StUF0301 namespace. The first string is sent
        /// as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht kzaSh03([System.Xml.Serialization.XmlElementAttribute("kzaSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kzaSh03 kzaSh031) {
            // Invoke finds this method's serialization attributes by the name passed in, so the
            // string has to stay equal to the method name. It blocks until the reply arrives and
            // throws a SoapException when the service returns a fault.
            object[] results = this.Invoke("kzaSh03", new object[] {
                        kzaSh031});
            // A Bare reply holds exactly one element, so the deserialized Bv03Bericht sits at
            // index 0.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Returns at once, with the request in flight; the IAsyncResult must later be handed to
        /// EndkzaSh03 to get the reply.
        /// </summary>
        public System.IAsyncResult BeginkzaSh03(kzaSh03 kzaSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("kzaSh03", new object[] {
                        kzaSh031}, callback, asyncState);
        }

        public Bv03Bericht EndkzaSh03(System.IAsyncResult asyncResult) {
            // Blocks if the call has not finished yet, and rethrows any transport or SOAP fault
            // raised during the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void kzaSh03Async(kzaSh03 kzaSh031) {
            this.kzaSh03Async(kzaSh031, null);
        }
        
        public void kzaSh03Async(kzaSh03 kzaSh031, object userState) {
            // The delegate is built only on the first call and then reused by every later call, so
            // repeated calls allocate no new callback.
            if ((this.kzaSh03OperationCompleted == null)) {
                this.kzaSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkzaSh03OperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so
            // OnkzaSh03OperationCompleted later runs on that context, for example the UI thread,
            // rather than on a network thread.
            this.InvokeAsync("kzaSh03", new object[] {
                        kzaSh031}, this.kzaSh03OperationCompleted, userState);
        }
        
        private void OnkzaSh03OperationCompleted(object arg) {
            // With no subscriber the reply, and any error, are dropped silently; nothing is thrown
            // on this path.
            if ((this.kzaSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on in the event args instead of being thrown, so
                // handlers must check them before using the result.
                this.kzaSh03Completed(this, new kzaSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same pattern as kzaSh03: here an LNDLk01 object is serialized under the element name
        /// lndLk01, and the reply is again a Bv03Bericht.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/lndLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht lndLk01([System.Xml.Serialization.XmlElementAttribute("lndLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] LNDLk01 lndLk011) {
            // The name "lndLk01" drives both the attribute lookup and the body element, so
            // renaming the method breaks the call.
            object[] results = this.Invoke("lndLk01", new object[] {
                        lndLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginlndLk01(LNDLk01 lndLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("lndLk01", new object[] {
                        lndLk011}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by BeginlndLk01, not one from another operation,
        /// because the result is cast to Bv03Bericht without checking which call produced it.
        /// </summary>
        public Bv03Bericht EndlndLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void lndLk01Async(LNDLk01 lndLk011) {
            this.lndLk01Async(lndLk011, null);
        }
        
        public void lndLk01Async(LNDLk01 lndLk011, object userState) {
            if ((this.lndLk01OperationCompleted == null)) {
                this.lndLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnlndLk01OperationCompleted);
            }
            // The cached lndLk01OperationCompleted callback is shared by all concurrent
            // lndLk01Async calls; only userState tells their completions apart.
            this.InvokeAsync("lndLk01", new object[] {
                        lndLk011}, this.lndLk01OperationCompleted, userState);
        }
        
        private void OnlndLk01OperationCompleted(object arg) {
            if ((this.lndLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lndLk01Completed(this, new lndLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request type LNDSa01 goes out as the element lndSa01; the blocking, Begin/End and
        /// event paths below follow the kzaSh03 pattern.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/lndSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht lndSa01([System.Xml.Serialization.XmlElementAttribute("lndSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] LNDSa01 lndSa011) {
            object[] results = this.Invoke("lndSa01", new object[] {
                        lndSa011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginlndSa01(LNDSa01 lndSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("lndSa01", new object[] {
                        lndSa011}, callback, asyncState);
        }

        public Bv03Bericht EndlndSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void lndSa01Async(LNDSa01 lndSa011) {
            this.lndSa01Async(lndSa011, null);
        }
        
        public void lndSa01Async(LNDSa01 lndSa011, object userState) {
            if ((this.lndSa01OperationCompleted == null)) {
                this.lndSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnlndSa01OperationCompleted);
            }
            this.InvokeAsync("lndSa01", new object[] {
                        lndSa011}, this.lndSa01OperationCompleted, userState);
        }
        
        private void OnlndSa01OperationCompleted(object arg) {
            // Raised on the context captured when lndSa01Async was called, and only if a handler
            // is attached.
            if ((this.lndSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lndSa01Completed(this, new lndSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here the parameter type and the element share the name lndSa03; the operation still
        /// replies with a Bv03Bericht.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/lndSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht lndSa03([System.Xml.Serialization.XmlElementAttribute("lndSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] lndSa03 lndSa031) {
            object[] results = this.Invoke("lndSa03", new object[] {
                        lndSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginlndSa03(lndSa03 lndSa031, System.AsyncCallback callback, object asyncState) {
            // The single argument is wrapped in a one-element array because Bare style carries
            // exactly one body part.
            return this.BeginInvoke("lndSa03", new object[] {
                        lndSa031}, callback, asyncState);
        }

        public Bv03Bericht EndlndSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void lndSa03Async(lndSa03 lndSa031) {
            this.lndSa03Async(lndSa031, null);
        }
        
        public void lndSa03Async(lndSa03 lndSa031, object userState) {
            if ((this.lndSa03OperationCompleted == null)) {
                this.lndSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnlndSa03OperationCompleted);
            }
            this.InvokeAsync("lndSa03", new object[] {
                        lndSa031}, this.lndSa03OperationCompleted, userState);
        }
        
        private void OnlndSa03OperationCompleted(object arg) {
            if ((this.lndSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the deserialized Bv03Bericht at index 0 when the call succeeded.
                this.lndSa03Completed(this, new lndSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request type MACLk01 is serialized as macLk01 under the same Literal/Bare rules, so
        /// the object is the entire SOAP body.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht macLk01([System.Xml.Serialization.XmlElementAttribute("macLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] MACLk01 macLk011) {
            object[] results = this.Invoke("macLk01", new object[] {
                        macLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginmacLk01(MACLk01 macLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("macLk01", new object[] {
                        macLk011}, callback, asyncState);
        }

        public Bv03Bericht EndmacLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 again holds the single Bv03Bericht reply; a fault from the service surfaces
            // here as an exception.
            return ((Bv03Bericht)(results[0]));
        }

        /// <summary>
        /// Delegates with a null userState, so a completion from this overload cannot be matched to
        /// its call by state.
        /// </summary>
        public void macLk01Async(MACLk01 macLk011) {
            this.macLk01Async(macLk011, null);
        }
    }
}
