/*
 * Produces the handler's default settings as a list of 25 ConfigurationVariableDto entries.
 * GetSettingsList replaces the shared settingsList field with an empty list, calls
 * SetVelviViaSettings to append every entry in a fixed order, and returns that same list object.
 * Each entry pairs a Name and a string Value with the class's namespace, help and display-name
 * keys, a ConfigurationValueType, encryption, visibility and advanced flags, a DisplayOrder and an
 * environment-dependency status. No input is read. Apart from LastChangedDate, which takes the
 * current local time, each call on an instance builds the same values.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Cases.VelviVia
{
    /// <summary>
    /// This class is for holding default configuration settings to be used while registration and verifying settings
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Assigned only by GetSettingsList, so SetVelviViaSettings must run after that assignment
        /// or Add has no list.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;
        /// <summary>
        /// Does nothing, so the settingsList field stays null until GetSettingsList is called on
        /// this instance.
        /// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// This method is to get list of DefaultConfigurationSettings of type IList of ConfigurationVariableDto.
        /// </summary>
        /// <returns>List of ConfigurationVariableDto</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Replacing the list instead of clearing it means repeated calls never pile up
            // duplicate entries. Lists returned by earlier calls keep their contents, because
            // later Add calls go to the new object.
            settingsList = new List<ConfigurationVariableDto>();
            // Fills the list just created, and entries land in the exact order SetVelviViaSettings
            // adds them.
            SetVelviViaSettings();
            // The caller receives the field's own list object, so this instance keeps a reference
            // to it until the next call swaps in a new one.
            return settingsList;
        }

        /// <summary>
        /// This method is to get list of DefaultConfigurationSettings of Type VelviVia
        /// </summary>
        private void SetVelviViaSettings()
        {
            // Enable Handler
            ConfigurationVariableDto config_HANDLERENABLED = new ConfigurationVariableDto();
            // Every block below follows the same pattern: build one DTO, set all twelve
            // properties, then append it. A property left unset would keep whatever default
            // ConfigurationVariableDto gives it.
            config_HANDLERENABLED.Name = "HANDLERENABLED";
            // Value is always a string, whatever ValueType says. The Bool defaults in this method
            // are spelled with varying case: TRUE here, and True, False, FALSE and false further
            // down.
            config_HANDLERENABLED.Value = "TRUE";
            // GetType() returns the runtime type. An instance of a subclass declared in another
            // namespace would therefore stamp that namespace on every entry instead of this one.
            config_HANDLERENABLED.NamespaceFqdn = this.GetType().Namespace;
            // Unlike most of the early entries, this one has its own help key rather than the
            // shared HELP_CASEHANDLERSVELVIVIA_CONFIGURATION.
            config_HANDLERENABLED.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            config_HANDLERENABLED.ValueType = ConfigurationValueType.Bool;
            // DateTime.Now is read separately for each entry, so one list can hold slightly
            // different local times, and none of them are UTC values.
            config_HANDLERENABLED.LastChangedDate = System.DateTime.Now;
            // IsEncrypted is set independently of ValueType. Only the three Url entries and the
            // password entry set it to true.
            config_HANDLERENABLED.IsEncrypted = false;
            config_HANDLERENABLED.IsSettingVisible = true;
            config_HANDLERENABLED.IsAdvanced = true;
            // NameKey and HelpContextKey are literals, not built from Name, so renaming a setting
            // means editing each string by hand.
            config_HANDLERENABLED.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // Blocks are appended in ascending DisplayOrder, so for every entry here list position
            // and DisplayOrder sort the same way.
            config_HANDLERENABLED.DisplayOrder = 1;
            // IsEnvironmentDependant takes an EnvironmentDependancyStatus member, not a bool.
            // Every entry in this method uses either its True or its False member.
            config_HANDLERENABLED.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            // Each entry is a fresh object on every call, so a caller changing a returned DTO does
            // not alter what later calls return.
            settingsList.Add(config_HANDLERENABLED);

            // Relay URL
            ConfigurationVariableDto config_CONNECTRELAYURL = new ConfigurationVariableDto();
            // The Url-typed entries (this one, CONNECTURL and CONNECTVIAURL) are each encrypted
            // and environment dependent. This one starts empty.
            config_CONNECTRELAYURL.Name = "CONNECTRELAYURL";
            config_CONNECTRELAYURL.Value = "";
            config_CONNECTRELAYURL.NamespaceFqdn = this.GetType().Namespace;
            // This help key is shared by every entry from here through APPLYSEARCHRECORDLIMIT.
            // Entries after that mostly carry a key of their own.
            config_CONNECTRELAYURL.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_CONNECTRELAYURL.ValueType = ConfigurationValueType.Url;
            config_CONNECTRELAYURL.LastChangedDate = System.DateTime.Now;
            config_CONNECTRELAYURL.IsEncrypted = true;
            config_CONNECTRELAYURL.IsSettingVisible = true;
            config_CONNECTRELAYURL.IsAdvanced = true;
            config_CONNECTRELAYURL.NameKey = "HANDLERSETTINGNAME_CONNECTRELAYURL";
            config_CONNECTRELAYURL.DisplayOrder = 2;
            config_CONNECTRELAYURL.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CONNECTRELAYURL);

            // Connect URL
            ConfigurationVariableDto config_CONNECTURL = new ConfigurationVariableDto();
            // This is the only Url entry with a non-empty default service address. It is still
            // flagged as encrypted and environment dependent, like the other two Url entries.
            config_CONNECTURL.Name = "CONNECTURL";
            config_CONNECTURL.Value = "http://connect-server.example/web/aspx/connect/webservices/EntityService.svc";
            config_CONNECTURL.NamespaceFqdn = this.GetType().Namespace;
            config_CONNECTURL.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_CONNECTURL.ValueType = ConfigurationValueType.Url;
            config_CONNECTURL.LastChangedDate = System.DateTime.Now;
            config_CONNECTURL.IsEncrypted = true;
            config_CONNECTURL.IsSettingVisible = true;
            config_CONNECTURL.IsAdvanced = true;
            config_CONNECTURL.NameKey = "HANDLERSETTINGNAME_CONNECTURL";
            config_CONNECTURL.DisplayOrder = 3;
            config_CONNECTURL.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CONNECTURL);

            // Connect System Code
            ConfigurationVariableDto config_CONNECTSYSTEMCODE = new ConfigurationVariableDto();
            // This entry is a plain String and is not encrypted, yet it is environment dependent.
            // Its default is a fixed code rather than an empty value.
            config_CONNECTSYSTEMCODE.Name = "CONNECTSYSTEMCODE";
            config_CONNECTSYSTEMCODE.Value = "KCS";
            config_CONNECTSYSTEMCODE.NamespaceFqdn = this.GetType().Namespace;
            config_CONNECTSYSTEMCODE.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_CONNECTSYSTEMCODE.ValueType = ConfigurationValueType.String;
            config_CONNECTSYSTEMCODE.LastChangedDate = System.DateTime.Now;
            config_CONNECTSYSTEMCODE.IsEncrypted = false;
            config_CONNECTSYSTEMCODE.IsSettingVisible = true;
            config_CONNECTSYSTEMCODE.IsAdvanced = true;
            config_CONNECTSYSTEMCODE.NameKey = "HANDLERSETTINGNAME_CONNECTSYSTEMCODE";
            config_CONNECTSYSTEMCODE.DisplayOrder = 4;
            config_CONNECTSYSTEMCODE.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CONNECTSYSTEMCODE);

            // Connect Password
            ConfigurationVariableDto config_CONNECTPASSWORD = new ConfigurationVariableDto();
            // This is the only entry whose ValueType is Encrypted, and its IsEncrypted flag is
            // also true, so both the type and the flag mark it.
            config_CONNECTPASSWORD.Name = "CONNECTPASSWORD";
            config_CONNECTPASSWORD.Value = "<password>";
            config_CONNECTPASSWORD.NamespaceFqdn = this.GetType().Namespace;
            config_CONNECTPASSWORD.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_CONNECTPASSWORD.ValueType = ConfigurationValueType.Encrypted;
            config_CONNECTPASSWORD.LastChangedDate = System.DateTime.Now;
            config_CONNECTPASSWORD.IsEncrypted = true;
            config_CONNECTPASSWORD.IsSettingVisible = true;
            config_CONNECTPASSWORD.IsAdvanced = true;
            config_CONNECTPASSWORD.NameKey = "HANDLERSETTINGNAME_CONNECTPASSWORD";
            config_CONNECTPASSWORD.DisplayOrder = 5;
            config_CONNECTPASSWORD.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CONNECTPASSWORD);

            // This settingname is for New Case Collection Name
            ConfigurationVariableDto config_NEWCASECOLLECTIONIDENTIFIER = new ConfigurationVariableDto();
            // This is a single String, unlike the three StringList entries that follow. From here
            // through SHOWPERSONBOOKFIELDTOLINKCASE, every entry except RESULTPERRESPONSE has
            // IsAdvanced set to false.
            config_NEWCASECOLLECTIONIDENTIFIER.Name = "NEWCASECOLLECTIONIDENTIFIER";
            config_NEWCASECOLLECTIONIDENTIFIER.Value = "";
            config_NEWCASECOLLECTIONIDENTIFIER.NamespaceFqdn = this.GetType().Namespace;
            config_NEWCASECOLLECTIONIDENTIFIER.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_NEWCASECOLLECTIONIDENTIFIER.ValueType = ConfigurationValueType.String; ;
            config_NEWCASECOLLECTIONIDENTIFIER.LastChangedDate = System.DateTime.Now;
            config_NEWCASECOLLECTIONIDENTIFIER.IsEncrypted = false;
            config_NEWCASECOLLECTIONIDENTIFIER.IsSettingVisible = true;
            config_NEWCASECOLLECTIONIDENTIFIER.IsAdvanced = false;
            config_NEWCASECOLLECTIONIDENTIFIER.NameKey = "HANDLERSETTINGNAME_NEWCASECOLLECTIONIDENTIFIER";
            config_NEWCASECOLLECTIONIDENTIFIER.DisplayOrder = 6;
            config_NEWCASECOLLECTIONIDENTIFIER.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_NEWCASECOLLECTIONIDENTIFIER);

            // This settingname is Handler CaseCollection Identifier
            ConfigurationVariableDto config_CASECOLLECTIONIDETIFIERS = new ConfigurationVariableDto();
            // This is the first of three StringList entries, together with
            // RELATEDCOLLECTIONIDENTIFIERS and CASETYPECOLLECTIONIDENTIFIERS. Each is empty by
            // default, unencrypted, visible and environment dependent.
            config_CASECOLLECTIONIDETIFIERS.Name = "CASECOLLECTIONIDETIFIERS";
            config_CASECOLLECTIONIDETIFIERS.Value = "";
            config_CASECOLLECTIONIDETIFIERS.NamespaceFqdn = this.GetType().Namespace;
            config_CASECOLLECTIONIDETIFIERS.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_CASECOLLECTIONIDETIFIERS.ValueType = ConfigurationValueType.StringList;
            config_CASECOLLECTIONIDETIFIERS.LastChangedDate = System.DateTime.Now;
            config_CASECOLLECTIONIDETIFIERS.IsEncrypted = false;
            config_CASECOLLECTIONIDETIFIERS.IsSettingVisible = true;
            config_CASECOLLECTIONIDETIFIERS.IsAdvanced = false;
            config_CASECOLLECTIONIDETIFIERS.NameKey = "HANDLERSETTINGNAME_CASECOLLECTIONIDENTIFIERS";
            config_CASECOLLECTIONIDETIFIERS.DisplayOrder = 7;
            config_CASECOLLECTIONIDETIFIERS.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CASECOLLECTIONIDETIFIERS);
           
            // This settingname is Handler RelatedCaseCollection Identifier
            ConfigurationVariableDto config_RELATEDCOLLECTIONIDENTIFIERS = new ConfigurationVariableDto();
            // Every StringList default here is empty, so nothing in this method shows how several
            // values are packed into the one Value string.
            config_RELATEDCOLLECTIONIDENTIFIERS.Name = "RELATEDCOLLECTIONIDENTIFIERS";
            config_RELATEDCOLLECTIONIDENTIFIERS.Value = "";
            config_RELATEDCOLLECTIONIDENTIFIERS.NamespaceFqdn = this.GetType().Namespace;
            config_RELATEDCOLLECTIONIDENTIFIERS.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_RELATEDCOLLECTIONIDENTIFIERS.ValueType = ConfigurationValueType.StringList;
            config_RELATEDCOLLECTIONIDENTIFIERS.LastChangedDate = System.DateTime.Now;
            config_RELATEDCOLLECTIONIDENTIFIERS.IsEncrypted = false;
            config_RELATEDCOLLECTIONIDENTIFIERS.IsSettingVisible = true;
            config_RELATEDCOLLECTIONIDENTIFIERS.IsAdvanced = false;
            config_RELATEDCOLLECTIONIDENTIFIERS.NameKey = "HANDLERSETTINGNAME_RELATEDCOLLECTIONIDENTIFIERS";
            config_RELATEDCOLLECTIONIDENTIFIERS.DisplayOrder = 9;
            config_RELATEDCOLLECTIONIDENTIFIERS.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_RELATEDCOLLECTIONIDENTIFIERS);

            // This settingname is Handler CaseTypeCollection Identifier
            ConfigurationVariableDto config_CASETYPECOLLECTIONIDENTIFIERS = new ConfigurationVariableDto();
            // This is the last environment-dependent entry before a run of eight entries that are
            // all environment independent, from IAMRESPONSIBLEFORADDOPERATION through
            // SHOWPERSONBOOKFIELDTOLINKCASE.
            config_CASETYPECOLLECTIONIDENTIFIERS.Name = "CASETYPECOLLECTIONIDENTIFIERS";
            config_CASETYPECOLLECTIONIDENTIFIERS.Value = "";
            config_CASETYPECOLLECTIONIDENTIFIERS.NamespaceFqdn = this.GetType().Namespace;
            config_CASETYPECOLLECTIONIDENTIFIERS.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_CASETYPECOLLECTIONIDENTIFIERS.ValueType = ConfigurationValueType.StringList;
            config_CASETYPECOLLECTIONIDENTIFIERS.LastChangedDate = System.DateTime.Now;
            config_CASETYPECOLLECTIONIDENTIFIERS.IsEncrypted = false;
            config_CASETYPECOLLECTIONIDENTIFIERS.IsSettingVisible = true;
            config_CASETYPECOLLECTIONIDENTIFIERS.IsAdvanced = false;
            config_CASETYPECOLLECTIONIDENTIFIERS.NameKey = "HANDLERSETTINGNAME_CASETYPECOLLECTIONIDENTIFIERS";
            config_CASETYPECOLLECTIONIDENTIFIERS.DisplayOrder = 10;
            config_CASETYPECOLLECTIONIDENTIFIERS.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CASETYPECOLLECTIONIDENTIFIERS);

            // This settingname is to Identify is Connectcase is created through Add operation from KCS side
            ConfigurationVariableDto config_IAMRESPONSIBLEFORADDOPERATION = new ConfigurationVariableDto();
            // The Bool default is written as True, making this one of only two Bool entries that
            // start on, together with HANDLERENABLED. Every other Bool entry defaults to some
            // spelling of false.
            config_IAMRESPONSIBLEFORADDOPERATION.Name = "IAMRESPONSIBLEFORADDOPERATION";
            config_IAMRESPONSIBLEFORADDOPERATION.Value = "True";
            config_IAMRESPONSIBLEFORADDOPERATION.NamespaceFqdn = this.GetType().Namespace;
            config_IAMRESPONSIBLEFORADDOPERATION.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_IAMRESPONSIBLEFORADDOPERATION.ValueType = ConfigurationValueType.Bool;
            config_IAMRESPONSIBLEFORADDOPERATION.LastChangedDate = System.DateTime.Now;
            config_IAMRESPONSIBLEFORADDOPERATION.IsEncrypted = false;
            config_IAMRESPONSIBLEFORADDOPERATION.IsSettingVisible = true;
            config_IAMRESPONSIBLEFORADDOPERATION.IsAdvanced = false;
            config_IAMRESPONSIBLEFORADDOPERATION.NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION";
            config_IAMRESPONSIBLEFORADDOPERATION.DisplayOrder = 12;
            config_IAMRESPONSIBLEFORADDOPERATION.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_IAMRESPONSIBLEFORADDOPERATION);

            // Apply Filter
            ConfigurationVariableDto config_APPLYFILTER = new ConfigurationVariableDto();
            // Defaults to FALSE. Like the other non-advanced switches in this stretch, it is
            // visible, not encrypted and environment independent.
            config_APPLYFILTER.Name = "APPLYFILTER";
            config_APPLYFILTER.Value = "FALSE";
            config_APPLYFILTER.NamespaceFqdn = this.GetType().Namespace;
            config_APPLYFILTER.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            config_APPLYFILTER.ValueType = ConfigurationValueType.Bool;
            config_APPLYFILTER.LastChangedDate = System.DateTime.Now;
            config_APPLYFILTER.IsEncrypted = false;
            config_APPLYFILTER.IsSettingVisible = true;
            config_APPLYFILTER.IsAdvanced = false;
            config_APPLYFILTER.NameKey = "HANDLERSETTINGNAME_CASEAPPLYFILTER";
            config_APPLYFILTER.DisplayOrder = 13;
            config_APPLYFILTER.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_APPLYFILTER);

            // Apply Search Record Limit
            ConfigurationVariableDto config_APPLYSEARCHRECORDLIMIT = new ConfigurationVariableDto();
            config_APPLYSEARCHRECORDLIMIT.Name = "APPLYSEARCHRECORDLIMIT";
            // Integer defaults are numeric strings: 50 here, 20 for RESULTPERRESPONSE, and 0 for
            // both SEARCHBYIDOPERATOR and LOGGINGLEVEL.
            config_APPLYSEARCHRECORDLIMIT.Value = "50";
            config_APPLYSEARCHRECORDLIMIT.NamespaceFqdn = this.GetType().Namespace;
            config_APPLYSEARCHRECORDLIMIT.HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION";
            // The Integer type tells readers of the DTO to treat the text 50 as a number. The
            // string itself is not parsed or range-checked in this method.
            config_APPLYSEARCHRECORDLIMIT.ValueType = ConfigurationValueType.Integer;
            config_APPLYSEARCHRECORDLIMIT.LastChangedDate = System.DateTime.Now;
            config_APPLYSEARCHRECORDLIMIT.IsEncrypted = false;
            config_APPLYSEARCHRECORDLIMIT.IsSettingVisible = true;
            config_APPLYSEARCHRECORDLIMIT.IsAdvanced = false;
            config_APPLYSEARCHRECORDLIMIT.NameKey = "HANDLERSETTINGNAME_APPLYSEARCHRECORDLIMIT";
            config_APPLYSEARCHRECORDLIMIT.DisplayOrder = 14;
            config_APPLYSEARCHRECORDLIMIT.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_APPLYSEARCHRECORDLIMIT);

            // Enable Casebase Method
            ConfigurationVariableDto config_USECASEBASEDMETHOD = new ConfigurationVariableDto();
            // Name and NameKey use different words here (USECASEBASEDMETHOD versus
            // ENABLECASEBASEDSEARCH), so the display key cannot be derived from the setting name.
            config_USECASEBASEDMETHOD.Name = "USECASEBASEDMETHOD";
            // Written in lower case as false, whereas APPLYFILTER above uses FALSE.
            config_USECASEBASEDMETHOD.Value = "false";
            config_USECASEBASEDMETHOD.NamespaceFqdn = this.GetType().Namespace;
            config_USECASEBASEDMETHOD.HelpContextKey = "HELP_USECASEBASEDMETHOD_CONFIGURATION";
            config_USECASEBASEDMETHOD.ValueType = ConfigurationValueType.Bool;
            config_USECASEBASEDMETHOD.LastChangedDate = System.DateTime.Now;
            config_USECASEBASEDMETHOD.IsEncrypted = false;
            config_USECASEBASEDMETHOD.IsSettingVisible = true;
            config_USECASEBASEDMETHOD.IsAdvanced = false;
            config_USECASEBASEDMETHOD.NameKey = "HANDLERSETTINGNAME_ENABLECASEBASEDSEARCH";
            config_USECASEBASEDMETHOD.DisplayOrder = 15;
            config_USECASEBASEDMETHOD.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_USECASEBASEDMETHOD);

            // This settingname is Hide Subject Field in add case Dialog
            ConfigurationVariableDto config_HIDESUBJECTFIELDFORADDCASE = new ConfigurationVariableDto();
            config_HIDESUBJECTFIELDFORADDCASE.Name = "HIDESUBJECTFIELDFORADDCASE";
            config_HIDESUBJECTFIELDFORADDCASE.Value = "False";
            config_HIDESUBJECTFIELDFORADDCASE.NamespaceFqdn = this.GetType().Namespace;
            config_HIDESUBJECTFIELDFORADDCASE.HelpContextKey = "HELP_HIDESUBJECTFIELDFORADDCASE_CONFIGURATION";
            config_HIDESUBJECTFIELDFORADDCASE.ValueType = ConfigurationValueType.Bool;
            config_HIDESUBJECTFIELDFORADDCASE.LastChangedDate = System.DateTime.Now;
            config_HIDESUBJECTFIELDFORADDCASE.IsEncrypted = false;
            config_HIDESUBJECTFIELDFORADDCASE.IsSettingVisible = true;
            config_HIDESUBJECTFIELDFORADDCASE.IsAdvanced = false;
            config_HIDESUBJECTFIELDFORADDCASE.NameKey = "HANDLERSETTINGNAME_HIDESUBJECTFIELDFORADDCASE";
            config_HIDESUBJECTFIELDFORADDCASE.DisplayOrder = 16;
            config_HIDESUBJECTFIELDFORADDCASE.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_HIDESUBJECTFIELDFORADDCASE);

            // This settingname is Hide Handler Field in add case Dialog
            ConfigurationVariableDto config_HIDEHANDLERFIELDFORADDCASE = new ConfigurationVariableDto();
            // Mirrors the HIDESUBJECTFIELDFORADDCASE block above with the same False default and
            // flags. It differs only in its name, help and display keys and in DisplayOrder 17.
            config_HIDEHANDLERFIELDFORADDCASE.Name = "HIDEHANDLERFIELDFORADDCASE";
            config_HIDEHANDLERFIELDFORADDCASE.Value = "False";
            config_HIDEHANDLERFIELDFORADDCASE.NamespaceFqdn = this.GetType().Namespace;
            config_HIDEHANDLERFIELDFORADDCASE.HelpContextKey = "HELP_HIDEHANDLERFIELDFORADDCASE_CONFIGURATION";
            config_HIDEHANDLERFIELDFORADDCASE.ValueType = ConfigurationValueType.Bool;
            config_HIDEHANDLERFIELDFORADDCASE.LastChangedDate = System.DateTime.Now;
            config_HIDEHANDLERFIELDFORADDCASE.IsEncrypted = false;
            config_HIDEHANDLERFIELDFORADDCASE.IsSettingVisible = true;
            config_HIDEHANDLERFIELDFORADDCASE.IsAdvanced = false;
            config_HIDEHANDLERFIELDFORADDCASE.NameKey = "HANDLERSETTINGNAME_HIDEHANDLERFIELDFORADDCASE";
            config_HIDEHANDLERFIELDFORADDCASE.DisplayOrder = 17;
            config_HIDEHANDLERFIELDFORADDCASE.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_HIDEHANDLERFIELDFORADDCASE);

            // This settingname is to Identify the Result per response received in Search
            ConfigurationVariableDto config_RESULTPERRESPONSE = new ConfigurationVariableDto();
            // This is the only advanced entry between NEWCASECOLLECTIONIDENTIFIER and
            // SHOWPERSONBOOKFIELDTOLINKCASE. Its default of 20 is below the APPLYSEARCHRECORDLIMIT
            // default of 50.
            config_RESULTPERRESPONSE.Name = "RESULTPERRESPONSE";
            config_RESULTPERRESPONSE.Value = "20";
            config_RESULTPERRESPONSE.NamespaceFqdn = this.GetType().Namespace;
            config_RESULTPERRESPONSE.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            config_RESULTPERRESPONSE.ValueType = ConfigurationValueType.Integer;
            config_RESULTPERRESPONSE.LastChangedDate = System.DateTime.Now;
            config_RESULTPERRESPONSE.IsEncrypted = false;
            config_RESULTPERRESPONSE.IsSettingVisible = true;
            config_RESULTPERRESPONSE.IsAdvanced = true;
            config_RESULTPERRESPONSE.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            config_RESULTPERRESPONSE.DisplayOrder = 18;
            config_RESULTPERRESPONSE.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_RESULTPERRESPONSE);

            // This settingname is Show Person or Book Field to link case
            ConfigurationVariableDto config_SHOWPERSONBOOKFIELDTOLINKCASE = new ConfigurationVariableDto();
            // This is the last of the eight environment-independent entries that began with
            // IAMRESPONSIBLEFORADDOPERATION. It defaults to False.
            config_SHOWPERSONBOOKFIELDTOLINKCASE.Name = "SHOWPERSONBOOKFIELDTOLINKCASE";
            config_SHOWPERSONBOOKFIELDTOLINKCASE.Value = "False";
            config_SHOWPERSONBOOKFIELDTOLINKCASE.NamespaceFqdn = this.GetType().Namespace;
            config_SHOWPERSONBOOKFIELDTOLINKCASE.HelpContextKey = "HELP_SHOWPERSONBOOKFIELDTOLINKCASE_CONFIGURATION";
            config_SHOWPERSONBOOKFIELDTOLINKCASE.ValueType = ConfigurationValueType.Bool;
            config_SHOWPERSONBOOKFIELDTOLINKCASE.LastChangedDate = System.DateTime.Now;
            config_SHOWPERSONBOOKFIELDTOLINKCASE.IsEncrypted = false;
            config_SHOWPERSONBOOKFIELDTOLINKCASE.IsSettingVisible = true;
            config_SHOWPERSONBOOKFIELDTOLINKCASE.IsAdvanced = false;
            config_SHOWPERSONBOOKFIELDTOLINKCASE.NameKey = "HANDLERSETTINGNAME_SHOWPERSONBOOKFIELDTOLINKCASE";
            config_SHOWPERSONBOOKFIELDTOLINKCASE.DisplayOrder = 19;
            config_SHOWPERSONBOOKFIELDTOLINKCASE.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_SHOWPERSONBOOKFIELDTOLINKCASE);

            // This settingname is HandlerRoleFieldPropertyName
            ConfigurationVariableDto config_HANDLERROLEFIELDPROPERTY = new ConfigurationVariableDto();
            // The String default is AssignedTo. From this entry to the end, every entry except
            // SOURCELOCATION is advanced.
            config_HANDLERROLEFIELDPROPERTY.Name = "HANDLERROLEFIELDPROPERTY";
            config_HANDLERROLEFIELDPROPERTY.Value = "AssignedTo";
            config_HANDLERROLEFIELDPROPERTY.NamespaceFqdn = this.GetType().Namespace;
            config_HANDLERROLEFIELDPROPERTY.HelpContextKey = "HELP_HANDLERROLEFIELDPROPERTY_CONFIGURATION";
            config_HANDLERROLEFIELDPROPERTY.ValueType = ConfigurationValueType.String;
            config_HANDLERROLEFIELDPROPERTY.LastChangedDate = System.DateTime.Now;
            config_HANDLERROLEFIELDPROPERTY.IsEncrypted = false;
            config_HANDLERROLEFIELDPROPERTY.IsSettingVisible = true;
            config_HANDLERROLEFIELDPROPERTY.IsAdvanced = true;
            config_HANDLERROLEFIELDPROPERTY.NameKey = "HANDLERSETTINGNAME_HANDLERROLEFIELDPROPERTY";
            config_HANDLERROLEFIELDPROPERTY.DisplayOrder = 20;
            config_HANDLERROLEFIELDPROPERTY.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_HANDLERROLEFIELDPROPERTY);

            //This holds the source location
            ConfigurationVariableDto config_SOURCELOCATION = new ConfigurationVariableDto();
            // This is one of the two hidden entries (IsSettingVisible false), the other being
            // CONFIGURECONNECTCASES. This one starts empty and is neither advanced nor environment
            // dependent.
            config_SOURCELOCATION.Name = "SOURCELOCATION";
            config_SOURCELOCATION.Value = "";
            config_SOURCELOCATION.NamespaceFqdn = this.GetType().Namespace;
            config_SOURCELOCATION.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
            config_SOURCELOCATION.ValueType = ConfigurationValueType.String;
            config_SOURCELOCATION.LastChangedDate = System.DateTime.Now;
            config_SOURCELOCATION.IsEncrypted = false;
            // A hidden entry is still added and returned like any other. Its visibility travels
            // only as this flag on the DTO.
            config_SOURCELOCATION.IsSettingVisible = false;
            config_SOURCELOCATION.IsAdvanced = false;
            config_SOURCELOCATION.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
            config_SOURCELOCATION.DisplayOrder = 21;
            config_SOURCELOCATION.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_SOURCELOCATION);

            // Enable Https offloading
            ConfigurationVariableDto config_ENABLEHTTPSOFFLOADING = new ConfigurationVariableDto();
            // This is one of only two environment-dependent Bool entries, together with
            // ENABLENOTEASCOMMENTSFIELD. It defaults to FALSE.
            config_ENABLEHTTPSOFFLOADING.Name = "ENABLEHTTPSOFFLOADING";
            config_ENABLEHTTPSOFFLOADING.Value = "FALSE";
            config_ENABLEHTTPSOFFLOADING.NamespaceFqdn = this.GetType().Namespace;
            config_ENABLEHTTPSOFFLOADING.HelpContextKey = "HELP_ENABLEHTTPSOFFLOADING_CONFIGURATION";
            config_ENABLEHTTPSOFFLOADING.ValueType = ConfigurationValueType.Bool;
            config_ENABLEHTTPSOFFLOADING.LastChangedDate = System.DateTime.Now;
            config_ENABLEHTTPSOFFLOADING.IsEncrypted = false;
            config_ENABLEHTTPSOFFLOADING.IsSettingVisible = true;
            config_ENABLEHTTPSOFFLOADING.IsAdvanced = true;
            config_ENABLEHTTPSOFFLOADING.NameKey = "HANDLERSETTINGNAME_ENABLEHTTPSOFFLOADING";
            config_ENABLEHTTPSOFFLOADING.DisplayOrder = 22;
            config_ENABLEHTTPSOFFLOADING.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_ENABLEHTTPSOFFLOADING);

            // Configure VelviVia Cases
            ConfigurationVariableDto config_CONFIGURECONNECTCASES = new ConfigurationVariableDto();
            config_CONFIGURECONNECTCASES.Name = "CONFIGURECONNECTCASES";
            // The VelviVia value type is specific to this handler. The entry is hidden
            // (IsSettingVisible false) and starts empty.
            config_CONFIGURECONNECTCASES.Value = "";
            config_CONFIGURECONNECTCASES.NamespaceFqdn = this.GetType().Namespace;
            config_CONFIGURECONNECTCASES.HelpContextKey = "HELP_HANDLERROLEFIELDPROPERTY_CONFIGURATION";
            config_CONFIGURECONNECTCASES.ValueType = ConfigurationValueType.String;
            config_CONFIGURECONNECTCASES.LastChangedDate = System.DateTime.Now;
            config_CONFIGURECONNECTCASES.IsEncrypted = false;
            config_CONFIGURECONNECTCASES.IsSettingVisible = false;
            config_CONFIGURECONNECTCASES.IsAdvanced = true;
            config_CONFIGURECONNECTCASES.NameKey = "HANDLERSETTINGNAME_CONFIGURECONNECTCASES";
            config_CONFIGURECONNECTCASES.DisplayOrder = 23;
            config_CONFIGURECONNECTCASES.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CONFIGURECONNECTCASES);

            // ConnectVia URL
            ConfigurationVariableDto config_CONNECTVIAURL = new ConfigurationVariableDto();
            // This is the third Url entry. Like CONNECTRELAYURL it starts empty, and it takes
            // DisplayOrder 24, right after the hidden CONFIGURECONNECTCASES.
            config_CONNECTVIAURL.Name = "CONNECTVIAURL";
            config_CONNECTVIAURL.Value = "";
            config_CONNECTVIAURL.NamespaceFqdn = this.GetType().Namespace;
            config_CONNECTVIAURL.HelpContextKey = "HELP_CONNECTVIAURL_CONFIGURATION";
            config_CONNECTVIAURL.ValueType = ConfigurationValueType.Url;
            config_CONNECTVIAURL.LastChangedDate = System.DateTime.Now;
            config_CONNECTVIAURL.IsEncrypted = true;
            config_CONNECTVIAURL.IsSettingVisible = true;
            config_CONNECTVIAURL.IsAdvanced = true;
            config_CONNECTVIAURL.NameKey = "HANDLERSETTINGNAME_CONNECTVIAURL";
            config_CONNECTVIAURL.DisplayOrder = 24;
            config_CONNECTVIAURL.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_CONNECTVIAURL);

            // This settingname is for Search by id operator
            ConfigurationVariableDto config_SEARCHBYIDOPERATOR = new ConfigurationVariableDto();
            // The Integer default is 0, and the entry is advanced and environment dependent.
            // LOGGINGLEVEL below shares the 0 default but is environment independent.
            config_SEARCHBYIDOPERATOR.Name = "SEARCHBYIDOPERATOR";
            config_SEARCHBYIDOPERATOR.Value = "0";
            config_SEARCHBYIDOPERATOR.NamespaceFqdn = this.GetType().Namespace;
            config_SEARCHBYIDOPERATOR.HelpContextKey = "HELP_SEARCHBYIDOPERATOR_CONFIGURATION";
            config_SEARCHBYIDOPERATOR.ValueType = ConfigurationValueType.Integer;
            config_SEARCHBYIDOPERATOR.LastChangedDate = System.DateTime.Now;
            config_SEARCHBYIDOPERATOR.IsEncrypted = false;
            config_SEARCHBYIDOPERATOR.IsSettingVisible = true;
            config_SEARCHBYIDOPERATOR.IsAdvanced = true;
            config_SEARCHBYIDOPERATOR.NameKey = "HANDLERSETTINGNAME_SEARCHBYIDOPERATOR";
            config_SEARCHBYIDOPERATOR.DisplayOrder = 25;
            config_SEARCHBYIDOPERATOR.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_SEARCHBYIDOPERATOR);

            // LOGGING LEVEL
            ConfigurationVariableDto config_LOGGINGLEVEL = new ConfigurationVariableDto();
            // Stored as the text 0. Nothing in this method limits which integers are accepted.
            config_LOGGINGLEVEL.Name = "LOGGINGLEVEL";
            config_LOGGINGLEVEL.Value = "0";
            config_LOGGINGLEVEL.NamespaceFqdn = this.GetType().Namespace;
            config_LOGGINGLEVEL.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            config_LOGGINGLEVEL.ValueType = ConfigurationValueType.Integer;
            config_LOGGINGLEVEL.LastChangedDate = System.DateTime.Now;
            config_LOGGINGLEVEL.IsEncrypted = false;
            config_LOGGINGLEVEL.IsSettingVisible = true;
            config_LOGGINGLEVEL.IsAdvanced = true;
            config_LOGGINGLEVEL.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            config_LOGGINGLEVEL.DisplayOrder = 26;
            config_LOGGINGLEVEL.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(config_LOGGINGLEVEL);

            // This settingname is to Identify is Note field will be shown as Comments field in Search Result
            ConfigurationVariableDto config_ENABLE_NOTE_AS_COMMENTS_FIELD = new ConfigurationVariableDto();
            // The stored Name has no underscores, unlike the local variable, so the setting is
            // known by ENABLENOTEASCOMMENTSFIELD. As the last block, it holds the highest
            // DisplayOrder, 27.
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.Name = "ENABLENOTEASCOMMENTSFIELD";
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.Value = "FALSE";
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.NamespaceFqdn = this.GetType().Namespace;
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.HelpContextKey = "HELP_ENABLENOTEASCOMMENTSFIELD_CONFIGURATION";
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.ValueType = ConfigurationValueType.Bool;
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.LastChangedDate = System.DateTime.Now;
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.IsEncrypted = false;
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.IsSettingVisible = true;
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.IsAdvanced = true;
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.NameKey = "HANDLERSETTINGNAME_ENABLENOTEASCOMMENTSFIELD";
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.DisplayOrder = 27;
            config_ENABLE_NOTE_AS_COMMENTS_FIELD.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(config_ENABLE_NOTE_AS_COMMENTS_FIELD);

        }

    }
}
