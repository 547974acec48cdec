/*
 * Converts objects to XML text with XmlSerializer and back, building each serializer once and
 * keeping it in the shared Cache under a text key. Serializing passes down from Serialize through
 * SerializeToByteArray and SerializeToStream to SerializeIntoStream, and the resulting bytes are
 * read back as UTF-8 text. The serializer key joins the runtime type, the default namespace and a
 * text form of the overrides built by OverridesKey and Describe, so calls differing in any of
 * these get separate serializers. The public Serialize and Deserialize methods log exceptions
 * raised in their work and return null instead of throwing.
 */
using Dorneno.Integrations.Common.Caching;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// Shorthand for serializing with no overrides and no default namespace.
        /// </summary>
        public static string Serialize(Object serializationObject)
        {
            return Serialize(serializationObject, null);
        }

        public static string Serialize(Object serializationObject, XmlAttributeOverrides overrides)
        {
            return Serialize(serializationObject, overrides, null);
        }

        /// <summary>
        /// Callers cannot tell a null subject from a failed serialization: both are logged and give
        /// null.
        /// </summary>
        public static string Serialize(Object serializationObject, XmlAttributeOverrides overrides, string defaultNamespace)
        {
            string serializedXml = null;
            try
            {
                // Thrown inside the try on purpose, so a null subject is logged and turned into a
                // null result like any other failure.
                if (serializationObject == null)
                {
                    throw new ArgumentNullException("serializationObject");
                }

                byte[] serializedBytes = SerializeToByteArray(serializationObject, overrides, defaultNamespace);
                // The whole byte array is decoded, so the text is exactly what the serializer
                // wrote to the stream.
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

        /// <summary>
        /// The "as" cast also gives null when deserialization fails or yields an object that is not
        /// a T.
        /// </summary>
        public static T Deserialize<T>(string xml, string defaultNamespace = null) where T : class
        {
            return Deserialize(xml, typeof(T), defaultNamespace) as T;
        }

        /// <summary>
        /// A null or malformed xml string fails inside the try and yields null after logging.
        /// </summary>
        public static object Deserialize(string xml, Type type, string defaultNamespace)
        {
            object deserializedObject = null;
            try
            {
                // Cache check.
                string key = type + "|" + defaultNamespace;
                // A null from the cache is treated as a miss; the key lacks the trailing "|" that
                // SerializeIntoStream adds, so serializers built here, without overrides, never
                // share an entry with those built for serializing.
                XmlSerializer ser = Cache.GetCache<XmlSerializer>(key);
                if(ser == null)
                {
                    // A null namespace becomes the empty string, matching the key, which also
                    // writes null as nothing.
                    ser = new XmlSerializer(type, defaultNamespace ?? string.Empty);
                    Cache.SetCache(key, ser);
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

        /// <summary>
        /// Rechecks the subject because this method can be reached on its own path, not only
        /// through Serialize.
        /// </summary>
        static byte[] SerializeToByteArray(object serializationSubject, XmlAttributeOverrides overrides, string defaultNamespace)
        {
            byte[] serializedBytes;
            if (serializationSubject == null)
            {
                throw new ArgumentNullException("serializationSubject");
            }

            // The cast holds because SerializeToStream always returns a MemoryStream.
            using (MemoryStream serializationStream = (MemoryStream)SerializeToStream(serializationSubject, overrides, defaultNamespace))
            {
                // ToArray copies the full contents regardless of the stream's position.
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
            // Rewinds so any reader of the returned stream starts at the first byte.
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

            // A serializer is cached by all that shapes it: the type, the default namespace and what the overrides say.
            string key = serializationSubject.GetType() + "|" + defaultNamespace + "|" + OverridesKey(overrides, serializationSubject.GetType(), new HashSet<Type>());
            // The cache is checked first; the costly XmlSerializer construction happens only on a
            // miss.
            XmlSerializer serializer = Cache.GetCache<XmlSerializer>(key);
            if(serializer == null)
            {                
                // No extra types and no root attribute are passed, so the key needs only type,
                // namespace and overrides.
                serializer = new XmlSerializer(serializationSubject.GetType(), overrides, null, null, defaultNamespace ); 
                Cache.SetCache(key, serializer);
            }

            serializer.Serialize(serializationStream, serializationSubject);
        }

        // What the overrides say of the type, of its members and of the types they hold.
        private static string OverridesKey(XmlAttributeOverrides overrides, Type type, HashSet<Type> seen)
        {
            // The seen set stops the walk on cyclic or repeated types, so each type contributes at
            // most once per key; null overrides give an empty suffix.
            if (overrides == null || type == null || !seen.Add(type))
            {
                return string.Empty;
            }

            var key = new StringBuilder();
            // Writes one segment per override entry, such as "|N.Order.Lines" followed by the
            // described attributes for member Lines of a type whose full name is N.Order; a null
            // entry adds nothing.
            void Add(string member, XmlAttributes attributes)
            {
                if (attributes != null)
                {
                    key.Append('|').Append(type).Append('.').Append(member).Append(Describe(attributes));
                }
            }

            // An empty member name records the overrides placed on the type itself.
            Add(string.Empty, overrides[type]);
            foreach (var member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance).Where(m => m is FieldInfo || m is PropertyInfo))
            {
                // Every member here is a field or a property, so the cast in the fallback cannot
                // fail.
                var memberType = (member as FieldInfo)?.FieldType ?? ((PropertyInfo)member).PropertyType;
                // Types an override could reach: those named in XmlElement and XmlArrayItem
                // attributes, the element type of an array, or else the generic arguments plus the
                // member type itself.
                var held = member.GetCustomAttributes(true).OfType<XmlElementAttribute>().Select(a => a.Type)
                    .Concat(member.GetCustomAttributes(true).OfType<XmlArrayItemAttribute>().Select(a => a.Type))
                    .Concat(memberType.IsArray ? new[] { memberType.GetElementType() } : memberType.GetGenericArguments().Concat(new[] { memberType }));
                Add(member.Name, overrides[type, member.Name]);
                foreach (var heldType in held)
                {
                    // Recurses into each held type with the same seen set; null types from
                    // attributes without a Type return empty.
                    key.Append(OverridesKey(overrides, heldType, seen));
                }
            }

            return key.ToString();
        }

        // The attributes' settings as text: an attribute by its properties, a list item by item.
        private static string Describe(object value)
        {
            // Leaves are written plainly; null gives the empty string and an enum its name.
            if (value == null || value is string || value is Type || value is ValueType)
            {
                return Convert.ToString(value);
            }

            // Checked after strings, so text is not split into characters; an int array gives
            // "[1,2]".
            if (value is IEnumerable list)
            {
                return "[" + string.Join(",", list.Cast<object>().Select(Describe)) + "]";
            }

            // Any other object, such as an attribute, is written as its public non-indexed
            // properties in braces, each described recursively.
            return "{" + string.Join(",", value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0 && p.Name != "TypeId")
                .Select(p => p.Name + "=" + Describe(p.GetValue(value, null)))) + "}";
        }
        #endregion
    }
}
