using System.Collections.Generic;

namespace Dorneno.Integrations.Log
{
    /// <summary>
    /// Handle the logging mechanism. 
    /// It can be extended to support any logging. 
    /// </summary>
    public interface IMessageLogger
    {
        /// <summary>
        /// Logging utility can have parameters that can be configured. 
        /// </summary>
        /// <param name="parameters">Key-Value pair parameters</param>
        void Initialize(List<KeyValuePair<string, string>> parameters);

        /// <summary>
        /// Adds an item to the log store. 
        /// </summary>
        /// <param name="message">Message to be logged </param>
        void Log(Message message);
    }

    public interface IMessageContentService
    {
        string LogContent(Message message);
    }

    /// <summary>
    /// Both setters take a session id and a status and report success through the returned flag.
    /// </summary>
    public interface IMessageLogAdapter
    {
        /// <summary>
        /// Sets is processed flag true or false based on session id
        /// </summary>
        bool SetIsProcessed(string sessionId, bool status);

        /// <summary>
        /// Sets is valid message flag true or false based on session id
        /// </summary>
        bool SetIsValid(string sessionId, bool status);
    }
}
