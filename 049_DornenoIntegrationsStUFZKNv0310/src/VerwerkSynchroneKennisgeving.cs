using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    [XmlInclude(typeof(DCTbasis))]
    [XmlInclude(typeof(BSTbasis))]
    [XmlInclude(typeof(ZAKBTRbasis))]
    [XmlInclude(typeof(WRDbasis))]
    [XmlInclude(typeof(WPLbasis))]
    [XmlInclude(typeof(WYKbasis))]
    [XmlInclude(typeof(WGDbasis))]
    [XmlInclude(typeof(WDLbasis))]
    [XmlInclude(typeof(TDLbasis))]
    [XmlInclude(typeof(SBDbasis))]
    [XmlInclude(typeof(OPRbasis))]
    [XmlInclude(typeof(KWDbasis))]
    [XmlInclude(typeof(IREbasis))]
    [XmlInclude(typeof(HHDbasis))]
    [XmlInclude(typeof(GORbasis))]
    [XmlInclude(typeof(GEMbasis))]
    [XmlInclude(typeof(base64Binary))]
    [XmlInclude(typeof(BRTbasis))]
    [XmlInclude(typeof(StatusMetagegevenbasis))]
    [XmlInclude(typeof(ParametersKennisgeving))]
    [XmlInclude(typeof(Stuurgegevens))]
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "SOAPVerwerkSynchroneKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class VerwerkSynchroneKennisgeving : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback bslLk02OperationCompleted;

        private System.Threading.SendOrPostCallback bslSa02OperationCompleted;

        private System.Threading.SendOrPostCallback bslSa04OperationCompleted;

        private System.Threading.SendOrPostCallback bslSh02OperationCompleted;

        private System.Threading.SendOrPostCallback bslSh04OperationCompleted;

        private System.Threading.SendOrPostCallback bstLk02OperationCompleted;

        private System.Threading.SendOrPostCallback bstSa02OperationCompleted;

        private System.Threading.SendOrPostCallback bstSa04OperationCompleted;

        private System.Threading.SendOrPostCallback bstSh02OperationCompleted;

        private System.Threading.SendOrPostCallback bstSh04OperationCompleted;

        private System.Threading.SendOrPostCallback ctpLk02OperationCompleted;

        private System.Threading.SendOrPostCallback ctpSa02OperationCompleted;

        private System.Threading.SendOrPostCallback ctpSa04OperationCompleted;

        private System.Threading.SendOrPostCallback dctLk02OperationCompleted;

        private System.Threading.SendOrPostCallback dctSa02OperationCompleted;

        private System.Threading.SendOrPostCallback dctSa04OperationCompleted;

        private System.Threading.SendOrPostCallback dctSh02OperationCompleted;

        private System.Threading.SendOrPostCallback dctSh04OperationCompleted;

        private System.Threading.SendOrPostCallback dtgLk02OperationCompleted;

        private System.Threading.SendOrPostCallback dtgSa02OperationCompleted;

        private System.Threading.SendOrPostCallback dtgSa04OperationCompleted;

        private System.Threading.SendOrPostCallback edcLk02OperationCompleted;

        private System.Threading.SendOrPostCallback edcSa02OperationCompleted;

        private System.Threading.SendOrPostCallback edcSa04OperationCompleted;

        private System.Threading.SendOrPostCallback edcSh02OperationCompleted;

        private System.Threading.SendOrPostCallback edcSh04OperationCompleted;

        private System.Threading.SendOrPostCallback mdwLk02OperationCompleted;

        private System.Threading.SendOrPostCallback mdwSa02OperationCompleted;

        private System.Threading.SendOrPostCallback mdwSa04OperationCompleted;

        private System.Threading.SendOrPostCallback mdwSh02OperationCompleted;

        private System.Threading.SendOrPostCallback mdwSh04OperationCompleted;

        private System.Threading.SendOrPostCallback oehLk02OperationCompleted;

        private System.Threading.SendOrPostCallback oehSa02OperationCompleted;

        private System.Threading.SendOrPostCallback oehSa04OperationCompleted;

        private System.Threading.SendOrPostCallback oehSh02OperationCompleted;

        private System.Threading.SendOrPostCallback oehSh04OperationCompleted;

        private System.Threading.SendOrPostCallback sdcLk02OperationCompleted;

        private System.Threading.SendOrPostCallback sdcSa02OperationCompleted;

        private System.Threading.SendOrPostCallback sdcSa04OperationCompleted;

        private System.Threading.SendOrPostCallback sdcSh02OperationCompleted;

        private System.Threading.SendOrPostCallback sdcSh04OperationCompleted;

        private System.Threading.SendOrPostCallback sttLk02OperationCompleted;

        private System.Threading.SendOrPostCallback sttSa02OperationCompleted;

        private System.Threading.SendOrPostCallback sttSa04OperationCompleted;

        private System.Threading.SendOrPostCallback sttSh02OperationCompleted;

        private System.Threading.SendOrPostCallback sttSh04OperationCompleted;

        private System.Threading.SendOrPostCallback vzoLk02OperationCompleted;

        private System.Threading.SendOrPostCallback vzoSa02OperationCompleted;

        private System.Threading.SendOrPostCallback vzoSa04OperationCompleted;

        private System.Threading.SendOrPostCallback vzoSh02OperationCompleted;

        private System.Threading.SendOrPostCallback vzoSh04OperationCompleted;

        private System.Threading.SendOrPostCallback zakLk02OperationCompleted;

        private System.Threading.SendOrPostCallback zakSa02OperationCompleted;

        private System.Threading.SendOrPostCallback zakSa04OperationCompleted;

        private System.Threading.SendOrPostCallback zakSh02OperationCompleted;

        private System.Threading.SendOrPostCallback zakSh04OperationCompleted;

        private System.Threading.SendOrPostCallback zktLk02OperationCompleted;

        private System.Threading.SendOrPostCallback zktSa02OperationCompleted;

        private System.Threading.SendOrPostCallback zktSa04OperationCompleted;

        private System.Threading.SendOrPostCallback zktSh02OperationCompleted;

        private System.Threading.SendOrPostCallback zktSh04OperationCompleted;

        private System.Threading.SendOrPostCallback ztgLk02OperationCompleted;

        private System.Threading.SendOrPostCallback ztgSa02OperationCompleted;

        private System.Threading.SendOrPostCallback ztgSa04OperationCompleted;

        public VerwerkSynchroneKennisgeving()
        {
            this.Url = "http://mock-host.example:30011/mockSOAPVerwerkSynchroneKennisgeving";
        }

        public event bslLk02CompletedEventHandler bslLk02Completed;

        public event bslSa02CompletedEventHandler bslSa02Completed;

        public event bslSa04CompletedEventHandler bslSa04Completed;

        public event bslSh02CompletedEventHandler bslSh02Completed;

        public event bslSh04CompletedEventHandler bslSh04Completed;

        public event bstLk02CompletedEventHandler bstLk02Completed;

        public event bstSa02CompletedEventHandler bstSa02Completed;

        public event bstSa04CompletedEventHandler bstSa04Completed;

        public event bstSh02CompletedEventHandler bstSh02Completed;

        public event bstSh04CompletedEventHandler bstSh04Completed;

        public event ctpLk02CompletedEventHandler ctpLk02Completed;

        public event ctpSa02CompletedEventHandler ctpSa02Completed;

        public event ctpSa04CompletedEventHandler ctpSa04Completed;

        public event dctLk02CompletedEventHandler dctLk02Completed;

        public event dctSa02CompletedEventHandler dctSa02Completed;

        public event dctSa04CompletedEventHandler dctSa04Completed;

        public event dctSh02CompletedEventHandler dctSh02Completed;

        public event dctSh04CompletedEventHandler dctSh04Completed;

        public event dtgLk02CompletedEventHandler dtgLk02Completed;

        public event dtgSa02CompletedEventHandler dtgSa02Completed;

        public event dtgSa04CompletedEventHandler dtgSa04Completed;

        public event edcLk02CompletedEventHandler edcLk02Completed;

        public event edcSa02CompletedEventHandler edcSa02Completed;

        public event edcSa04CompletedEventHandler edcSa04Completed;

        public event edcSh02CompletedEventHandler edcSh02Completed;

        public event edcSh04CompletedEventHandler edcSh04Completed;

        public event mdwLk02CompletedEventHandler mdwLk02Completed;

        public event mdwSa02CompletedEventHandler mdwSa02Completed;

        public event mdwSa04CompletedEventHandler mdwSa04Completed;

        public event mdwSh02CompletedEventHandler mdwSh02Completed;

        public event mdwSh04CompletedEventHandler mdwSh04Completed;

        public event oehLk02CompletedEventHandler oehLk02Completed;

        public event oehSa02CompletedEventHandler oehSa02Completed;

        public event oehSa04CompletedEventHandler oehSa04Completed;

        public event oehSh02CompletedEventHandler oehSh02Completed;

        public event oehSh04CompletedEventHandler oehSh04Completed;

        public event sdcLk02CompletedEventHandler sdcLk02Completed;

        public event sdcSa02CompletedEventHandler sdcSa02Completed;

        public event sdcSa04CompletedEventHandler sdcSa04Completed;

        public event sdcSh02CompletedEventHandler sdcSh02Completed;

        public event sdcSh04CompletedEventHandler sdcSh04Completed;

        public event sttLk02CompletedEventHandler sttLk02Completed;

        public event sttSa02CompletedEventHandler sttSa02Completed;

        public event sttSa04CompletedEventHandler sttSa04Completed;

        public event sttSh02CompletedEventHandler sttSh02Completed;

        public event sttSh04CompletedEventHandler sttSh04Completed;

        public event vzoLk02CompletedEventHandler vzoLk02Completed;

        public event vzoSa02CompletedEventHandler vzoSa02Completed;

        public event vzoSa04CompletedEventHandler vzoSa04Completed;

        public event vzoSh02CompletedEventHandler vzoSh02Completed;

        public event vzoSh04CompletedEventHandler vzoSh04Completed;

        public event zakLk02CompletedEventHandler zakLk02Completed;

        public event zakSa02CompletedEventHandler zakSa02Completed;

        public event zakSa04CompletedEventHandler zakSa04Completed;

        public event zakSh02CompletedEventHandler zakSh02Completed;

        public event zakSh04CompletedEventHandler zakSh04Completed;

        public event zktLk02CompletedEventHandler zktLk02Completed;

        public event zktSa02CompletedEventHandler zktSa02Completed;

        public event zktSa04CompletedEventHandler zktSa04Completed;

        public event zktSh02CompletedEventHandler zktSh02Completed;

        public event zktSh04CompletedEventHandler zktSh04Completed;

        public event ztgLk02CompletedEventHandler ztgLk02Completed;

        public event ztgSa02CompletedEventHandler ztgSa02Completed;

        public event ztgSa04CompletedEventHandler ztgSa04Completed;

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bslLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht bslLk02([XmlElement("bslLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] BSLLk02 bslLk021)
        {
            return (Bv02Bericht)(this.Invoke("bslLk02", new object[] {
                        bslLk021})[0]);
        }

        public System.IAsyncResult BeginbslLk02(BSLLk02 bslLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bslLk02", new object[] {
                        bslLk021}, callback, asyncState);
        }

        public Bv02Bericht EndbslLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void bslLk02Async(BSLLk02 bslLk021)
        {
            this.bslLk02Async(bslLk021, null);
        }

        public void bslLk02Async(BSLLk02 bslLk021, object userState)
        {
            if ((this.bslLk02OperationCompleted == null))
            {
                this.bslLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbslLk02OperationCompleted);
            }
            this.InvokeAsync("bslLk02", new object[] {
                        bslLk021}, this.bslLk02OperationCompleted, userState);
        }

        private void OnbslLk02OperationCompleted(object arg)
        {
            if ((this.bslLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bslLk02Completed(this, new bslLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bslSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht bslSa02([XmlElement("bslSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] BSLSa02 bslSa021)
        {
            return (Bv02Bericht)(this.Invoke("bslSa02", new object[] {
                        bslSa021})[0]);
        }

        public System.IAsyncResult BeginbslSa02(BSLSa02 bslSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bslSa02", new object[] {
                        bslSa021}, callback, asyncState);
        }

        public Bv02Bericht EndbslSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void bslSa02Async(BSLSa02 bslSa021)
        {
            this.bslSa02Async(bslSa021, null);
        }

        public void bslSa02Async(BSLSa02 bslSa021, object userState)
        {
            if ((this.bslSa02OperationCompleted == null))
            {
                this.bslSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbslSa02OperationCompleted);
            }
            this.InvokeAsync("bslSa02", new object[] {
                        bslSa021}, this.bslSa02OperationCompleted, userState);
        }

        private void OnbslSa02OperationCompleted(object arg)
        {
            if ((this.bslSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bslSa02Completed(this, new bslSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bslSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("bslSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public BSLSa02 bslSa04([XmlElement("bslSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] bslSa04 bslSa041)
        {
            return (BSLSa02)(this.Invoke("bslSa04", new object[] {
                        bslSa041})[0]);
        }

        public System.IAsyncResult BeginbslSa04(bslSa04 bslSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bslSa04", new object[] {
                        bslSa041}, callback, asyncState);
        }

        public BSLSa02 EndbslSa04(System.IAsyncResult asyncResult)
        {
            return ((BSLSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void bslSa04Async(bslSa04 bslSa041)
        {
            this.bslSa04Async(bslSa041, null);
        }

        public void bslSa04Async(bslSa04 bslSa041, object userState)
        {
            if ((this.bslSa04OperationCompleted == null))
            {
                this.bslSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbslSa04OperationCompleted);
            }
            this.InvokeAsync("bslSa04", new object[] {
                        bslSa041}, this.bslSa04OperationCompleted, userState);
        }

        private void OnbslSa04OperationCompleted(object arg)
        {
            if ((this.bslSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bslSa04Completed(this, new bslSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bslSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht bslSh02([XmlElement("bslSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] bslSh02 bslSh021)
        {
            return (Bv02Bericht)(this.Invoke("bslSh02", new object[] {
                        bslSh021})[0]);
        }

        public System.IAsyncResult BeginbslSh02(bslSh02 bslSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bslSh02", new object[] {
                        bslSh021}, callback, asyncState);
        }

        public Bv02Bericht EndbslSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void bslSh02Async(bslSh02 bslSh021)
        {
            this.bslSh02Async(bslSh021, null);
        }

        public void bslSh02Async(bslSh02 bslSh021, object userState)
        {
            if ((this.bslSh02OperationCompleted == null))
            {
                this.bslSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbslSh02OperationCompleted);
            }
            this.InvokeAsync("bslSh02", new object[] {
                        bslSh021}, this.bslSh02OperationCompleted, userState);
        }

        private void OnbslSh02OperationCompleted(object arg)
        {
            if ((this.bslSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bslSh02Completed(this, new bslSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bslSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("bslSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public bslSh02 bslSh04([XmlElement("bslSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] bslSh04 bslSh041)
        {
            return (bslSh02)(this.Invoke("bslSh04", new object[] {
                        bslSh041})[0]);
        }

        public System.IAsyncResult BeginbslSh04(bslSh04 bslSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bslSh04", new object[] {
                        bslSh041}, callback, asyncState);
        }

        public bslSh02 EndbslSh04(System.IAsyncResult asyncResult)
        {
            return ((bslSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void bslSh04Async(bslSh04 bslSh041)
        {
            this.bslSh04Async(bslSh041, null);
        }

        public void bslSh04Async(bslSh04 bslSh041, object userState)
        {
            if ((this.bslSh04OperationCompleted == null))
            {
                this.bslSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbslSh04OperationCompleted);
            }
            this.InvokeAsync("bslSh04", new object[] {
                        bslSh041}, this.bslSh04OperationCompleted, userState);
        }

        private void OnbslSh04OperationCompleted(object arg)
        {
            if ((this.bslSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bslSh04Completed(this, new bslSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bstLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht bstLk02([XmlElement("bstLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] BSTLk02 bstLk021)
        {
            return (Bv02Bericht)(this.Invoke("bstLk02", new object[] {
                        bstLk021})[0]);
        }

        public System.IAsyncResult BeginbstLk02(BSTLk02 bstLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bstLk02", new object[] {
                        bstLk021}, callback, asyncState);
        }

        public Bv02Bericht EndbstLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void bstLk02Async(BSTLk02 bstLk021)
        {
            this.bstLk02Async(bstLk021, null);
        }

        public void bstLk02Async(BSTLk02 bstLk021, object userState)
        {
            if ((this.bstLk02OperationCompleted == null))
            {
                this.bstLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbstLk02OperationCompleted);
            }
            this.InvokeAsync("bstLk02", new object[] {
                        bstLk021}, this.bstLk02OperationCompleted, userState);
        }

        private void OnbstLk02OperationCompleted(object arg)
        {
            if ((this.bstLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bstLk02Completed(this, new bstLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bstSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht bstSa02([XmlElement("bstSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] BSTSa02 bstSa021)
        {
            return (Bv02Bericht)(this.Invoke("bstSa02", new object[] {
                        bstSa021})[0]);
        }

        public System.IAsyncResult BeginbstSa02(BSTSa02 bstSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bstSa02", new object[] {
                        bstSa021}, callback, asyncState);
        }

        public Bv02Bericht EndbstSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void bstSa02Async(BSTSa02 bstSa021)
        {
            this.bstSa02Async(bstSa021, null);
        }

        public void bstSa02Async(BSTSa02 bstSa021, object userState)
        {
            if ((this.bstSa02OperationCompleted == null))
            {
                this.bstSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbstSa02OperationCompleted);
            }
            this.InvokeAsync("bstSa02", new object[] {
                        bstSa021}, this.bstSa02OperationCompleted, userState);
        }

        private void OnbstSa02OperationCompleted(object arg)
        {
            if ((this.bstSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bstSa02Completed(this, new bstSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bstSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("bstSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public BSTSa02 bstSa04([XmlElement("bstSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] bstSa04 bstSa041)
        {
            return (BSTSa02)(this.Invoke("bstSa04", new object[] {
                        bstSa041})[0]);
        }

        public System.IAsyncResult BeginbstSa04(bstSa04 bstSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bstSa04", new object[] {
                        bstSa041}, callback, asyncState);
        }

        public BSTSa02 EndbstSa04(System.IAsyncResult asyncResult)
        {
            return ((BSTSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void bstSa04Async(bstSa04 bstSa041)
        {
            this.bstSa04Async(bstSa041, null);
        }

        public void bstSa04Async(bstSa04 bstSa041, object userState)
        {
            if ((this.bstSa04OperationCompleted == null))
            {
                this.bstSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbstSa04OperationCompleted);
            }
            this.InvokeAsync("bstSa04", new object[] {
                        bstSa041}, this.bstSa04OperationCompleted, userState);
        }

        private void OnbstSa04OperationCompleted(object arg)
        {
            if ((this.bstSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bstSa04Completed(this, new bstSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bstSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht bstSh02([XmlElement("bstSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] bstSh02 bstSh021)
        {
            return (Bv02Bericht)(this.Invoke("bstSh02", new object[] {
                        bstSh021})[0]);
        }

        public System.IAsyncResult BeginbstSh02(bstSh02 bstSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bstSh02", new object[] {
                        bstSh021}, callback, asyncState);
        }

        public Bv02Bericht EndbstSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void bstSh02Async(bstSh02 bstSh021)
        {
            this.bstSh02Async(bstSh021, null);
        }

        public void bstSh02Async(bstSh02 bstSh021, object userState)
        {
            if ((this.bstSh02OperationCompleted == null))
            {
                this.bstSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbstSh02OperationCompleted);
            }
            this.InvokeAsync("bstSh02", new object[] {
                        bstSh021}, this.bstSh02OperationCompleted, userState);
        }

        private void OnbstSh02OperationCompleted(object arg)
        {
            if ((this.bstSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bstSh02Completed(this, new bstSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/bstSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("bstSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public bstSh02 bstSh04([XmlElement("bstSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] bstSh04 bstSh041)
        {
            return (bstSh02)(this.Invoke("bstSh04", new object[] {
                        bstSh041})[0]);
        }

        public System.IAsyncResult BeginbstSh04(bstSh04 bstSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("bstSh04", new object[] {
                        bstSh041}, callback, asyncState);
        }

        public bstSh02 EndbstSh04(System.IAsyncResult asyncResult)
        {
            return ((bstSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void bstSh04Async(bstSh04 bstSh041)
        {
            this.bstSh04Async(bstSh041, null);
        }

        public void bstSh04Async(bstSh04 bstSh041, object userState)
        {
            if ((this.bstSh04OperationCompleted == null))
            {
                this.bstSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnbstSh04OperationCompleted);
            }
            this.InvokeAsync("bstSh04", new object[] {
                        bstSh041}, this.bstSh04OperationCompleted, userState);
        }

        private void OnbstSh04OperationCompleted(object arg)
        {
            if ((this.bstSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bstSh04Completed(this, new bstSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/ctpLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht ctpLk02([XmlElement("ctpLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] CTPLk02 ctpLk021)
        {
            return (Bv02Bericht)(this.Invoke("ctpLk02", new object[] {
                        ctpLk021})[0]);
        }

        public System.IAsyncResult BeginctpLk02(CTPLk02 ctpLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ctpLk02", new object[] {
                        ctpLk021}, callback, asyncState);
        }

        public Bv02Bericht EndctpLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void ctpLk02Async(CTPLk02 ctpLk021)
        {
            this.ctpLk02Async(ctpLk021, null);
        }

        public void ctpLk02Async(CTPLk02 ctpLk021, object userState)
        {
            if ((this.ctpLk02OperationCompleted == null))
            {
                this.ctpLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnctpLk02OperationCompleted);
            }
            this.InvokeAsync("ctpLk02", new object[] {
                        ctpLk021}, this.ctpLk02OperationCompleted, userState);
        }

        private void OnctpLk02OperationCompleted(object arg)
        {
            if ((this.ctpLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ctpLk02Completed(this, new ctpLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/ctpSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht ctpSa02([XmlElement("ctpSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] CTPSa02 ctpSa021)
        {
            return (Bv02Bericht)(this.Invoke("ctpSa02", new object[] {
                        ctpSa021})[0]);
        }

        public System.IAsyncResult BeginctpSa02(CTPSa02 ctpSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ctpSa02", new object[] {
                        ctpSa021}, callback, asyncState);
        }

        public Bv02Bericht EndctpSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void ctpSa02Async(CTPSa02 ctpSa021)
        {
            this.ctpSa02Async(ctpSa021, null);
        }

        public void ctpSa02Async(CTPSa02 ctpSa021, object userState)
        {
            if ((this.ctpSa02OperationCompleted == null))
            {
                this.ctpSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnctpSa02OperationCompleted);
            }
            this.InvokeAsync("ctpSa02", new object[] {
                        ctpSa021}, this.ctpSa02OperationCompleted, userState);
        }

        private void OnctpSa02OperationCompleted(object arg)
        {
            if ((this.ctpSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ctpSa02Completed(this, new ctpSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/ctpSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("ctpSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public CTPSa02 ctpSa04([XmlElement("ctpSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ctpSa04 ctpSa041)
        {
            return (CTPSa02)(this.Invoke("ctpSa04", new object[] {
                        ctpSa041})[0]);
        }

        public System.IAsyncResult BeginctpSa04(ctpSa04 ctpSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ctpSa04", new object[] {
                        ctpSa041}, callback, asyncState);
        }

        public CTPSa02 EndctpSa04(System.IAsyncResult asyncResult)
        {
            return ((CTPSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void ctpSa04Async(ctpSa04 ctpSa041)
        {
            this.ctpSa04Async(ctpSa041, null);
        }

        public void ctpSa04Async(ctpSa04 ctpSa041, object userState)
        {
            if ((this.ctpSa04OperationCompleted == null))
            {
                this.ctpSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnctpSa04OperationCompleted);
            }
            this.InvokeAsync("ctpSa04", new object[] {
                        ctpSa041}, this.ctpSa04OperationCompleted, userState);
        }

        private void OnctpSa04OperationCompleted(object arg)
        {
            if ((this.ctpSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ctpSa04Completed(this, new ctpSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dctLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht dctLk02([XmlElement("dctLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] DCTLk02 dctLk021)
        {
            return (Bv02Bericht)(this.Invoke("dctLk02", new object[] {
                        dctLk021})[0]);
        }

        public System.IAsyncResult BegindctLk02(DCTLk02 dctLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dctLk02", new object[] {
                        dctLk021}, callback, asyncState);
        }

        public Bv02Bericht EnddctLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void dctLk02Async(DCTLk02 dctLk021)
        {
            this.dctLk02Async(dctLk021, null);
        }

        public void dctLk02Async(DCTLk02 dctLk021, object userState)
        {
            if ((this.dctLk02OperationCompleted == null))
            {
                this.dctLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OndctLk02OperationCompleted);
            }
            this.InvokeAsync("dctLk02", new object[] {
                        dctLk021}, this.dctLk02OperationCompleted, userState);
        }

        private void OndctLk02OperationCompleted(object arg)
        {
            if ((this.dctLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dctLk02Completed(this, new dctLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dctSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht dctSa02([XmlElement("dctSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] DCTSa02 dctSa021)
        {
            return (Bv02Bericht)(this.Invoke("dctSa02", new object[] {
                        dctSa021})[0]);
        }

        public System.IAsyncResult BegindctSa02(DCTSa02 dctSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dctSa02", new object[] {
                        dctSa021}, callback, asyncState);
        }

        public Bv02Bericht EnddctSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void dctSa02Async(DCTSa02 dctSa021)
        {
            this.dctSa02Async(dctSa021, null);
        }

        public void dctSa02Async(DCTSa02 dctSa021, object userState)
        {
            if ((this.dctSa02OperationCompleted == null))
            {
                this.dctSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OndctSa02OperationCompleted);
            }
            this.InvokeAsync("dctSa02", new object[] {
                        dctSa021}, this.dctSa02OperationCompleted, userState);
        }

        private void OndctSa02OperationCompleted(object arg)
        {
            if ((this.dctSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dctSa02Completed(this, new dctSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dctSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("dctSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public DCTSa02 dctSa04([XmlElement("dctSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] dctSa04 dctSa041)
        {
            return (DCTSa02)(this.Invoke("dctSa04", new object[] {
                        dctSa041})[0]);
        }

        public System.IAsyncResult BegindctSa04(dctSa04 dctSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dctSa04", new object[] {
                        dctSa041}, callback, asyncState);
        }

        public DCTSa02 EnddctSa04(System.IAsyncResult asyncResult)
        {
            return ((DCTSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void dctSa04Async(dctSa04 dctSa041)
        {
            this.dctSa04Async(dctSa041, null);
        }

        public void dctSa04Async(dctSa04 dctSa041, object userState)
        {
            if ((this.dctSa04OperationCompleted == null))
            {
                this.dctSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OndctSa04OperationCompleted);
            }
            this.InvokeAsync("dctSa04", new object[] {
                        dctSa041}, this.dctSa04OperationCompleted, userState);
        }

        private void OndctSa04OperationCompleted(object arg)
        {
            if ((this.dctSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dctSa04Completed(this, new dctSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dctSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht dctSh02([XmlElement("dctSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] dctSh02 dctSh021)
        {
            return (Bv02Bericht)(this.Invoke("dctSh02", new object[] {
                        dctSh021})[0]);
        }

        public System.IAsyncResult BegindctSh02(dctSh02 dctSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dctSh02", new object[] {
                        dctSh021}, callback, asyncState);
        }

        public Bv02Bericht EnddctSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void dctSh02Async(dctSh02 dctSh021)
        {
            this.dctSh02Async(dctSh021, null);
        }

        public void dctSh02Async(dctSh02 dctSh021, object userState)
        {
            if ((this.dctSh02OperationCompleted == null))
            {
                this.dctSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OndctSh02OperationCompleted);
            }
            this.InvokeAsync("dctSh02", new object[] {
                        dctSh021}, this.dctSh02OperationCompleted, userState);
        }

        private void OndctSh02OperationCompleted(object arg)
        {
            if ((this.dctSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dctSh02Completed(this, new dctSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dctSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("dctSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public dctSh02 dctSh04([XmlElement("dctSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] dctSh04 dctSh041)
        {
            return (dctSh02)(this.Invoke("dctSh04", new object[] {
                        dctSh041})[0]);
        }

        public System.IAsyncResult BegindctSh04(dctSh04 dctSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dctSh04", new object[] {
                        dctSh041}, callback, asyncState);
        }

        public dctSh02 EnddctSh04(System.IAsyncResult asyncResult)
        {
            return ((dctSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void dctSh04Async(dctSh04 dctSh041)
        {
            this.dctSh04Async(dctSh041, null);
        }

        public void dctSh04Async(dctSh04 dctSh041, object userState)
        {
            if ((this.dctSh04OperationCompleted == null))
            {
                this.dctSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OndctSh04OperationCompleted);
            }
            this.InvokeAsync("dctSh04", new object[] {
                        dctSh041}, this.dctSh04OperationCompleted, userState);
        }

        private void OndctSh04OperationCompleted(object arg)
        {
            if ((this.dctSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dctSh04Completed(this, new dctSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dtgLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht dtgLk02([XmlElement("dtgLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] DTGLk02 dtgLk021)
        {
            return (Bv02Bericht)(this.Invoke("dtgLk02", new object[] {
                        dtgLk021})[0]);
        }

        public System.IAsyncResult BegindtgLk02(DTGLk02 dtgLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dtgLk02", new object[] {
                        dtgLk021}, callback, asyncState);
        }

        public Bv02Bericht EnddtgLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void dtgLk02Async(DTGLk02 dtgLk021)
        {
            this.dtgLk02Async(dtgLk021, null);
        }

        public void dtgLk02Async(DTGLk02 dtgLk021, object userState)
        {
            if ((this.dtgLk02OperationCompleted == null))
            {
                this.dtgLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OndtgLk02OperationCompleted);
            }
            this.InvokeAsync("dtgLk02", new object[] {
                        dtgLk021}, this.dtgLk02OperationCompleted, userState);
        }

        private void OndtgLk02OperationCompleted(object arg)
        {
            if ((this.dtgLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dtgLk02Completed(this, new dtgLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dtgSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht dtgSa02([XmlElement("dtgSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] DTGSa02 dtgSa021)
        {
            return (Bv02Bericht)(this.Invoke("dtgSa02", new object[] {
                        dtgSa021})[0]);
        }

        public System.IAsyncResult BegindtgSa02(DTGSa02 dtgSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dtgSa02", new object[] {
                        dtgSa021}, callback, asyncState);
        }

        public Bv02Bericht EnddtgSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void dtgSa02Async(DTGSa02 dtgSa021)
        {
            this.dtgSa02Async(dtgSa021, null);
        }

        public void dtgSa02Async(DTGSa02 dtgSa021, object userState)
        {
            if ((this.dtgSa02OperationCompleted == null))
            {
                this.dtgSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OndtgSa02OperationCompleted);
            }
            this.InvokeAsync("dtgSa02", new object[] {
                        dtgSa021}, this.dtgSa02OperationCompleted, userState);
        }

        private void OndtgSa02OperationCompleted(object arg)
        {
            if ((this.dtgSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dtgSa02Completed(this, new dtgSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/dtgSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("dtgSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public DTGSa02 dtgSa04([XmlElement("dtgSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] dtgSa04 dtgSa041)
        {
            return (DTGSa02)(this.Invoke("dtgSa04", new object[] {
                        dtgSa041})[0]);
        }

        public System.IAsyncResult BegindtgSa04(dtgSa04 dtgSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("dtgSa04", new object[] {
                        dtgSa041}, callback, asyncState);
        }

        public DTGSa02 EnddtgSa04(System.IAsyncResult asyncResult)
        {
            return ((DTGSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void dtgSa04Async(dtgSa04 dtgSa041)
        {
            this.dtgSa04Async(dtgSa041, null);
        }

        public void dtgSa04Async(dtgSa04 dtgSa041, object userState)
        {
            if ((this.dtgSa04OperationCompleted == null))
            {
                this.dtgSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OndtgSa04OperationCompleted);
            }
            this.InvokeAsync("dtgSa04", new object[] {
                        dtgSa041}, this.dtgSa04OperationCompleted, userState);
        }

        private void OndtgSa04OperationCompleted(object arg)
        {
            if ((this.dtgSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dtgSa04Completed(this, new dtgSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/edcLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht edcLk02([XmlElement("edcLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] EDCLk02 edcLk021)
        {
            return (Bv02Bericht)(this.Invoke("edcLk02", new object[] {
                        edcLk021})[0]);
        }

        public System.IAsyncResult BeginedcLk02(EDCLk02 edcLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("edcLk02", new object[] {
                        edcLk021}, callback, asyncState);
        }

        public Bv02Bericht EndedcLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void edcLk02Async(EDCLk02 edcLk021)
        {
            this.edcLk02Async(edcLk021, null);
        }

        public void edcLk02Async(EDCLk02 edcLk021, object userState)
        {
            if ((this.edcLk02OperationCompleted == null))
            {
                this.edcLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnedcLk02OperationCompleted);
            }
            this.InvokeAsync("edcLk02", new object[] {
                        edcLk021}, this.edcLk02OperationCompleted, userState);
        }

        private void OnedcLk02OperationCompleted(object arg)
        {
            if ((this.edcLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.edcLk02Completed(this, new edcLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/edcSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht edcSa02([XmlElement("edcSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] EDCSa02 edcSa021)
        {
            return (Bv02Bericht)(this.Invoke("edcSa02", new object[] {
                        edcSa021})[0]);
        }

        public System.IAsyncResult BeginedcSa02(EDCSa02 edcSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("edcSa02", new object[] {
                        edcSa021}, callback, asyncState);
        }

        public Bv02Bericht EndedcSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void edcSa02Async(EDCSa02 edcSa021)
        {
            this.edcSa02Async(edcSa021, null);
        }

        public void edcSa02Async(EDCSa02 edcSa021, object userState)
        {
            if ((this.edcSa02OperationCompleted == null))
            {
                this.edcSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnedcSa02OperationCompleted);
            }
            this.InvokeAsync("edcSa02", new object[] {
                        edcSa021}, this.edcSa02OperationCompleted, userState);
        }

        private void OnedcSa02OperationCompleted(object arg)
        {
            if ((this.edcSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.edcSa02Completed(this, new edcSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/edcSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("edcSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public EDCSa02 edcSa04([XmlElement("edcSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] edcSa04 edcSa041)
        {
            return (EDCSa02)(this.Invoke("edcSa04", new object[] {
                        edcSa041})[0]);
        }

        public System.IAsyncResult BeginedcSa04(edcSa04 edcSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("edcSa04", new object[] {
                        edcSa041}, callback, asyncState);
        }

        public EDCSa02 EndedcSa04(System.IAsyncResult asyncResult)
        {
            return ((EDCSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void edcSa04Async(edcSa04 edcSa041)
        {
            this.edcSa04Async(edcSa041, null);
        }

        public void edcSa04Async(edcSa04 edcSa041, object userState)
        {
            if ((this.edcSa04OperationCompleted == null))
            {
                this.edcSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnedcSa04OperationCompleted);
            }
            this.InvokeAsync("edcSa04", new object[] {
                        edcSa041}, this.edcSa04OperationCompleted, userState);
        }

        private void OnedcSa04OperationCompleted(object arg)
        {
            if ((this.edcSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.edcSa04Completed(this, new edcSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/edcSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht edcSh02([XmlElement("edcSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] edcSh02 edcSh021)
        {
            return (Bv02Bericht)(this.Invoke("edcSh02", new object[] {
                        edcSh021})[0]);
        }

        public System.IAsyncResult BeginedcSh02(edcSh02 edcSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("edcSh02", new object[] {
                        edcSh021}, callback, asyncState);
        }

        public Bv02Bericht EndedcSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void edcSh02Async(edcSh02 edcSh021)
        {
            this.edcSh02Async(edcSh021, null);
        }

        public void edcSh02Async(edcSh02 edcSh021, object userState)
        {
            if ((this.edcSh02OperationCompleted == null))
            {
                this.edcSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnedcSh02OperationCompleted);
            }
            this.InvokeAsync("edcSh02", new object[] {
                        edcSh021}, this.edcSh02OperationCompleted, userState);
        }

        private void OnedcSh02OperationCompleted(object arg)
        {
            if ((this.edcSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.edcSh02Completed(this, new edcSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/edcSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("edcSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public edcSh02 edcSh04([XmlElement("edcSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] edcSh04 edcSh041)
        {
            return (edcSh02)(this.Invoke("edcSh04", new object[] {
                        edcSh041})[0]);
        }

        public System.IAsyncResult BeginedcSh04(edcSh04 edcSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("edcSh04", new object[] {
                        edcSh041}, callback, asyncState);
        }

        public edcSh02 EndedcSh04(System.IAsyncResult asyncResult)
        {
            return ((edcSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void edcSh04Async(edcSh04 edcSh041)
        {
            this.edcSh04Async(edcSh041, null);
        }

        public void edcSh04Async(edcSh04 edcSh041, object userState)
        {
            if ((this.edcSh04OperationCompleted == null))
            {
                this.edcSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnedcSh04OperationCompleted);
            }
            this.InvokeAsync("edcSh04", new object[] {
                        edcSh041}, this.edcSh04OperationCompleted, userState);
        }

        private void OnedcSh04OperationCompleted(object arg)
        {
            if ((this.edcSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.edcSh04Completed(this, new edcSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/mdwLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht mdwLk02([XmlElement("mdwLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] MDWLk02 mdwLk021)
        {
            return (Bv02Bericht)(this.Invoke("mdwLk02", new object[] {
                        mdwLk021})[0]);
        }

        public System.IAsyncResult BeginmdwLk02(MDWLk02 mdwLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("mdwLk02", new object[] {
                        mdwLk021}, callback, asyncState);
        }

        public Bv02Bericht EndmdwLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void mdwLk02Async(MDWLk02 mdwLk021)
        {
            this.mdwLk02Async(mdwLk021, null);
        }

        public void mdwLk02Async(MDWLk02 mdwLk021, object userState)
        {
            if ((this.mdwLk02OperationCompleted == null))
            {
                this.mdwLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmdwLk02OperationCompleted);
            }
            this.InvokeAsync("mdwLk02", new object[] {
                        mdwLk021}, this.mdwLk02OperationCompleted, userState);
        }

        private void OnmdwLk02OperationCompleted(object arg)
        {
            if ((this.mdwLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mdwLk02Completed(this, new mdwLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/mdwSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht mdwSa02([XmlElement("mdwSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] MDWSa02 mdwSa021)
        {
            return (Bv02Bericht)(this.Invoke("mdwSa02", new object[] {
                        mdwSa021})[0]);
        }

        public System.IAsyncResult BeginmdwSa02(MDWSa02 mdwSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("mdwSa02", new object[] {
                        mdwSa021}, callback, asyncState);
        }

        public Bv02Bericht EndmdwSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void mdwSa02Async(MDWSa02 mdwSa021)
        {
            this.mdwSa02Async(mdwSa021, null);
        }

        public void mdwSa02Async(MDWSa02 mdwSa021, object userState)
        {
            if ((this.mdwSa02OperationCompleted == null))
            {
                this.mdwSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmdwSa02OperationCompleted);
            }
            this.InvokeAsync("mdwSa02", new object[] {
                        mdwSa021}, this.mdwSa02OperationCompleted, userState);
        }

        private void OnmdwSa02OperationCompleted(object arg)
        {
            if ((this.mdwSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mdwSa02Completed(this, new mdwSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/mdwSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("mdwSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public MDWSa02 mdwSa04([XmlElement("mdwSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] mdwSa04 mdwSa041)
        {
            return (MDWSa02)(this.Invoke("mdwSa04", new object[] {
                        mdwSa041})[0]);
        }

        public System.IAsyncResult BeginmdwSa04(mdwSa04 mdwSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("mdwSa04", new object[] {
                        mdwSa041}, callback, asyncState);
        }

        public MDWSa02 EndmdwSa04(System.IAsyncResult asyncResult)
        {
            return ((MDWSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void mdwSa04Async(mdwSa04 mdwSa041)
        {
            this.mdwSa04Async(mdwSa041, null);
        }

        public void mdwSa04Async(mdwSa04 mdwSa041, object userState)
        {
            if ((this.mdwSa04OperationCompleted == null))
            {
                this.mdwSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmdwSa04OperationCompleted);
            }
            this.InvokeAsync("mdwSa04", new object[] {
                        mdwSa041}, this.mdwSa04OperationCompleted, userState);
        }

        private void OnmdwSa04OperationCompleted(object arg)
        {
            if ((this.mdwSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mdwSa04Completed(this, new mdwSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/mdwSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht mdwSh02([XmlElement("mdwSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] mdwSh02 mdwSh021)
        {
            return (Bv02Bericht)(this.Invoke("mdwSh02", new object[] {
                        mdwSh021})[0]);
        }

        public System.IAsyncResult BeginmdwSh02(mdwSh02 mdwSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("mdwSh02", new object[] {
                        mdwSh021}, callback, asyncState);
        }

        public Bv02Bericht EndmdwSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void mdwSh02Async(mdwSh02 mdwSh021)
        {
            this.mdwSh02Async(mdwSh021, null);
        }

        public void mdwSh02Async(mdwSh02 mdwSh021, object userState)
        {
            if ((this.mdwSh02OperationCompleted == null))
            {
                this.mdwSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmdwSh02OperationCompleted);
            }
            this.InvokeAsync("mdwSh02", new object[] {
                        mdwSh021}, this.mdwSh02OperationCompleted, userState);
        }

        private void OnmdwSh02OperationCompleted(object arg)
        {
            if ((this.mdwSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mdwSh02Completed(this, new mdwSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/mdwSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("mdwSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public mdwSh02 mdwSh04([XmlElement("mdwSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] mdwSh04 mdwSh041)
        {
            return (mdwSh02)(this.Invoke("mdwSh04", new object[] {
                        mdwSh041})[0]);
        }

        public System.IAsyncResult BeginmdwSh04(mdwSh04 mdwSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("mdwSh04", new object[] {
                        mdwSh041}, callback, asyncState);
        }

        public mdwSh02 EndmdwSh04(System.IAsyncResult asyncResult)
        {
            return ((mdwSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void mdwSh04Async(mdwSh04 mdwSh041)
        {
            this.mdwSh04Async(mdwSh041, null);
        }

        public void mdwSh04Async(mdwSh04 mdwSh041, object userState)
        {
            if ((this.mdwSh04OperationCompleted == null))
            {
                this.mdwSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmdwSh04OperationCompleted);
            }
            this.InvokeAsync("mdwSh04", new object[] {
                        mdwSh041}, this.mdwSh04OperationCompleted, userState);
        }

        private void OnmdwSh04OperationCompleted(object arg)
        {
            if ((this.mdwSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mdwSh04Completed(this, new mdwSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/oehLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht oehLk02([XmlElement("oehLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] OEHLk02 oehLk021)
        {
            return (Bv02Bericht)(this.Invoke("oehLk02", new object[] {
                        oehLk021})[0]);
        }

        public System.IAsyncResult BeginoehLk02(OEHLk02 oehLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("oehLk02", new object[] {
                        oehLk021}, callback, asyncState);
        }

        public Bv02Bericht EndoehLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void oehLk02Async(OEHLk02 oehLk021)
        {
            this.oehLk02Async(oehLk021, null);
        }

        public void oehLk02Async(OEHLk02 oehLk021, object userState)
        {
            if ((this.oehLk02OperationCompleted == null))
            {
                this.oehLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoehLk02OperationCompleted);
            }
            this.InvokeAsync("oehLk02", new object[] {
                        oehLk021}, this.oehLk02OperationCompleted, userState);
        }

        private void OnoehLk02OperationCompleted(object arg)
        {
            if ((this.oehLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oehLk02Completed(this, new oehLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/oehSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht oehSa02([XmlElement("oehSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] OEHSa02 oehSa021)
        {
            return (Bv02Bericht)(this.Invoke("oehSa02", new object[] {
                        oehSa021})[0]);
        }

        public System.IAsyncResult BeginoehSa02(OEHSa02 oehSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("oehSa02", new object[] {
                        oehSa021}, callback, asyncState);
        }

        public Bv02Bericht EndoehSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void oehSa02Async(OEHSa02 oehSa021)
        {
            this.oehSa02Async(oehSa021, null);
        }

        public void oehSa02Async(OEHSa02 oehSa021, object userState)
        {
            if ((this.oehSa02OperationCompleted == null))
            {
                this.oehSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoehSa02OperationCompleted);
            }
            this.InvokeAsync("oehSa02", new object[] {
                        oehSa021}, this.oehSa02OperationCompleted, userState);
        }

        private void OnoehSa02OperationCompleted(object arg)
        {
            if ((this.oehSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oehSa02Completed(this, new oehSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/oehSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("oehSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public OEHSa02 oehSa04([XmlElement("oehSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] oehSa04 oehSa041)
        {
            return (OEHSa02)(this.Invoke("oehSa04", new object[] {
                        oehSa041})[0]);
        }

        public System.IAsyncResult BeginoehSa04(oehSa04 oehSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("oehSa04", new object[] {
                        oehSa041}, callback, asyncState);
        }

        public OEHSa02 EndoehSa04(System.IAsyncResult asyncResult)
        {
            return ((OEHSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void oehSa04Async(oehSa04 oehSa041)
        {
            this.oehSa04Async(oehSa041, null);
        }

        public void oehSa04Async(oehSa04 oehSa041, object userState)
        {
            if ((this.oehSa04OperationCompleted == null))
            {
                this.oehSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoehSa04OperationCompleted);
            }
            this.InvokeAsync("oehSa04", new object[] {
                        oehSa041}, this.oehSa04OperationCompleted, userState);
        }

        private void OnoehSa04OperationCompleted(object arg)
        {
            if ((this.oehSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oehSa04Completed(this, new oehSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/oehSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht oehSh02([XmlElement("oehSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] oehSh02 oehSh021)
        {
            return (Bv02Bericht)(this.Invoke("oehSh02", new object[] {
                        oehSh021})[0]);
        }

        public System.IAsyncResult BeginoehSh02(oehSh02 oehSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("oehSh02", new object[] {
                        oehSh021}, callback, asyncState);
        }

        public Bv02Bericht EndoehSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void oehSh02Async(oehSh02 oehSh021)
        {
            this.oehSh02Async(oehSh021, null);
        }

        public void oehSh02Async(oehSh02 oehSh021, object userState)
        {
            if ((this.oehSh02OperationCompleted == null))
            {
                this.oehSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoehSh02OperationCompleted);
            }
            this.InvokeAsync("oehSh02", new object[] {
                        oehSh021}, this.oehSh02OperationCompleted, userState);
        }

        private void OnoehSh02OperationCompleted(object arg)
        {
            if ((this.oehSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oehSh02Completed(this, new oehSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/oehSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("oehSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public oehSh02 oehSh04([XmlElement("oehSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] oehSh04 oehSh041)
        {
            return (oehSh02)(this.Invoke("oehSh04", new object[] {
                        oehSh041})[0]);
        }

        public System.IAsyncResult BeginoehSh04(oehSh04 oehSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("oehSh04", new object[] {
                        oehSh041}, callback, asyncState);
        }

        public oehSh02 EndoehSh04(System.IAsyncResult asyncResult)
        {
            return ((oehSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void oehSh04Async(oehSh04 oehSh041)
        {
            this.oehSh04Async(oehSh041, null);
        }

        public void oehSh04Async(oehSh04 oehSh041, object userState)
        {
            if ((this.oehSh04OperationCompleted == null))
            {
                this.oehSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoehSh04OperationCompleted);
            }
            this.InvokeAsync("oehSh04", new object[] {
                        oehSh041}, this.oehSh04OperationCompleted, userState);
        }

        private void OnoehSh04OperationCompleted(object arg)
        {
            if ((this.oehSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oehSh04Completed(this, new oehSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sdcLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht sdcLk02([XmlElement("sdcLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] SDCLk02 sdcLk021)
        {
            return (Bv02Bericht)(this.Invoke("sdcLk02", new object[] {
                        sdcLk021})[0]);
        }

        public System.IAsyncResult BeginsdcLk02(SDCLk02 sdcLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sdcLk02", new object[] {
                        sdcLk021}, callback, asyncState);
        }

        public Bv02Bericht EndsdcLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void sdcLk02Async(SDCLk02 sdcLk021)
        {
            this.sdcLk02Async(sdcLk021, null);
        }

        public void sdcLk02Async(SDCLk02 sdcLk021, object userState)
        {
            if ((this.sdcLk02OperationCompleted == null))
            {
                this.sdcLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsdcLk02OperationCompleted);
            }
            this.InvokeAsync("sdcLk02", new object[] {
                        sdcLk021}, this.sdcLk02OperationCompleted, userState);
        }

        private void OnsdcLk02OperationCompleted(object arg)
        {
            if ((this.sdcLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sdcLk02Completed(this, new sdcLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sdcSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht sdcSa02([XmlElement("sdcSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] SDCSa02 sdcSa021)
        {
            return (Bv02Bericht)(this.Invoke("sdcSa02", new object[] {
                        sdcSa021})[0]);
        }

        public System.IAsyncResult BeginsdcSa02(SDCSa02 sdcSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sdcSa02", new object[] {
                        sdcSa021}, callback, asyncState);
        }

        public Bv02Bericht EndsdcSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void sdcSa02Async(SDCSa02 sdcSa021)
        {
            this.sdcSa02Async(sdcSa021, null);
        }

        public void sdcSa02Async(SDCSa02 sdcSa021, object userState)
        {
            if ((this.sdcSa02OperationCompleted == null))
            {
                this.sdcSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsdcSa02OperationCompleted);
            }
            this.InvokeAsync("sdcSa02", new object[] {
                        sdcSa021}, this.sdcSa02OperationCompleted, userState);
        }

        private void OnsdcSa02OperationCompleted(object arg)
        {
            if ((this.sdcSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sdcSa02Completed(this, new sdcSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sdcSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("sdcSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public SDCSa02 sdcSa04([XmlElement("sdcSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] sdcSa04 sdcSa041)
        {
            return (SDCSa02)(this.Invoke("sdcSa04", new object[] {
                        sdcSa041})[0]);
        }

        public System.IAsyncResult BeginsdcSa04(sdcSa04 sdcSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sdcSa04", new object[] {
                        sdcSa041}, callback, asyncState);
        }

        public SDCSa02 EndsdcSa04(System.IAsyncResult asyncResult)
        {
            return ((SDCSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void sdcSa04Async(sdcSa04 sdcSa041)
        {
            this.sdcSa04Async(sdcSa041, null);
        }

        public void sdcSa04Async(sdcSa04 sdcSa041, object userState)
        {
            if ((this.sdcSa04OperationCompleted == null))
            {
                this.sdcSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsdcSa04OperationCompleted);
            }
            this.InvokeAsync("sdcSa04", new object[] {
                        sdcSa041}, this.sdcSa04OperationCompleted, userState);
        }

        private void OnsdcSa04OperationCompleted(object arg)
        {
            if ((this.sdcSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sdcSa04Completed(this, new sdcSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sdcSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht sdcSh02([XmlElement("sdcSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] sdcSh02 sdcSh021)
        {
            return (Bv02Bericht)(this.Invoke("sdcSh02", new object[] {
                        sdcSh021})[0]);
        }

        public System.IAsyncResult BeginsdcSh02(sdcSh02 sdcSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sdcSh02", new object[] {
                        sdcSh021}, callback, asyncState);
        }

        public Bv02Bericht EndsdcSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void sdcSh02Async(sdcSh02 sdcSh021)
        {
            this.sdcSh02Async(sdcSh021, null);
        }

        public void sdcSh02Async(sdcSh02 sdcSh021, object userState)
        {
            if ((this.sdcSh02OperationCompleted == null))
            {
                this.sdcSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsdcSh02OperationCompleted);
            }
            this.InvokeAsync("sdcSh02", new object[] {
                        sdcSh021}, this.sdcSh02OperationCompleted, userState);
        }

        private void OnsdcSh02OperationCompleted(object arg)
        {
            if ((this.sdcSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sdcSh02Completed(this, new sdcSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sdcSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("sdcSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public sdcSh02 sdcSh04([XmlElement("sdcSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] sdcSh04 sdcSh041)
        {
            return (sdcSh02)(this.Invoke("sdcSh04", new object[] {
                        sdcSh041})[0]);
        }

        public System.IAsyncResult BeginsdcSh04(sdcSh04 sdcSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sdcSh04", new object[] {
                        sdcSh041}, callback, asyncState);
        }

        public sdcSh02 EndsdcSh04(System.IAsyncResult asyncResult)
        {
            return ((sdcSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void sdcSh04Async(sdcSh04 sdcSh041)
        {
            this.sdcSh04Async(sdcSh041, null);
        }

        public void sdcSh04Async(sdcSh04 sdcSh041, object userState)
        {
            if ((this.sdcSh04OperationCompleted == null))
            {
                this.sdcSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsdcSh04OperationCompleted);
            }
            this.InvokeAsync("sdcSh04", new object[] {
                        sdcSh041}, this.sdcSh04OperationCompleted, userState);
        }

        private void OnsdcSh04OperationCompleted(object arg)
        {
            if ((this.sdcSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sdcSh04Completed(this, new sdcSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sttLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht sttLk02([XmlElement("sttLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] STTLk02 sttLk021)
        {
            return (Bv02Bericht)(this.Invoke("sttLk02", new object[] {
                        sttLk021})[0]);
        }

        public System.IAsyncResult BeginsttLk02(STTLk02 sttLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sttLk02", new object[] {
                        sttLk021}, callback, asyncState);
        }

        public Bv02Bericht EndsttLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void sttLk02Async(STTLk02 sttLk021)
        {
            this.sttLk02Async(sttLk021, null);
        }

        public void sttLk02Async(STTLk02 sttLk021, object userState)
        {
            if ((this.sttLk02OperationCompleted == null))
            {
                this.sttLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsttLk02OperationCompleted);
            }
            this.InvokeAsync("sttLk02", new object[] {
                        sttLk021}, this.sttLk02OperationCompleted, userState);
        }

        private void OnsttLk02OperationCompleted(object arg)
        {
            if ((this.sttLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sttLk02Completed(this, new sttLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sttSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht sttSa02([XmlElement("sttSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] STTSa02 sttSa021)
        {
            return (Bv02Bericht)(this.Invoke("sttSa02", new object[] {
                        sttSa021})[0]);
        }

        public System.IAsyncResult BeginsttSa02(STTSa02 sttSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sttSa02", new object[] {
                        sttSa021}, callback, asyncState);
        }

        public Bv02Bericht EndsttSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void sttSa02Async(STTSa02 sttSa021)
        {
            this.sttSa02Async(sttSa021, null);
        }

        public void sttSa02Async(STTSa02 sttSa021, object userState)
        {
            if ((this.sttSa02OperationCompleted == null))
            {
                this.sttSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsttSa02OperationCompleted);
            }
            this.InvokeAsync("sttSa02", new object[] {
                        sttSa021}, this.sttSa02OperationCompleted, userState);
        }

        private void OnsttSa02OperationCompleted(object arg)
        {
            if ((this.sttSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sttSa02Completed(this, new sttSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sttSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("sttSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public STTSa02 sttSa04([XmlElement("sttSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] sttSa04 sttSa041)
        {
            return (STTSa02)(this.Invoke("sttSa04", new object[] {
                        sttSa041})[0]);
        }

        public System.IAsyncResult BeginsttSa04(sttSa04 sttSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sttSa04", new object[] {
                        sttSa041}, callback, asyncState);
        }

        public STTSa02 EndsttSa04(System.IAsyncResult asyncResult)
        {
            return ((STTSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void sttSa04Async(sttSa04 sttSa041)
        {
            this.sttSa04Async(sttSa041, null);
        }

        public void sttSa04Async(sttSa04 sttSa041, object userState)
        {
            if ((this.sttSa04OperationCompleted == null))
            {
                this.sttSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsttSa04OperationCompleted);
            }
            this.InvokeAsync("sttSa04", new object[] {
                        sttSa041}, this.sttSa04OperationCompleted, userState);
        }

        private void OnsttSa04OperationCompleted(object arg)
        {
            if ((this.sttSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sttSa04Completed(this, new sttSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sttSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht sttSh02([XmlElement("sttSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] sttSh02 sttSh021)
        {
            return (Bv02Bericht)(this.Invoke("sttSh02", new object[] {
                        sttSh021})[0]);
        }

        public System.IAsyncResult BeginsttSh02(sttSh02 sttSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sttSh02", new object[] {
                        sttSh021}, callback, asyncState);
        }

        public Bv02Bericht EndsttSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void sttSh02Async(sttSh02 sttSh021)
        {
            this.sttSh02Async(sttSh021, null);
        }

        public void sttSh02Async(sttSh02 sttSh021, object userState)
        {
            if ((this.sttSh02OperationCompleted == null))
            {
                this.sttSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsttSh02OperationCompleted);
            }
            this.InvokeAsync("sttSh02", new object[] {
                        sttSh021}, this.sttSh02OperationCompleted, userState);
        }

        private void OnsttSh02OperationCompleted(object arg)
        {
            if ((this.sttSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sttSh02Completed(this, new sttSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/sttSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("sttSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public sttSh02 sttSh04([XmlElement("sttSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] sttSh04 sttSh041)
        {
            return (sttSh02)(this.Invoke("sttSh04", new object[] {
                        sttSh041})[0]);
        }

        public System.IAsyncResult BeginsttSh04(sttSh04 sttSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("sttSh04", new object[] {
                        sttSh041}, callback, asyncState);
        }

        public sttSh02 EndsttSh04(System.IAsyncResult asyncResult)
        {
            return ((sttSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void sttSh04Async(sttSh04 sttSh041)
        {
            this.sttSh04Async(sttSh041, null);
        }

        public void sttSh04Async(sttSh04 sttSh041, object userState)
        {
            if ((this.sttSh04OperationCompleted == null))
            {
                this.sttSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsttSh04OperationCompleted);
            }
            this.InvokeAsync("sttSh04", new object[] {
                        sttSh041}, this.sttSh04OperationCompleted, userState);
        }

        private void OnsttSh04OperationCompleted(object arg)
        {
            if ((this.sttSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sttSh04Completed(this, new sttSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/vzoLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht vzoLk02([XmlElement("vzoLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] VZOLk02 vzoLk021)
        {
            return (Bv02Bericht)(this.Invoke("vzoLk02", new object[] {
                        vzoLk021})[0]);
        }

        public System.IAsyncResult BeginvzoLk02(VZOLk02 vzoLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("vzoLk02", new object[] {
                        vzoLk021}, callback, asyncState);
        }

        public Bv02Bericht EndvzoLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void vzoLk02Async(VZOLk02 vzoLk021)
        {
            this.vzoLk02Async(vzoLk021, null);
        }

        public void vzoLk02Async(VZOLk02 vzoLk021, object userState)
        {
            if ((this.vzoLk02OperationCompleted == null))
            {
                this.vzoLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvzoLk02OperationCompleted);
            }
            this.InvokeAsync("vzoLk02", new object[] {
                        vzoLk021}, this.vzoLk02OperationCompleted, userState);
        }

        private void OnvzoLk02OperationCompleted(object arg)
        {
            if ((this.vzoLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vzoLk02Completed(this, new vzoLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/vzoSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht vzoSa02([XmlElement("vzoSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] VZOSa02 vzoSa021)
        {
            return (Bv02Bericht)(this.Invoke("vzoSa02", new object[] {
                        vzoSa021})[0]);
        }

        public System.IAsyncResult BeginvzoSa02(VZOSa02 vzoSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("vzoSa02", new object[] {
                        vzoSa021}, callback, asyncState);
        }

        public Bv02Bericht EndvzoSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void vzoSa02Async(VZOSa02 vzoSa021)
        {
            this.vzoSa02Async(vzoSa021, null);
        }

        public void vzoSa02Async(VZOSa02 vzoSa021, object userState)
        {
            if ((this.vzoSa02OperationCompleted == null))
            {
                this.vzoSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvzoSa02OperationCompleted);
            }
            this.InvokeAsync("vzoSa02", new object[] {
                        vzoSa021}, this.vzoSa02OperationCompleted, userState);
        }

        private void OnvzoSa02OperationCompleted(object arg)
        {
            if ((this.vzoSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vzoSa02Completed(this, new vzoSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/vzoSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("vzoSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public VZOSa02 vzoSa04([XmlElement("vzoSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] vzoSa04 vzoSa041)
        {
            return (VZOSa02)(this.Invoke("vzoSa04", new object[] {
                        vzoSa041})[0]);
        }

        public System.IAsyncResult BeginvzoSa04(vzoSa04 vzoSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("vzoSa04", new object[] {
                        vzoSa041}, callback, asyncState);
        }

        public VZOSa02 EndvzoSa04(System.IAsyncResult asyncResult)
        {
            return ((VZOSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void vzoSa04Async(vzoSa04 vzoSa041)
        {
            this.vzoSa04Async(vzoSa041, null);
        }

        public void vzoSa04Async(vzoSa04 vzoSa041, object userState)
        {
            if ((this.vzoSa04OperationCompleted == null))
            {
                this.vzoSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvzoSa04OperationCompleted);
            }
            this.InvokeAsync("vzoSa04", new object[] {
                        vzoSa041}, this.vzoSa04OperationCompleted, userState);
        }

        private void OnvzoSa04OperationCompleted(object arg)
        {
            if ((this.vzoSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vzoSa04Completed(this, new vzoSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/vzoSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht vzoSh02([XmlElement("vzoSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] vzoSh02 vzoSh021)
        {
            return (Bv02Bericht)(this.Invoke("vzoSh02", new object[] {
                        vzoSh021})[0]);
        }

        public System.IAsyncResult BeginvzoSh02(vzoSh02 vzoSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("vzoSh02", new object[] {
                        vzoSh021}, callback, asyncState);
        }

        public Bv02Bericht EndvzoSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void vzoSh02Async(vzoSh02 vzoSh021)
        {
            this.vzoSh02Async(vzoSh021, null);
        }

        public void vzoSh02Async(vzoSh02 vzoSh021, object userState)
        {
            if ((this.vzoSh02OperationCompleted == null))
            {
                this.vzoSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvzoSh02OperationCompleted);
            }
            this.InvokeAsync("vzoSh02", new object[] {
                        vzoSh021}, this.vzoSh02OperationCompleted, userState);
        }

        private void OnvzoSh02OperationCompleted(object arg)
        {
            if ((this.vzoSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vzoSh02Completed(this, new vzoSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/vzoSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("vzoSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public vzoSh02 vzoSh04([XmlElement("vzoSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] vzoSh04 vzoSh041)
        {
            return (vzoSh02)(this.Invoke("vzoSh04", new object[] {
                        vzoSh041})[0]);
        }

        public System.IAsyncResult BeginvzoSh04(vzoSh04 vzoSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("vzoSh04", new object[] {
                        vzoSh041}, callback, asyncState);
        }

        public vzoSh02 EndvzoSh04(System.IAsyncResult asyncResult)
        {
            return ((vzoSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void vzoSh04Async(vzoSh04 vzoSh041)
        {
            this.vzoSh04Async(vzoSh041, null);
        }

        public void vzoSh04Async(vzoSh04 vzoSh041, object userState)
        {
            if ((this.vzoSh04OperationCompleted == null))
            {
                this.vzoSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnvzoSh04OperationCompleted);
            }
            this.InvokeAsync("vzoSh04", new object[] {
                        vzoSh041}, this.vzoSh04OperationCompleted, userState);
        }

        private void OnvzoSh04OperationCompleted(object arg)
        {
            if ((this.vzoSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vzoSh04Completed(this, new vzoSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zakLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht zakLk02([XmlElement("zakLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ZAKLk02 zakLk021)
        {
            return (Bv02Bericht)(this.Invoke("zakLk02", new object[] {
                        zakLk021})[0]);
        }

        public System.IAsyncResult BeginzakLk02(ZAKLk02 zakLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zakLk02", new object[] {
                        zakLk021}, callback, asyncState);
        }

        public Bv02Bericht EndzakLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void zakLk02Async(ZAKLk02 zakLk021)
        {
            this.zakLk02Async(zakLk021, null);
        }

        public void zakLk02Async(ZAKLk02 zakLk021, object userState)
        {
            if ((this.zakLk02OperationCompleted == null))
            {
                this.zakLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzakLk02OperationCompleted);
            }
            this.InvokeAsync("zakLk02", new object[] {
                        zakLk021}, this.zakLk02OperationCompleted, userState);
        }

        private void OnzakLk02OperationCompleted(object arg)
        {
            if ((this.zakLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zakLk02Completed(this, new zakLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zakSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht zakSa02([XmlElement("zakSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ZAKSa02 zakSa021)
        {
            return (Bv02Bericht)(this.Invoke("zakSa02", new object[] {
                        zakSa021})[0]);
        }

        public System.IAsyncResult BeginzakSa02(ZAKSa02 zakSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zakSa02", new object[] {
                        zakSa021}, callback, asyncState);
        }

        public Bv02Bericht EndzakSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void zakSa02Async(ZAKSa02 zakSa021)
        {
            this.zakSa02Async(zakSa021, null);
        }

        public void zakSa02Async(ZAKSa02 zakSa021, object userState)
        {
            if ((this.zakSa02OperationCompleted == null))
            {
                this.zakSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzakSa02OperationCompleted);
            }
            this.InvokeAsync("zakSa02", new object[] {
                        zakSa021}, this.zakSa02OperationCompleted, userState);
        }

        private void OnzakSa02OperationCompleted(object arg)
        {
            if ((this.zakSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zakSa02Completed(this, new zakSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zakSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("zakSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public ZAKSa02 zakSa04([XmlElement("zakSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] zakSa04 zakSa041)
        {
            return (ZAKSa02)(this.Invoke("zakSa04", new object[] {
                        zakSa041})[0]);
        }

        public System.IAsyncResult BeginzakSa04(zakSa04 zakSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zakSa04", new object[] {
                        zakSa041}, callback, asyncState);
        }

        public ZAKSa02 EndzakSa04(System.IAsyncResult asyncResult)
        {
            return ((ZAKSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void zakSa04Async(zakSa04 zakSa041)
        {
            this.zakSa04Async(zakSa041, null);
        }

        public void zakSa04Async(zakSa04 zakSa041, object userState)
        {
            if ((this.zakSa04OperationCompleted == null))
            {
                this.zakSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzakSa04OperationCompleted);
            }
            this.InvokeAsync("zakSa04", new object[] {
                        zakSa041}, this.zakSa04OperationCompleted, userState);
        }

        private void OnzakSa04OperationCompleted(object arg)
        {
            if ((this.zakSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zakSa04Completed(this, new zakSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zakSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht zakSh02([XmlElement("zakSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] zakSh02 zakSh021)
        {
            return (Bv02Bericht)(this.Invoke("zakSh02", new object[] {
                        zakSh021})[0]);
        }

        public System.IAsyncResult BeginzakSh02(zakSh02 zakSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zakSh02", new object[] {
                        zakSh021}, callback, asyncState);
        }

        public Bv02Bericht EndzakSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void zakSh02Async(zakSh02 zakSh021)
        {
            this.zakSh02Async(zakSh021, null);
        }

        public void zakSh02Async(zakSh02 zakSh021, object userState)
        {
            if ((this.zakSh02OperationCompleted == null))
            {
                this.zakSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzakSh02OperationCompleted);
            }
            this.InvokeAsync("zakSh02", new object[] {
                        zakSh021}, this.zakSh02OperationCompleted, userState);
        }

        private void OnzakSh02OperationCompleted(object arg)
        {
            if ((this.zakSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zakSh02Completed(this, new zakSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zakSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("zakSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public zakSh02 zakSh04([XmlElement("zakSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] zakSh04 zakSh041)
        {
            return (zakSh02)(this.Invoke("zakSh04", new object[] {
                        zakSh041})[0]);
        }

        public System.IAsyncResult BeginzakSh04(zakSh04 zakSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zakSh04", new object[] {
                        zakSh041}, callback, asyncState);
        }

        public zakSh02 EndzakSh04(System.IAsyncResult asyncResult)
        {
            return ((zakSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void zakSh04Async(zakSh04 zakSh041)
        {
            this.zakSh04Async(zakSh041, null);
        }

        public void zakSh04Async(zakSh04 zakSh041, object userState)
        {
            if ((this.zakSh04OperationCompleted == null))
            {
                this.zakSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzakSh04OperationCompleted);
            }
            this.InvokeAsync("zakSh04", new object[] {
                        zakSh041}, this.zakSh04OperationCompleted, userState);
        }

        private void OnzakSh04OperationCompleted(object arg)
        {
            if ((this.zakSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zakSh04Completed(this, new zakSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zktLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht zktLk02([XmlElement("zktLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ZKTLk02 zktLk021)
        {
            return (Bv02Bericht)(this.Invoke("zktLk02", new object[] {
                        zktLk021})[0]);
        }

        public System.IAsyncResult BeginzktLk02(ZKTLk02 zktLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zktLk02", new object[] {
                        zktLk021}, callback, asyncState);
        }

        public Bv02Bericht EndzktLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void zktLk02Async(ZKTLk02 zktLk021)
        {
            this.zktLk02Async(zktLk021, null);
        }

        public void zktLk02Async(ZKTLk02 zktLk021, object userState)
        {
            if ((this.zktLk02OperationCompleted == null))
            {
                this.zktLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzktLk02OperationCompleted);
            }
            this.InvokeAsync("zktLk02", new object[] {
                        zktLk021}, this.zktLk02OperationCompleted, userState);
        }

        private void OnzktLk02OperationCompleted(object arg)
        {
            if ((this.zktLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zktLk02Completed(this, new zktLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zktSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht zktSa02([XmlElement("zktSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ZKTSa02 zktSa021)
        {
            return (Bv02Bericht)(this.Invoke("zktSa02", new object[] {
                        zktSa021})[0]);
        }

        public System.IAsyncResult BeginzktSa02(ZKTSa02 zktSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zktSa02", new object[] {
                        zktSa021}, callback, asyncState);
        }

        public Bv02Bericht EndzktSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void zktSa02Async(ZKTSa02 zktSa021)
        {
            this.zktSa02Async(zktSa021, null);
        }

        public void zktSa02Async(ZKTSa02 zktSa021, object userState)
        {
            if ((this.zktSa02OperationCompleted == null))
            {
                this.zktSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzktSa02OperationCompleted);
            }
            this.InvokeAsync("zktSa02", new object[] {
                        zktSa021}, this.zktSa02OperationCompleted, userState);
        }

        private void OnzktSa02OperationCompleted(object arg)
        {
            if ((this.zktSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zktSa02Completed(this, new zktSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zktSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("zktSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public ZKTSa02 zktSa04([XmlElement("zktSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] zktSa04 zktSa041)
        {
            return (ZKTSa02)(this.Invoke("zktSa04", new object[] {
                        zktSa041})[0]);
        }

        public System.IAsyncResult BeginzktSa04(zktSa04 zktSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zktSa04", new object[] {
                        zktSa041}, callback, asyncState);
        }

        public ZKTSa02 EndzktSa04(System.IAsyncResult asyncResult)
        {
            return ((ZKTSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void zktSa04Async(zktSa04 zktSa041)
        {
            this.zktSa04Async(zktSa041, null);
        }

        public void zktSa04Async(zktSa04 zktSa041, object userState)
        {
            if ((this.zktSa04OperationCompleted == null))
            {
                this.zktSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzktSa04OperationCompleted);
            }
            this.InvokeAsync("zktSa04", new object[] {
                        zktSa041}, this.zktSa04OperationCompleted, userState);
        }

        private void OnzktSa04OperationCompleted(object arg)
        {
            if ((this.zktSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zktSa04Completed(this, new zktSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zktSh02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht zktSh02([XmlElement("zktSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] zktSh02 zktSh021)
        {
            return (Bv02Bericht)(this.Invoke("zktSh02", new object[] {
                        zktSh021})[0]);
        }

        public System.IAsyncResult BeginzktSh02(zktSh02 zktSh021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zktSh02", new object[] {
                        zktSh021}, callback, asyncState);
        }

        public Bv02Bericht EndzktSh02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void zktSh02Async(zktSh02 zktSh021)
        {
            this.zktSh02Async(zktSh021, null);
        }

        public void zktSh02Async(zktSh02 zktSh021, object userState)
        {
            if ((this.zktSh02OperationCompleted == null))
            {
                this.zktSh02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzktSh02OperationCompleted);
            }
            this.InvokeAsync("zktSh02", new object[] {
                        zktSh021}, this.zktSh02OperationCompleted, userState);
        }

        private void OnzktSh02OperationCompleted(object arg)
        {
            if ((this.zktSh02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zktSh02Completed(this, new zktSh02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/zktSh04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("zktSh02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public zktSh02 zktSh04([XmlElement("zktSh04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] zktSh04 zktSh041)
        {
            return (zktSh02)(this.Invoke("zktSh04", new object[] {
                        zktSh041})[0]);
        }

        public System.IAsyncResult BeginzktSh04(zktSh04 zktSh041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("zktSh04", new object[] {
                        zktSh041}, callback, asyncState);
        }

        public zktSh02 EndzktSh04(System.IAsyncResult asyncResult)
        {
            return ((zktSh02)(this.EndInvoke(asyncResult)[0]));
        }

        public void zktSh04Async(zktSh04 zktSh041)
        {
            this.zktSh04Async(zktSh041, null);
        }

        public void zktSh04Async(zktSh04 zktSh041, object userState)
        {
            if ((this.zktSh04OperationCompleted == null))
            {
                this.zktSh04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnzktSh04OperationCompleted);
            }
            this.InvokeAsync("zktSh04", new object[] {
                        zktSh041}, this.zktSh04OperationCompleted, userState);
        }

        private void OnzktSh04OperationCompleted(object arg)
        {
            if ((this.zktSh04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zktSh04Completed(this, new zktSh04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/ztgLk02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht ztgLk02([XmlElement("ztgLk02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ZTGLk02 ztgLk021)
        {
            return (Bv02Bericht)(this.Invoke("ztgLk02", new object[] {
                        ztgLk021})[0]);
        }

        public System.IAsyncResult BeginztgLk02(ZTGLk02 ztgLk021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ztgLk02", new object[] {
                        ztgLk021}, callback, asyncState);
        }

        public Bv02Bericht EndztgLk02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void ztgLk02Async(ZTGLk02 ztgLk021)
        {
            this.ztgLk02Async(ztgLk021, null);
        }

        public void ztgLk02Async(ZTGLk02 ztgLk021, object userState)
        {
            if ((this.ztgLk02OperationCompleted == null))
            {
                this.ztgLk02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnztgLk02OperationCompleted);
            }
            this.InvokeAsync("ztgLk02", new object[] {
                        ztgLk021}, this.ztgLk02OperationCompleted, userState);
        }

        private void OnztgLk02OperationCompleted(object arg)
        {
            if ((this.ztgLk02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ztgLk02Completed(this, new ztgLk02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/ztgSa02", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("Bv02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv02Bericht ztgSa02([XmlElement("ztgSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ZTGSa02 ztgSa021)
        {
            return (Bv02Bericht)(this.Invoke("ztgSa02", new object[] {
                        ztgSa021})[0]);
        }

        public System.IAsyncResult BeginztgSa02(ZTGSa02 ztgSa021, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ztgSa02", new object[] {
                        ztgSa021}, callback, asyncState);
        }

        public Bv02Bericht EndztgSa02(System.IAsyncResult asyncResult)
        {
            return ((Bv02Bericht)(this.EndInvoke(asyncResult)[0]));
        }

        public void ztgSa02Async(ZTGSa02 ztgSa021)
        {
            this.ztgSa02Async(ztgSa021, null);
        }

        public void ztgSa02Async(ZTGSa02 ztgSa021, object userState)
        {
            if ((this.ztgSa02OperationCompleted == null))
            {
                this.ztgSa02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnztgSa02OperationCompleted);
            }
            this.InvokeAsync("ztgSa02", new object[] {
                        ztgSa021}, this.ztgSa02OperationCompleted, userState);
        }

        private void OnztgSa02OperationCompleted(object arg)
        {
            if ((this.ztgSa02Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ztgSa02Completed(this, new ztgSa02CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.egem.nl/StUF/sector/zkn/0310/ztgSa04", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("ztgSa02", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public ZTGSa02 ztgSa04([XmlElement("ztgSa04", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")] ztgSa04 ztgSa041)
        {
            return (ZTGSa02)(this.Invoke("ztgSa04", new object[] {
                        ztgSa041})[0]);
        }

        public System.IAsyncResult BeginztgSa04(ztgSa04 ztgSa041, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ztgSa04", new object[] {
                        ztgSa041}, callback, asyncState);
        }

        public ZTGSa02 EndztgSa04(System.IAsyncResult asyncResult)
        {
            return ((ZTGSa02)(this.EndInvoke(asyncResult)[0]));
        }

        public void ztgSa04Async(ztgSa04 ztgSa041)
        {
            this.ztgSa04Async(ztgSa041, null);
        }

        public void ztgSa04Async(ztgSa04 ztgSa041, object userState)
        {
            if ((this.ztgSa04OperationCompleted == null))
            {
                this.ztgSa04OperationCompleted = new System.Threading.SendOrPostCallback(this.OnztgSa04OperationCompleted);
            }
            this.InvokeAsync("ztgSa04", new object[] {
                        ztgSa041}, this.ztgSa04OperationCompleted, userState);
        }

        private void OnztgSa04OperationCompleted(object arg)
        {
            if ((this.ztgSa04Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ztgSa04Completed(this, new ztgSa04CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
