/*
 * Builds the default configuration variables for the Novell user handler. GetSettingsList resets
 * the settingsList field to a fresh list, SetXSLTTemplateSettings appends one
 * ConfigurationVariableDto per setting to that field, and the filled list goes back to the caller.
 * Each entry carries a key Name, a default Value held as text, a ValueType saying how that text is
 * meant to be read, help and display-name resource keys, a DisplayOrder and a set of flags.
 * NamespaceFqdn comes from the runtime type's namespace, so every entry is grouped under one
 * namespace string. No input is taken, and apart from the LastChangedDate timestamps every call
 * yields the same 29 entries in the same order.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Novell
{
    /// <summary>
    /// Stores all the default configuration variables.
    /// </summary>
    [Schema(ClassType.ExternalClient)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// List which stores the configuration items.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultConfigurationSettings" /> class.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Gets a list of configuration items
        /// </summary>
        /// <returns>A list of configuration items</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on every call gives each caller its own list of freshly built objects. A
            // list handed out earlier is not cleared or changed by a later call; the field simply
            // stops pointing at it. This assignment must come before the next call, because the
            // setter method only adds to the field, and on the field's initial null it would throw
            // NullReferenceException.
            this.settingsList = new List<ConfigurationVariableDto>();

            // Fills the field in place. The order of the Add calls inside it fixes the order of
            // the returned list, and that order is independent of each entry's DisplayOrder.
            this.SetXSLTTemplateSettings();

            // Returns the very instance held in the field, so a caller that edits this list also
            // edits the field's contents until the next call replaces the field.
            return this.settingsList;
        }

        /// <summary>
        /// Set the configuration items for the handler.
        /// </summary>
        private void SetXSLTTemplateSettings()
        {
            // Every block below follows one pattern: create a DTO, assign the same twelve
            // properties, then Add it. All Names used in this method are distinct. To add a
            // setting, copy a block and give it its own Name, HelpContextKey, NameKey and
            // DisplayOrder. Any property left unassigned keeps whatever default the DTO type gives
            // it.
            ConfigurationVariableDto serverNameVariable = new ConfigurationVariableDto();
            serverNameVariable.Name = "SERVERNAME";
            // String.Empty rather than null keeps Value non-null. Every entry in this method sets
            // a non-null string literal, including the integer, boolean and logging-level ones, so
            // no Value in the returned list is null.
            serverNameVariable.Value = String.Empty;
            // GetType() returns the runtime type, so for this class the result is
            // "Dorneno.Kcs.Users.Novell". That is the same string HandlerSettings.FillSettings
            // passes to ConfigurationSettings.GetSettingsForHandler. An instance of a subclass
            // declared in another namespace would stamp that other namespace on every entry
            // instead.
            serverNameVariable.NamespaceFqdn = this.GetType().Namespace;
            serverNameVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_SERVERNAME";
            serverNameVariable.ValueType = ConfigurationValueType.String;
            // DateTime.Now is local time and is read separately for each entry. The timestamps
            // within one list can therefore differ slightly, and they change on every call to
            // GetSettingsList.
            serverNameVariable.LastChangedDate = DateTime.Now;
            // Only SERVERNAME, LOGINNAME, PASSWORD and USEREMAILFIELD are flagged encrypted; every
            // other entry in this method sets IsEncrypted to false.
            serverNameVariable.IsEncrypted = true;
            // IsSettingVisible and IsAdvanced are true, and IsEnvironmentDependant is
            // NotEnvironmentDependant, in every block of this method, so no entry here differs
            // from another by those three fields.
            serverNameVariable.IsSettingVisible = true;
            serverNameVariable.IsAdvanced = true;
            serverNameVariable.NameKey = "HANDLERSETTINGNAME_SERVERNAME";
            // For the first 26 Add calls (up to CACHEUSERONSTARTUP), list index k holds
            // DisplayOrder k + 1. For example, SERVERNAME at index 0 gets 1 and SEARCHSCOPE at
            // index 4 gets 5. The last three entries do not follow that pattern.
            serverNameVariable.DisplayOrder = 1;
            serverNameVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            // Add appends at the end, so SERVERNAME is index 0 of the returned list. The list is
            // not keyed, so nothing here would reject a second entry with the same Name.
            this.settingsList.Add(serverNameVariable);

            ConfigurationVariableDto portNumberVariable = new ConfigurationVariableDto();
            portNumberVariable.Name = "PORTNUMBER";
            // Integer settings still store their default as text. "389" is a decimal string, and
            // the ConfigurationValueType.Integer assigned a few lines down marks it as meant to be
            // read as a whole number.
            portNumberVariable.Value = "389";
            portNumberVariable.NamespaceFqdn = this.GetType().Namespace;
            portNumberVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_PORTNUMBER";
            portNumberVariable.ValueType = ConfigurationValueType.Integer;
            portNumberVariable.LastChangedDate = DateTime.Now;
            portNumberVariable.IsEncrypted = false;
            portNumberVariable.IsSettingVisible = true;
            portNumberVariable.IsAdvanced = true;
            portNumberVariable.NameKey = "HANDLERSETTINGNAME_PORTNUMBER";
            portNumberVariable.DisplayOrder = 2;
            portNumberVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(portNumberVariable);

            // LOGINNAME repeats the SERVERNAME pattern: empty String default, encrypted, String
            // type. Only its keys and DisplayOrder 3 differ.
            ConfigurationVariableDto loginNameVariable = new ConfigurationVariableDto();
            loginNameVariable.Name = "LOGINNAME";
            loginNameVariable.Value = String.Empty;
            loginNameVariable.NamespaceFqdn = this.GetType().Namespace;
            loginNameVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_LOGINNAME";
            loginNameVariable.ValueType = ConfigurationValueType.String;
            loginNameVariable.LastChangedDate = DateTime.Now;
            loginNameVariable.IsEncrypted = true;
            loginNameVariable.IsSettingVisible = true;
            loginNameVariable.IsAdvanced = true;
            loginNameVariable.NameKey = "HANDLERSETTINGNAME_LOGINNAME";
            loginNameVariable.DisplayOrder = 3;
            loginNameVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(loginNameVariable);

            ConfigurationVariableDto passwordVariable = new ConfigurationVariableDto();
            passwordVariable.Name = "PASSWORD";
            passwordVariable.Value = String.Empty;
            passwordVariable.NamespaceFqdn = this.GetType().Namespace;
            passwordVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_PASSWORD";
            // PASSWORD is the only entry typed ConfigurationValueType.Password. Every other
            // free-text setting in this method uses ConfigurationValueType.String.
            passwordVariable.ValueType = ConfigurationValueType.Password;
            passwordVariable.LastChangedDate = DateTime.Now;
            passwordVariable.IsEncrypted = true;
            passwordVariable.IsSettingVisible = true;
            passwordVariable.IsAdvanced = true;
            passwordVariable.NameKey = "HANDLERSETTINGNAME_PASSWORD";
            passwordVariable.DisplayOrder = 4;
            passwordVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(passwordVariable);

            ConfigurationVariableDto searchScopeVariable = new ConfigurationVariableDto();
            searchScopeVariable.Name = "SEARCHSCOPE";
            // The digit text "2" is also the RESULTPERRESPONSE default further down. The two are
            // independent entries, so changing one default leaves the other as written.
            searchScopeVariable.Value = "2";
            searchScopeVariable.NamespaceFqdn = this.GetType().Namespace;
            searchScopeVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_SEARCHSCOPE";
            searchScopeVariable.ValueType = ConfigurationValueType.Integer;
            searchScopeVariable.LastChangedDate = DateTime.Now;
            searchScopeVariable.IsEncrypted = false;
            searchScopeVariable.IsSettingVisible = true;
            searchScopeVariable.IsAdvanced = true;
            searchScopeVariable.NameKey = "HANDLERSETTINGNAME_SEARCHSCOPE";
            searchScopeVariable.DisplayOrder = 5;
            searchScopeVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(searchScopeVariable);

            // USERQUERYTEMPLATE is the first of four filter-shaped defaults, together with
            // USERQUERYROOT, USEROBJECTCLASS and their group counterparts.
            ConfigurationVariableDto userQueryTemplateVariable = new ConfigurationVariableDto();
            userQueryTemplateVariable.Name = "USERQUERYTEMPLATE";
            // The default is written in LDAP filter syntax and contains the literal token %QUERY%.
            // Nothing in this class substitutes that token, so it is stored exactly as written
            // here.
            userQueryTemplateVariable.Value = "(&(objectClass=inetOrgPerson)(cn=%QUERY%))";
            userQueryTemplateVariable.NamespaceFqdn = this.GetType().Namespace;
            userQueryTemplateVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERQUERYTEMPLATE";
            userQueryTemplateVariable.ValueType = ConfigurationValueType.String;
            userQueryTemplateVariable.LastChangedDate = DateTime.Now;
            userQueryTemplateVariable.IsEncrypted = false;
            userQueryTemplateVariable.IsSettingVisible = true;
            userQueryTemplateVariable.IsAdvanced = true;
            userQueryTemplateVariable.NameKey = "HANDLERSETTINGNAME_USERQUERYTEMPLATE";
            userQueryTemplateVariable.DisplayOrder = 6;
            userQueryTemplateVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userQueryTemplateVariable);

            // USERQUERYROOT and USERGROUPQUERYROOT get identical default text. They are separate
            // entries, so editing one default here does not change the other.
            ConfigurationVariableDto userQueryRootVariable = new ConfigurationVariableDto();
            userQueryRootVariable.Name = "USERQUERYROOT";
            // The root is a comma-separated list of name=value components with no spaces. The same
            // literal appears again in the USERGROUPQUERYROOT block.
            userQueryRootVariable.Value = "ou=Groepen,o=EXAMPLEORG";
            userQueryRootVariable.NamespaceFqdn = this.GetType().Namespace;
            userQueryRootVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERQUERYROOT";
            userQueryRootVariable.ValueType = ConfigurationValueType.String;
            userQueryRootVariable.LastChangedDate = DateTime.Now;
            userQueryRootVariable.IsEncrypted = false;
            userQueryRootVariable.IsSettingVisible = true;
            userQueryRootVariable.IsAdvanced = true;
            userQueryRootVariable.NameKey = "HANDLERSETTINGNAME_USERQUERYROOT";
            userQueryRootVariable.DisplayOrder = 7;
            userQueryRootVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userQueryRootVariable);

            // USEROBJECTCLASS holds a filter with only the objectClass test. It equals the
            // USERQUERYTEMPLATE default with its (cn=%QUERY%) term removed, and it has no
            // placeholder to fill.
            ConfigurationVariableDto userObjectClassVariable = new ConfigurationVariableDto();
            userObjectClassVariable.Name = "USEROBJECTCLASS";
            userObjectClassVariable.Value = "(&(objectClass=inetOrgPerson))";
            userObjectClassVariable.NamespaceFqdn = this.GetType().Namespace;
            userObjectClassVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USEROBJECTCLASS";
            userObjectClassVariable.ValueType = ConfigurationValueType.String;
            userObjectClassVariable.LastChangedDate = DateTime.Now;
            userObjectClassVariable.IsEncrypted = false;
            userObjectClassVariable.IsSettingVisible = true;
            userObjectClassVariable.IsAdvanced = true;
            userObjectClassVariable.NameKey = "HANDLERSETTINGNAME_USEROBJECTCLASS";
            userObjectClassVariable.DisplayOrder = 8;
            userObjectClassVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userObjectClassVariable);

            // The group template mirrors the user template. It uses objectClass=groupOfNames in
            // place of inetOrgPerson and the name attribute in place of cn, and keeps the same
            // %QUERY% token.
            ConfigurationVariableDto userGroupQueryTemplateVariable = new ConfigurationVariableDto();
            userGroupQueryTemplateVariable.Name = "USERGROUPQUERYTEMPLATE";
            userGroupQueryTemplateVariable.Value = "(&(objectClass=groupOfNames)(name=%QUERY%))";
            userGroupQueryTemplateVariable.NamespaceFqdn = this.GetType().Namespace;
            userGroupQueryTemplateVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERGROUPQUERYTEMPLATE";
            userGroupQueryTemplateVariable.ValueType = ConfigurationValueType.String;
            userGroupQueryTemplateVariable.LastChangedDate = DateTime.Now;
            userGroupQueryTemplateVariable.IsEncrypted = false;
            userGroupQueryTemplateVariable.IsSettingVisible = true;
            userGroupQueryTemplateVariable.IsAdvanced = true;
            userGroupQueryTemplateVariable.NameKey = "HANDLERSETTINGNAME_USERGROUPQUERYTEMPLATE";
            userGroupQueryTemplateVariable.DisplayOrder = 9;
            userGroupQueryTemplateVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userGroupQueryTemplateVariable);

            // DisplayOrder 10 keeps the group root directly after the group template at 9,
            // matching the user pair at 6 and 7.
            ConfigurationVariableDto userGroupQueryRootVariable = new ConfigurationVariableDto();
            userGroupQueryRootVariable.Name = "USERGROUPQUERYROOT";
            userGroupQueryRootVariable.Value = "ou=Groepen,o=EXAMPLEORG";
            userGroupQueryRootVariable.NamespaceFqdn = this.GetType().Namespace;
            userGroupQueryRootVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERGROUPQUERYROOT";
            userGroupQueryRootVariable.ValueType = ConfigurationValueType.String;
            userGroupQueryRootVariable.LastChangedDate = DateTime.Now;
            userGroupQueryRootVariable.IsEncrypted = false;
            userGroupQueryRootVariable.IsSettingVisible = true;
            userGroupQueryRootVariable.IsAdvanced = true;
            userGroupQueryRootVariable.NameKey = "HANDLERSETTINGNAME_USERGROUPQUERYROOT";
            userGroupQueryRootVariable.DisplayOrder = 10;
            userGroupQueryRootVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userGroupQueryRootVariable);

            // From USERIDENTIFIERFIELD through USERMEMBEROFFIELD, each default is a single bare
            // word such as cn or homePostalAddress rather than a filter, all typed String and not
            // encrypted.
            ConfigurationVariableDto userIdentifierFieldVariable = new ConfigurationVariableDto();
            userIdentifierFieldVariable.Name = "USERIDENTIFIERFIELD";
            userIdentifierFieldVariable.Value = "cn";
            userIdentifierFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userIdentifierFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERIDENTIFIERFIELD";
            userIdentifierFieldVariable.ValueType = ConfigurationValueType.String;
            userIdentifierFieldVariable.LastChangedDate = DateTime.Now;
            userIdentifierFieldVariable.IsEncrypted = false;
            userIdentifierFieldVariable.IsSettingVisible = true;
            userIdentifierFieldVariable.IsAdvanced = true;
            userIdentifierFieldVariable.NameKey = "HANDLERSETTINGNAME_USERIDENTIFIERFIELD";
            userIdentifierFieldVariable.DisplayOrder = 11;
            userIdentifierFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userIdentifierFieldVariable);

            // USERNAMEFIELD and USERGROUPNAMEFIELD share the default "name", and
            // USERIDENTIFIERFIELD and USERGROUPIDENTIFIERFIELD share "cn". Each pair is still two
            // separate entries, so editing one leaves the other unchanged.
            ConfigurationVariableDto userNameFieldVariable = new ConfigurationVariableDto();
            userNameFieldVariable.Name = "USERNAMEFIELD";
            userNameFieldVariable.Value = "name";
            userNameFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userNameFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERNAMEFIELD";
            userNameFieldVariable.ValueType = ConfigurationValueType.String;
            userNameFieldVariable.LastChangedDate = DateTime.Now;
            userNameFieldVariable.IsEncrypted = false;
            userNameFieldVariable.IsSettingVisible = true;
            userNameFieldVariable.IsAdvanced = true;
            userNameFieldVariable.NameKey = "HANDLERSETTINGNAME_USERNAMEFIELD";
            userNameFieldVariable.DisplayOrder = 12;
            userNameFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userNameFieldVariable);

            // USERADDRESSFIELD takes DisplayOrder 13, continuing the consecutive user-field run
            // that began at 11.
            ConfigurationVariableDto userAddressFieldVariable = new ConfigurationVariableDto();
            userAddressFieldVariable.Name = "USERADDRESSFIELD";
            userAddressFieldVariable.Value = "homePostalAddress";
            userAddressFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userAddressFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERADDRESSFIELD";
            userAddressFieldVariable.ValueType = ConfigurationValueType.String;
            userAddressFieldVariable.LastChangedDate = DateTime.Now;
            userAddressFieldVariable.IsEncrypted = false;
            userAddressFieldVariable.IsSettingVisible = true;
            userAddressFieldVariable.IsAdvanced = true;
            userAddressFieldVariable.NameKey = "HANDLERSETTINGNAME_USERADDRESSFIELD";
            userAddressFieldVariable.DisplayOrder = 13;
            userAddressFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userAddressFieldVariable);

            ConfigurationVariableDto userCityFieldVariable = new ConfigurationVariableDto();
            userCityFieldVariable.Name = "USERCITYFIELD";
            userCityFieldVariable.Value = "city";
            userCityFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userCityFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERCITYFIELD";
            userCityFieldVariable.ValueType = ConfigurationValueType.String;
            userCityFieldVariable.LastChangedDate = DateTime.Now;
            userCityFieldVariable.IsEncrypted = false;
            userCityFieldVariable.IsSettingVisible = true;
            userCityFieldVariable.IsAdvanced = true;
            userCityFieldVariable.NameKey = "HANDLERSETTINGNAME_USERCITYFIELD";
            userCityFieldVariable.DisplayOrder = 14;
            userCityFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userCityFieldVariable);

            // Values are case-sensitive literals copied as written, such as "logOnName" with
            // capital O and N. The key Names, by contrast, are all upper case throughout this
            // method.
            ConfigurationVariableDto userLogonNameFieldVariable = new ConfigurationVariableDto();
            userLogonNameFieldVariable.Name = "USERLOGONNAMEFIELD";
            userLogonNameFieldVariable.Value = "logOnName";
            userLogonNameFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userLogonNameFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERLOGONNAMEFIELD";
            userLogonNameFieldVariable.ValueType = ConfigurationValueType.String;
            userLogonNameFieldVariable.LastChangedDate = DateTime.Now;
            userLogonNameFieldVariable.IsEncrypted = false;
            userLogonNameFieldVariable.IsSettingVisible = true;
            userLogonNameFieldVariable.IsAdvanced = true;
            userLogonNameFieldVariable.NameKey = "HANDLERSETTINGNAME_USERLOGONNAMEFIELD";
            userLogonNameFieldVariable.DisplayOrder = 15;
            userLogonNameFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userLogonNameFieldVariable);

            // USERPHONENUMBERFIELD follows the same shape as the other user fields; only Name,
            // Value, the two keys and DisplayOrder 16 differ.
            ConfigurationVariableDto userPhonenumberFieldVariable = new ConfigurationVariableDto();
            userPhonenumberFieldVariable.Name = "USERPHONENUMBERFIELD";
            userPhonenumberFieldVariable.Value = "phoneNumber";
            userPhonenumberFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userPhonenumberFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERPHONENUMBERFIELD";
            userPhonenumberFieldVariable.ValueType = ConfigurationValueType.String;
            userPhonenumberFieldVariable.LastChangedDate = DateTime.Now;
            userPhonenumberFieldVariable.IsEncrypted = false;
            userPhonenumberFieldVariable.IsSettingVisible = true;
            userPhonenumberFieldVariable.IsAdvanced = true;
            userPhonenumberFieldVariable.NameKey = "HANDLERSETTINGNAME_USERPHONENUMBERFIELD";
            userPhonenumberFieldVariable.DisplayOrder = 16;
            userPhonenumberFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userPhonenumberFieldVariable);

            ConfigurationVariableDto userSurnameFieldVariable = new ConfigurationVariableDto();
            userSurnameFieldVariable.Name = "USERSURNAMEFIELD";
            userSurnameFieldVariable.Value = "surname";
            userSurnameFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userSurnameFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERSURNAMEFIELD";
            userSurnameFieldVariable.ValueType = ConfigurationValueType.String;
            userSurnameFieldVariable.LastChangedDate = DateTime.Now;
            userSurnameFieldVariable.IsEncrypted = false;
            userSurnameFieldVariable.IsSettingVisible = true;
            userSurnameFieldVariable.IsAdvanced = true;
            userSurnameFieldVariable.NameKey = "HANDLERSETTINGNAME_USERSURNAMEFIELD";
            userSurnameFieldVariable.DisplayOrder = 17;
            userSurnameFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userSurnameFieldVariable);

            // USERZIPCODEFIELD gets DisplayOrder 18, one before USERMEMBEROFFIELD, which closes
            // the user fields at 19.
            ConfigurationVariableDto userZipCodeFieldVariable = new ConfigurationVariableDto();
            userZipCodeFieldVariable.Name = "USERZIPCODEFIELD";
            userZipCodeFieldVariable.Value = "zipcode";
            userZipCodeFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userZipCodeFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERZIPCODEFIELD";
            userZipCodeFieldVariable.ValueType = ConfigurationValueType.String;
            userZipCodeFieldVariable.LastChangedDate = DateTime.Now;
            userZipCodeFieldVariable.IsEncrypted = false;
            userZipCodeFieldVariable.IsSettingVisible = true;
            userZipCodeFieldVariable.IsAdvanced = true;
            userZipCodeFieldVariable.NameKey = "HANDLERSETTINGNAME_USERZIPCODEFIELD";
            userZipCodeFieldVariable.DisplayOrder = 18;
            userZipCodeFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userZipCodeFieldVariable);

            // USERMEMBEROFFIELD ends the run of per-user field names. The next four entries hold
            // group field names.
            ConfigurationVariableDto userMemberOfFieldVariable = new ConfigurationVariableDto();
            userMemberOfFieldVariable.Name = "USERMEMBEROFFIELD";
            userMemberOfFieldVariable.Value = "memberOf";
            userMemberOfFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userMemberOfFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERMEMBEROFFIELD";
            userMemberOfFieldVariable.ValueType = ConfigurationValueType.String;
            userMemberOfFieldVariable.LastChangedDate = DateTime.Now;
            userMemberOfFieldVariable.IsEncrypted = false;
            userMemberOfFieldVariable.IsSettingVisible = true;
            userMemberOfFieldVariable.IsAdvanced = true;
            userMemberOfFieldVariable.NameKey = "HANDLERSETTINGNAME_USERMEMBEROFFIELD";
            userMemberOfFieldVariable.DisplayOrder = 19;
            userMemberOfFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userMemberOfFieldVariable);

            // The group field entries (USERGROUPIDENTIFIERFIELD through USERGROUMEMBERLISTFIELD)
            // take DisplayOrder 20 to 23, directly after the user fields at 11 to 19.
            ConfigurationVariableDto userGroupIdentifierFieldVariable = new ConfigurationVariableDto();
            userGroupIdentifierFieldVariable.Name = "USERGROUPIDENTIFIERFIELD";
            userGroupIdentifierFieldVariable.Value = "cn";
            userGroupIdentifierFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userGroupIdentifierFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERGROUPIDENTIFIERFIELD";
            userGroupIdentifierFieldVariable.ValueType = ConfigurationValueType.String;
            userGroupIdentifierFieldVariable.LastChangedDate = DateTime.Now;
            userGroupIdentifierFieldVariable.IsEncrypted = false;
            userGroupIdentifierFieldVariable.IsSettingVisible = true;
            userGroupIdentifierFieldVariable.IsAdvanced = true;
            userGroupIdentifierFieldVariable.NameKey = "HANDLERSETTINGNAME_USERGROUPIDENTIFIERFIELD";
            userGroupIdentifierFieldVariable.DisplayOrder = 20;
            userGroupIdentifierFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userGroupIdentifierFieldVariable);

            ConfigurationVariableDto userGroupNameFieldVariable = new ConfigurationVariableDto();
            userGroupNameFieldVariable.Name = "USERGROUPNAMEFIELD";
            userGroupNameFieldVariable.Value = "name";
            userGroupNameFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userGroupNameFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERGROUPNAMEFIELD";
            userGroupNameFieldVariable.ValueType = ConfigurationValueType.String;
            userGroupNameFieldVariable.LastChangedDate = DateTime.Now;
            userGroupNameFieldVariable.IsEncrypted = false;
            userGroupNameFieldVariable.IsSettingVisible = true;
            userGroupNameFieldVariable.IsAdvanced = true;
            userGroupNameFieldVariable.NameKey = "HANDLERSETTINGNAME_USERGROUPNAMEFIELD";
            userGroupNameFieldVariable.DisplayOrder = 21;
            userGroupNameFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userGroupNameFieldVariable);

            // USERGROUPDESCRIPTIONFIELD stores the bare word "description", with DisplayOrder 22.
            ConfigurationVariableDto userGroupDescriptionFieldVariable = new ConfigurationVariableDto();
            userGroupDescriptionFieldVariable.Name = "USERGROUPDESCRIPTIONFIELD";
            userGroupDescriptionFieldVariable.Value = "description";
            userGroupDescriptionFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userGroupDescriptionFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERGROUPDESCRIPTIONFIELD";
            userGroupDescriptionFieldVariable.ValueType = ConfigurationValueType.String;
            userGroupDescriptionFieldVariable.LastChangedDate = DateTime.Now;
            userGroupDescriptionFieldVariable.IsEncrypted = false;
            userGroupDescriptionFieldVariable.IsSettingVisible = true;
            userGroupDescriptionFieldVariable.IsAdvanced = true;
            userGroupDescriptionFieldVariable.NameKey = "HANDLERSETTINGNAME_USERGROUPDESCRIPTIONFIELD";
            userGroupDescriptionFieldVariable.DisplayOrder = 22;
            userGroupDescriptionFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userGroupDescriptionFieldVariable);

            // The key is spelled USERGROUMEMBERLISTFIELD, and HelpContextKey and NameKey repeat
            // that spelling. A lookup of this setting has to use the key exactly as written here.
            ConfigurationVariableDto userGroupMemberListFieldVariable = new ConfigurationVariableDto();
            userGroupMemberListFieldVariable.Name = "USERGROUMEMBERLISTFIELD";
            userGroupMemberListFieldVariable.Value = "member";
            userGroupMemberListFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userGroupMemberListFieldVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERGROUMEMBERLISTFIELD";
            userGroupMemberListFieldVariable.ValueType = ConfigurationValueType.String;
            userGroupMemberListFieldVariable.LastChangedDate = DateTime.Now;
            userGroupMemberListFieldVariable.IsEncrypted = false;
            userGroupMemberListFieldVariable.IsSettingVisible = true;
            userGroupMemberListFieldVariable.IsAdvanced = true;
            userGroupMemberListFieldVariable.NameKey = "HANDLERSETTINGNAME_USERGROUMEMBERLISTFIELD";
            userGroupMemberListFieldVariable.DisplayOrder = 23;
            userGroupMemberListFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(userGroupMemberListFieldVariable);

            // HANDLERENABLED is one of two Boolean-typed entries; CACHEUSERONSTARTUP further down
            // is the other.
            ConfigurationVariableDto enabledVariable = new ConfigurationVariableDto();
            enabledVariable.Name = "HANDLERENABLED";
            // Boolean settings store their default as the upper-case text "FALSE". Both Boolean
            // entries in this method use that exact form.
            enabledVariable.Value = "FALSE";
            enabledVariable.NamespaceFqdn = this.GetType().Namespace;
            enabledVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_HANDLERENABLED";
            enabledVariable.ValueType = ConfigurationValueType.Boolean;
            enabledVariable.LastChangedDate = DateTime.Now;
            enabledVariable.IsEncrypted = false;
            enabledVariable.IsSettingVisible = true;
            enabledVariable.IsAdvanced = true;
            enabledVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            enabledVariable.DisplayOrder = 24;
            enabledVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(enabledVariable);

            // Name, HelpContextKey and NameKey are separate literals in every block. Nothing
            // derives one from another, so renaming a setting means editing all three by hand.
            ConfigurationVariableDto resultsPerResponseCountVariable = new ConfigurationVariableDto();
            resultsPerResponseCountVariable.Name = "RESULTPERRESPONSE";
            // The text "2" is paired with ConfigurationValueType.Integer, the same text and type
            // as SEARCHSCOPE.
            resultsPerResponseCountVariable.Value = "2";
            resultsPerResponseCountVariable.NamespaceFqdn = this.GetType().Namespace;
            resultsPerResponseCountVariable.HelpContextKey = "HELP_USERHANDLERSNOVELL_USERHANDLERSNOVELL_RESULTPERRESPONSE";
            resultsPerResponseCountVariable.ValueType = ConfigurationValueType.Integer;
            resultsPerResponseCountVariable.LastChangedDate = DateTime.Now;
            resultsPerResponseCountVariable.IsEncrypted = false;
            resultsPerResponseCountVariable.IsSettingVisible = true;
            resultsPerResponseCountVariable.IsAdvanced = true;
            resultsPerResponseCountVariable.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            resultsPerResponseCountVariable.DisplayOrder = 25;
            resultsPerResponseCountVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(resultsPerResponseCountVariable);

            // StartupClass.Start defers a CacheUsersRequest flagged CalledFromStartup after the
            // bus starts and does not read this setting itself. The default stored here is FALSE.
            ConfigurationVariableDto cacheUserOnStartupVariable = new ConfigurationVariableDto();
            cacheUserOnStartupVariable.Name = "CACHEUSERONSTARTUP";
            cacheUserOnStartupVariable.Value = "FALSE";
            cacheUserOnStartupVariable.NamespaceFqdn = this.GetType().Namespace;
            // From this entry on, the help keys drop the HELP_USERHANDLERSNOVELL_ prefix used by
            // the earlier entries.
            cacheUserOnStartupVariable.HelpContextKey = "HELP_CACHEUSERONSTARTUP_CONFIGURATION";
            cacheUserOnStartupVariable.ValueType = ConfigurationValueType.Boolean;
            cacheUserOnStartupVariable.LastChangedDate = DateTime.Now;
            cacheUserOnStartupVariable.IsEncrypted = false;
            cacheUserOnStartupVariable.IsSettingVisible = true;
            cacheUserOnStartupVariable.IsAdvanced = true;
            cacheUserOnStartupVariable.NameKey = "HANDLERSETTINGNAME_CACHEUSERONSTARTUP";
            cacheUserOnStartupVariable.DisplayOrder = 26;
            cacheUserOnStartupVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            this.settingsList.Add(cacheUserOnStartupVariable);

            // USEREMAILFIELD assigns LastChangedDate after the flags rather than before them. Each
            // block sets its properties on a new object, so this order does not change which
            // values end up on the entry.
            ConfigurationVariableDto userEmailFieldVariable = new ConfigurationVariableDto();
            userEmailFieldVariable.Name = "USEREMAILFIELD";
            userEmailFieldVariable.Value = "mail";
            userEmailFieldVariable.NamespaceFqdn = this.GetType().Namespace;
            userEmailFieldVariable.HelpContextKey = "HELP_LDAPFIELDEMAIL_CONFIGURATION";
            userEmailFieldVariable.ValueType = ConfigurationValueType.String;
            userEmailFieldVariable.IsEncrypted = true;
            userEmailFieldVariable.IsSettingVisible = true;
            userEmailFieldVariable.IsAdvanced = true;
            userEmailFieldVariable.LastChangedDate = DateTime.Now;
            userEmailFieldVariable.NameKey = "HANDLERSETTINGNAME_LDAPFIELDEMAIL";
            // DisplayOrder 2 is also used by PORTNUMBER. Any ordering by DisplayOrder has to place
            // these two relative to each other by some other means.
            userEmailFieldVariable.DisplayOrder = 2;
            userEmailFieldVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(userEmailFieldVariable);

            // SCHEDULETIME is typed String, not a time type. Its text gives hours, minutes and
            // seconds separated by colons.
            ConfigurationVariableDto scheduleTimeVariable = new ConfigurationVariableDto();
            scheduleTimeVariable.Name = "SCHEDULETIME";
            // "19:00:00" matches the fallback literal in HandlerSettings.ScheduleTime, which
            // returns that literal when the SCHEDULETIME lookup throws. A missing key and an
            // unchanged default therefore produce the same string.
            scheduleTimeVariable.Value = "19:00:00";
            scheduleTimeVariable.NamespaceFqdn = this.GetType().Namespace;
            scheduleTimeVariable.HelpContextKey = "HELP_SCHEDULETIME";
            scheduleTimeVariable.ValueType = ConfigurationValueType.String;
            scheduleTimeVariable.IsEncrypted = false;
            scheduleTimeVariable.IsSettingVisible = true;
            scheduleTimeVariable.IsAdvanced = true;
            scheduleTimeVariable.LastChangedDate = DateTime.Now;
            scheduleTimeVariable.NameKey = "HANDLERSETTINGNAME_SCHEDULETIME";
            scheduleTimeVariable.DisplayOrder = 27;
            scheduleTimeVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
            this.settingsList.Add(scheduleTimeVariable);

            // LOGGINGLEVEL is the only entry with its own ConfigurationValueType.LoggingLevel
            // instead of one of the general types.
            ConfigurationVariableDto loggingLevelVariable = new ConfigurationVariableDto();
            loggingLevelVariable.Name = "LOGGINGLEVEL";
            // The value is numeric text. HandlerSettings.LoggingLevel turns a setting into a level
            // with Convert.ToInt32 and a cast to LoggingLevel, so "0" gives the member whose value
            // is 0. That is also default(LoggingLevel), the value it returns when the read throws.
            loggingLevelVariable.Value = "0";
            loggingLevelVariable.NamespaceFqdn = this.GetType().Namespace;
            loggingLevelVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            loggingLevelVariable.ValueType = ConfigurationValueType.LoggingLevel;
            loggingLevelVariable.LastChangedDate = DateTime.Now;
            loggingLevelVariable.IsEncrypted = false;
            loggingLevelVariable.IsSettingVisible = true;
            loggingLevelVariable.IsAdvanced = true;
            loggingLevelVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            loggingLevelVariable.DisplayOrder = 28;
            loggingLevelVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;

            // This is the 29th and last Add. GetSettingsList returns the field as soon as this
            // method ends, so any entry appended after this line would also reach the caller.
            this.settingsList.Add(loggingLevelVariable);
        }
    }
}
