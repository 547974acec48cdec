/*
 * Client-side SOAP calls for five StUF BG 0310 messages, each sent as a bare literal document
 * whose body element is the request object and whose reply is deserialized as a Bv03Bericht. Most
 * operations have three calling styles: a blocking call, a Begin/End pair, and an event-based
 * Async overload whose result is raised through a Completed event. The Async overloads share one
 * lazily created callback field per operation, and that callback converts the framework's
 * InvokeCompletedEventArgs into the operation's own typed event arguments.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Xml;
    using Dorneno.Integrations.StUF.BG.v0310;

    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Passes a null user state, so this call cannot be told apart from other pending calls by
        /// its state object.
        /// </summary>
        public void acdSa01Async(ACDSa01 acdSa011) {
            this.acdSa01Async(acdSa011, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives later through acdSa01Completed rather than as a
        /// return value.
        /// </summary>
        public void acdSa01Async(ACDSa01 acdSa011, object userState) {
            // The callback delegate is built on first use and then kept in the field, so later
            // calls reuse the same delegate instead of allocating a new one.
            if ((this.acdSa01OperationCompleted == null)) {
                this.acdSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnacdSa01OperationCompleted);
            }
            // The string names the proxy method whose SOAP attributes drive serialization, so it
            // must keep matching that method's name.
            this.InvokeAsync("acdSa01", new object[] {
                        acdSa011}, this.acdSa01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes, whether the call succeeded, failed or was cancelled;
        /// errors arrive inside the arguments rather than as a thrown exception.
        /// </summary>
        private void OnacdSa01OperationCompleted(object arg) {
            // With no subscriber the reply, or any error, is silently dropped.
            if ((this.acdSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies results, error, cancellation flag and the caller's user state into the
                // typed event arguments, so a handler can match the reply to the call that started
                // it.
                this.acdSa01Completed(this, new acdSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Bare parameter style makes the acdSa03 element itself the SOAP body with no wrapper
        /// element, and Literal use serializes it by its XML schema attributes without SOAP
        /// encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/acdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht acdSa03([System.Xml.Serialization.XmlElementAttribute("acdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] acdSa03 acdSa031) {
            // Invoke locates this method by the given name, serializes the argument, posts it and
            // blocks until the reply arrives; a SOAP fault surfaces as an exception thrown from
            // here.
            object[] results = this.Invoke("acdSa03", new object[] {
                        acdSa031});
            // The reply's single body element is the only entry in results, so index 0 holds the
            // deserialized Bv03Bericht.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <summary>
        /// Begin and End form a pair: the IAsyncResult returned here must be passed to EndacdSa03
        /// to collect the reply.
        /// </summary>
        public System.IAsyncResult BeginacdSa03(acdSa03 acdSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("acdSa03", new object[] {
                        acdSa031}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the call is still running, and rethrows any failure from the request at this
        /// point rather than in BeginacdSa03.
        /// </summary>
        public Bv03Bericht EndacdSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void acdSa03Async(acdSa03 acdSa031) {
            this.acdSa03Async(acdSa031, null);
        }
        
        /// <summary>
        /// Same lazy callback setup as acdSa01Async, keyed on the acdSa03 field and event.
        /// </summary>
        public void acdSa03Async(acdSa03 acdSa031, object userState) {
            if ((this.acdSa03OperationCompleted == null)) {
                this.acdSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnacdSa03OperationCompleted);
            }
            this.InvokeAsync("acdSa03", new object[] {
                        acdSa031}, this.acdSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Casts arg to InvokeCompletedEventArgs; the framework passes that type to callbacks
        /// registered with InvokeAsync.
        /// </summary>
        private void OnacdSa03OperationCompleted(object arg) {
            if ((this.acdSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.acdSa03Completed(this, new acdSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The aoaLk01 request element is the whole body; the reply is again read from a
        /// Bv03Bericht element in the StUF0301 namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht aoaLk01([System.Xml.Serialization.XmlElementAttribute("aoaLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] AOALk01 aoaLk011) {
            // Operation name, SOAP action and element name all share the aoaLk01 spelling, so
            // renaming one means renaming the others.
            object[] results = this.Invoke("aoaLk01", new object[] {
                        aoaLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginaoaLk01(AOALk01 aoaLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("aoaLk01", new object[] {
                        aoaLk011}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke must receive the IAsyncResult from BeginaoaLk01 on this same proxy.
        /// </summary>
        public Bv03Bericht EndaoaLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void aoaLk01Async(AOALk01 aoaLk011) {
            this.aoaLk01Async(aoaLk011, null);
        }
        
        /// <summary>
        /// Completion is reported through aoaLk01Completed, built in OnaoaLk01OperationCompleted
        /// below.
        /// </summary>
        public void aoaLk01Async(AOALk01 aoaLk011, object userState) {
            if ((this.aoaLk01OperationCompleted == null)) {
                this.aoaLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnaoaLk01OperationCompleted);
            }
            this.InvokeAsync("aoaLk01", new object[] {
                        aoaLk011}, this.aoaLk01OperationCompleted, userState);
        }
        
        private void OnaoaLk01OperationCompleted(object arg) {
            if ((this.aoaLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.aoaLk01Completed(this, new aoaLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Follows the same bare literal layout, sending an AOASa01 as the aoaSa01 body element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht aoaSa01([System.Xml.Serialization.XmlElementAttribute("aoaSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] AOASa01 aoaSa011) {
            object[] results = this.Invoke("aoaSa01", new object[] {
                        aoaSa011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginaoaSa01(AOASa01 aoaSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("aoaSa01", new object[] {
                        aoaSa011}, callback, asyncState);
        }
        
        /// <summary>
        /// As with the other End methods, the cast assumes a single reply element at index 0.
        /// </summary>
        public Bv03Bericht EndaoaSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void aoaSa01Async(AOASa01 aoaSa011) {
            this.aoaSa01Async(aoaSa011, null);
        }
        
        public void aoaSa01Async(AOASa01 aoaSa011, object userState) {
            if ((this.aoaSa01OperationCompleted == null)) {
                this.aoaSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnaoaSa01OperationCompleted);
            }
            this.InvokeAsync("aoaSa01", new object[] {
                        aoaSa011}, this.aoaSa01OperationCompleted, userState);
        }
        
        private void OnaoaSa01OperationCompleted(object arg) {
            if ((this.aoaSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.aoaSa01Completed(this, new aoaSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here the request class carries the same name as the operation and the element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht aoaSa03([System.Xml.Serialization.XmlElementAttribute("aoaSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] aoaSa03 aoaSa031) {
            // A fault or transport failure is thrown from Invoke before the cast is reached.
            object[] results = this.Invoke("aoaSa03", new object[] {
                        aoaSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginaoaSa03(aoaSa03 aoaSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("aoaSa03", new object[] {
                        aoaSa031}, callback, asyncState);
        }
        
        public Bv03Bericht EndaoaSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void aoaSa03Async(aoaSa03 aoaSa031) {
            this.aoaSa03Async(aoaSa031, null);
        }
        
        /// <summary>
        /// A user state object lets a caller tell apart several aoaSa03 calls that are pending on
        /// one proxy.
        /// </summary>
        public void aoaSa03Async(aoaSa03 aoaSa031, object userState) {
            if ((this.aoaSa03OperationCompleted == null)) {
                this.aoaSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnaoaSa03OperationCompleted);
            }
            this.InvokeAsync("aoaSa03", new object[] {
                        aoaSa031}, this.aoaSa03OperationCompleted, userState);
        }
        
        /// <summary>
        /// Like the other completion handlers, this does nothing unless aoaSa03Completed has a
        /// subscriber.
        /// </summary>
        private void OnaoaSa03OperationCompleted(object arg) {
            if ((this.aoaSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.aoaSa03Completed(this, new aoaSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
