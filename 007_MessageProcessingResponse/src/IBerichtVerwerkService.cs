/*
 * Declares the WCF contract as a single catch-all operation that accepts any SOAP action and reads
 * the body with XmlSerializer. The operation's behavior attribute makes that operation the
 * dispatcher's unhandled-message target. It also wraps the original formatter, so every request is
 * deserialized as if it had been sent to "*". The unwrapped message contract maps the body element
 * straight onto a BerichtVerwerkResponse in its schema namespace.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;
using Dorneno.BB.GEBMessageBatch.Response;

namespace MessageProcessingResponse
{
    [ServiceContract]
    [XmlSerializerFormat]
    [ServiceKnownType(typeof(BerichtVerwerkResponse))]
    interface IBerichtVerwerkService
    {
        /// <summary>
        /// Action "*" matches any incoming action that no other operation claims.
        /// </summary>
        [OperationContract(Action = "*")]
        [XmlSerializerFormat]
        [CatchAllDispatch]
        void BerichtVerwerkResponse(BerichtVerwerkResponseWrapper response);
    }

    /// <summary>
    /// Hands every action to the catch-all operation. .NET makes that operation the unhandled one;
    /// Mono does so only for an operation taking a bare Message, and its formatter reads a typed body
    /// only under the action the operation names, so the message is read as sent to "*".
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    class CatchAllDispatchAttribute : System.Attribute, IOperationBehavior, IDispatchMessageFormatter
    {
        /// <summary>
        /// Holds the original formatter. It is set only in ApplyDispatchBehavior, which also
        /// installs this object, so both delegating methods find it set.
        /// </summary>
        IDispatchMessageFormatter formatter;

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Operations with a specific action or no formatter are left untouched.
            if (dispatchOperation.Action != "*" || dispatchOperation.Formatter == null)
                return;
            dispatchOperation.Parent.UnhandledDispatchOperation = dispatchOperation;
            formatter = dispatchOperation.Formatter;
            dispatchOperation.Formatter = this;
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            // The action is overwritten before delegating, because the wrapped formatter reads a
            // typed body only for the action it was built for.
            message.Headers.Action = "*";
            formatter.DeserializeRequest(message, parameters);
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            // Replies pass through to the original formatter unchanged.
            return formatter.SerializeReply(messageVersion, parameters, result);
        }

        /// <summary>
        /// Only the dispatch side is altered, so the other behavior hooks do nothing.
        /// </summary>
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation) { }
        public void Validate(OperationDescription operationDescription) { }
    }

    /// <summary>
    /// IsWrapped = false makes the BerichtVerwerkResponse element itself the body, with no
    /// enclosing wrapper element.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class BerichtVerwerkResponseWrapper
    {
        /// <summary>
        /// The namespace is given twice: once for the message contract and once for XmlSerializer,
        /// which does the actual reading.
        /// </summary>
        [MessageBodyMember(Namespace = "http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01")]
        public BerichtVerwerkResponse BerichtVerwerkResponse;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the wrapper.
        /// </summary>
        public BerichtVerwerkResponseWrapper() { }
        public BerichtVerwerkResponseWrapper(BerichtVerwerkResponse berichtVerwerkResponse)
        {
            BerichtVerwerkResponse = berichtVerwerkResponse;
        }
    }
}
