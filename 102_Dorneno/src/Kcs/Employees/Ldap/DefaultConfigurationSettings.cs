/*
 * Builds the default configuration variables for an LDAP-backed employee handler and returns them
 * as a list of ConfigurationVariableDto objects. GetSettingsList points the shared settingsList
 * field at a new empty list and then calls SetXSLTTemplateSettings, which fills it one block at a
 * time. Each block creates a fresh DTO, sets its name, default value, value type, help and display
 * keys, flags and ordering, and appends it. The defaults include directory attribute names, LDAP
 * search filters, two XML field mappings, numeric limits held as text, and a semicolon-separated
 * list of surname prefixes. Each entry is stamped with the current local time and the namespace of
 * the runtime type, so two calls give separate lists with different timestamps.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Employees.Ldap
{
    [Schema(ClassType.Library)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Shared between GetSettingsList and SetXSLTTemplateSettings. It is null until the first
        /// GetSettingsList call, and each later call points it at a new list, so a list handed out
        /// earlier is not changed by later calls.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Does nothing, so settingsList is still null after construction; SetXSLTTemplateSettings
        /// adds straight to the field and can only run once GetSettingsList has created the list.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Creates the list before filling it, because calling Add on a null field would throw a
        /// NullReferenceException. The caller receives the very list the field points to, in the
        /// order the blocks append entries, not sorted by DisplayOrder.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            settingsList = new List<ConfigurationVariableDto>();

            SetXSLTTemplateSettings();

            return settingsList;
        }

        /// <summary>
        /// Adds every default entry of the list, not only template-related ones. Each block repeats
        /// the same set of property assignments, so adding a setting means copying a whole block
        /// and changing its Name, Value, keys, ValueType, flags and DisplayOrder together.
        /// </summary>
        private void SetXSLTTemplateSettings()
        {
            // Each block starts with a new instance. Reusing the variable without new would change
            // the entry already added, because the list holds a reference to that object and not a
            // copy.
            ConfigurationVariableDto configuration = new ConfigurationVariableDto();
            // Name is the identifier that the duplicate check near the end compares against. In
            // most blocks NameKey is HANDLERSETTINGNAME_ followed by the Name, and HelpContextKey
            // is HELP_ plus the Name plus _CONFIGURATION.
            configuration.Name = "LDAPSERVERNAME";
            configuration.Value = @"LDAP://dc01.corp.example";
            // GetType() returns the runtime type, so a subclass declared in another namespace
            // would tag every entry with that namespace; for this class the value is
            // Dorneno.Kcs.Employees.Ldap.
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPSERVERNAME_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            // DateTime.Now gives local time and is read again in every block, so entries in one
            // list can carry timestamps that differ slightly, and each call to GetSettingsList
            // gives new times.
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = true;
            // IsSettingVisible and IsAdvanced are set to true in every block of this method.
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPSERVERNAME";
            // Most entries share DisplayOrder 2, so this value does not decide their order among
            // themselves. Only HANDLERENABLED uses 1, and entries near the end use 4 through 15.
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPOBJECTUNIQUEID";
            // objectGUID is the Active Directory attribute holding each object's GUID, which stays
            // the same when the object is renamed or moved.
            configuration.Value = @"objectGUID";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPOBJECTUNIQUEID_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPOBJECTUNIQUEID";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPOBJECTUSERNAME";
            // sAMAccountName is the Active Directory logon name attribute. LDAPLOGIN further down
            // defaults to the same attribute, and both entries are marked encrypted.
            configuration.Value = @"sAMAccountName";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPOBJECTUSERNAME_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPOBJECTUSERNAME";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            // Forms a pair with LDAPLOGINPASSWORD in the next block. Both ship without a default
            // value and are marked encrypted.
            configuration.Name = "LDAPLOGINNAME";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPLOGINNAME_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPLOGINNAME";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPLOGINPASSWORD";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPLOGINPASSWORD_CONFIGURATION";
            // Uses the Password value type, unlike the String type of the login name above.
            // LDAPPASSWORD further down is the only other entry of this type.
            configuration.ValueType = ConfigurationValueType.Password;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPLOGINPASSWORD";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPUSERIDENTIFIER";
            // cn is the common-name attribute. It also appears in LDAPQUERYTEMPLATE and in the
            // cn=* test of LDAPCACHEALLQUERY.
            configuration.Value = @"cn";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPUSERIDENTIFIER_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPUSERIDENTIFIER";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPQUERYTEMPLATE";
            // An RFC 4515 filter in which the leading | ORs four substring tests, and the
            // asterisks around %QUERY% match the term anywhere in the value. Replacing every
            // %QUERY% with jan gives
            // (|(sAMAccountName=*jan*)(sn=*jan*)(givenName=*jan*)(cn=*jan*)), which matches an
            // entry whose sn is Jansen. The placeholder occurs four times, and all four must be
            // replaced for the filter to use the term in each test.
            configuration.Value = @"(|(sAMAccountName=*%QUERY%*)(sn=*%QUERY%*)(givenName=*%QUERY%*)(cn=*%QUERY%*))";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPQUERYTEMPLATE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPQUERYTEMPLATE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDPREFIX";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDPREFIX_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDPREFIX";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            // initials here, and telephoneNumber and mobile in the next two blocks, are standard
            // directory attribute names. They are held as plain unencrypted strings.
            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDINITIALS";
            configuration.Value = @"initials";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDINITIALS_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDINITIALS";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDPHONE";
            configuration.Value = @"telephoneNumber";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDPHONE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDPHONE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDMOBILE";
            configuration.Value = @"mobile";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDMOBILE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDMOBILE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDHOMEPHONE";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDHOMEPHONE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDHOMEPHONE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDROOMNO";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDROOMNO_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDROOMNO";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            // The value is the uppercase text TRUE, as with FALSE in CACHEEMPLOYEEONSTARTUP; the
            // Boolean ValueType describes how the text is meant to be read.
            configuration.Name = "HANDLERENABLED";
            configuration.Value = @"TRUE";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Boolean;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder 1 is the lowest value in the list, although this entry is added
            // fourteenth.
            configuration.DisplayOrder = 1;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDFIRSTNAME";
            // givenName and sn in the next block are the standard first-name and surname
            // attributes. They are the same attributes LDAPQUERYTEMPLATE searches on.
            configuration.Value = @"givenName";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDFIRSTNAME_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDFIRSTNAME";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDSURNAME";
            configuration.Value = @"sn";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDSURNAME_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDSURNAME";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDEMAIL";
            // mail is the standard e-mail attribute. This entry is marked encrypted, while most
            // other attribute-name entries are not.
            configuration.Value = @"mail";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDEMAIL_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDEMAIL";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "FIELDMAPPING";
            // A regular string literal, so each quote is written as \", whereas
            // DEPARTMENTFIELDMAPPING uses a verbatim literal with "". Each MAPPING element pairs
            // one SOURCE attribute with one TARGET key. The four sources DISPLAYNAME, CN, NAME and
            // USERPRINCIPALNAME are names listed in LDAPFIELDS, differing there only in letter
            // case. The last TARGET embeds [0] inside the key string.
            configuration.Value = "<FIELDMAPPING><MAPPING SOURCE=\"DISPLAYNAME\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_DEPARTMENT_NAME\"/><MAPPING SOURCE=\"CN\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_PERSONDTO_NAME\"/><MAPPING SOURCE=\"NAME\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_PERSONDTO_DETAILS_FORMALNAME_SURNAME\"/><MAPPING SOURCE=\"USERPRINCIPALNAME\" TARGET=\"DORNENO_KCS_DTOS_EMPLOYEEDTOS_EMPLOYEEDTO_PERSONDTO_EMAILADDRESSES[0]_EMAILADDRESS_ADDRESS\"/></FIELDMAPPING>";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            // FieldMapping is the value type of two entries: this one and DEPARTMENTFIELDMAPPING.
            configuration.ValueType = ConfigurationValueType.FieldMapping;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_FIELDMAPPING";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDDEPARTMENTID";
            // Defaults to the same department attribute as LDAPFIELDDEPARTMENT below.
            // DEPARTMENTFIELDMAPPING also feeds that single attribute to both an ID target and a
            // NAME target.
            configuration.Value = @"department";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDDEPARTMENTID_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDDEPARTMENTID";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPCACHEALLQUERY";
            // An AND (&) of three tests: cn=* requires any cn value, objectClass=user requires
            // user among the object classes, and the ! part drops entries that also list computer.
            // An entry with classes top, person and user passes, while one that adds computer is
            // excluded.
            configuration.Value = @"(&(cn=*)(objectClass=user)(!(objectClass=computer)))";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPCACHEALLQUERY_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPCACHEALLQUERY";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPQUERYROOT";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPQUERYROOT_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPQUERYROOT";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDDEPARTMENT";
            configuration.Value = @"department";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDDEPARTMENT_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDDEPARTMENT";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            // XML with Attribute mapping
            configuration = new ConfigurationVariableDto();
            configuration.Name = "DEPARTMENTFIELDMAPPING";
            // Both MAPPING elements take the same SOURCE, department, so one attribute value feeds
            // two targets, one ending in ID and one in NAME. In this verbatim string each doubled
            // quote "" stands for one quote character in the value.
            configuration.Value = @"<FIELDMAPPING><MAPPING SOURCE=""department"" TARGET=""DORNENO_KCS_DTOS_EMPLOYEEDTOS_DEPARTMENTDTO_ID""/><MAPPING SOURCE=""department"" TARGET=""DORNENO_KCS_DTOS_EMPLOYEEDTOS_DEPARTMENTDTO_NAME""/></FIELDMAPPING>"; 
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.FieldMapping;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_DEPARTMENTFIELDMAPPING";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            //semicolon seperated values for fields being queried from ldap
            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDS";
            // Splitting on ';' yields five names: department, DisplayName, Cn, Name and
            // UserPrincipalName. LDAP attribute names are case-insensitive, so these name the same
            // attributes as the uppercase SOURCE values in FIELDMAPPING. Any code comparing them
            // as plain text would need to ignore case.
            configuration.Value = @"department;DisplayName;Cn;Name;UserPrincipalName";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDS_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDS";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDFUNCTION";
            // title is the standard directory attribute for a job title.
            configuration.Value = @"title";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDFUNCTION_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDFUNCTION";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDDOB";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDDOB_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDDOB";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDDOBFORMAT";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDDOB_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDDOBFORMAT";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDEXPERTISE";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDEXPERTISE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDEXPERTISE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDWORKTIMES";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDWORKTIMES_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDWORKTIMES";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPLOGIN";
            // Same default attribute as LDAPOBJECTUSERNAME, and marked encrypted as that entry is.
            configuration.Value = @"sAMAccountName";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPLOGIN_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPLOGIN";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPPASSWORD";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPPASSWORD_CONFIGURATION";
            // The second entry of the Password value type, next to LDAPLOGINPASSWORD. It has no
            // default and is marked encrypted.
            configuration.ValueType = ConfigurationValueType.Password;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = true;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPPASSWORD";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPAUTHENTICATIONMODE";
            // The mode is a number held as text with ValueType String, so it is not typed like the
            // Double entries further down.
            configuration.Value = "32";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPAUTHENTICATIONMODE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPAUTHENTICATIONMODE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "PREFIXVALUES";
            // Surname particles separated by semicolons, each usually listed capitalised and in
            // lower case, as in De;de and Van der;van der, and some in a third casing, such as Van
            // Der. Entries like Aan de contain spaces, so only the semicolon separates items. The
            // apostrophes are the typographic characters ‘ and ’, not ASCII ', so text typed with
            // ' does not equal entries such as ‘t as written.
            configuration.Value = @"‘S;‘s;‘T;‘t;A;a;Aan;aan;Aan ‘t;aan ‘t;Aan de;aan de;Aan den;aan den;Aan der;aan der;Aan het;aan het;Aan t;aan t;Af;af;Al;al;Am;am;Am de;am de;Auf;auf;Auf dem;auf dem;Auf den;auf den;Auf der;auf der;Auf ter;auf ter;Aus;aus;Aus ‘m;aus ‘m;Aus dem;aus dem;Aus den;aus den;Aus der;aus der;Aus m;aus m;Ben;ben;Bij;bij;Bij ‘t;bij ‘t;Bij de;bij de;Bij den;bij den;Bij het;bij het;Bij t;bij t;Bin;bin;Boven d;boven d;Boven d’;boven d’;D;d;D’;d’;Da;da;Dal;dal;Dal’;dal’;Dalla;dalla;Das;das;De;de;De die;de die;De die le;de die le;De l;de l;De l’;de l’;De la;de la;De las;de las;De le;de le;De van der;de van der;Deca;deca;Degli;degli;Dei;dei;Del;del;Della;della;Den;den;Der;der;Des;des;Di;di;Die le;die le;Do;do;Don;don;Dos;dos;Du;du;El;el;Het;het;I;i;Im;im;In;in;In ‘t;in ‘t;In de;in de;In den;in den;In der;in der;In het;in het;In t;in t;L;l;L’;l’;La;la;Las;las;Le;le;Les;les;Lo;lo;Los;los;Of;of;Onder;onder;Onder ‘t;onder ‘t;Onder de;onder de;Onder den;onder den;Onder het;onder het;Onder t;onder t;Op;op;Op ‘t;op ‘t;Op de;op de;Op den;op den;Op der;op der;Op gen;op gen;Op het;op het;Op t;op t;Op ten;op ten;Over;over;Over ‘t;over ‘t;Over de;over de;Over den;over den;Over het;over het;Over t;over t;S;s;S’;s’;T;t;Te;te;Ten;ten;Ter;ter;Tho;tho;Thoe;thoe;Thor;thor;To;to;Toe;toe;Tot;tot;Uijt;uijt;Uijt ‘t;uijt ‘t;Uijt de;uijt de;Uijt den;uijt den;Uijt te de;uijt te de;Uijt ten;uijt ten;Uit;uit;Uit ‘t;uit ‘t;Uit de;uit de;Uit den;uit den;Uit het;uit het;Uit t;uit t;Uit te de;uit te de;Uit ten;uit ten;Unter;unter;Van;van;Van ‘t;van ‘t;Van de;van De;van de;Van de l;van de l;Van de l’;van de l’;Van Den;Van den;van den;Van Der;Van der;van der;Van gen;van gen;Van het;van het;Van la;van la;Van t;van t;Van ter;van ter;Van van de;van van de;Ver;ver;Vom;vom;Von;von;Von ‘t;von ‘t;Von dem;von dem;Von den;von den;Von der;von der;Von t;von t;Voor;voor;Voor ‘t;voor ‘t;Voor de;voor de;Voor den;voor den;Voor in ‘t;voor in ‘t;Voor in t;voor in t;Vor;vor;Vor der;vor der;Zu;zu;Zum;zum;Zur;zur";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_PREFIXVALUES_CONFIGURATION";
            // Text is used by no other entry; the other list-like string values above use String.
            configuration.ValueType = ConfigurationValueType.Text;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_PREFIXVALUES";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDPICTURE";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDPICTURE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDPICTURE";
            configuration.DisplayOrder = 2;
            // The only entry marked EnvironmentDependancyStatus.True; every other block sets
            // NotDependant.
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDEXTENSIONNO";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDEXTENSIONNO_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDEXTENSIONNO";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPCLUSTERDEPARTMENTCONFIGURATION";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPCLUSTERDEPARTMENTCONFIGURATION_CONFIGURATION";
            // List is used by no other entry of this method, and the value ships empty.
            configuration.ValueType = ConfigurationValueType.List;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPCLUSTERDEPARTMENTCONFIGURATION";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDALLOWNUMBEROFDIGITSFOREXTENSION";
            // Held as the text 0 with the Double type, the same way as the other numeric settings
            // further down.
            configuration.Value = @"0";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDALLOWNUMBEROFDIGITSFOREXTENSION_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Double;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDALLOWNUMBEROFDIGITSFOREXTENSION";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDPLACE";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDPLACE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDPLACE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDPROVINCE";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDPROVINCE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDPROVINCE";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "CACHEEMPLOYEEONSTARTUP";
            // Boolean held as the uppercase text FALSE, matching the TRUE of HANDLERENABLED.
            configuration.Value = @"FALSE";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_CACHEEMPLOYEEONSTARTUP_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Boolean;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_CACHEEMPLOYEEONSTARTUP";
            configuration.DisplayOrder = 2;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDDEPARTMENTEMAIL";
            configuration.Value = string.Empty;
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDDEPARTMENTEMAIL_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDDEPARTMENTEMAIL";
            // DisplayOrder 5 is used by this entry alone; LDAPFIELDLOCATION and LDAPFIELDNOTE
            // below both use 6.
            configuration.DisplayOrder = 5;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);


            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDLOCATION";
            configuration.Value = string.Empty;
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDLOCATION_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDLOCATION";
            configuration.DisplayOrder = 6;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDNOTE";
            configuration.Value = string.Empty;
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDNOTE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDNOTE";
            configuration.DisplayOrder = 6;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "RESULTPERRESPONSE";
            // Numeric settings such as this one, PAGINGSIZE and SEARCHSCOPE use the Double value
            // type even for whole numbers, and the value itself is the text 20.
            configuration.Value = @"20";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.Double;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configuration.DisplayOrder = 7;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LDAPFIELDMANAGER";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPFIELDMANAGER_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPFIELDMANAGER";
            configuration.DisplayOrder = 10;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            // A second block with this same Name follows further down with DisplayOrder 12. It is
            // only added when no entry of that name is already in the list.
            configuration.Name = "REQUESTDELAYTIME";
            configuration.Value = "0";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_REQUESTDELAYTIME";
            configuration.ValueType = ConfigurationValueType.Double;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_REQUESTDELAYTIME";
            // DisplayOrder 11 is shared with PAGINGSIZE further down, so those two tie on this
            // value.
            configuration.DisplayOrder = 11;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "SCHEDULETIME";
            // Written as hours:minutes:seconds in a String-typed setting, so ValueType does not
            // enforce the format. Its DisplayOrder of 4 is lower than that of entries added before
            // it.
            configuration.Value = @"19:00:00";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_SCHEDULETIME";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            configuration.DisplayOrder = 4;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "PAGINGSIZE";
            // Held as the text 500 with the Double type, and it shares DisplayOrder 11 with the
            // first REQUESTDELAYTIME entry.
            configuration.Value = "500";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_PAGINGSIZE";
            configuration.ValueType = ConfigurationValueType.Double;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_PAGINGSIZE";
            configuration.DisplayOrder = 11;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "REQUESTDELAYTIME";
            configuration.Value = "0";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_REQUESTDELAYTIME";
            configuration.ValueType = ConfigurationValueType.Double;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_REQUESTDELAYTIME";
            configuration.DisplayOrder = 12;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            // Any scans only entries added before this point, so the check depends on block order;
            // a same-named block placed after it would still be added by the plain Add calls. Any
            // runs immediately, so the lambda compares against the DTO built just above.
            if (!settingsList.Any(s => s.Name == configuration.Name))
                settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "SEARCHSCOPE";
            // Held as text with the Double type, like the other numeric settings in this method.
            configuration.Value = "2";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_SEARCHSCOPE";
            configuration.ValueType = ConfigurationValueType.Double;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_SEARCHSCOPE";
            configuration.DisplayOrder = 13;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            configuration.Name = "LOGGINGLEVEL";
            configuration.Value = "0";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            // MultipleChoiceFromList is used by no other entry; the default value is the text 0.
            configuration.ValueType = ConfigurationValueType.MultipleChoiceFromList;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configuration.DisplayOrder = 14;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);

            configuration = new ConfigurationVariableDto();
            // The last entry added, with the highest DisplayOrder in the list, 15. It ships empty,
            // as LDAPQUERYROOT does.
            configuration.Name = "LDAPNNPQUERYROOT";
            configuration.Value = @"";
            configuration.NamespaceFqdn = this.GetType().Namespace;
            configuration.HelpContextKey = "HELP_LDAPNNPQUERYROOT_CONFIGURATION";
            configuration.ValueType = ConfigurationValueType.String;
            configuration.LastChangedDate = System.DateTime.Now;
            configuration.IsEncrypted = false;
            configuration.IsSettingVisible = true;
            configuration.IsAdvanced = true;
            configuration.NameKey = "HANDLERSETTINGNAME_LDAPNNPQUERYROOT";
            configuration.DisplayOrder = 15;
            configuration.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(configuration);
        }
    }
}
