/*
 * A SOAP client for six StUF-BG 0310 operations: rdsLk01, rdsSa01, rdsSa03, rsdLk01, rsdSa01 and
 * rsdSa03. Each takes one request message and returns a Bv03Bericht acknowledgement. Each
 * operation has a blocking call, a Begin/End pair, and an event-based Async overload whose result
 * arrives through a callback field and a Completed event shared with the rest of the partial
 * class. Each Begin call must be finished with the End method of the same operation.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rdsLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht rdsLk01([System.Xml.Serialization.XmlElementAttribute("rdsLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RDSLk01 rdsLk011) {
            // Invoke finds this method by the name passed here and reads its SOAP attributes, so
            // the string must match the C# method name. Because the parameter style is Bare, the
            // argument itself becomes the rdsLk01 body element. A SOAP fault comes back as an
            // exception from Invoke, not as a result.
            object[] results = this.Invoke("rdsLk01", new object[] {
                        rdsLk011});
            // The response holds no out parameters, so slot 0 is the return value, deserialized as
            // the Bv03Bericht element.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrdsLk01(RDSLk01 rdsLk011, System.AsyncCallback callback, object asyncState) {
            // This starts the same request as rdsLk01 without blocking. The callback runs when the
            // reply arrives, and asyncState is handed back on the returned IAsyncResult.
            return this.BeginInvoke("rdsLk01", new object[] {
                        rdsLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndrdsLk01(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call if it is still running and rethrows any error it
            // raised. It needs the IAsyncResult returned by BeginrdsLk01.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rdsLk01Async(RDSLk01 rdsLk011) {
            // With null as the user state, the call cannot later be told apart from other pending
            // calls by its state.
            this.rdsLk01Async(rdsLk011, null);
        }
        
        /// <remarks/>
        public void rdsLk01Async(RDSLk01 rdsLk011, object userState) {
            // The completion delegate is built once, on first use, and then reused for every later
            // call of this operation.
            if ((this.rdsLk01OperationCompleted == null)) {
                this.rdsLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrdsLk01OperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the stored callback is posted
            // through the synchronization context captured at this point, which is usually the
            // caller's UI thread.
            this.InvokeAsync("rdsLk01", new object[] {
                        rdsLk011}, this.rdsLk01OperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs on the posted context and turns the framework's generic completion data into
        /// the typed event for this operation.
        /// </summary>
        private void OnrdsLk01OperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any error, because no handler
            // is there to see it.
            if ((this.rdsLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. The typed args
                // only read the Bv03Bericht from Results when the handler asks for it.
                this.rdsLk01Completed(this, new rdsLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rdsSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht rdsSa01([System.Xml.Serialization.XmlElementAttribute("rdsSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RDSSa01 rdsSa011) {
            // The same pattern as rdsLk01 applies here. The string passed to Invoke must match the
            // method name, and the argument is sent as the rdsSa01 body element.
            object[] results = this.Invoke("rdsSa01", new object[] {
                        rdsSa011});
            // Slot 0 holds the deserialized Bv03Bericht reply.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrdsSa01(RDSSa01 rdsSa011, System.AsyncCallback callback, object asyncState) {
            // Pair this call with EndrdsSa01, because an IAsyncResult from another operation's
            // Begin method does not match it.
            return this.BeginInvoke("rdsSa01", new object[] {
                        rdsSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndrdsSa01(System.IAsyncResult asyncResult) {
            // This blocks until rdsSa01 finishes, then rethrows a fault or returns the reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rdsSa01Async(RDSSa01 rdsSa011) {
            this.rdsSa01Async(rdsSa011, null);
        }
        
        /// <remarks/>
        public void rdsSa01Async(RDSSa01 rdsSa011, object userState) {
            // The rdsSa01 callback is created lazily, like the one for rdsLk01, and kept in its
            // own field.
            if ((this.rdsSa01OperationCompleted == null)) {
                this.rdsSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrdsSa01OperationCompleted);
            }
            // The userState passed here comes back unchanged in rdsSa01CompletedEventArgs.
            this.InvokeAsync("rdsSa01", new object[] {
                        rdsSa011}, this.rdsSa01OperationCompleted, userState);
        }
        
        private void OnrdsSa01OperationCompleted(object arg) {
            // The rdsSa01Completed event fires only when something has subscribed to it.
            if ((this.rdsSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rdsSa01Completed(this, new rdsSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rdsSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht rdsSa03([System.Xml.Serialization.XmlElementAttribute("rdsSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] rdsSa03 rdsSa031) {
            // Here the parameter type is rdsSa03, the same name as the method. Invoke still uses
            // the string to find the method and its attributes.
            object[] results = this.Invoke("rdsSa03", new object[] {
                        rdsSa031});
            // Slot 0 is cast to the Bv03Bericht acknowledgement.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrdsSa03(rdsSa03 rdsSa031, System.AsyncCallback callback, object asyncState) {
            // Call EndrdsSa03 with the IAsyncResult returned here.
            return this.BeginInvoke("rdsSa03", new object[] {
                        rdsSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndrdsSa03(System.IAsyncResult asyncResult) {
            // This waits for the result of BeginrdsSa03 and rethrows any error it raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rdsSa03Async(rdsSa03 rdsSa031) {
            this.rdsSa03Async(rdsSa031, null);
        }
        
        /// <remarks/>
        public void rdsSa03Async(rdsSa03 rdsSa031, object userState) {
            // The rdsSa03 callback is created once and reused.
            if ((this.rdsSa03OperationCompleted == null)) {
                this.rdsSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrdsSa03OperationCompleted);
            }
            // Completion is posted back to the captured context and then handled by
            // OnrdsSa03OperationCompleted.
            this.InvokeAsync("rdsSa03", new object[] {
                        rdsSa031}, this.rdsSa03OperationCompleted, userState);
        }
        
        private void OnrdsSa03OperationCompleted(object arg) {
            // Without a handler, a failed rdsSa03 call goes unnoticed.
            if ((this.rdsSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rdsSa03Completed(this, new rdsSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht rsdLk01([System.Xml.Serialization.XmlElementAttribute("rsdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RSDLk01 rsdLk011) {
            // The argument is sent as the rsdLk01 element. Note that the letters are swapped
            // compared with rdsLk01, so the two names must not be confused when editing.
            object[] results = this.Invoke("rsdLk01", new object[] {
                        rsdLk011});
            // Slot 0 holds the rsdLk01 acknowledgement.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrsdLk01(RSDLk01 rsdLk011, System.AsyncCallback callback, object asyncState) {
            // Finish this call with EndrsdLk01.
            return this.BeginInvoke("rsdLk01", new object[] {
                        rsdLk011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndrsdLk01(System.IAsyncResult asyncResult) {
            // This blocks until the call started by BeginrsdLk01 completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void rsdLk01Async(RSDLk01 rsdLk011) {
            this.rsdLk01Async(rsdLk011, null);
        }
        
        /// <remarks/>
        public void rsdLk01Async(RSDLk01 rsdLk011, object userState) {
            // The rsdLk01 callback is created lazily, the same way as for the other operations.
            if ((this.rsdLk01OperationCompleted == null)) {
                this.rsdLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnrsdLk01OperationCompleted);
            }
            // The reply arrives later through OnrsdLk01OperationCompleted on the captured context.
            this.InvokeAsync("rsdLk01", new object[] {
                        rsdLk011}, this.rsdLk01OperationCompleted, userState);
        }
        
        private void OnrsdLk01OperationCompleted(object arg) {
            // The rsdLk01Completed event fires only when it has subscribers, otherwise the result
            // is discarded.
            if ((this.rsdLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rsdLk01Completed(this, new rsdLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht rsdSa01([System.Xml.Serialization.XmlElementAttribute("rsdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RSDSa01 rsdSa011) {
            // The argument is sent as the rsdSa01 element, and the string must match the method
            // name.
            object[] results = this.Invoke("rsdSa01", new object[] {
                        rsdSa011});
            // Slot 0 is the deserialized Bv03Bericht.
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrsdSa01(RSDSa01 rsdSa011, System.AsyncCallback callback, object asyncState) {
            // This starts rsdSa01 without blocking and passes the callback and asyncState through
            // to the returned IAsyncResult.
            return this.BeginInvoke("rsdSa01", new object[] {
                        rsdSa011}, callback, asyncState);
        }
    }
}
