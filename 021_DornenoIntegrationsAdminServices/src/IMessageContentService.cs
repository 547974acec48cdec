/*
 * Declares loading message content as XML, either by session id or from a message log and
 * optionally with file content, finding the message log path for an integration module, and
 * deleting content dated before a timestamp.
 */
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.Models;
using System;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IMessageContentService
    {
        XElement Get(string sessionId, MessageType messageType, bool includeFileContent = false);
        XElement Get(MessageLog messageLog, MessageType messageType, bool includeFileContent = false);
        string GetMessageLogPath(Models.Integration integration, Module module);
        bool DeleteBefore(DateTime timeStamp);
    }
}
