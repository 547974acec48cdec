using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace Dorneno.Kcs.SupportClasses.Ldap.Interfaces
{
    /// <summary>
    /// Provides signature for LdapObject
    /// <remarks>Version:PIM4SD1.0</remarks>
    /// </summary>
    public interface IKcsLdapObject
    {
        /// <summary>
        /// Gets and sets the Groupname associated with the LDAP Object.
        /// </summary>
        string GroupName { get; set; }

        /// <summary>
        /// Gets and sets the LDAP path of the object like CN=Administrator,DC=com,DC=dorneno
        /// </summary>
        string LdapPath { get; set; }

        /// <summary>
        /// Gets and sets the object name.
        /// </summary>
        string ObjectName { get; set; }

        /// <summary>
        /// Gets and sets the ObjectType like User,Group
        /// </summary>
        string ObjectType { get; set; }

        /// <summary>
        /// Gets and sets the properties dictionary. The dictionary keys are the property names.
        /// The value of the key is the property value. For example the first name is the value 
        /// and objPropertyName
        /// </summary>
        Dictionary<string, object> ObjProperties { get; set; }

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
        /// <remarks>Version:PIM4SD1.0</remarks>
        XmlSchema GetSchema();

        /// <summary>
        ///  Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The System.Xml.XmlReader stream from which the object is deserialized.</param>
        /// <remarks>Version:PIM4SD1.0</remarks>
        void ReadXml(XmlReader reader);

        /// <summary>
        /// Serialize a KcsLdapObject into a string
        /// </summary>
        /// <param name="objects">KcsLdapObject instance</param>
        /// <param name="writer">XmlWriter instance</param>
        /// <remarks>Version:PIM4SD1.0</remarks>
        void SerializeObject(object objects, XmlWriter writer);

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
        /// <remarks>Version:PIM4SD1.0</remarks>
        void WriteXml(XmlWriter writer);
    }
}
