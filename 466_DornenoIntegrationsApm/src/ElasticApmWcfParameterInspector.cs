using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using Elastic.Apm.Api;
using Response = Elastic.Apm.Api.Response;
using Message = System.ServiceModel.Channels.Message;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace Dorneno.Integrations.Apm
{
    using log4net;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Net;

    /// <summary>
    /// decorate a service class to be inspected by Wcf parameter inspector
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface,
        AllowMultiple = false, Inherited = false)]
    public class ElasticApmWcfParameterInspectorAttribute : Attribute, IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// One inspector is shared by all channels and operations, so it keeps no per-call fields;
        /// per-call state travels in correlationState and CallContext.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            var inspector = new ElasticApmWcfParameterInspector();

            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                // Also registered as an error handler because AfterCall does not run when an
                // operation throws, and ProvideFault must end the transaction instead.
                dispatcher.ErrorHandlers.Add(inspector);
                foreach (var endpoint in dispatcher.Endpoints)
                {
                    foreach (DispatchOperation operation in endpoint.DispatchRuntime.Operations)
                    {
                        operation.ParameterInspectors.Add(inspector);
                    }
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }


    /// <summary>
    /// WCF API parameter inspector that attaches scoped APM Transaction to each function call / WCF API request
    /// </summary>

    public class ElasticApmWcfParameterInspector : IParameterInspector, IErrorHandler
    {
        readonly ILog logger = LogManager.GetLogger(typeof(ElasticApmWcfParameterInspector));

        /// <summary>
        /// called by WCF framework before a parameterised function is called
        /// </summary>
        public object BeforeCall(string operationName, object[] inputs)
        {
            try
            {
                // Returning null makes AfterCall do nothing, because correlationState is then
                // null.
                if (!Agent.AgentConfigured)
                    return null;

                var operationContext = OperationContext.Current;

                string distributedTransactionData = GetDistributedTransactionDataFromHeader(operationContext);

                ITransaction transaction = Apm.Transaction.CreateTransaction(operationName, "request", distributedTransactionData);

                ServiceSecurityContext securityContext = ServiceSecurityContext.Current;
                // LocalAddress is the service endpoint the request arrived on, not the client's
                // address; the client goes into the Remote IP label.
                if (operationContext.Channel != null && operationContext.Channel.LocalAddress != null)
                    transaction.Context.Request = new Request(operationName,
                        new Url
                        {
                            Full = operationContext.Channel.LocalAddress.Uri.ToString(),
                            HostName = operationContext.Channel.LocalAddress.Uri.Host,
                            PathName = operationContext.Channel.LocalAddress.Uri.LocalPath,
                            Protocol = operationContext.Channel.LocalAddress.Uri.Scheme,
                            Search = operationContext.Channel.LocalAddress.Uri.Query
                        });

                // Anonymous callers and empty identity names leave User unset.
                if (securityContext != null && !securityContext.IsAnonymous && !String.IsNullOrEmpty(securityContext.PrimaryIdentity.Name))
                    transaction.Context.User = new User() { Id = securityContext.PrimaryIdentity.Name };

                // add client address in Labels collection as it's not a system param
                transaction.Labels["Remote IP"] = GetClientIP(operationContext);

                // stash the transaction in the call context so it's available for end-of-call and exception
                CallContext.SetData(TRANSACTION_KEY, transaction);

                // WCF hands this value back to AfterCall as correlationState.
                return transaction;
            }
            catch (Exception x)
            {
                logger.Error(x, x);
            }
            return null;
        }

        private string GetClientIP(OperationContext context)
        {
            MessageProperties messageProperties = context.IncomingMessageProperties;
            if (messageProperties == null)
                return null;

            // Without a remote endpoint property the label is set to null.
            if (!(messageProperties[RemoteEndpointMessageProperty.Name] is RemoteEndpointMessageProperty endpointProperty))
                return null;

            return endpointProperty.Address;
        }

        // call context data id
        const string TRANSACTION_KEY = "APM-transaction";

        /// <summary>
        /// called by WCF framework after a successful call - in this case completes the APM Transaction (passed as correaltionState == return value of  BeforeCall())
        /// </summary>
        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            try
            {
                if (!Agent.AgentConfigured)
                    return;

                // Null when BeforeCall skipped or failed, so nothing is ended here.
                ITransaction transaction = correlationState as ITransaction;
                if (transaction == null)
                    return;

                var wco = WebOperationContext.Current;
                if (wco?.OutgoingResponse != null)
                {
                    // StatusCode.ToString gives the enum name, e.g. "OK" rather than "200".
                    transaction.Result = wco.OutgoingResponse.StatusCode.ToString();  // HTTP response...
                    transaction.Context.Response = new Response()
                    {
                        Headers = HeadersToDictionary(wco.OutgoingResponse.Headers),
                        Finished = true                        
                    };
                }

                // Ends the transaction on the success path; ProvideFault ends it on the failure
                // path.
                transaction.End();

                // release the Transaction from callstack
                CallContext.FreeNamedDataSlot(TRANSACTION_KEY);
            }
            catch (Exception x)
            {
                Trace.WriteLine(x);
            }
        }

        private Dictionary<string, string> HeadersToDictionary(WebHeaderCollection headers)
        {
            if (headers == null || headers.AllKeys == null)
                return null;

            var z = new Dictionary<string, string>();
            foreach (var key in headers.AllKeys)
            {
                // A header sent more than once comes back from the indexer as one comma-joined
                // value.
                z[key] = headers[key];
            }

            return z;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            // Runs on the request's thread before the reply, so the stored transaction is still
            // reachable here; HandleError may run later on another thread.
            try
            {
                var transaction = CallContext.GetData(TRANSACTION_KEY) as ITransaction;
                if (transaction != null)
                {
                    transaction.CaptureException(error);
                    transaction.End();
                    CallContext.FreeNamedDataSlot(TRANSACTION_KEY);
                }
            }
            catch (Exception x)
            {
                Trace.WriteLine(x);
            }
        }

        /// <summary>
        /// called by WCF framework's error handling architecture - to complete the APM Transaction as an error case
        /// </summary>
        public bool HandleError(Exception error)
        {
            // Relies on the transaction stored by BeforeCall; when none is found nothing is
            // recorded or ended.
            var transaction = CallContext.GetData(TRANSACTION_KEY) as ITransaction;
            if (transaction != null)
            {
                // The exception goes to the tracer's current transaction, before the stored one is
                // ended.
                Apm.Transaction.RecordExceptionForCurrentOperation(error);
                transaction.End();

                // release the Transaction from call stack as we don't want it reused for a subsequent call
                CallContext.FreeNamedDataSlot(TRANSACTION_KEY);
            }
            // False leaves WCF's default error handling in place, including aborting the session
            // where it would anyway.
            return false;
        }

        /// <summary>
        /// find APM distributed tracing info in incoming call headers (if present) 
        /// </summary>
        private static string GetDistributedTransactionDataFromHeader(OperationContext operationContext)
        {
            MessageHeaders headers = operationContext.IncomingMessageHeaders;
            // Name and namespace must match exactly what callers write. A missing header gives -1
            // and a null value, which starts a new root transaction.
            int iHeader = headers.FindHeader("apm", "www.dorneno.com/services");
            string distributedTransactionData = null;
            if (iHeader >= 0)
                distributedTransactionData = headers.GetHeader<string>(iHeader);
            return distributedTransactionData;
        }

    }
}
