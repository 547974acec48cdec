/*
 * A SOAP client for StUF messages in document/literal bare style: each operation sends one message
 * element and reads back one reply element, which is a Bv03Bericht in every case. Most operations
 * come in three forms. The blocking form goes through Invoke. The BeginX/EndX pair must be used
 * together, with the IAsyncResult from BeginX passed to EndX. The event form, XAsync, lazily
 * stores a SendOrPostCallback in a field; InvokeAsync later runs that callback, and
 * OnXOperationCompleted then raises the XCompleted event. acdSa01 is shown in its blocking and
 * Begin/End forms.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event zraSa01CompletedEventHandler zraSa01Completed;

        public event zraSa03CompletedEventHandler zraSa03Completed;
        
        public event zraSh01CompletedEventHandler zraSh01Completed;
        
        public event zraSh03CompletedEventHandler zraSh03Completed;

        /// <summary>
        /// Bare parameter style makes the Bv03Bericht element itself the SOAP body, with no wrapper
        /// element named after the operation. Because the parameter is ref, the caller's variable
        /// points to the deserialized reply after the call, not to the object that was sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/StUF0301/Bv03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void Bv03([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] ref Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Bv03Bericht) {
            // Invoke finds the SOAP metadata through the method name passed as a string, so the
            // string has to match this method's name exactly.
            object[] results = this.Invoke("Bv03", new object[] {
                        Bv03Bericht});
            // The reply holds one element, so the response message is in results[0].
            Bv03Bericht = ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <summary>
        /// Returns at once, without waiting for the reply. The returned IAsyncResult must be handed
        /// to EndBv03 to get the reply.
        /// </summary>
        public System.IAsyncResult BeginBv03(Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Bv03Bericht, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Bv03", new object[] {
                        Bv03Bericht}, callback, asyncState);
        }
        
        public void EndBv03(System.IAsyncResult asyncResult, out Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Bv03Bericht) {
            // EndInvoke blocks until the call completes, and it rethrows any fault or transport
            // error that the request raised.
            object[] results = this.EndInvoke(asyncResult);
            Bv03Bericht = ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <summary>
        /// Passes a null user state, so the UserState in the completion event args is null.
        /// </summary>
        public void Bv03Async(Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Bv03Bericht) {
            this.Bv03Async(Bv03Bericht, null);
        }
        
        public void Bv03Async(Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Bv03Bericht, object userState) {
            // Creates the delegate on first use only; later calls reuse the one stored in the
            // field.
            if ((this.Bv03OperationCompleted == null)) {
                this.Bv03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnBv03OperationCompleted);
            }
            // Returns without waiting. When the call finishes, Bv03OperationCompleted is invoked
            // with an InvokeCompletedEventArgs that holds the results, the error, the cancel flag
            // and the user state.
            this.InvokeAsync("Bv03", new object[] {
                        Bv03Bericht}, this.Bv03OperationCompleted, userState);
        }
        
        /// <summary>
        /// When Bv03Completed has no subscribers, the outcome of the call is dropped without any
        /// notice.
        /// </summary>
        private void OnBv03OperationCompleted(object arg) {
            if ((this.Bv03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the untyped completion data into Bv03CompletedEventArgs, so handlers get
                // the result, the Error, Cancelled and the caller's UserState together.
                this.Bv03Completed(this, new Bv03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute tells the deserializer to expect a reply element named Bv03Bericht
        /// in the StUF0301 namespace. An Fo01 request is therefore answered with a Bv03 message,
        /// not with a reply of its own type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/StUF0301/Fo01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Fo01([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] Dorneno.Integrations.StUF.BG.v0310.Fo01Bericht Fo01Bericht) {
            object[] results = this.Invoke("Fo01", new object[] {
                        Fo01Bericht});
            // The single deserialized reply element is in results[0], and it is cast to the type
            // declared by the return attribute.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// This call must be paired with EndFo01, which takes the returned IAsyncResult and yields
        /// the Bv03Bericht reply.
        /// </summary>
        public System.IAsyncResult BeginFo01(Dorneno.Integrations.StUF.BG.v0310.Fo01Bericht Fo01Bericht, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Fo01", new object[] {
                        Fo01Bericht}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndFo01(System.IAsyncResult asyncResult) {
            // Blocks until the call completes and rethrows any error from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void Fo01Async(Dorneno.Integrations.StUF.BG.v0310.Fo01Bericht Fo01Bericht) {
            this.Fo01Async(Fo01Bericht, null);
        }
        
        public void Fo01Async(Dorneno.Integrations.StUF.BG.v0310.Fo01Bericht Fo01Bericht, object userState) {
            // As with Bv03, the callback is created once and kept in the field for every later
            // Fo01Async call.
            if ((this.Fo01OperationCompleted == null)) {
                this.Fo01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFo01OperationCompleted);
            }
            this.InvokeAsync("Fo01", new object[] {
                        Fo01Bericht}, this.Fo01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data into Fo01CompletedEventArgs only when Fo01Completed has a
        /// subscriber.
        /// </summary>
        private void OnFo01OperationCompleted(object arg) {
            if ((this.Fo01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Fo01Completed(this, new Fo01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Follows the same pattern as Fo01, with a different SOAP action and an Fo03Bericht
        /// request. The reply is still the Bv03Bericht element from the StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/StUF0301/Fo03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Fo03([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] Dorneno.Integrations.StUF.BG.v0310.Fo03Bericht Fo03Bericht) {
            object[] results = this.Invoke("Fo03", new object[] {
                        Fo03Bericht});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// The returned IAsyncResult has to go to EndFo03 to get the reply.
        /// </summary>
        public System.IAsyncResult BeginFo03(Dorneno.Integrations.StUF.BG.v0310.Fo03Bericht Fo03Bericht, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Fo03", new object[] {
                        Fo03Bericht}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndFo03(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any fault raised by the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void Fo03Async(Dorneno.Integrations.StUF.BG.v0310.Fo03Bericht Fo03Bericht) {
            this.Fo03Async(Fo03Bericht, null);
        }
        
        public void Fo03Async(Dorneno.Integrations.StUF.BG.v0310.Fo03Bericht Fo03Bericht, object userState) {
            // The delegate is created on the first Fo03Async call and reused after that.
            if ((this.Fo03OperationCompleted == null)) {
                this.Fo03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFo03OperationCompleted);
            }
            this.InvokeAsync("Fo03", new object[] {
                        Fo03Bericht}, this.Fo03OperationCompleted, userState);
        }
        
        /// <summary>
        /// With no Fo03Completed subscriber, the result is dropped.
        /// </summary>
        private void OnFo03OperationCompleted(object arg) {
            if ((this.Fo03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Fo03Completed(this, new Fo03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request element is acdLk01 in the sector bg 0310 namespace, set by the parameter
        /// attribute, while the reply element comes from the StUF0301 namespace. The parameter is
        /// named acdLk011, but the attribute's explicit element name is what goes on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/acdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht acdLk01([System.Xml.Serialization.XmlElementAttribute("acdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ACDLk01 acdLk011) {
            // The string must match the method name acdLk01, because Invoke uses it to find the
            // SOAP action and the element mappings above.
            object[] results = this.Invoke("acdLk01", new object[] {
                        acdLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// The returned IAsyncResult must be passed to EndacdLk01.
        /// </summary>
        public System.IAsyncResult BeginacdLk01(Dorneno.Integrations.StUF.BG.v0310.ACDLk01 acdLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("acdLk01", new object[] {
                        acdLk011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndacdLk01(System.IAsyncResult asyncResult) {
            // Waits for the result and rethrows any error from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        public void acdLk01Async(Dorneno.Integrations.StUF.BG.v0310.ACDLk01 acdLk011) {
            this.acdLk01Async(acdLk011, null);
        }
        
        /// <summary>
        /// Uses the same lazy callback pattern as the other operations, keeping the delegate in
        /// acdLk01OperationCompleted.
        /// </summary>
        public void acdLk01Async(Dorneno.Integrations.StUF.BG.v0310.ACDLk01 acdLk011, object userState) {
            if ((this.acdLk01OperationCompleted == null)) {
                this.acdLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnacdLk01OperationCompleted);
            }
            this.InvokeAsync("acdLk01", new object[] {
                        acdLk011}, this.acdLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises acdLk01Completed only when at least one handler is attached.
        /// </summary>
        private void OnacdLk01OperationCompleted(object arg) {
            if ((this.acdLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.acdLk01Completed(this, new acdLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Works like acdLk01, using the acdSa01 element in the sector bg 0310 namespace and a
        /// Bv03Bericht reply in the StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/acdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht acdSa01([System.Xml.Serialization.XmlElementAttribute("acdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ACDSa01 acdSa011) {
            // The string passed to Invoke has to match this method's name so that the attributes
            // above are found.
            object[] results = this.Invoke("acdSa01", new object[] {
                        acdSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Starts the acdSa01 request and returns without waiting. The IAsyncResult it returns must
        /// be passed to EndacdSa01.
        /// </summary>
        public System.IAsyncResult BeginacdSa01(Dorneno.Integrations.StUF.BG.v0310.ACDSa01 acdSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("acdSa01", new object[] {
                        acdSa011}, callback, asyncState);
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndacdSa01(System.IAsyncResult asyncResult) {
            // Blocks until the call completes, rethrows any error, and takes the single reply
            // element from results[0].
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }
    }
}
