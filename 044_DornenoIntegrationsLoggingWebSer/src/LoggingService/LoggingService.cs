namespace Dorneno.Integrations.Logging.WebServiceAppender.LoggingService
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the logging web service: one operation, Log, which takes a
    /// WebServiceCommunicationInformation. The address is set through Url.
    /// </summary>
    [WebServiceBinding(Name = "LoggingServiceSoap", Namespace = "http://webservices.integrations.dorneno.com/Log4NetWebServiceAppender")]
    [DesignerCategory("code")]
    public class LoggingService : SoapHttpClientProtocol
    {
        private SendOrPostCallback logOperationCompleted;

        public event LogCompletedEventHandler LogCompleted;

        [SoapDocumentMethod("http://webservices.integrations.dorneno.com/Log4NetWebServiceAppender/Log",
            RequestNamespace = "http://webservices.integrations.dorneno.com/Log4NetWebServiceAppender",
            ResponseNamespace = "http://webservices.integrations.dorneno.com/Log4NetWebServiceAppender",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Log(WebServiceCommunicationInformation information)
        {
            Invoke("Log", new object[] { information });
        }

        public void LogAsync(WebServiceCommunicationInformation information)
        {
            LogAsync(information, null);
        }

        public void LogAsync(WebServiceCommunicationInformation information, object userState)
        {
            if (logOperationCompleted == null)
            {
                logOperationCompleted = OnLogOperationCompleted;
            }

            InvokeAsync("Log", new object[] { information }, logOperationCompleted, userState);
        }

        private void OnLogOperationCompleted(object arg)
        {
            if (LogCompleted != null)
            {
                var invokeArgs = (InvokeCompletedEventArgs)arg;
                LogCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
