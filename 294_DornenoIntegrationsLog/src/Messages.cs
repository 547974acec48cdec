using System.Text;


namespace Dorneno.Integrations.Log
{
    /// <summary>
    /// Message Type 
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Request maps to a different folder from Response and Fault, which share one.
        /// </summary>
        Request = 0,
        Response,
        Fault,
        Acknowledgement,
        Notification,
        Error
    }

    /// <summary>
    /// Message that is represent outgoing or incoming request/response messages.
    /// </summary>
    public class Message
    {
        public string SessionId { get; set; }
        public string Operation { get; set; }
        public MessageType Type { get; set; }
        /// <summary>
        /// Cleared to null once logged, so a message can be written only once.
        /// </summary>
        public StringBuilder Content { get; set; }
    }
}
