using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Dorneno.Kcs.SupportClasses.Ldap.Interfaces;
using Dorneno.Ldap.ObjectSearcher;

namespace Dorneno.Kcs.SupportClasses.Ldap
{
    /// <summary>
    /// Represents a class for ldap objects
    /// </summary>
    public class KcsLdapObject : IKcsLdapObject
    {
        /// <summary>
        /// Internal property to get and set LdapObject instance
        /// </summary>
        internal LdapObject LdapObject
        {
            // KcsLdapQuery and KcsLdapSearcher read this to unwrap objects, which is why it is
            // internal.
            get { return _ldapObject; }
            // Replacing the wrapped object redirects every property and XML call below; nothing is
            // copied across.
            set { _ldapObject = value;}
        }

        private LdapObject _ldapObject;
        
        /// <summary>
        /// Default Construtor to initialize KcsLdapOject instance
        /// </summary>
        public KcsLdapObject()
        {
          // Every instance starts with its own wrapped object, so the property accessors never see
          // a null one unless the internal setter assigns null.
          _ldapObject = new LdapObject();
        }

        /// <summary>
        /// Gets and sets the Groupname associated with the LDAP Object.
        /// </summary>
        public string GroupName
        {
            get { return _ldapObject.GroupName; }
            set { _ldapObject.GroupName = value; }
        }

        /// <summary>
        /// Gets and sets the LDAP path of the object like CN=Administrator,DC=com,DC=dorneno
        /// </summary>
        public string LdapPath
        {
            get { return _ldapObject.LdapPath; }
            set { _ldapObject.LdapPath = value; }
        }

        /// <summary>
        /// Gets and sets the object name.
        /// </summary>
        public string ObjectName
        {
            get { return _ldapObject.ObjectName; }
            set { _ldapObject.ObjectName = value; }
        }

        /// <summary>
        /// Gets and sets the ObjectType like User,Group
        /// </summary>
        public string ObjectType
        {
            get { return _ldapObject.ObjectType; }
            set { _ldapObject.ObjectType = value; }
        }

        /// <summary>
        /// Gets and sets the properties dictionary. The dictionary keys are the property names.
        /// The value of the key is the property value. For example the first name is the value 
        /// and objPropertyName
        /// </summary>
        public Dictionary<String, Object> ObjProperties
        {
            // Returns the wrapped dictionary itself, so edits made through it change the wrapped
            // object.
            get { return _ldapObject.ObjProperties; }
            set { _ldapObject.ObjProperties = value; }
        }

        /// <summary>
        /// This method is reserved and should not be used. When implementing the IXmlSerializable
        /// interface, you should return null from this method, and instead, if specifying a custom
        /// schema is required, apply the System.Xml.Serialization.XmlSchemaProviderAttribute
        /// to the class.
        /// </summary>
        /// <returns> An System.Xml.Schema.XmlSchema that describes the XML representation of the
        /// object that is produced by the System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)
        /// method and consumed by the System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)
        /// method.</returns>
        public XmlSchema GetSchema()
        {
            // Passed straight through; the result is whatever the wrapped object returns.
            return _ldapObject.GetSchema();
        }

        /// <summary>
        ///  Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The System.Xml.XmlReader stream from which the object is deserialized.</param>
        public void ReadXml(XmlReader reader)
        {
            // Fills the wrapped object in place, so the change is visible through every property
            // of this wrapper.
            _ldapObject.ReadXml(reader);
        }

        /// <summary>
        /// Serialize a KcsLdapObject into a string
        /// </summary>
        /// <param name="objects">KcsLdapObject instance</param>
        /// <param name="writer">XmlWriter instance</param>
        public void SerializeObject(Object objects, XmlWriter writer)
        {
            // The objects argument is passed through unchanged; this wrapper does not read or
            // convert it.
            _ldapObject.SerializeObject(objects, writer);
        }

        /// <summary>
        /// Converts a KcsLdapObject into its XML representation.
        ///  Note: The default implementation of this method uses reflection,
        ///  which can be considerably slow in certain environments. For higher performance,
        ///  the IXmlSerializable interface should be implemented.We recommend passing your 
        ///  own  System.Xml.XmlWriter implementation, rather than using the default
        /// implementation provided for the System.Xml.Serialization.IXmlSerializable interface.
        /// If convert does not satisfy your needs, you can write your own mechanism to convert an object
        /// to XML by using the System.Xml.Serialization.IXmlSerializable interface.
        /// </summary>
        /// <param name="writer">The System.Xml.XmlWriter stream to which the object is serialized.</param>
        public void WriteXml(XmlWriter writer)
        {
            // The XML comes entirely from the wrapped object; this wrapper adds no elements of its
            // own.
            _ldapObject.WriteXml(writer);
        }
    }
}
