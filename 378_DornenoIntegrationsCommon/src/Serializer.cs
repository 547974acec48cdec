using Dorneno.Integrations.Common.Caching;
using log4net;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Dorneno.Integrations.Common
{
    public static class Serializer
    {
        #region Variables...
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Serializer));
        #endregion

        #region Members...
        public static string Serialize(Object serializationObject)
        {
            return Serialize(serializationObject, null);
        }

        public static string Serialize(Object serializationObject, XmlAttributeOverrides overrides)
        {
            return Serialize(serializationObject, overrides, null);
        }

        public static string Serialize(Object serializationObject, XmlAttributeOverrides overrides, string defaultNamespace)
        {
            string serializedXml = null;
            try
            {
                if (serializationObject == null)
                {
                    throw new ArgumentNullException("serializationObject");
                }

                byte[] serializedBytes = SerializeToByteArray(serializationObject, overrides, defaultNamespace);
                serializedXml = Encoding.UTF8.GetString(serializedBytes, 0, serializedBytes.Length);
            }
            catch (Exception exception)
            {
                Logger.Error(exception, exception);
            }

            return serializedXml;
        }

        public static object Deserialize(string xml, Type type)
        {
            return Deserialize(xml, type, null);
        }

        public static T Deserialize<T>(string xml, string defaultNamespace = null) where T : class
        {
            return Deserialize(xml, typeof(T), defaultNamespace) as T;
        }

        public static object Deserialize(string xml, Type type, string defaultNamespace)
        {
            object deserializedObject = null;
            try
            {
                // Cache check.
                XmlSerializer ser = Cache.GetCache<XmlSerializer>(type.ToString());
                if(ser == null)
                {
                    ser = new XmlSerializer(type, defaultNamespace ?? string.Empty);
                    Cache.SetCache(type.ToString(), ser);
                }

                using (Stream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                {
                    deserializedObject = ser.Deserialize(memoryStream);
                }
            }
            catch(Exception ex)
            {
                Logger.ErrorFormat("Failed to deserialize to type '{0}'.{1}ErrorDetails{2}", type.FullName, Environment.NewLine, ex);
            }

            return deserializedObject;
        }

        static byte[] SerializeToByteArray(object serializationSubject, XmlAttributeOverrides overrides, string defaultNamespace)
        {
            byte[] serializedBytes;
            if (serializationSubject == null)
            {
                throw new ArgumentNullException("serializationSubject");
            }

            using (MemoryStream serializationStream = (MemoryStream)SerializeToStream(serializationSubject, overrides, defaultNamespace))
            {
                serializedBytes = serializationStream.ToArray();
                serializationStream.Close();
                serializationStream.Dispose();
            }

            return serializedBytes;
        }

        private static Stream SerializeToStream(object serializationSubject, XmlAttributeOverrides overrides, string defaultNamespace)
        {
            if (serializationSubject == null)
            {
                throw new ArgumentNullException("serializationSubject");
            }

            MemoryStream serializationStream = new MemoryStream();
            SerializeIntoStream(serializationSubject, serializationStream, overrides, defaultNamespace);
            serializationStream.Seek(0, SeekOrigin.Begin);
            return serializationStream;
        }

        private static void SerializeIntoStream(object serializationSubject, Stream serializationStream, XmlAttributeOverrides overrides, string defaultNamespace)
        {
            if (serializationSubject == null)
            {
                throw new ArgumentNullException("serializationSubject");
            }
            if (serializationStream == null)
            {
                throw new ArgumentNullException("serializationStream");
            }

            // A serializer made with a root override or default namespace is cached apart from the plain one.
            string key = serializationSubject.GetType() + "|" + overrides?[serializationSubject.GetType()]?.XmlRoot?.Namespace + "|" + defaultNamespace;
            XmlSerializer serializer = Cache.GetCache<XmlSerializer>(key);
            if(serializer == null)
            {                
                serializer = new XmlSerializer(serializationSubject.GetType(), overrides, null, null, defaultNamespace ); 
                Cache.SetCache(key, serializer);
            }

            serializer.Serialize(serializationStream, serializationSubject);
        }
        #endregion
    }
}
