/*
 * Turns objects into XML and back through XmlSerializer, in several output forms: an XmlDocument,
 * a UTF-8 string, a byte array, a MemoryStream, a caller's stream or an XmlWriter. Every path gets
 * its serializer from GetSerializer, which finds or builds one for a type and optional extra types
 * on one shared cache list. The string form calls SerializeToByteArray, which calls
 * SerializeToStream, which writes through SerializeIntoStream and rewinds. Deserializing from a
 * string encodes it as UTF-8 into a memory stream and reads it with the serializer cached for the
 * given type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System.Xml.XPath;

namespace Dorneno.Kcs.Core.Serialization
{
    /// <summary>
    /// One cache entry, holding the type and extra types a serializer was built for, which
    /// GetSerializer compares on lookup. ExtraTypes holds the caller's list by reference, so later
    /// changes to that list change what the entry matches.
    /// </summary>
    public class CachedSerializer
    {
        public Type MainType;
        public List<Type> ExtraTypes;
        public XmlSerializer Serializer;
    }

    public static class ObjectSerializer
    {
        /// <summary>
        /// Shared by all callers, guarded by a lock and grown without any limit. Only one entry is added
        /// for each new type and extra-type combination, since each XmlSerializer built with extra
        /// types loads a new generated assembly that is not unloaded.
        /// </summary>
        private static List<CachedSerializer> serializers = new List<CachedSerializer>();

        /// <summary>
        /// Returns the first cached entry that fits, in insertion order. With no extra types asked
        /// for, any entry for the type fits, even one built with extra types. With extra types
        /// asked for, only an entry whose own ExtraTypes contains each of them fits.
        /// </summary>
        private static XmlSerializer GetSerializer(Type t, List<Type> extraTypes = null)
        {
            XmlSerializer result;

            // The lock covers both the lookup and the insertion, so two threads asking for the
            // same new combination cannot each build and add their own serializer.
            lock (serializers)
            {
            foreach (CachedSerializer cs in serializers)
            {
                if (cs.MainType == t)
                {
                    if (extraTypes == null)
                    {
                        result = cs.Serializer;
                        return result;
                    }
                    else
                    {
                        // Each asked type only has to be contained in the entry's list; the lists
                        // need not be equal. For example, asking for [A] matches an entry built
                        // with [A, B], and asking for an empty list matches any entry for the
                        // type, even one whose ExtraTypes is null.
                        bool extraTypesMatched = true;
                        foreach (Type extraType in extraTypes)
                        {
                            if (cs.ExtraTypes == null || !cs.ExtraTypes.Contains(extraType))
                            {
                                extraTypesMatched = false;
                                break;
                            }
                        }

                        if (extraTypesMatched)
                        {
                            result = cs.Serializer;
                            return result;
                        }
                    }
                }
            }

            // Reached only when no entry fits. The new serializer is built while the lock is still
            // held, so the cost of building it also holds up every other caller.
            result = null;
            if (extraTypes == null)
            {
                result = new XmlSerializer(t);
            }
            else
            {
                result = new XmlSerializer(t, extraTypes.ToArray());
            }
    
            CachedSerializer
            css = new CachedSerializer()
            {
                Serializer = result,
                MainType = t,
                ExtraTypes = extraTypes,
            };

            serializers.Add(css);
            }

            return result;
        }

        public static IXPathNavigable SerializeToXmlDocument(object serializationSubject)
        {
            if (serializationSubject == null)
                throw new ArgumentNullException("serializationSubject");


            XmlDocument xmlDocument = new XmlDocument();

            // SerializeToStream hands back a MemoryStream already rewound to its start, so Load
            // reads the whole document.
            Stream serializationStream = SerializeToStream(serializationSubject, null);
            xmlDocument.Load(serializationStream);
            serializationStream.Close();

            return xmlDocument;
        }

        public static string SerializeToString(object serializationSubject)
        {
            return SerializeToString(serializationSubject, null);
        }

        public static string SerializeToString(object serializationSubject, List<Type> extraTypes)
        {
            if (serializationSubject == null)
                throw new ArgumentNullException("serializationSubject");

            byte[] byteArray = SerializeToByteArray(serializationSubject, extraTypes);
            // The bytes are decoded as UTF-8, the same encoding DeserializeObject uses to turn
            // text back into bytes.
            return Encoding.UTF8.GetString(byteArray, 0, byteArray.Length);
        }

        public static object DeserializeObject(string serializationSubject, Type type, List<Type> extraTypes = null)
        {
            // A null string makes Encoding.GetBytes throw ArgumentNullException before any
            // serializer is looked up.
            MemoryStream serializationStream = new MemoryStream(Encoding.UTF8.GetBytes(serializationSubject));
            return DeserializeObjectFromStream(serializationStream, type, extraTypes);
        }

        public static object DeserializeObjectFromStream(Stream inputStream, Type type, List<Type> extraTypes = null)
        {
            // The serializer is chosen by the requested type, not by the XML's root element. XML
            // written for another type makes Deserialize throw InvalidOperationException.
            XmlSerializer serializer = GetSerializer(type,extraTypes);
            return serializer.Deserialize(inputStream);
        }

        public static byte[] SerializeToByteArray(object serializationSubject, List<Type> extraTypes)
        {
            if (serializationSubject == null)
                throw new ArgumentNullException("serializationSubject");

            // The cast holds because SerializeToStream always returns a MemoryStream. ToArray
            // copies the whole buffer whatever the stream's position.
            MemoryStream serializationStream = (MemoryStream)SerializeToStream(serializationSubject, extraTypes);
            byte[] result = serializationStream.ToArray();
            serializationStream.Close();

            return result;
        }
        public static Stream SerializeToStream(object serializationSubject, List<Type> extraTypes)
        {
            if (serializationSubject == null)
                throw new ArgumentNullException("serializationSubject");

            MemoryStream serializationStream = new MemoryStream();
            SerializeIntoStream(serializationSubject, serializationStream, extraTypes);
            // Rewinds so the caller reads from the first byte. The caller owns the returned stream
            // and must close it.
            serializationStream.Seek(0, SeekOrigin.Begin);

            return serializationStream;
        }

        public static void SerializeIntoStream(object serializationSubject, Stream serializationStream, List<Type> extraTypes)
        {
            if (serializationSubject == null)
                throw new ArgumentNullException("serializationSubject");
            if (serializationStream == null)
                throw new ArgumentNullException("serializationStream");

            // The key is the object's runtime type, so a derived object gets its own serializer
            // and root element rather than those of its declared base type.
            XmlSerializer serializer = GetSerializer(serializationSubject.GetType(), extraTypes);
            serializer.Serialize(serializationStream, serializationSubject);
        }

        public static void SerializeIntoXmlWriter(object serializationSubject, XmlWriter targetWriter)
        {
            if (serializationSubject == null)
                throw new ArgumentNullException("serializationSubject");
            if (targetWriter == null)
                throw new ArgumentNullException("targetWriter");


            // No extra types are passed, so by GetSerializer's rule any cached serializer for the
            // type is reused, even one built with extra types.
            XmlSerializer serializer = GetSerializer(serializationSubject.GetType());
            serializer.Serialize(targetWriter, serializationSubject);
            // Flush pushes buffered output through to the writer's target. The writer is left open
            // for the caller.
            targetWriter.Flush();
        }
    }
}
