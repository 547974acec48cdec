/*
 * Holds shared helpers for the admin utility. It checks that a dynamic request message carries a
 * non-blank ClientId and MessageId, turns an XML string into an object of a given type, and
 * creates a directory only when it is missing. It also defines the set of actions the utility can
 * perform.
 */
using log4net;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;


namespace Dorneno.Integrations.Admin.Utility
{
    public class Common
    {
        private static ILog logger = log4net.LogManager.GetLogger(typeof(Common));
        public enum Actions
        {
            INSTALL,
            UNINSTALL,
            REPAIR,
            CLEANUP
        }
        public static void ValidateMessage(dynamic message)
        {
            if (message == null)
                throw new Exception("request message is null;");

            // Because message is dynamic, a message type with no ClientId or MessageId member
            // fails at run time with a binder exception rather than with these messages.
            if (message.ClientId == null || string.IsNullOrWhiteSpace(message.ClientId))
                throw new Exception("Client ID is empty in request message.");

            if (message.MessageId == null || string.IsNullOrWhiteSpace(message.MessageId))
                throw new Exception("Message ID is empty in request message.");
        }

        public static object DeserializeObject(string serializationSubject, Type type)
        {
            XmlSerializer ser = new XmlSerializer(type);
            // The string is encoded as UTF-8 bytes before XmlSerializer reads it from a memory
            // stream.
            byte[] data = Encoding.UTF8.GetBytes(serializationSubject);
            Stream stream = new MemoryStream(data);
            return ser.Deserialize(stream);
        }

        public static void CheckAndCreateDirectory(string path)
        {
            // If the directory already exists, nothing is logged and nothing is created.
            if (!Directory.Exists(path))
            {
                logger.DebugFormat("Creating '{0}' path...", path);
                Directory.CreateDirectory(path);
                logger.DebugFormat("'{0}' path created successfully.", path);
            }
        }
    }
}
