/*
 * Client-side SOAP calls that send one request object to the service and read back a Bv03Bericht
 * reply. tgoLk01, tgoSa01, tgoSa03 and tgoSh01 each come as a blocking call, a Begin/End pair for
 * the IAsyncResult model, and two Async overloads whose completion is routed through a private
 * handler into an event. tgoSh03 comes as a blocking call and a Begin method. Each path passes the
 * operation name and a one-element argument array to the base SoapHttpClientProtocol, which reads
 * the method's SOAP attributes to write the argument as the bare body element and to parse the
 * reply. The event path keeps one SendOrPostCallback per operation in a field, created on first
 * use and then reused.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tgoLk01([System.Xml.Serialization.XmlElementAttribute("tgoLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.TGOLk01 tgoLk011) {
            // The string passed to Invoke must match this method's name, because the base class
            // finds the SOAP action and the element names through that method's attributes;
            // renaming one without the other breaks the call. Invoke returns the reply's values as
            // an array whose slot 0 holds the deserialized Bv03Bericht, and a SOAP fault surfaces
            // as a thrown exception rather than as a result.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.Invoke("tgoLk01", new object[] {
                        tgoLk011})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintgoLk01(Dorneno.Integrations.StUF.BG.v0310.TGOLk01 tgoLk011, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The returned IAsyncResult must later be
            // handed to EndtgoLk01 to get the reply, callback runs when the exchange ends, and
            // asyncState comes back through the result's AsyncState.
            return this.BeginInvoke("tgoLk01", new object[] {
                        tgoLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtgoLk01(System.IAsyncResult asyncResult) {
            // Waits for the call started by BegintgoLk01 if it has not finished, then unpacks slot
            // 0 as the blocking call does; a transport or SOAP error is raised here, not in Begin.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        /// <remarks/>
        public void tgoLk01Async(Dorneno.Integrations.StUF.BG.v0310.TGOLk01 tgoLk011) {
            // A null userState means the completion event carries no caller token for telling
            // overlapping calls apart.
            this.tgoLk01Async(tgoLk011, null);
        }
        
        /// <remarks/>
        public void tgoLk01Async(Dorneno.Integrations.StUF.BG.v0310.TGOLk01 tgoLk011, object userState) {
            // The delegate is built on first use and kept in the field, so later calls on this
            // client reuse it instead of creating a new one each time.
            if ((this.tgoLk01OperationCompleted == null)) {
                this.tgoLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OntgoLk01OperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the base class posts the
            // callback through the synchronization context captured at the start, so in a UI app
            // the event arrives on the thread that made the call.
            this.InvokeAsync("tgoLk01", new object[] {
                        tgoLk011}, this.tgoLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's completion data into this operation's own event, so subscribers
        /// get the reply, the error, the cancel flag and their userState in one object.
        /// </summary>
        private void OntgoLk01OperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, and any error from this path goes
            // unreported.
            if ((this.tgoLk01Completed != null)) {
                // The base class hands InvokeCompletedEventArgs to this callback, which is why the
                // cast holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the same array the blocking call gets, so the reply sits in slot 0.
                // When the call failed, Error is set instead of an exception being thrown.
                this.tgoLk01Completed(this, new tgoLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tgoSa01([System.Xml.Serialization.XmlElementAttribute("tgoSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.TGOSa01 tgoSa011) {
            // Same shape as tgoLk01; only the request type and the SOAP action differ. The name
            // string must still equal the method name.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.Invoke("tgoSa01", new object[] {
                        tgoSa011})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintgoSa01(Dorneno.Integrations.StUF.BG.v0310.TGOSa01 tgoSa011, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here is the only handle EndtgoSa01 accepts for this call.
            return this.BeginInvoke("tgoSa01", new object[] {
                        tgoSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtgoSa01(System.IAsyncResult asyncResult) {
            // Errors from the request started in BegintgoSa01 are raised when this is called.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        /// <remarks/>
        public void tgoSa01Async(Dorneno.Integrations.StUF.BG.v0310.TGOSa01 tgoSa011) {
            this.tgoSa01Async(tgoSa011, null);
        }
        
        /// <remarks/>
        public void tgoSa01Async(Dorneno.Integrations.StUF.BG.v0310.TGOSa01 tgoSa011, object userState) {
            // Each operation has its own callback field, so a tgoSa01 completion raises only
            // tgoSa01Completed and never another operation's event.
            if ((this.tgoSa01OperationCompleted == null)) {
                this.tgoSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OntgoSa01OperationCompleted);
            }
            this.InvokeAsync("tgoSa01", new object[] {
                        tgoSa011}, this.tgoSa01OperationCompleted, userState);
        }
        
        private void OntgoSa01OperationCompleted(object arg) {
            if ((this.tgoSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged from the base
                // class.
                this.tgoSa01Completed(this, new tgoSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tgoSa03([System.Xml.Serialization.XmlElementAttribute("tgoSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.tgoSa03 tgoSa031) {
            // The request type here is tgoSa03, written the same as the operation. The reply is
            // still read from slot 0 as a Bv03Bericht.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.Invoke("tgoSa03", new object[] {
                        tgoSa031})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintgoSa03(Dorneno.Integrations.StUF.BG.v0310.tgoSa03 tgoSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("tgoSa03", new object[] {
                        tgoSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtgoSa03(System.IAsyncResult asyncResult) {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        /// <remarks/>
        public void tgoSa03Async(Dorneno.Integrations.StUF.BG.v0310.tgoSa03 tgoSa031) {
            // Forwards with a null userState, as the other single-argument Async overloads do.
            this.tgoSa03Async(tgoSa031, null);
        }
        
        /// <remarks/>
        public void tgoSa03Async(Dorneno.Integrations.StUF.BG.v0310.tgoSa03 tgoSa031, object userState) {
            if ((this.tgoSa03OperationCompleted == null)) {
                this.tgoSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OntgoSa03OperationCompleted);
            }
            this.InvokeAsync("tgoSa03", new object[] {
                        tgoSa031}, this.tgoSa03OperationCompleted, userState);
        }
        
        private void OntgoSa03OperationCompleted(object arg) {
            if ((this.tgoSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tgoSa03Completed(this, new tgoSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tgoSh01([System.Xml.Serialization.XmlElementAttribute("tgoSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.tgoSh01 tgoSh011) {
            // The body element is named tgoSh01 in the bg 0310 namespace, while the reply element
            // Bv03Bericht is read from the StUF0301 namespace.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.Invoke("tgoSh01", new object[] {
                        tgoSh011})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintgoSh01(Dorneno.Integrations.StUF.BG.v0310.tgoSh01 tgoSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("tgoSh01", new object[] {
                        tgoSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndtgoSh01(System.IAsyncResult asyncResult) {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }
        
        /// <remarks/>
        public void tgoSh01Async(Dorneno.Integrations.StUF.BG.v0310.tgoSh01 tgoSh011) {
            this.tgoSh01Async(tgoSh011, null);
        }
        
        /// <remarks/>
        public void tgoSh01Async(Dorneno.Integrations.StUF.BG.v0310.tgoSh01 tgoSh011, object userState) {
            // The callback is created lazily here as for the other operations, and is shared by
            // all tgoSh01Async calls made on this client.
            if ((this.tgoSh01OperationCompleted == null)) {
                this.tgoSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OntgoSh01OperationCompleted);
            }
            this.InvokeAsync("tgoSh01", new object[] {
                        tgoSh011}, this.tgoSh01OperationCompleted, userState);
        }
        
        private void OntgoSh01OperationCompleted(object arg) {
            if ((this.tgoSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires only when a handler is attached; the event args wrap the reply array for
                // the subscriber.
                this.tgoSh01Completed(this, new tgoSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht tgoSh03([System.Xml.Serialization.XmlElementAttribute("tgoSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.tgoSh03 tgoSh031) {
            // The blocking form of tgoSh03 follows the same pattern: the name string matches the
            // method name, and slot 0 of the result array holds the reply.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.Invoke("tgoSh03", new object[] {
                        tgoSh031})[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintgoSh03(Dorneno.Integrations.StUF.BG.v0310.tgoSh03 tgoSh031, System.AsyncCallback callback, object asyncState) {
            // Starts tgoSh03 without blocking. The callback and asyncState are handed to the base
            // class unchanged, and the reply is read from the IAsyncResult once the exchange ends.
            return this.BeginInvoke("tgoSh03", new object[] {
                        tgoSh031}, callback, asyncState);
        }
    }
}
