/*
 * Builds the default configuration for the directory user handler as a list of 35
 * ConfigurationVariableDto entries, each filled with a name, a default text value, a value type,
 * help and label keys, a display order and several flags. GetSettingsList is the only public entry
 * point. It puts a new list into the settingsList field and then calls SetXSLTTemplateSettings,
 * which appends the entries one by one to that field. The list is then returned. Nothing is read
 * from outside: every default is written in the code, except the namespace and the change date,
 * which are taken at call time.
 */
namespace Dorneno.Kcs.Users.Ldap
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// Configurations Default Settings
    /// </summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// The settings list
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultConfigurationSettings" /> class.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Gets the settings list.
        /// </summary>
        /// <returns>list of configuration variable DTO</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Each call starts from a new list, so entries never pile up across calls. A list
            // returned earlier is not changed by a later call, because the field is pointed at a
            // new object instead of being cleared. This step must come before the call on the next
            // line. On a new instance the field is still null, so calling SetXSLTTemplateSettings
            // first would fail with a NullReferenceException on the first Add.
            this.settingsList = new List<ConfigurationVariableDto>();
            // Entries are appended in a fixed order, and the list keeps that order. Insertion
            // position and DisplayOrder are unrelated. For example, the first entry is
            // LDAPSERVERNAME with DisplayOrder 18, while HANDLERENABLED, with DisplayOrder 1, is
            // the twenty-second. A consumer that wants display order has to sort on DisplayOrder
            // itself.
            this.SetXSLTTemplateSettings();
            // Returns the same list object the field now holds, with exactly 35 entries and none
            // of them null. A caller that edits it is editing the field's list until the next call
            // replaces it.
            return this.settingsList;
        }

        /// <summary>
        /// Sets the XSLT template settings.
        /// </summary>
        private void SetXSLTTemplateSettings()
        {
            // Each block follows the same pattern. It creates a new DTO, sets the same twelve
            // properties, and appends it. Reassigning configVar to a new instance before each
            // block is what makes every list entry a separate object. Without the new, the same
            // reference would be added again and again, and every slot would show the last block's
            // values.
            ConfigurationVariableDto configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPSERVERNAME";
            // The server path is stored as plain text with the String type. It is one of the five
            // entries flagged IsEncrypted. The others are LDAPLOGINNAME, LDAPLOGINPASSWORD,
            // LDAPOBJECT_LOG_ON_NAME and LDAPFIELDEMAIL.
            configVar.Value = "LDAP://ldapserver.example";
            // GetType() returns the runtime type. For this class the value is
            // Dorneno.Kcs.Users.Ldap. A subclass declared in another namespace would stamp every
            // entry with its own namespace instead. The call is repeated in every block, so all 35
            // entries get the same value.
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPSERVERNAME_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            // DateTime.Now is read again for each entry and gives local time. The stamps within
            // one call can differ by a few ticks, and a second call gives later stamps for every
            // entry.
            configVar.LastChangedDate = DateTime.Now;
            // Only the flag is set here. The Value on this DTO is still the plain text above, so
            // whatever honours IsEncrypted has to do so after this list is returned.
            configVar.IsEncrypted = true;
            configVar.IsSettingVisible = true;
            // Every entry in this method is marked both visible and advanced. No entry sets either
            // flag to false.
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPSERVERNAME";
            // DisplayOrder values are chosen by hand and do not follow list position. A new entry
            // needs its own number picked with the existing ones in mind, because nothing here
            // assigns or checks them.
            configVar.DisplayOrder = 18;
            // Every entry uses NotEnvironmentDependant. No default in this method varies by
            // environment.
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECTCLASS";
            // The default is an LDAP search filter in standard parenthesised form. An AND with a
            // single term matches entries whose objectClass is user. It is stored as one String
            // value and is not parsed or checked here.
            configVar.Value = "(&(objectClass=user))";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPOBJECTCLASS_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECTCLASS";
            configVar.DisplayOrder = 19;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_USERGROUP_USERNAMELIST";
            // The default is the attribute name member, kept as plain text. The value is not
            // checked against any directory schema in this class.
            configVar.Value = "member";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPUSERGROUPUSERNAMELIST_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_USERGROUP_USERNAMELIST";
            configVar.DisplayOrder = 10;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPUSERGROUPOBJECTCLASS";
            // This filter has the same single-term AND shape as the one in LDAPOBJECTCLASS, with
            // group in place of user.
            configVar.Value = "(&(objectClass=group))";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAP_USERGROUP_OBJECTCLASS_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPUSERGROUPOBJECTCLASS";
            // DisplayOrder 9 puts this entry well ahead of LDAPOBJECTCLASS, which has 19, although
            // it is added two positions after it.
            configVar.DisplayOrder = 9;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECTUNIQUEID";
            // The attribute name objectGUID is the default for the unique-identifier setting. Like
            // the other attribute defaults, it is only text in the DTO.
            configVar.Value = "objectGUID";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPOBJECTUNIQUEID_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECTUNIQUEID";
            configVar.DisplayOrder = 20;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECTNAME";
            // The default is the attribute name givenName. The surname attribute is a separate
            // entry further down, LDAPOBJECT_SURNAME with default sn.
            configVar.Value = "givenName";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPOBJECTNAME_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECTNAME";
            configVar.DisplayOrder = 21;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPLOGINNAME";
            // An entry is still created when its default is empty, so the key LDAPLOGINNAME is
            // always present in the returned list. Five entries work this way: this one,
            // LDAPLOGINPASSWORD, LDAPOBJECT_LOG_ON_NAME_FORMAT, LDAPQUERYROOT and
            // USERGROUPQUERYROOT.
            configVar.Value = string.Empty;
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPLOGINNAME_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = true;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPLOGINNAME";
            configVar.DisplayOrder = 22;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPLOGINPASSWORD";
            configVar.Value = string.Empty;
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPLOGINPASSWORD_CONFIGURATION";
            // This is the only entry in the method typed as Password. Every other setting uses
            // String, Boolean, Number or Integer. It is also flagged IsEncrypted.
            configVar.ValueType = ConfigurationValueType.Password;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = true;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPLOGINPASSWORD";
            configVar.DisplayOrder = 23;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPUSERIDENTIFIER";
            // The attribute cn is the default here and also for LDAPGROUPIDENTIFIER. The two
            // settings are still separate entries, so changing one does not change the other.
            configVar.Value = "cn";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPUSERIDENTIFIER_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPUSERIDENTIFIER";
            configVar.DisplayOrder = 24;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPGROUPIDENTIFIER";
            configVar.Value = "cn";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPGROUPIDENTIFIER_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPGROUPIDENTIFIER";
            configVar.DisplayOrder = 8;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPAUTHENTICATIONMODE";
            // The default is the text 32, and its value type is String, not Number. Anything
            // reading it gets text and must do its own conversion, unlike the Number-typed entries
            // further down.
            configVar.Value = "32";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPAUTHENTICATIONMODE_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPAUTHENTICATIONMODE";
            // DisplayOrder 2 places this entry second, after HANDLERENABLED with 1 and before
            // CACHEUSERONSTARTUP with 3.
            configVar.DisplayOrder = 2;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_ADDRESS";
            // The default attribute name is homePostalAddress. The HelpContextKey,
            // HELP_LDAPADDRESS_CONFIGURATION, is not built from Name, so the two strings are kept
            // in step only by hand.
            configVar.Value = "homePostalAddress";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPADDRESS_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_ADDRESS";
            configVar.DisplayOrder = 25;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_CITY";
            // The default attribute name is city, held as plain String text like the other
            // attribute-mapping entries.
            configVar.Value = "city";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPCITY_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_CITY";
            configVar.DisplayOrder = 4;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_LOG_ON_NAME";
            // The attribute name sAMAccountName is the default. Unlike the other attribute
            // mappings, this entry is flagged IsEncrypted.
            configVar.Value = "sAMAccountName";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPLOGONNAME_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = true;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_LOG_ON_NAME";
            configVar.DisplayOrder = 7;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_LOG_ON_NAME_FORMAT";
            // This entry also starts with an empty value. It is a separate setting from
            // LDAPOBJECT_LOG_ON_NAME, which holds an attribute name.
            configVar.Value = string.Empty;
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPLOGONNAMEFORMAT_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_LOG_ON_NAME_FORMAT";
            configVar.DisplayOrder = 8;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_PHONE_NUMBER";
            // The default attribute name is phoneNumber, stored as String text.
            configVar.Value = "phoneNumber";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPPHONENUMBER_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_PHONE_NUMBER";
            configVar.DisplayOrder = 15;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_SURNAME";
            // The default attribute name is sn. This entry is paired with LDAPOBJECTNAME above,
            // whose default is givenName.
            configVar.Value = "sn";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPSURNAME_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_SURNAME";
            configVar.DisplayOrder = 27;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_ZIPCODE";
            // The default is an attribute name, so the value type is String.
            configVar.Value = "zipcode";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPZIPCODE_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_ZIPCODE";
            configVar.DisplayOrder = 28;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_USERGROUP_NAME";
            // The default attribute name is name. This entry is one of several group-related
            // mappings alongside LDAPOBJECT_USERGROUP_DESCRIPTION and
            // LDAPOBJECT_USERGROUP_USERNAMELIST.
            configVar.Value = "name";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPUSERGROUPNAME_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_USERGROUP_NAME";
            configVar.DisplayOrder = 11;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_USERGROUP_DESCRIPTION";
            // The default attribute name is description.
            configVar.Value = "description";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPUSERGROUPDESCRIPTION_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_USERGROUP_DESCRIPTION";
            configVar.DisplayOrder = 12;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_MEMBER_OF";
            // The default attribute name is memberOf, stored as String. Nothing here links it to
            // the member attribute used by LDAPOBJECT_USERGROUP_USERNAMELIST.
            configVar.Value = "memberOf";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPMEMBEROF_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_MEMBER_OF";
            configVar.DisplayOrder = 26;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"HANDLERENABLED";
            // Booleans are stored as text. The value is the uppercase word TRUE and the ValueType
            // is Boolean, so any reader must parse the text. CACHEUSERONSTARTUP below follows the
            // same convention with FALSE.
            configVar.Value = "TRUE";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.Boolean;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder 1 is the lowest value in the list, so this entry comes first when
            // sorted by DisplayOrder, even though it is added twenty-second.
            configVar.DisplayOrder = 1;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"RESULTPERRESPONSE";
            // Numbers are stored as text, here the digit 2, with ValueType Number. PAGINGSIZE,
            // REQUESTDELAYTIME and SEARCHSCOPE use the same convention.
            configVar.Value = "2";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.Number;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configVar.DisplayOrder = 17;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPCACHEALLQUERY";
            // This filter ANDs three terms. cn=* requires any value for cn, objectClass=user
            // requires the user class, and the negated term excludes entries whose objectClass is
            // computer. An entry that is both user and computer therefore does not match.
            configVar.Value = "(&(cn=*)(objectClass=user)(!(objectClass=computer)))";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPCACHEALLQUERY_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPCACHEALLQUERY";
            configVar.DisplayOrder = 4;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPGROUPQUERYTEMPLATE";
            // The literal token %QUERY% is stored as part of the template text. Nothing in this
            // class replaces it, so it reaches the returned list unchanged.
            configVar.Value = "(&(objectClass=group)(cn=%QUERY%))";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPGROUPQUERYTEMPLATE_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPGROUPQUERYTEMPLATE";
            configVar.DisplayOrder = 13;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPQUERYROOT";
            // The default value is empty. USERGROUPQUERYROOT, the next entry, has the same default
            // and is kept as a separate key.
            configVar.Value = string.Empty;
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPQUERYROOT_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPQUERYROOT";
            configVar.DisplayOrder = 16;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"USERGROUPQUERYROOT";
            configVar.Value = string.Empty;
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_USERGROUPQUERYROOT_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_USERGROUPQUERYROOT";
            configVar.DisplayOrder = 14;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"CACHEUSERONSTARTUP";
            // The default is the text FALSE with ValueType Boolean, the same uppercase text
            // convention as HANDLERENABLED.
            configVar.Value = "FALSE";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_CACHEUSERONSTARTUP_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.Boolean;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_CACHEUSERONSTARTUP";
            configVar.DisplayOrder = 3;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPOBJECT_DEPARTMENTNAME";
            // The default attribute name is department. The NameKey for this entry does not repeat
            // the Name, as it does for most other entries, so label lookups have to use the
            // NameKey exactly as written.
            configVar.Value = "department";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPDEPARTMENTNAME_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPFIELDDEPARTMENT";
            configVar.DisplayOrder = 5;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LDAPFIELDEMAIL";
            configVar.Value = "mail";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LDAPFIELDEMAIL_CONFIGURATION";
            configVar.ValueType = ConfigurationValueType.String;
            // This block sets IsEncrypted before LastChangedDate, which is a different order from
            // most blocks. Each line sets a separate property, so the resulting DTO has the same
            // fields either way. The email attribute mapping is flagged encrypted.
            configVar.IsEncrypted = true;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.LastChangedDate = DateTime.Now;
            configVar.NameKey = "HANDLERSETTINGNAME_LDAPFIELDEMAIL";
            configVar.DisplayOrder = 6;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"SCHEDULETIME";
            // The time is stored as String text in hours:minutes:seconds form, not as a time type.
            // Any parsing happens outside this class.
            configVar.Value = @"19:00:00";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_SCHEDULETIME";
            configVar.ValueType = ConfigurationValueType.String;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.LastChangedDate = DateTime.Now;
            configVar.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            configVar.DisplayOrder = 28;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"PAGINGSIZE";
            // The default paging size is the text 500 with ValueType Number.
            configVar.Value = @"500";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_PAGINGSIZE";
            configVar.ValueType = ConfigurationValueType.Number;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.LastChangedDate = DateTime.Now;
            configVar.NameKey = "HANDLERSETTINGNAME_PAGINGSIZE";
            configVar.DisplayOrder = 29;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"REQUESTDELAYTIME";
            // The default is the text 0 with ValueType Number. It is stored the same way as any
            // other number, so a reader cannot tell a zero default from a set value by type alone.
            configVar.Value = @"0";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_REQUESTDELAYTIME";
            configVar.ValueType = ConfigurationValueType.Number;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_REQUESTDELAYTIME";
            configVar.DisplayOrder = 30;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"SEARCHSCOPE";
            // The default is the text 2 with ValueType Number, the same text as RESULTPERRESPONSE.
            // The two are separate keys and are read independently.
            configVar.Value = "2";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_SEARCHSCOPE";
            configVar.ValueType = ConfigurationValueType.Number;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_SEARCHSCOPE";
            configVar.DisplayOrder = 31;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);

            configVar = new ConfigurationVariableDto();
            configVar.Name = @"LOGGINGLEVEL";
            configVar.Value = "0";
            configVar.NamespaceFqdn = GetType().Namespace;
            configVar.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            // This is the only entry typed as Integer, not Number. The default is the text 0, and
            // it has the highest DisplayOrder in the list, 32.
            configVar.ValueType = ConfigurationValueType.Integer;
            configVar.LastChangedDate = DateTime.Now;
            configVar.IsEncrypted = false;
            configVar.IsSettingVisible = true;
            configVar.IsAdvanced = true;
            configVar.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configVar.DisplayOrder = 32;
            configVar.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(configVar);
        }
    }
}
