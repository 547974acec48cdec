/*
 * Maps LDAP search result entries onto employee DTOs, and holds the helpers that read attributes
 * and build search filters from the handler's settings. GetEmployeeFrom starts from the stored
 * employee when the entry's unique id matches one. It then overlays each field by looking up the
 * attribute name configured under a setting key and reading that attribute's first value. Names
 * are split into prefix and name, extension numbers are shortened, pictures are written to the
 * cache path, and the cluster department is applied last. HandlerSettings loads one shared static
 * settings dictionary on first access, and every lookup here reads it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Configuration.Dtos;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices.Protocols;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Entities;
using Dorneno.Kcs.SupportClasses.Ldap;

namespace Dorneno.Kcs.Employees.Ldap
{
    /// <summary>
    /// Each instance builds and initializes its own ClusterDepartmentConfiguration at construction.
    /// Dispose sets it to null, and GetEmployeeFrom dereferences it at its last step, so an
    /// instance must not convert entries after Dispose.
    /// </summary>
    public sealed class EmployeeLdapHelper : IDisposable
    {
        /// <summary>
        /// Used only by the final step of GetEmployeeFrom, which may adjust the employee's
        /// department grouping.
        /// </summary>
        private ClusterDepartmentConfiguration _clusterDepartmentConfiguration = null;

        internal EmployeeLdapHelper()
        {
            if (_clusterDepartmentConfiguration != null) return;
            _clusterDepartmentConfiguration = new ClusterDepartmentConfiguration();
            // Initialize runs once per helper, so a helper can be reused for many entries without
            // reloading the cluster configuration.
            _clusterDepartmentConfiguration.Initialize();
        }

        /// <summary>
        /// parse search result ldap entry to get employee dto 
        /// </summary>
        /// <param name="ldapObject">search result ldap entry </param>
        /// <returns>employeeDto</returns>
        public EmployeeDto GetEmployeeFrom(SearchResultEntry ldapObject)
        {
            // This empty DTO is kept only when no stored employee has the same id; otherwise it is
            // replaced by the stored copy.
            EmployeeDto employeeDto = new EmployeeDto();
            employeeDto.Id = GetId(ldapObject);

            // An entry whose unique id cannot be read gives null instead of a DTO, so callers must
            // skip null results.
            if (string.IsNullOrEmpty(employeeDto.Id))
                return null;

            // if current employee Id already exiting then update it
            EmployeeDto dtoFromDB = EmployeeUtility.GetEmployeeById(employeeDto.Id);
            if (dtoFromDB != null)
            {
                // Starting from the stored copy lets every field whose setting key maps to no
                // attribute keep its stored value, because GetLdapObjectProperty returns the
                // passed old value in that case.
                employeeDto = dtoFromDB;
                // The employee is present in the directory again, so any earlier soft delete is
                // cleared.
                employeeDto.IsDeleted = false;
            }

            // Department and Manager are always replaced by new objects. The old values passed for
            // Department.Name, Department.Id and Department.Email below therefore come from these
            // new objects, not from the stored employee.
            employeeDto.Department = new Dtos.DepartmentDto();
            employeeDto.Manager = new ManagerDto();
            employeeDto.LogOnUserName = GetLdapObjectProperty("LDAPOBJECTUSERNAME", ldapObject, employeeDto.LogOnUserName);
            // The fallback here is empty rather than the stored prefix, so the prefix is rebuilt
            // on every sync from the attribute or from name parsing.
            employeeDto.Prefix = GetLdapObjectProperty("LDAPFIELDPREFIX", ldapObject, string.Empty);

            string surname = GetLdapObjectProperty("LDAPFIELDSURNAME", ldapObject, employeeDto.Surname);
            if (!string.IsNullOrEmpty(surname))
            {
                // Dots become spaces so that a value such as "J.van" splits into separate words
                // that ParsePrefix can match.
                surname = surname.Replace(".", " ");

                if (string.IsNullOrEmpty(employeeDto.Prefix))
                {
                    // Prefix words are pulled out of the surname only when the directory supplied
                    // no prefix. Matched words are appended to Prefix with a trailing space, and
                    // their slots in the surname are left empty.
                    ParsePrefix(ref employeeDto.Prefix, ref surname);
                }
                // Trims spaces and then commas and dots at both ends. For example, with "de" in
                // the prefix list, "de Vries," becomes " Vries," and then "Vries".
                employeeDto.Surname = surname.Trim().Trim(",.".ToArray());
            }

            string firstName = GetLdapObjectProperty("LDAPFIELDFIRSTNAME", ldapObject, employeeDto.FirstName);
            if (!string.IsNullOrEmpty(firstName))
            {
                firstName = firstName.Replace(".", " ");
                // If the surname already yielded a prefix, the first name is not scanned. Only one
                // of the two names ever contributes prefix words.
                if (string.IsNullOrEmpty(employeeDto.Prefix))
                {
                    ParsePrefix(ref employeeDto.Prefix, ref firstName);
                }
                employeeDto.FirstName = firstName.Trim().Trim(",.".ToArray());
            }

            if (!string.IsNullOrEmpty(employeeDto.Prefix))
            {
                // Removes the trailing space that ParsePrefix leaves after each matched word, plus
                // any edge commas or dots.
                employeeDto.Prefix = employeeDto.Prefix.Trim().Trim(",.".ToArray());
            }

            employeeDto.Initials = GetLdapObjectProperty("LDAPFIELDINITIALS", ldapObject, employeeDto.Initials);
            employeeDto.EmailAddress = GetLdapObjectProperty("LDAPFIELDEMAIL", ldapObject, employeeDto.EmailAddress);

            // The same setting key feeds both DepartmentId and Department.Id, so the two always
            // hold the same value when the key is mapped.
            employeeDto.DepartmentId = GetLdapObjectProperty("LDAPFIELDDEPARTMENTID", ldapObject, employeeDto.DepartmentId);
            employeeDto.Department.Name = GetLdapObjectProperty("LDAPFIELDDEPARTMENT", ldapObject, employeeDto.Department.Name);
            employeeDto.Department.Id = GetLdapObjectProperty("LDAPFIELDDEPARTMENTID", ldapObject, employeeDto.Department.Id);

            // The raw manager attribute, for example a full distinguished name, is copied into
            // Manager.Name and Manager.Id. ManagerId itself is overwritten later with the parsed
            // short form.
            employeeDto.ManagerId = GetLdapObjectProperty("LDAPFIELDMANAGER", ldapObject, employeeDto.ManagerId);
            employeeDto.Manager.Name = employeeDto.ManagerId;
            employeeDto.Manager.Id = employeeDto.ManagerId;

            employeeDto.Department.Email = GetLdapObjectProperty("LDAPFIELDDEPARTMENTEMAIL", ldapObject, employeeDto.Department.Email);
            employeeDto.PhoneNumber = GetLdapObjectProperty("LDAPFIELDPHONE", ldapObject, employeeDto.PhoneNumber);
            employeeDto.MobileNumber = GetLdapObjectProperty("LDAPFIELDMOBILE", ldapObject, employeeDto.MobileNumber);
            employeeDto.RoomNumber = GetLdapObjectProperty("LDAPFIELDROOMNO", ldapObject, employeeDto.RoomNumber);
            employeeDto.Function = GetLdapObjectProperty("LDAPFIELDFUNCTION", ldapObject, employeeDto.Function);
            // Skills change only when the expertise setting is non-empty. In that case the whole
            // list is replaced, and it becomes an empty list when the entry lacks the attribute.
            employeeDto.Skills = !string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPFIELDEXPERTISE"]) ? GetSkillList(GetLdapObjectProperty("LDAPFIELDEXPERTISE", ldapObject, null)) : employeeDto.Skills;
            employeeDto.WorkingHours = GetLdapObjectProperty("LDAPFIELDWORKTIMES", ldapObject, employeeDto.WorkingHours);

            string extensionNo = GetLdapObjectProperty("LDAPFIELDEXTENSIONNO", ldapObject, null);
            // Unlike most fields, the extension does not fall back to the stored value. A missing
            // attribute clears it to empty.
            employeeDto.ExtensionNumber = !string.IsNullOrEmpty(extensionNo) ? CorrectExtensionNumber(extensionNo) : string.Empty;
            employeeDto.Place = GetLdapObjectProperty("LDAPFIELDPLACE", ldapObject, employeeDto.Place);
            employeeDto.Province = GetLdapObjectProperty("LDAPFIELDPROVINCE", ldapObject, employeeDto.Province);
            employeeDto.Location = GetLdapObjectProperty("LDAPFIELDLOCATION", ldapObject, employeeDto.Location);
            employeeDto.Note = GetLdapObjectProperty("LDAPFIELDNOTE", ldapObject, employeeDto.Note);
            // Marks the record's source with this class's namespace.
            employeeDto.ObjectSource = GetType().Namespace;
            // The birth date changes only when the date-of-birth setting is non-empty. An
            // unparsable or missing value then sets it to null.
            employeeDto.DateOfBirth = !string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPFIELDDOB"]) ? GetEmployeeBirthdate(GetLdapObjectProperty("LDAPFIELDDOB", ldapObject, null)) : employeeDto.DateOfBirth;

            // Replaces the raw value from above with the parsed name. For example, "CN=John
            // Smith,OU=Staff" becomes "johnsmith".
            employeeDto.ManagerId = GetManagerId(ldapObject);
            // PictureData is changed only when the configured picture attribute holds binary data.
            SetEmployeePicture(employeeDto, ldapObject);

            // The DTO is passed by reference, so this call may replace the instance. It runs last
            // so it sees the department values set above.
            _clusterDepartmentConfiguration.SetClusterDepartment(ref employeeDto);

            return employeeDto;
        }

        /// <summary>
        /// Reads the attribute named by the LDAPOBJECTUNIQUEID setting. Binary values become a GUID
        /// string in "D" form, and any other value is converted with ToString. The result is empty
        /// when the setting is absent or blank, or the entry lacks the attribute.
        /// </summary>
        internal string GetId(SearchResultEntry ldapObject)
        {
            string id = string.Empty;
            if (HandlerSettings.AppSettings.Keys.Contains("LDAPOBJECTUNIQUEID"))
            {
                string uniqueIdField = HandlerSettings.AppSettings["LDAPOBJECTUNIQUEID"];
                if (!string.IsNullOrEmpty(uniqueIdField) && ldapObject.Attributes.Contains(uniqueIdField))
                {
                    object val = ldapObject.Attributes[uniqueIdField][0];
                    if (val != null)
                    {
                        var guidVal = val as byte[] ?? (byte[])(object)(val as sbyte[]);
                        if (guidVal != null)
                        {
                            // The Guid constructor needs exactly 16 bytes and throws
                            // ArgumentException for any other length, so a binary id of another
                            // size fails here.
                            var gid = new Guid(guidVal);
                             id = gid.ToString("D");
                        }
                        else
                        {
                            var values = val as object[];
                            // When the value is itself an object array, its first element is used.
                            id = values != null ? values[0].ToString() : val.ToString();
                        }
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// fill employee Manager object with manager id
        /// </summary>
        private string GetManagerId(SearchResultEntry ldapObject)
        {
            // Returns the short manager name, or empty when the manager attribute is not mapped or
            // not present.
            string managerId = string.Empty;
            string managerName = GetLdapObjectProperty("LDAPFIELDMANAGER", ldapObject, null);

            if (!string.IsNullOrEmpty(managerName))
            {
                // Direct manager: ou=staff,o=organisation or distinguishedname: CN=User,OU=usersgroup,OU=City,DC=example,DC=nl
                //For AD, the value is used as a value to set the user manager. But for LDAP, the leadership of a user has to be derived from the name.
                // So converting semicolon until the first comma as username

                managerName = managerName.Replace("\\,", "");
                // Traced for "CN=Smith\, John,OU=Staff": removing the escaped comma gives
                // "CN=Smith John,OU=Staff". The first comma segment is "CN=Smith John", removing
                // spaces and lower-casing gives "cn=smithjohn", and the next step leaves
                // "smithjohn".
                managerId = managerName.Split(',')[0].Replace(" ", "").ToLowerInvariant();

                // A value without "=", such as a plain user name, is kept whole apart from space
                // removal and lower-casing.
                if (managerId.IndexOf("=") != -1)
                {
                   // Takes only the text between the first and second "=", so "a=b=c" gives "b".
                   managerId= managerId.Split('=')[1];
                }
            }

            return managerId;
        }

        /// <summary>
        /// Correcture the input extension number, the correct number is the configured number of last digits of input extension number.
        /// </summary>
        /// <param name="number">Input extension number</param>
        /// <returns>Correct extension number</returns>
        private static string CorrectExtensionNumber(string number)
        {
            // Keeps only the configured number of trailing characters. With the setting at 4,
            // "+31201234567" becomes "4567". A setting of 0, a missing or unparsable setting, or a
            // number that is already short enough leaves the input unchanged.
            string outputNumber = number;

            if (!string.IsNullOrEmpty(outputNumber)
                && HandlerSettings.AllowNumberOfDigitsForExtension > 0
                && outputNumber.Length > HandlerSettings.AllowNumberOfDigitsForExtension)
            {
                outputNumber = outputNumber.Substring(outputNumber.Length - HandlerSettings.AllowNumberOfDigitsForExtension);
            }

            return outputNumber;
        }
        
        /// <summary>
        /// sets employee picture by reading its details from search entity
        /// </summary>
        /// <param name="employeeDto">employee dto object</param>
        /// <param name="ldapObject">search result ldap entry object</param>
        private static void SetEmployeePicture(EmployeeDto employeeDto, SearchResultEntry ldapObject)
        {
            string ldapFieldPicture = HandlerSettings.LdapFieldPicture;

            // With no picture attribute configured, PictureData keeps whatever the stored employee
            // had.
            if (string.IsNullOrEmpty(ldapFieldPicture)) return;
            if (!ldapObject.Attributes.Contains(ldapFieldPicture) ||
                 ldapObject.Attributes[ldapFieldPicture] == null) return;

            // Only the first value of a multi-valued picture attribute is used.
            object imageObject = ldapObject.Attributes[ldapFieldPicture][0];

            // Non-binary values, such as string values, are ignored and PictureData is left
            // unchanged.
            if (imageObject is byte[])
            {
                byte[] imageEncodedData = (byte[])imageObject;
                if (imageEncodedData == null) return;
                string imageExt = GetImageExtension(imageEncodedData);
                // A new random name is generated on every sync, for example "<guid>_LDAP.png", so
                // each run writes a new file to the cache.
                string pictureFileName = Guid.NewGuid().ToString() + "_LDAP" + imageExt;

                DownloadTicket.SaveFile(imageEncodedData, pictureFileName, Configuration.ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath);
                // Only the file name is stored. Readers must combine it with the employee picture
                // cache path.
                employeeDto.PictureData = pictureFileName;
            }
        }

        /// <summary>
        /// fetches ldap image extension by reading image byte[] encoded data
        /// </summary>
        /// <param name="imageContent">image byte[] encoded content</param>
        /// <returns>image extension</returns>
        private static string GetImageExtension(byte[] imageContent)
        {
            // Defaults to ".jpg". This default is also returned for formats other than PNG, BMP
            // and GIF, and when decoding fails, because the catch swallows every exception.
            string imageExt = ".jpg";
            try
            {
                // System.Drawing decodes the whole image just to read RawFormat, so data that is
                // not a decodable image lands in the catch.
                using (var pictureStream = new System.IO.MemoryStream(imageContent))
                using (System.Drawing.Image picture = System.Drawing.Image.FromStream(pictureStream))
                if (System.Drawing.Imaging.ImageFormat.Jpeg.Equals(picture.RawFormat))
                    imageExt = ".jpg";
                else if (System.Drawing.Imaging.ImageFormat.Png.Equals(picture.RawFormat))
                    imageExt = ".png";
                else if (System.Drawing.Imaging.ImageFormat.Bmp.Equals(picture.RawFormat))
                    imageExt = ".bmp";
                else if (System.Drawing.Imaging.ImageFormat.Gif.Equals(picture.RawFormat))
                    imageExt = ".gif";
            }
            catch { }
            return imageExt;
        }

        /// <summary>
        /// parse up particular employee prefix, if needed. 
        /// e.g 'Mr Name' should be prefix 'Mr' and firstname 'Name'
        /// </summary>
        /// <param name="prefix">prefix ref string</param>
        /// <param name="parseText">prefix parse text</param>
        private static void ParsePrefix(ref string prefix, ref string parseText)
        {
            string prefixList = HandlerSettings.PrefixValues;

            // An empty text or an empty prefix list leaves both references untouched.
            if (string.IsNullOrEmpty(parseText)) return;
            if (string.IsNullOrEmpty(prefixList)) return;

            string[] parseTexts = parseText.Split(' ');
            // The list is split on semicolons and sorted longest first. The sorted sequence is
            // deferred, so the inner loop re-enumerates it for every word.
            var prefixListItems = prefixList.Split(';').OrderByDescending(x => x.Length);

            if (parseTexts.Length == 0) return;
            // Every word is checked, not only leading ones, using whole-word, case-insensitive
            // equality. With list "van;der", "Jan van der Berg" gives prefix "van der " and text
            // "Jan   Berg". The inner spaces remain because callers trim only the ends.
            for (int listItemIndex = 0; listItemIndex < parseTexts.Length; listItemIndex++)
            {
                foreach (var listItem in prefixListItems)
                {
                    if (string.Compare(parseTexts[listItemIndex], listItem, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Words accumulate in match order, each followed by a space, onto whatever
                        // prefix already holds.
                        prefix += parseTexts[listItemIndex] + " ";
                        parseTexts[listItemIndex] = string.Empty;
                        break;
                    }
                }
            }

            parseText = string.Join(" ", parseTexts);
        }

        /// <summary>
        /// returns list of skills
        /// </summary>
        /// <param name="skillData">skill data string</param>
        /// <returns>list of employee skill dtos</returns>
        private static List<SkillDto> GetSkillList(string skillData)
        {
            var skillList = new List<SkillDto>();
            if (string.IsNullOrEmpty(skillData)) return skillList;

            // Splits on semicolons without trimming, and empty pieces are kept. For example,
            // "a;;b" yields three skills, one with an empty name.
            string[] skillNames = skillData.Split(';');
            skillList.AddRange(skillNames.Select(skill => new SkillDto { Name = skill }));
            return skillList;
        }

        /// <summary>
        /// returns employee birthdate
        /// </summary>
        /// <param name="ldapBirthdateValue">ldap date of birth attribute value</param>
        /// <returns>employee birthdate</returns>
        private static DateTime? GetEmployeeBirthdate(string ldapBirthdateValue)
        {
            if (string.IsNullOrEmpty(ldapBirthdateValue)) return null;

            DateTime dobResult;

            // NOTE: DateTimeoBirth will be stored as 00:00:00
            if (HandlerSettings.AppSettings.ContainsKey("LDAPFIELDDOBFORMAT") && !string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPFIELDDOBFORMAT"]))
            {
                // check if format present in settings, if yes then use the specific format to parse
                if (DateTime.TryParseExact(ldapBirthdateValue, HandlerSettings.AppSettings["LDAPFIELDDOBFORMAT"], CultureInfo.InvariantCulture, DateTimeStyles.None, out dobResult))
                {
                    return dobResult;
                }
            }
            else
            {
                // parse in common formats, since we do not have the specific format
                string[] dateFormats = { "dd-MM-yyyy", "MM-dd-yyyy", "yyyy-MM-dd", "dd/MM/yyyy", "MM/dd/yyyy", "yyyy/MM/dd" };
                // Formats are tried in array order, so an ambiguous "03-04-2000" parses as 3
                // April. "MM-dd" is reached only when the first number exceeds 12, for example
                // "04-25-2000".
                if (DateTime.TryParseExact(ldapBirthdateValue, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dobResult))
                {
                    return dobResult;
                }
            }

            return null;
        }

        internal static string Guid2OctetString(Guid guid)
        {
            // Emits two upper-case hex digits per byte in ToByteArray order, which stores the
            // first three GUID fields little-endian, giving 32 characters.
            return guid.ToByteArray().Aggregate("", (current, b) =>
                                        current + b.ToString("X2", CultureInfo.InvariantCulture));
        }

        internal static object[] ToObjectArray(object values)
        {
            object[] valuesArray;
            // Only arrays with reference-type elements can be cast to object[]. A byte[] throws
            // InvalidCastException here, and a null value throws before the check.
            if (values.GetType().IsArray)
                valuesArray = (object[])values;
            else
            {
                valuesArray = new object[1];
                valuesArray[0] = values;
            }

            return (valuesArray);
        }

        /// <summary>
        /// gets search result ldap entry property
        /// </summary>
        /// <param name="objectPropertyKey">ldap entry property key</param>
        /// <param name="entry">search result entry</param>
        /// <param name="oldValue">old value</param>
        /// <returns>ldap entry property 1 item</returns>
        internal string GetLdapObjectProperty(string objectPropertyKey, SearchResultEntry entry, string oldValue = null)
        {
            string ldapObjectPropertyValue = string.Empty;
            try
            {
                string ldapObjectPropertyMeta = HandlerSettings.AppSettings[objectPropertyKey];
                // When the setting key maps to no attribute name, the caller's old value is
                // returned unchanged.
                if (string.IsNullOrEmpty(ldapObjectPropertyMeta)) return oldValue;
                // When the key is mapped but the entry lacks the attribute, the result stays empty
                // rather than taking the old value, so mapped fields are cleared when the
                // directory omits them.
                if (entry.Attributes != null && entry.Attributes.Contains(ldapObjectPropertyMeta) && entry.Attributes[ldapObjectPropertyMeta] != null)
                {
                    if (entry.Attributes[ldapObjectPropertyMeta].GetType().IsArray)
                    {
                        // Only the first value of the attribute is used, and multi-valued
                        // attributes lose their other values.
                        ldapObjectPropertyValue = ToObjectArray(entry.Attributes[ldapObjectPropertyMeta])[0].ToString();
                    }
                    else
                    {
                        ldapObjectPropertyValue = entry.Attributes[ldapObjectPropertyMeta][0].ToString();
                    }
                }
                // Values are trimmed, and null or empty becomes the empty string.
                ldapObjectPropertyValue = !string.IsNullOrEmpty(ldapObjectPropertyValue) ? ldapObjectPropertyValue.Trim() : string.Empty;
            }
            catch
            {
            }
            // Any exception raised above is swallowed and the empty string is returned, not the
            // old value.
            return ldapObjectPropertyValue;
        }

        /// <summary>
        /// gets the source node of the employee fieldmapping that belongs to the target node
        /// </summary>
        /// <param name="targetNode">target node</param>
        /// <param name="fieldMapping">employee field mapping xml</param>
        /// <returns>field mapping node value</returns>
        internal static string GetSourceNodeValue(string targetNode, string fieldMapping)
        {
            // Returns the SOURCE attribute of the first MAPPING element whose TARGET equals the
            // normalized target name, or null when there is none or either input is empty.
            string sourceNodeValue = null;

            // setting target node values to certain pattern to search in the field mappings
            if (!string.IsNullOrEmpty(targetNode) && !string.IsNullOrEmpty(fieldMapping))
            {
                targetNode = targetNode.Replace(".", "_");
                targetNode = targetNode.Replace("Entities", "Dtos");
                // For example, "Employees.Entities.Employee.Name" becomes
                // "EMPLOYEES_DTOS_EMPLOYEE_NAME", the form TARGET values must use after
                // upper-casing.
                targetNode = targetNode.ToUpper(CultureInfo.InvariantCulture);
                // The whole XML is upper-cased, so element and attribute names must read
                // FIELDMAPPING, MAPPING, TARGET and SOURCE in any case. The returned source name
                // is upper-case too; LDAP attribute names are case-insensitive, so it still works
                // in filters.
                fieldMapping = fieldMapping.ToUpper(CultureInfo.InvariantCulture);

                // ASCII encoding turns any non-ASCII character in the mapping into "?" before
                // parsing.
                using (var fieldMappingStream = new System.IO.MemoryStream(System.Text.Encoding.ASCII.GetBytes(fieldMapping)))
                using (var fieldMappingReader = System.Xml.XmlReader.Create(fieldMappingStream, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }))
                {
                    var fieldMappingServiceDoc = new System.Xml.XPath.XPathDocument(fieldMappingReader);
                    System.Xml.XPath.XPathNavigator xpathNavigator;
                    xpathNavigator = fieldMappingServiceDoc.CreateNavigator();
                    System.Xml.XPath.XPathExpression filterExpression;
                    filterExpression = xpathNavigator.Compile("//FIELDMAPPING/MAPPING[@TARGET='" + targetNode + "']");
                    System.Xml.XPath.XPathNodeIterator fieldMappingIterator = xpathNavigator.Select(filterExpression);
                    // The loop breaks after the first match, so duplicate targets resolve to the
                    // earliest mapping in document order.
                    while (fieldMappingIterator.MoveNext())
                    {
                        sourceNodeValue = fieldMappingIterator.Current.GetAttribute("SOURCE", string.Empty);
                        break;
                    }
                }
            }

            return sourceNodeValue;
        }

        /// <summary>
        /// Gets the value of a CLR object field or property (within nested child objects) using System.Reflection.
        /// </summary>
        /// <param name="source">CLR Object to evaluate</param>
        /// <param name="matchType">Full type name, includes namespace</param>
        /// <param name="targetField">Full target field, typically obtained from FieldMapping settings.config file</param>
        /// <returns>Value of the target field</returns>
        internal static object GetObjectFieldValue(object source, string matchType, string targetField)
        {
            // Resolves a dotted path against public fields only, through GetFields, recursing into
            // nested DTOs and list elements. A null source at any depth gives null.
            if (source == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(targetField))
            {
                throw new ArgumentNullException("targetField");
            }

            int currentIndex;
            Type sourceType = source.GetType();

            // no immediate reason to use generic lists for DTOs on C# side, but to be save....
            if (sourceType.IsGenericType)
            {
                var genericList = (IList)source;
                currentIndex = GetIndexForGenericList(matchType, targetField);
                source = genericList[currentIndex];
                sourceType = source.GetType();
            }

            FieldInfo[] fields = sourceType.GetFields();
            foreach (FieldInfo field in fields)
            {
                string fieldName;
                if (string.IsNullOrEmpty(matchType))
                {
                    // With no path built yet, the prefix starts from the declaring type's full
                    // name, for example "Ns.EmployeeDto.Surname".
                    fieldName = field.ReflectedType.FullName + "." + field.Name;
                }
                else
                {
                    fieldName = matchType + "." + field.Name;
                }

                // Fields whose path is not a case-insensitive prefix of the target are skipped.
                // The first field that passes decides the result, because each branch below
                // returns.
                if (!targetField.StartsWith(fieldName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                if (fieldName == targetField)
                {
                    return sourceType.GetField(field.Name).GetValue(source);
                }

                // Types from the Dorneno namespaces are walked into, with the path built so far as
                // the new prefix.
                if (field.FieldType.FullName.StartsWith("Dorneno", StringComparison.OrdinalIgnoreCase))
                {
                    return GetObjectFieldValue(sourceType.GetField(field.Name).GetValue(source), fieldName, targetField);
                }

                // Traced for "Ns.EmployeeDto.Phones[1].Number": the field Phones yields index 1
                // and prefix "Ns.EmployeeDto.Phones[1]". The recursive call picks element 1 of the
                // list and then matches "Ns.EmployeeDto.Phones[1].Number" exactly.
                if (field.FieldType.IsGenericType)
                {
                    currentIndex = GetIndexForGenericList(fieldName, targetField);
                    object currentValue = sourceType.GetField(field.Name).GetValue(source);
                    fieldName += "[" + currentIndex.ToString() + "]";

                    return GetObjectFieldValue(currentValue, fieldName, targetField);
                }
            }

            // Null when no public field matches the path.
            return null;
        }

        /// <summary>
        /// Get the index inside a targetField of a generic list.
        /// </summary>
        /// <param name="fieldName">Name of the List field from which to get the index.</param>
        /// <param name="targetField">Full target field, phone number entry in field mappings</param>
        /// <returns>Integer lower-bound index of the generic list.</returns>
        internal static int GetIndexForGenericList(string fieldName, string targetField)
        {
            const int defIndex = 0;
            // When fieldName does not prefix the target, index 0 is used.
            if (targetField.StartsWith(fieldName, StringComparison.OrdinalIgnoreCase))
            {
                int openA = targetField.IndexOf("[", StringComparison.OrdinalIgnoreCase);
                int closeA = targetField.IndexOf("]", StringComparison.OrdinalIgnoreCase);
                // The index always comes from the first "[" and "]" pair anywhere in targetField,
                // whatever fieldName is. Without brackets, Substring throws
                // ArgumentOutOfRangeException. A non-numeric index or one above 32767 makes
                // Convert.ToInt16 throw.
                return Convert.ToInt16(targetField.Substring(openA + 1, closeA - openA - 1), CultureInfo.InvariantCulture);
            }
            else
            {
                return defIndex;
            }
        }

        /// <summary>
        /// generate ldap filter from the search criteria and the employee fieldmapping
        /// </summary>
        /// <param name="searchDto">search dto</param>
        /// <param name="fieldMappings">field mapping list</param>
        /// <returns>ldap filter, or empty when no criteria matched the field mapping</returns>
        internal static string GetFilterUsingSearchDtoAndFieldMapping(SearchDto searchDto, string fieldMappings)
        {
            bool isAnyCriteriaMatchedWithFieldMapping = false;

            var filterConditions = new System.Text.StringBuilder();
            var filters = new System.Text.StringBuilder();
            int criteriaCount = 0;
            if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                {
                    // The default is a contains match, wrapping the value in "*". Only EqualsTo
                    // drops the wildcards and matches exactly.
                    string comparisonType = "*";
                    if (stringCriteria.CompareType == StringCompareType.EqualsTo)
                    {
                        comparisonType = string.Empty;
                    }

                    string fieldName = GetSourceNodeValue(stringCriteria.Name, fieldMappings);
                    if (!string.IsNullOrEmpty(fieldName))
                    {
                        isAnyCriteriaMatchedWithFieldMapping = true;
                        filterConditions.Append("(" + fieldName);
                        // For example, a Name criterion mapped to "sn" with value "de(v" appends
                        // "(sn=*de\28v*)".
                        filterConditions.Append("=" + comparisonType + EscapeLdapFilterValue(stringCriteria.Value) + comparisonType);
                        filterConditions.Append(")");
                    }

                    // Every criterion is counted, whether mapped or not. Two criteria with one
                    // mapped therefore still produce "(&(sn=*x*))", which is a valid single-term
                    // AND.
                    criteriaCount++;
                }
            }

            // With several mapped criteria, the result looks like "(&(sn=*a*)(mail=b))".
            if (criteriaCount > 1)
            {
                filters.Append("(&");
                filters.Append(filterConditions);
                filters.Append(")");
            }
            else
            {
                filters.Append(filterConditions);
            }

            return isAnyCriteriaMatchedWithFieldMapping ? filters.ToString() : string.Empty;
        }

        /// <summary>
        /// escapes the characters that change the structure of an ldap filter
        /// </summary>
        /// <param name="value">filter value</param>
        /// <returns>escaped filter value</returns>
        private static string EscapeLdapFilterValue(string value)
        {
            // Null or empty values come back unchanged. Concatenating a null value into the filter
            // adds nothing.
            if (string.IsNullOrEmpty(value)) return value;

            var escapedValue = new System.Text.StringBuilder();
            foreach (char character in value)
            {
                switch (character)
                {
                    case '\\':
                        escapedValue.Append("\\5c");
                        break;
                    case '(':
                        escapedValue.Append("\\28");
                        break;
                    case ')':
                        escapedValue.Append("\\29");
                        break;
                    case '\0':
                        escapedValue.Append("\\00");
                        break;
                    default:
                        escapedValue.Append(character);
                        break;
                }
            }

            return escapedValue.ToString();
        }

        /// <summary>
        /// Dispose helper object.
        /// </summary>
        public void Dispose()
        {
            // Only releases the reference to the cluster configuration.
            _clusterDepartmentConfiguration = null;
        }
    }

    /// <summary>
    /// configuration settings of ldap employee handler
    /// </summary>
    internal static class HandlerSettings
    {
        /// <summary>
        /// A single static cache shared by all helpers and settings reads. It is filled on first
        /// access and replaced only by RefreshAppSettings.
        /// </summary>
        private static IDictionary<string, string> _settings = null;

        /// <summary>
        /// loads employee settings
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Settings load lazily on the first read. Later reads reuse the same dictionary
                // until a refresh.
                if (_settings == null) FillSettings();
                return _settings;
            }
        }

        /// <summary>
        /// Method to fill the handler settings
        /// </summary>
        internal static void FillSettings()
        {
            // Loads the settings registered for this handler's namespace name from the
            // configuration store.
            _settings = Configuration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Employees.Ldap");
        }

        /// <summary>
        /// Method to refresh Appsetting
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // The logging level is read before reloading so the old and new levels can be compared
            // after FillSettings.
            Core.Global.LoggingLevel loggingLevel = LoggingLevel;
            if (_settings == null) return;
            FillSettings();
            //Change logging level if it has changed
            Core.Global.XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config", "");
        }

        /// <summary>
        /// gets employee field mappings 
        /// </summary>
        internal static string FieldMappings
        {
            get
            {
                try
                {
                    return AppSettings["FIELDMAPPING"];
                }
                catch (Exception exception)
                {
                    // Any failure reading the key is wrapped in a business exception carrying this
                    // code. The properties below follow the same pattern, except PrefixValues.
                    throw new Core.Exceptions.BusinessException("CE15039", exception);
                }
            }
        }

        /// <summary>
        /// gets employee department field mappings 
        /// </summary>
        internal static string DepartmentFieldMapping
        {
            get
            {
                try
                {
                    return AppSettings["DEPARTMENTFIELDMAPPING"];
                }
                catch (Exception exception)
                {
                    throw new Core.Exceptions.BusinessException("CE15039", exception);
                }
            }
        }

        /// <summary>
        /// gets employee ldap field attribute
        /// </summary>
        internal static string LdapFields
        {
            get
            {
                try
                {
                    return AppSettings["LDAPFIELDS"];
                }
                catch (Exception exception)
                {
                    throw new Core.Exceptions.BusinessException("CE15039", exception);
                }
            }
        }

        /// <summary>
        /// gets employee prefix values
        /// </summary>
        internal static string PrefixValues
        {
            get
            {
                try
                {
                    return AppSettings["PREFIXVALUES"];
                }
                catch
                {
                    // Instead of throwing, a failed read gives empty, which makes ParsePrefix do
                    // nothing.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// gets employee picture field
        /// </summary>
        internal static string LdapFieldPicture
        {
            get
            {
                try
                {
                    return AppSettings["LDAPFIELDPICTURE"];
                }
                catch (Exception exception)
                {
                    throw new Core.Exceptions.BusinessException("CE15039", exception);
                }
            }
        }

        /// <summary>
        /// gets ldap cluster department mapping file path
        /// </summary>
        internal static string LdapClusterDepartmentConfiguration
        {
            get
            {
                try
                {
                    return AppSettings["LDAPCLUSTERDEPARTMENTCONFIGURATION"];
                }
                catch (Exception exception)
                {
                    throw new Core.Exceptions.BusinessException("CE15039", exception);
                }
            }
        }

        /// <summary>
        /// gets allow number of digits for extension
        /// </summary>
        internal static int AllowNumberOfDigitsForExtension
        {
            get
            {
                int number;
                // A missing or non-numeric value gives 0, which turns off extension shortening.
                return int.TryParse(AppSettings["LDAPFIELDALLOWNUMBEROFDIGITSFOREXTENSION"], out number) ? number : 0;
            }
        }

        /// <summary>
        /// gets ldap authentication mode for ldap connections
        /// </summary>
        internal static int AuthenticationMode
        {
            get
            {
                int ldapAuthenticationMode;
                // When parsing fails, TryParse sets the out value to 0, so 0 is returned.
                int.TryParse(AppSettings["LDAPAUTHENTICATIONMODE"], out ldapAuthenticationMode);

                return ldapAuthenticationMode;
            }
        }

        /// <summary>
        /// gets employees per response
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                // 20 is kept when the value is missing or not an integer, because the parse
                // exception is swallowed.
                int resultPerResponse = 20;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }
                return resultPerResponse;
            }
        }

        /// <summary>
        /// gets delay time for request
        /// </summary>
        internal static int RequestDelayTime
        {
            get
            {
                // The request delay defaults to 0 milliseconds when the value is missing or
                // invalid.
                int requestDelayTimeMilliSeconds = 0;
                try
                {
                    requestDelayTimeMilliSeconds = int.Parse(AppSettings["REQUESTDELAYTIME"]);
                }
                catch
                {
                }

                return requestDelayTimeMilliSeconds;
            }
        }

        /// <summary>
        /// gets schedule time
        /// </summary>
        internal static string ScheduleTime
        {
            get
            {
                // Returned raw, without the wrapping or defaults the other properties use.
                return AppSettings["SCHEDULETIME"];
            }
        }

        /// <summary>
        /// gets ldap search paging size 
        /// </summary>
        internal static int PagingSize
        {
            get
            {
                int pagingSize = 500;
                string pagingSizeValue = AppSettings["PagingSize"];
                if (!string.IsNullOrEmpty(pagingSizeValue))
                {
                    // 500 is kept only when the value is missing or empty. A non-numeric value
                    // makes TryParse set the size to 0.
                    int.TryParse(pagingSizeValue, out pagingSize);
                }
                return pagingSize;
            }
        }

        /// <summary>
        /// gets ldap search scope
        /// </summary>
        internal static SearchScope SearchScope
        {
            get
            {
                SearchScope searchScope = SearchScope.Subtree;
                try
                {
                    string searchScopeValue = AppSettings["SEARCHSCOPE"];
                    if (!string.IsNullOrEmpty(searchScopeValue))
                    { 
                        #region if search scope is not subtree then check subsequent cases
                        // "0" maps to Base and "1" to OneLevel. Any other value, or a failure
                        // reading the key, leaves Subtree.
                        if (searchScopeValue == "0")
                            searchScope = SearchScope.Base;
                        else if (searchScopeValue == "1")
                            searchScope = SearchScope.OneLevel;
                        #endregion  
                    }
                }
                catch
                {
                }
                return searchScope;
            }
        }

        /// <summary>
        /// gets logging level of the handler
        /// </summary>
        internal static Core.Global.LoggingLevel LoggingLevel
        {
            get
            {
                Core.Global.LoggingLevel loggingLevel = Core.Global.LoggingLevel.NORMAL;
                try
                {
                    // Any integer is cast to the enum without a range check. A non-numeric value
                    // throws, which is swallowed, so NORMAL is kept.
                    loggingLevel = (Core.Global.LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return loggingLevel;
            }
        }
    }

}
