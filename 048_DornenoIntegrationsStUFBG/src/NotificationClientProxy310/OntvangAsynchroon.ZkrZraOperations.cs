/*
 * Client-side calls for five SOAP operations, each sent as a document/literal bare request whose
 * answer is deserialized as a Bv03Bericht. Every operation is built on SoapHttpClientProtocol with
 * a blocking call through Invoke and a Begin/End pair around BeginInvoke and EndInvoke. The first
 * four also have an event-based Async method, whose completion goes through a cached
 * SendOrPostCallback to a private handler that raises the matching Completed event. The name
 * string passed to the base class must equal the C# method name that carries the
 * SoapDocumentMethod attribute, because the base class looks up the SOAP metadata by that name.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zkrSa03([System.Xml.Serialization.XmlElementAttribute("zkrSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zkrSa03 zkrSa031) {
            // Invoke serializes the single argument as the body element named in the parameter
            // attribute and posts it to Url with the attribute's SOAPAction. It then blocks until
            // the reply arrives, and a SOAP fault is thrown here as a SoapException rather than
            // returned as a result.
            object[] results = this.Invoke("zkrSa03", new object[] {
                        zkrSa031});
            // The method has no out or ref parameters, so the response array holds only the
            // deserialized return element, and index 0 is the Bv03Bericht.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzkrSa03(zkrSa03 zkrSa031, System.AsyncCallback callback, object asyncState) {
            // Returns at once while the request runs in the background, and the callback, if
            // given, is called when it finishes. The caller must pass the returned IAsyncResult to
            // EndzkrSa03 to get the answer or any exception.
            return this.BeginInvoke("zkrSa03", new object[] {
                        zkrSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndzkrSa03(System.IAsyncResult asyncResult) {
            // EndInvoke blocks if the call is still running and rethrows any error from it, so
            // faults surface here and not in BeginzkrSa03.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void zkrSa03Async(zkrSa03 zkrSa031) {
            // Passing null as userState gives the call no caller token, so handlers cannot tell
            // concurrent zkrSa03Async calls apart by UserState.
            this.zkrSa03Async(zkrSa031, null);
        }
        
        /// <remarks/>
        public void zkrSa03Async(zkrSa03 zkrSa031, object userState) {
            // The delegate is created on first use and cached in the field, so later calls reuse
            // it instead of allocating a new one each time.
            if ((this.zkrSa03OperationCompleted == null)) {
                this.zkrSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzkrSa03OperationCompleted);
            }
            // InvokeAsync captures the current synchronization context, so the completion callback
            // is posted back to it, for example to the UI thread in a forms application.
            this.InvokeAsync("zkrSa03", new object[] {
                        zkrSa031}, this.zkrSa03OperationCompleted, userState);
        }
        
        private void OnzkrSa03OperationCompleted(object arg) {
            // With no subscriber to zkrSa03Completed, the outcome of the call is dropped,
            // including any error.
            if ((this.zkrSa03Completed != null)) {
                // The base class hands the completion data over as an object, and this cast
                // recovers the results array, any exception, the cancellation flag and the
                // caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors are not thrown on this path: Error and Cancelled are passed on unchanged
                // next to the raw Results array, so subscribers must check them before using the
                // result.
                this.zkrSa03Completed(this, new zkrSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zkrSh01([System.Xml.Serialization.XmlElementAttribute("zkrSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zkrSh01 zkrSh011) {
            // Same pattern as zkrSa03, where only the SOAPAction, the element names and the
            // argument type differ. The reply element is again Bv03Bericht in the StUF0301
            // namespace.
            object[] results = this.Invoke("zkrSh01", new object[] {
                        zkrSh011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzkrSh01(zkrSh01 zkrSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("zkrSh01", new object[] {
                        zkrSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndzkrSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void zkrSh01Async(zkrSh01 zkrSh011) {
            this.zkrSh01Async(zkrSh011, null);
        }
        
        /// <remarks/>
        public void zkrSh01Async(zkrSh01 zkrSh011, object userState) {
            // Each operation keeps its own cached callback field, so a zkrSh01 completion raises
            // zkrSh01Completed and not another operation's event.
            if ((this.zkrSh01OperationCompleted == null)) {
                this.zkrSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzkrSh01OperationCompleted);
            }
            this.InvokeAsync("zkrSh01", new object[] {
                        zkrSh011}, this.zkrSh01OperationCompleted, userState);
        }
        
        private void OnzkrSh01OperationCompleted(object arg) {
            if ((this.zkrSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zkrSh01Completed(this, new zkrSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zkrSh03([System.Xml.Serialization.XmlElementAttribute("zkrSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zkrSh03 zkrSh031) {
            // zkrSh03 uses its own request type but the same reply type, so answers from all these
            // operations can be handled as one Bv03Bericht.
            object[] results = this.Invoke("zkrSh03", new object[] {
                        zkrSh031});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzkrSh03(zkrSh03 zkrSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("zkrSh03", new object[] {
                        zkrSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndzkrSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void zkrSh03Async(zkrSh03 zkrSh031) {
            this.zkrSh03Async(zkrSh031, null);
        }
        
        /// <remarks/>
        public void zkrSh03Async(zkrSh03 zkrSh031, object userState) {
            if ((this.zkrSh03OperationCompleted == null)) {
                this.zkrSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzkrSh03OperationCompleted);
            }
            this.InvokeAsync("zkrSh03", new object[] {
                        zkrSh031}, this.zkrSh03OperationCompleted, userState);
        }
        
        private void OnzkrSh03OperationCompleted(object arg) {
            if ((this.zkrSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zkrSh03Completed(this, new zkrSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zraLk01([System.Xml.Serialization.XmlElementAttribute("zraLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ZRALk01 zraLk011) {
            // The parameter type is ZRALk01 while the wire element is named zraLk01. The
            // XmlElement attribute supplies the element name, so renaming the C# type does not
            // change the message.
            object[] results = this.Invoke("zraLk01", new object[] {
                        zraLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzraLk01(ZRALk01 zraLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("zraLk01", new object[] {
                        zraLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndzraLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void zraLk01Async(ZRALk01 zraLk011) {
            this.zraLk01Async(zraLk011, null);
        }
        
        /// <remarks/>
        public void zraLk01Async(ZRALk01 zraLk011, object userState) {
            // The null check is not synchronized; if two threads race here, each creates an
            // equivalent delegate and the field keeps one of them.
            if ((this.zraLk01OperationCompleted == null)) {
                this.zraLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzraLk01OperationCompleted);
            }
            this.InvokeAsync("zraLk01", new object[] {
                        zraLk011}, this.zraLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// Called with the object the base class passes when the zraLk01 request finishes, after
        /// being posted to the captured context.
        /// </summary>
        private void OnzraLk01OperationCompleted(object arg) {
            if ((this.zraLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zraLk01Completed(this, new zraLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht zraSa01([System.Xml.Serialization.XmlElementAttribute("zraSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ZRASa01 zraSa011) {
            // zraSa01 has no event-based Async form next to it, so callers that must not block use
            // BeginzraSa01 and EndzraSa01.
            object[] results = this.Invoke("zraSa01", new object[] {
                        zraSa011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzraSa01(ZRASa01 zraSa011, System.AsyncCallback callback, object asyncState) {
            // asyncState comes back unchanged as the AsyncState of the returned IAsyncResult,
            // which lets the callback recover context for each call.
            return this.BeginInvoke("zraSa01", new object[] {
                        zraSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndzraSa01(System.IAsyncResult asyncResult) {
            // Pass the IAsyncResult returned by BeginzraSa01. EndInvoke waits for that request and
            // rethrows its failure before the single result is cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
    }
}
