/*
 * Sends StUF BG 0310 request messages to a SOAP endpoint through the XML Web Services client base
 * class, and each operation returns a Bv03Bericht response. Each operation has a blocking call, a
 * Begin/End pair and an event-based Async pair. All three forms go through the base Invoke,
 * BeginInvoke or InvokeAsync with the same operation name string and a one-element parameter
 * array. The event-based path creates a SendOrPostCallback field for each operation on first use,
 * and the base class calls it on completion. A private handler then raises the matching Completed
 * event with the results, error, cancel flag and user state.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310
{
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Finishes a call started by the matching Begin method. EndInvoke rethrows any error from
        /// the call, and element 0 holds the deserialized return value because the operation
        /// returns a single body element.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkwdSh03(System.IAsyncResult asyncResult)
        {
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        /// <summary>
        /// Convenience overload that passes a null user state, so the Completed event's UserState
        /// is null for calls made this way.
        /// </summary>
        public void kwdSh03Async(Dorneno.Integrations.StUF.BG.v0310.kwdSh03 kwdSh031)
        {
            this.kwdSh03Async(kwdSh031, null);
        }

        public void kwdSh03Async(Dorneno.Integrations.StUF.BG.v0310.kwdSh03 kwdSh031, object userState)
        {
            // The callback is created once and reused, so every asynchronous call of this
            // operation completes through the same handler.
            if ((this.kwdSh03OperationCompleted == null))
            {
                this.kwdSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkwdSh03OperationCompleted);
            }
            // The name string must match a proxy method that carries a
            // SoapDocumentMethodAttribute, because the base class reads the SOAP action and
            // serialization settings from that method by name. Renaming one without the other
            // breaks the call.
            this.InvokeAsync("kwdSh03", new object[] {
                        kwdSh031}, this.kwdSh03OperationCompleted, userState);
        }

        /// <summary>
        /// Called by the base class when the call ends. InvokeAsync posts this through an
        /// AsyncOperation, so it runs on the synchronization context that was current when the call
        /// started.
        /// </summary>
        private void OnkwdSh03OperationCompleted(object arg)
        {
            // If nothing subscribes to the event, the outcome is dropped, and that includes any
            // error.
            if ((this.kwdSh03Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged, so a subscriber must check
                // them before relying on the results.
                this.kwdSh03Completed(this, new kwdSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Literal use with Bare parameters means the request object is serialized as the single
        /// SOAP body element named on the parameter, with no wrapper element. The attribute's first
        /// argument is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaLk01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kzaLk01([System.Xml.Serialization.XmlElementAttribute("kzaLk01", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.KZALk01 kzaLk011)
        {
            // Blocks until the response arrives. A SOAP fault or transport failure surfaces as an
            // exception from Invoke, not as a return value.
            object[] results = this.Invoke("kzaLk01", new object[] {
                        kzaLk011});
            // The response body holds one Bv03Bericht element in the StUF0301 namespace, and it is
            // deserialized into the first array slot.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <summary>
        /// Returns at once. The caller gets the response by passing the returned IAsyncResult to
        /// EndkzaLk01, either from the callback or after waiting on it.
        /// </summary>
        public System.IAsyncResult BeginkzaLk01(Dorneno.Integrations.StUF.BG.v0310.KZALk01 kzaLk011, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("kzaLk01", new object[] {
                        kzaLk011}, callback, asyncState);
        }

        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkzaLk01(System.IAsyncResult asyncResult)
        {
            // Rethrows any exception raised while the call ran, so errors from the background
            // request appear here rather than in the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        public void kzaLk01Async(Dorneno.Integrations.StUF.BG.v0310.KZALk01 kzaLk011)
        {
            // Same as the two-argument overload with a null user state.
            this.kzaLk01Async(kzaLk011, null);
        }

        public void kzaLk01Async(Dorneno.Integrations.StUF.BG.v0310.KZALk01 kzaLk011, object userState)
        {
            // Each operation keeps its own callback field, so completions of different operations
            // cannot be mixed up even though they share one proxy instance.
            if ((this.kzaLk01OperationCompleted == null))
            {
                this.kzaLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkzaLk01OperationCompleted);
            }
            this.InvokeAsync("kzaLk01", new object[] {
                        kzaLk011}, this.kzaLk01OperationCompleted, userState);
        }

        private void OnkzaLk01OperationCompleted(object arg)
        {
            // Same dispatch as for kzaLk01; the event argument type differs only in which
            // operation it reports.
            if ((this.kzaLk01Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kzaLk01Completed(this, new kzaLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same binding as kzaLk01, but with a different SOAPAction and body element name. The
        /// response element stays Bv03Bericht.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSa01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kzaSa01([System.Xml.Serialization.XmlElementAttribute("kzaSa01", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.KZASa01 kzaSa011)
        {
            // Synchronous call; the proxy's Url, timeout and credentials settings from the base
            // class apply to it.
            object[] results = this.Invoke("kzaSa01", new object[] {
                        kzaSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        public System.IAsyncResult BeginkzaSa01(Dorneno.Integrations.StUF.BG.v0310.KZASa01 kzaSa011, System.AsyncCallback callback, object asyncState)
        {
            // The operation name here must stay the same as in kzaSa01 and EndkzaSa01, or the base
            // class resolves the wrong method metadata.
            return this.BeginInvoke("kzaSa01", new object[] {
                        kzaSa011}, callback, asyncState);
        }

        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkzaSa01(System.IAsyncResult asyncResult)
        {
            // The IAsyncResult must be the one that BeginkzaSa01 returned.
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        public void kzaSa01Async(Dorneno.Integrations.StUF.BG.v0310.KZASa01 kzaSa011)
        {
            this.kzaSa01Async(kzaSa011, null);
        }

        /// <summary>
        /// The user state is handed back unchanged in the completion event, so callers can use it
        /// to tell apart several outstanding kzaSa01 calls.
        /// </summary>
        public void kzaSa01Async(Dorneno.Integrations.StUF.BG.v0310.KZASa01 kzaSa011, object userState)
        {
            if ((this.kzaSa01OperationCompleted == null))
            {
                this.kzaSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkzaSa01OperationCompleted);
            }
            this.InvokeAsync("kzaSa01", new object[] {
                        kzaSa011}, this.kzaSa01OperationCompleted, userState);
        }

        /// <summary>
        /// Converts the untyped base-class argument into the operation-specific event arguments
        /// before raising kzaSa01Completed.
        /// </summary>
        private void OnkzaSa01OperationCompleted(object arg)
        {
            if ((this.kzaSa01Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kzaSa01Completed(this, new kzaSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The parameter type kzaSa03 is lower-case here, unlike KZALk01 and KZASa01, and the
        /// serializer uses whatever type is declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSa03", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kzaSa03([System.Xml.Serialization.XmlElementAttribute("kzaSa03", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kzaSa03 kzaSa031)
        {
            object[] results = this.Invoke("kzaSa03", new object[] {
                        kzaSa031});
            // Like the other operations, a response whose first element is not a Bv03Bericht would
            // fail this cast with an InvalidCastException.
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        public System.IAsyncResult BeginkzaSa03(Dorneno.Integrations.StUF.BG.v0310.kzaSa03 kzaSa031, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("kzaSa03", new object[] {
                        kzaSa031}, callback, asyncState);
        }

        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkzaSa03(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        public void kzaSa03Async(Dorneno.Integrations.StUF.BG.v0310.kzaSa03 kzaSa031)
        {
            this.kzaSa03Async(kzaSa031, null);
        }

        /// <summary>
        /// Uses the shared base-class asynchronous machinery; the proxy itself keeps no queue or
        /// record of pending calls.
        /// </summary>
        public void kzaSa03Async(Dorneno.Integrations.StUF.BG.v0310.kzaSa03 kzaSa031, object userState)
        {
            if ((this.kzaSa03OperationCompleted == null))
            {
                this.kzaSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkzaSa03OperationCompleted);
            }
            this.InvokeAsync("kzaSa03", new object[] {
                        kzaSa031}, this.kzaSa03OperationCompleted, userState);
        }

        private void OnkzaSa03OperationCompleted(object arg)
        {
            // Reads the delegate field directly, so a handler removed on another thread between
            // the check and the call could still be invoked.
            if ((this.kzaSa03Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.kzaSa03Completed(this, new kzaSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Last operation in the file. It follows the same document/literal/bare pattern and
        /// returns Bv03Bericht like the others.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSh01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht kzaSh01([System.Xml.Serialization.XmlElementAttribute("kzaSh01", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.kzaSh01 kzaSh011)
        {
            object[] results = this.Invoke("kzaSh01", new object[] {
                        kzaSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <summary>
        /// Callback and asyncState pass straight through to BeginInvoke. The callback may run on a
        /// worker thread, unlike the event-based completion.
        /// </summary>
        public System.IAsyncResult BeginkzaSh01(Dorneno.Integrations.StUF.BG.v0310.kzaSh01 kzaSh011, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("kzaSh01", new object[] {
                        kzaSh011}, callback, asyncState);
        }

        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndkzaSh01(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        public void kzaSh01Async(Dorneno.Integrations.StUF.BG.v0310.kzaSh01 kzaSh011)
        {
            this.kzaSh01Async(kzaSh011, null);
        }

        /// <summary>
        /// Calling this before any handler is attached to kzaSh01Completed still sends the request,
        /// but the outcome is not reported.
        /// </summary>
        public void kzaSh01Async(Dorneno.Integrations.StUF.BG.v0310.kzaSh01 kzaSh011, object userState)
        {
            if ((this.kzaSh01OperationCompleted == null))
            {
                this.kzaSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnkzaSh01OperationCompleted);
            }
            this.InvokeAsync("kzaSh01", new object[] {
                        kzaSh011}, this.kzaSh01OperationCompleted, userState);
        }

        private void OnkzaSh01OperationCompleted(object arg)
        {
            if ((this.kzaSh01Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object carries the results array from the base class. Typed access to
                // the Bv03Bericht depends on kzaSh01CompletedEventArgs.
                this.kzaSh01Completed(this, new kzaSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
