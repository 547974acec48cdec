using log4net;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// Writes an entity exchanged with Connect to the debug log, with the operation it is used in,
    /// so that the mapping to and from Connect can be followed.
    /// </summary>
    public static class MappingLogger
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MappingLogger));

        public static void Log(object entity, string operation)
        {
            if (!Logger.IsDebugEnabled)
                return;
            if (entity == null)
            {
                Logger.DebugFormat("{0}: no entity", operation);
                return;
            }
            try
            {
                using (var writer = new StringWriter())
                {
                    using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { Indent = true }))
                        new DataContractSerializer(entity.GetType()).WriteObject(xml, entity);
                    Logger.DebugFormat("{0}: {1}", operation, writer);
                }
            }
            catch (System.Exception ex)
            {
                Logger.DebugFormat("{0}: {1} (not serializable: {2})", operation, entity.GetType().FullName, ex.Message);
            }
        }
    }
}
