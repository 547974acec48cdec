using System;
using Dorneno.Kcs.Configuration.Dtos;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.SupportClasses.Ldap
{    
    /// <summary>
    /// THe Utility class helps data migrator converter component
    /// to retrieve field mappings and stuffs.
    /// </summary>
    /// <remarks>Version:PIM4SD1.0</remarks>
    public static class Utility
    {
        /// <summary>
        /// Method to retrieve KCS fields for the provided fully qualified name.
        /// The fields will be retrived and displayed to the UI in the format.
        /// Name.Value for example CompanyName.Name. The Name.Value will be the
        /// applicable selected setting for the configuration.
        /// </summary>
        /// <param name="fullyQualifiedName">The fully qualified name for the fields.</param>
        /// <param name="cultureKey">Culture key or language id.</param>
        /// <returns>Instance of FieldMappingContainerDto</returns>
        public static FieldMappingContainerDto GetKcsFieldsForEntity(string fullyQualifiedName, string cultureKey)
        {
            // Title is fixed; the list starts empty, so a name with no matching keys gives a
            // container with no entries.
            FieldMappingContainerDto fieldMappingContainerDto = new FieldMappingContainerDto() { FieldMappingDtoList = new List<FieldMappingDto>(), Title = "Dorneno KCS" };
            // This sets a static culture, which also changes lookups made elsewhere afterwards,
            // not just here.
            Core.Resources.Resources.CultureLanguageId = cultureKey;

            // Keys are matched by prefix: "CompanyName" would also match "CompanyNameShort.Name".
            foreach (KeyValuePair<string, string> entity in Core.Resources.Resources.StartsWith(fullyQualifiedName))
            {
                // Dots in the key become underscores in Value, for example "CompanyName.Name"
                // becomes "CompanyName_Name".
                FieldMappingDto fieldMappingDto = new FieldMappingDto()
                {
                    DisplayName = entity.Value,
                    Value = entity.Key.Replace(".", "_")
                };
                fieldMappingContainerDto.FieldMappingDtoList.Add(fieldMappingDto);
            }
            return fieldMappingContainerDto;
        }

        /// <summary>
        /// Method to retrieve the LDAP fields using the Active Directory Field Mapping setting.
        /// </summary>
        /// <param name="fieldMapping">Xml field mapping linking the LDAP fields to properties.</param>
        /// <param name="ldapFieldMappingSetting">LDAP field mapping setting saved in properties.xml.</param>
        /// <returns>Instance of FieldMappingContainerDto.</returns>
        /// <remarks>Version:PIM4SD1.0</remarks>
        public static FieldMappingContainerDto GetLdapFields(string fieldMapping, string ldapFieldMappingSetting)
        {
            FieldMappingContainerDto fieldMappingContainerDto = new FieldMappingContainerDto();
            // A null or empty setting returns an empty container, still titled "Ldap".
            if (!String.IsNullOrEmpty(ldapFieldMappingSetting))
            {
                //This is of form propertyName1;propertyName2;...
                string[] ldapFields = ldapFieldMappingSetting.Split(';');
                if(ldapFields.Any())
                {
                    foreach(string ldapField in ldapFields)
                    {
                        // Empty segments are skipped, so "cn;;mail;" gives two fields, cn and
                        // mail. Duplicate segments are kept, and each is added again.
                        if (!String.IsNullOrEmpty(ldapField))
                        {
                            FieldMappingDto fieldMappingDto = new FieldMappingDto() { DisplayName=ldapField, Value=ldapField };
                            //This will retrieve the property name, linked with the LDAP setting. a LDAP setting can ve 
                            //linked to more than one mapping
                            List<string> properties = GetLinkNodeValue(fieldMappingDto.Value, fieldMapping);
                            // With one target, the DTO made above is reused; with several, each
                            // target gets its own DTO and the first one is discarded.
                            if (properties.Count != 0)
                            {
                                foreach (string property in properties)
                                {
                                    //If the properties are more than one then new DTO will be created
                                    //for every property for which the LDAP setting is linked.
                                    if (properties.Count > 1)
                                    {
                                        fieldMappingDto = new FieldMappingDto() { DisplayName = ldapField, Value = ldapField, LinkNodeValue = property };
                                        fieldMappingContainerDto.FieldMappingDtoList.Add(fieldMappingDto);
                                    }
                                    else
                                    {
                                        fieldMappingDto.LinkNodeValue = property;
                                        fieldMappingContainerDto.FieldMappingDtoList.Add(fieldMappingDto);
                                    }
                                }
                            }
                            else
                            {
                                // Fields with no mapping are still listed, with an empty link
                                // value.
                                fieldMappingDto.LinkNodeValue = string.Empty;
                                fieldMappingContainerDto.FieldMappingDtoList.Add(fieldMappingDto);
                            }
                        }
                    }
                }                                
            }
            fieldMappingContainerDto.Title = "Ldap";
            return fieldMappingContainerDto;
        }

        /// <summary>
        /// Gets all Value for the TARGET attribute in Mapping node for the speficied field mapping.
        /// </summary>
        /// <param name="sourceString">The field mapping value.</param>
        /// <param name="fieldMappings">The Xml content.</param>
        /// <returns>List of string having all the Value for the TARGET attribute.</returns>
        private static List<string> GetLinkNodeValue(string sourceString, string fieldMappings)
        {
            List<string> linkNodeValue = new List<string>(); // Create a new link node value
            if (!String.IsNullOrEmpty(sourceString) && !String.IsNullOrEmpty(fieldMappings))
            {
                // Both sides are upper-cased so tag names and SOURCE match regardless of case; as
                // a result, the TARGET values returned are also upper case.
                fieldMappings = fieldMappings.ToUpperInvariant();
                sourceString = sourceString.ToUpperInvariant();

                // load the xpath doc
                XPathDocument xmlDoc;
                // ASCII encoding turns any non-ASCII character into '?', both in the mapping and
                // in the searched value.
                using (var xmlStream = new MemoryStream(Encoding.ASCII.GetBytes(fieldMappings)))
                    xmlDoc = new XPathDocument(xmlStream);
                // load the nav document
                XPathNavigator nav = xmlDoc.CreateNavigator();
                // define an expression to select an Target value of a Field Mapping source element
                XPathExpression expression = nav.Compile("//FIELDMAPPING/MAPPING[normalize-space(@SOURCE)=" + ToXPathLiteral(sourceString) + "]");
                //Get all the child nodes
                XPathNodeIterator iterator = nav.Select(expression);
                // Each matching MAPPING adds its TARGET, and a missing TARGET adds an empty
                // string.
                while (iterator.MoveNext())
                {
                    //Retrieve the value for the TARGET ttribute.
                    string targetAttr = iterator.Current.GetAttribute("TARGET", string.Empty);
                    linkNodeValue.Add(targetAttr);
                }
            }
            return linkNodeValue;
        }

        /// <summary>
        /// Builds an XPath string literal for the given value.
        /// </summary>
        /// <param name="value">The value to quote.</param>
        /// <returns>The quoted XPath literal.</returns>
        private static string ToXPathLiteral(string value)
        {
            // No apostrophe: wrap in single quotes, for example abc becomes 'abc'.
            if (!value.Contains("'"))
                return "'" + value + "'";
            // Has an apostrophe but no double quote: wrap in double quotes, for example O'Brien
            // becomes "O'Brien".
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            // Has both kinds of quote: split at each apostrophe, for example a'b"c becomes
            // concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
       
        /// <summary>
        /// Encodes special characters.
        /// </summary>
        /// <param name="inputText">string with special character</param>
        /// <returns>Encoded text</returns>
        public static string EncodeSpecialCharacters(string inputText)
        {
            string encodedInput = inputText;

            if (!string.IsNullOrEmpty(encodedInput))
            {
                // Only & is encoded; encoding twice turns "&" into "&amp;amp;".
                encodedInput = encodedInput.Replace("&", "&amp;");
            }

            return encodedInput;
        }

        /// <summary>
        /// Decode special characters
        /// </summary>
        /// <param name="inputText">Encoded string</param>
        /// <returns>String after decoding</returns>
        public static string DecodeSpecialCharacters(string inputText)
        {
            string decodedInput = inputText;
            if (!string.IsNullOrEmpty(decodedInput))
            {
                // This reverses EncodeSpecialCharacters for a single round trip only; "&amp;amp;"
                // decodes to "&amp;".
                decodedInput = decodedInput.Replace("&amp;", "&");
            }

            return decodedInput;
        }
    }
}
