/*
 * Builds the default configuration entries for the mail-receiving settings as a list of
 * ConfigurationVariableDto objects. GetSettingsList starts a fresh list in the settingsList field
 * and then calls SetMailReceiverServerSettings, which appends twenty-two entries in a fixed order
 * and sets every property of each one by hand. That field is the only state the two methods share,
 * so the filling must run after the list is created. Every entry carries its value as a string
 * while ValueType records how the text is read, and all entries are visible, advanced, of Unknown
 * environment dependency and tagged with this type's runtime namespace.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Email.Receive
{
	/// <summary>
	/// Implements IDefaultConfigurationSettings and carries the Schema attribute with
	/// ClassType.Receive; an instance starts with settingsList null until GetSettingsList runs.
	/// </summary>
	[Schema(ClassType.Receive)]
	public class DefaultConfigurationSettings : IDefaultConfigurationSettings
	{
		/// <summary>
		/// Holds the list being built; GetSettingsList replaces it on every call and returns this
		/// same reference, so a caller who changes the returned list changes what the field points
		/// to until the next call.
		/// </summary>
		private IList<ConfigurationVariableDto> settingsList;
		
		/// <summary>
		/// Takes no arguments and does no work; everything happens in GetSettingsList.
		/// </summary>
		public DefaultConfigurationSettings()
		{
		}
		
		/// <summary>
		/// Returns a new list of twenty-two entries on every call, so two calls give two separate
		/// lists, each with its own LastChangedDate stamps, rather than one list holding
		/// duplicates.
		/// </summary>
		public IList<ConfigurationVariableDto> GetSettingsList()
		{
			// The list must be created first: SetMailReceiverServerSettings adds to the field
			// directly and would throw a NullReferenceException on a null list, and reusing the
			// previous list would grow it, for example from 22 entries to 44 on a second call.
			settingsList = new List<ConfigurationVariableDto>();
			SetMailReceiverServerSettings();
			// The returned order is insertion order, not DisplayOrder order: HANDLERENABLED is the
			// eleventh entry added but has the lowest DisplayOrder, 1.
			return settingsList;
		}
		/// <summary>
		/// Appends the entries one block at a time, each block creating a DTO, setting the same
		/// twelve properties and adding it; a new setting should follow the same pattern and set
		/// all twelve, since no shared helper fills any of them in.
		/// </summary>
		private void SetMailReceiverServerSettings()
		{
			// Server entry, one of three encrypted entries together with MAILRECEIVERLOGIN and
			// MAILRECEIVERPASSWORD; the other nineteen set IsEncrypted to false.
			ConfigurationVariableDto configurationVariableDto1 = new ConfigurationVariableDto();
			configurationVariableDto1.Name = "MAILRECEIVERSERVER";
			configurationVariableDto1.Value = "mailserver.example";
			// GetType() returns the runtime type, so every entry is tagged with this class's
			// namespace, Dorneno.Kcs.Email.Receive, while a subclass declared in another namespace
			// would tag them with its own.
			configurationVariableDto1.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto1.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto1.ValueType = ConfigurationValueType.String;
			// DateTime.Now is read separately for each entry, so the stamps are in local time and
			// may differ slightly from one entry to the next within a single call.
			configurationVariableDto1.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto1.IsEncrypted = true;
			// IsSettingVisible and IsAdvanced are true and IsEnvironmentDependant is Unknown in
			// every entry; only Name, Value, HelpContextKey, ValueType, IsEncrypted, NameKey and
			// DisplayOrder vary between blocks.
			configurationVariableDto1.IsSettingVisible = true;
			configurationVariableDto1.IsAdvanced = true;
			configurationVariableDto1.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERSERVER";
			// DisplayOrder 2 is shared by eleven entries, the ten from here through
			// MAILDATEFORMATPROVIDER plus MessageFormat, so their relative position cannot come
			// from this value alone.
			configurationVariableDto1.DisplayOrder = 2;
			configurationVariableDto1.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto1);
			ConfigurationVariableDto configurationVariableDto2 = new ConfigurationVariableDto();
			configurationVariableDto2.Name = "MAILRECEIVERBOX";
			configurationVariableDto2.Value = "INBOX";
			configurationVariableDto2.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto2.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto2.ValueType = ConfigurationValueType.String;
			configurationVariableDto2.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto2.IsEncrypted = false;
			configurationVariableDto2.IsSettingVisible = true;
			configurationVariableDto2.IsAdvanced = true;
			configurationVariableDto2.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERBOX";
			configurationVariableDto2.DisplayOrder = 2;
			configurationVariableDto2.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto2);
			ConfigurationVariableDto configurationVariableDto3 = new ConfigurationVariableDto();
			configurationVariableDto3.Name = "SENTBOXFOLDERNAME";
			configurationVariableDto3.Value = "Sent Items";
			configurationVariableDto3.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto3.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto3.ValueType = ConfigurationValueType.String;
			configurationVariableDto3.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto3.IsEncrypted = false;
			configurationVariableDto3.IsSettingVisible = true;
			configurationVariableDto3.IsAdvanced = true;
			// This NameKey, and those of the next two entries, use the mixed-case prefix
			// HandlerSettingName_ where every other entry uses the uppercase HANDLERSETTINGNAME_.
			configurationVariableDto3.NameKey = "HandlerSettingName_SENTBOXFOLDERNAME";
			configurationVariableDto3.DisplayOrder = 2;
			configurationVariableDto3.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto3);
			ConfigurationVariableDto configurationVariableDto4 = new ConfigurationVariableDto();
			configurationVariableDto4.Name = "ARCHIVEFOLDERNAME";
			configurationVariableDto4.Value = "Archive";
			configurationVariableDto4.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto4.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto4.ValueType = ConfigurationValueType.String;
			configurationVariableDto4.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto4.IsEncrypted = false;
			configurationVariableDto4.IsSettingVisible = true;
			configurationVariableDto4.IsAdvanced = true;
			configurationVariableDto4.NameKey = "HandlerSettingName_ARCHIVEFOLDERNAME";
			configurationVariableDto4.DisplayOrder = 2;
			configurationVariableDto4.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto4);
			ConfigurationVariableDto configurationVariableDto5 = new ConfigurationVariableDto();
			configurationVariableDto5.Name = "CALLBACKNOTEFOLDERNAME";
			configurationVariableDto5.Value = "CallbackNote";
			configurationVariableDto5.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto5.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto5.ValueType = ConfigurationValueType.String;
			configurationVariableDto5.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto5.IsEncrypted = false;
			configurationVariableDto5.IsSettingVisible = true;
			configurationVariableDto5.IsAdvanced = true;
			configurationVariableDto5.NameKey = "HandlerSettingName_CALLBACKNOTEFOLDERNAME";
			configurationVariableDto5.DisplayOrder = 2;
			configurationVariableDto5.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto5);
			ConfigurationVariableDto configurationVariableDto6 = new ConfigurationVariableDto();
			configurationVariableDto6.Name = "MAILRECEIVERPORTNUMBER";
			// The port is stored as the text 9998, with ValueType Integer recording that it is
			// numeric.
			configurationVariableDto6.Value = "9998";
			configurationVariableDto6.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto6.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto6.ValueType = ConfigurationValueType.Integer;
			configurationVariableDto6.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto6.IsEncrypted = false;
			configurationVariableDto6.IsSettingVisible = true;
			configurationVariableDto6.IsAdvanced = true;
			configurationVariableDto6.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERPORTNUMBER";
			configurationVariableDto6.DisplayOrder = 2;
			configurationVariableDto6.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto6);
			ConfigurationVariableDto configurationVariableDto7 = new ConfigurationVariableDto();
			configurationVariableDto7.Name = "MAILRECEIVERAUTHENTICATIONMODE";
			configurationVariableDto7.Value = "LOGIN";
			configurationVariableDto7.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto7.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto7.ValueType = ConfigurationValueType.String;
			configurationVariableDto7.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto7.IsEncrypted = false;
			configurationVariableDto7.IsSettingVisible = true;
			configurationVariableDto7.IsAdvanced = true;
			configurationVariableDto7.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERAUTHENTICATIONMODE";
			configurationVariableDto7.DisplayOrder = 2;
			configurationVariableDto7.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto7);
			ConfigurationVariableDto configurationVariableDto8 = new ConfigurationVariableDto();
			configurationVariableDto8.Name = "MAILRECEIVERLOGIN";
			configurationVariableDto8.Value = "mailbox@mailserver.example";
			configurationVariableDto8.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto8.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto8.ValueType = ConfigurationValueType.String;
			configurationVariableDto8.LastChangedDate = new DateTime?(DateTime.Now);
			// Second of the three encrypted entries.
			configurationVariableDto8.IsEncrypted = true;
			configurationVariableDto8.IsSettingVisible = true;
			configurationVariableDto8.IsAdvanced = true;
			configurationVariableDto8.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERLOGIN";
			configurationVariableDto8.DisplayOrder = 2;
			configurationVariableDto8.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto8);
			ConfigurationVariableDto configurationVariableDto9 = new ConfigurationVariableDto();
			configurationVariableDto9.Name = "MAILRECEIVERPASSWORD";
			configurationVariableDto9.Value = "<PASSWORD>";
			configurationVariableDto9.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto9.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			// The only entry with ValueType Password; it is also marked encrypted.
			configurationVariableDto9.ValueType = ConfigurationValueType.Password;
			configurationVariableDto9.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto9.IsEncrypted = true;
			configurationVariableDto9.IsSettingVisible = true;
			configurationVariableDto9.IsAdvanced = true;
			configurationVariableDto9.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERPASSWORD";
			configurationVariableDto9.DisplayOrder = 2;
			configurationVariableDto9.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto9);
			ConfigurationVariableDto configurationVariableDto10 = new ConfigurationVariableDto();
			configurationVariableDto10.Name = "MAILDATEFORMATPROVIDER";
			configurationVariableDto10.Value = "en-US";
			configurationVariableDto10.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto10.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto10.ValueType = ConfigurationValueType.String;
			configurationVariableDto10.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto10.IsEncrypted = false;
			configurationVariableDto10.IsSettingVisible = true;
			configurationVariableDto10.IsAdvanced = true;
			configurationVariableDto10.NameKey = "HANDLERSETTINGNAME_MAILDATEFORMATPROVIDER";
			configurationVariableDto10.DisplayOrder = 2;
			configurationVariableDto10.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto10);
			ConfigurationVariableDto configurationVariableDto11 = new ConfigurationVariableDto();
			configurationVariableDto11.Name = "HANDLERENABLED";
			// Enum ToString yields the member name, so the stored value is the text TRUE, in the
			// same uppercase form as the other Boolean entries.
			configurationVariableDto11.Value = HandlerStatus.TRUE.ToString();
			configurationVariableDto11.NamespaceFqdn = GetType().Namespace;
			// This help key differs from the receiver-server key shared by most entries above;
			// several later entries likewise have a help key of their own.
			configurationVariableDto11.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
			configurationVariableDto11.ValueType = ConfigurationValueType.Boolean;
			configurationVariableDto11.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto11.IsEncrypted = false;
			configurationVariableDto11.IsSettingVisible = true;
			configurationVariableDto11.IsAdvanced = true;
			configurationVariableDto11.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
			// DisplayOrder 1 is the lowest in the list, although this entry is added eleventh.
			configurationVariableDto11.DisplayOrder = 1;
			configurationVariableDto11.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto11);
			ConfigurationVariableDto configurationVariableDto12 = new ConfigurationVariableDto();
			// This Name is mixed case, unlike the uppercase names of all other entries.
			configurationVariableDto12.Name = "MessageFormat";
			// Stores the enum member name, msg, as text.
			configurationVariableDto12.Value = MailFormat.msg.ToString();
			configurationVariableDto12.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto12.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configurationVariableDto12.ValueType = ConfigurationValueType.String;
			configurationVariableDto12.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto12.IsEncrypted = false;
			configurationVariableDto12.IsSettingVisible = true;
			configurationVariableDto12.IsAdvanced = true;
			configurationVariableDto12.NameKey = "HANDLERSETTINGNAME_MESSAGEFORMAT";
			configurationVariableDto12.DisplayOrder = 2;
			configurationVariableDto12.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto12);
			ConfigurationVariableDto configurationVariableDto13 = new ConfigurationVariableDto();
			configurationVariableDto13.Name = "MAILRECEIVERENABLESSL";
			// The literal FALSE is the same text that HandlerStatus.FALSE.ToString() produces for
			// SHOWREPLIEDTASKEMAIL further down.
			configurationVariableDto13.Value = "FALSE";
			configurationVariableDto13.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto13.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configurationVariableDto13.ValueType = ConfigurationValueType.Boolean;
			configurationVariableDto13.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto13.IsEncrypted = false;
			configurationVariableDto13.IsSettingVisible = true;
			configurationVariableDto13.IsAdvanced = true;
			configurationVariableDto13.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERENABLESSL";
			// From here DisplayOrder rises: 5, 6, then 7 for three entries, then 8, 11, 12, 13 and
			// 14, with no entry using 3, 4, 9 or 10.
			configurationVariableDto13.DisplayOrder = 5;
			configurationVariableDto13.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto13);
			ConfigurationVariableDto configurationVariableDto14 = new ConfigurationVariableDto();
			configurationVariableDto14.Name = "ENABLELOG";
			configurationVariableDto14.Value = "FALSE";
			configurationVariableDto14.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto14.HelpContextKey = "HELP_ENABLELOG_CONFIGURATION";
			configurationVariableDto14.ValueType = ConfigurationValueType.Boolean;
			configurationVariableDto14.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto14.IsEncrypted = false;
			configurationVariableDto14.IsSettingVisible = true;
			configurationVariableDto14.IsAdvanced = true;
			configurationVariableDto14.NameKey = "HANDLERSETTINGNAME_ENABLELOG";
			configurationVariableDto14.DisplayOrder = 6;
			configurationVariableDto14.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto14);
			ConfigurationVariableDto configurationVariableDto15 = new ConfigurationVariableDto();
			configurationVariableDto15.Name = "EMAILREPLYPATTERNS";
			// Four alternatives separated by the pipe character, each holding a {0} placeholder;
			// the two spellings of each prefix differ only by a space after the colon.
			configurationVariableDto15.Value = "(From:{0})|(From: {0})|(Van:{0})|(Van: {0})";
			configurationVariableDto15.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto15.HelpContextKey = "HELP_EMAILREPLYPATTERNS_CONFIGURATION";
			configurationVariableDto15.ValueType = ConfigurationValueType.String;
			configurationVariableDto15.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto15.IsEncrypted = false;
			configurationVariableDto15.IsSettingVisible = true;
			configurationVariableDto15.IsAdvanced = true;
			configurationVariableDto15.NameKey = "HANDLERSETTINGNAME_EMAILREPLYPATTERNS";
			configurationVariableDto15.DisplayOrder = 7;
			configurationVariableDto15.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto15);
			ConfigurationVariableDto configurationVariableDto16 = new ConfigurationVariableDto();
			configurationVariableDto16.Name = "AUTOEMAILSUBJECTS";
			// Two subject prefixes separated by the pipe character, each ending in a colon.
			configurationVariableDto16.Value = "Accepted:|Automatisch antwoord:";
			configurationVariableDto16.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto16.HelpContextKey = "HELP_AUTOEMAILSUBJECTS_CONFIGURATION";
			configurationVariableDto16.ValueType = ConfigurationValueType.String;
			configurationVariableDto16.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto16.IsEncrypted = false;
			configurationVariableDto16.IsSettingVisible = true;
			configurationVariableDto16.IsAdvanced = true;
			configurationVariableDto16.NameKey = "HANDLERSETTINGNAME_AUTOEMAILSUBJECTS";
			configurationVariableDto16.DisplayOrder = 7;
			configurationVariableDto16.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto16);
			ConfigurationVariableDto configurationVariableDto17 = new ConfigurationVariableDto();
			configurationVariableDto17.Name = "AUTOEMAILFOLDERNAME";
			configurationVariableDto17.Value = "";
			configurationVariableDto17.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto17.HelpContextKey = "HELP_AUTOEMAILFOLDERNAME_CONFIGURATION";
			configurationVariableDto17.ValueType = ConfigurationValueType.String;
			configurationVariableDto17.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto17.IsEncrypted = false;
			configurationVariableDto17.IsSettingVisible = true;
			configurationVariableDto17.IsAdvanced = true;
			configurationVariableDto17.NameKey = "HANDLERSETTINGNAME_AUTOEMAILFOLDERNAME";
			configurationVariableDto17.DisplayOrder = 7;
			configurationVariableDto17.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto17);
			ConfigurationVariableDto configurationVariableDto18 = new ConfigurationVariableDto();
			configurationVariableDto18.Name = "VIEWARCHIVEEMAILSFROMLASTDAYS";
			// The day count 30 is stored with ValueType String, while the port and
			// RESULTPERRESPONSE use Integer.
			configurationVariableDto18.Value = "30";
			configurationVariableDto18.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto18.HelpContextKey = "HELP_VIEWARCHIVEEMAILSFROMLASTDAYS_CONFIGURATION";
			configurationVariableDto18.ValueType = ConfigurationValueType.String;
			configurationVariableDto18.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto18.IsEncrypted = false;
			configurationVariableDto18.IsSettingVisible = true;
			configurationVariableDto18.IsAdvanced = true;
			configurationVariableDto18.NameKey = "HANDLERSETTINGNAME_VIEWARCHIVEEMAILSFROMLASTDAYS";
			configurationVariableDto18.DisplayOrder = 8;
			configurationVariableDto18.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto18);
			ConfigurationVariableDto configurationVariableDto19 = new ConfigurationVariableDto();
			configurationVariableDto19.Name = "MULTIPLEEMAILCONFIGURATION";
			configurationVariableDto19.Value = "";
			configurationVariableDto19.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto19.HelpContextKey = "HELP_MULTIPLEEMAILCONFIGURATION_CONFIGURATION";
			// The only entry with ValueType MultipleEmailConfiguration.
			configurationVariableDto19.ValueType = ConfigurationValueType.MultipleEmailConfiguration;
			configurationVariableDto19.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto19.IsEncrypted = false;
			configurationVariableDto19.IsSettingVisible = true;
			configurationVariableDto19.IsAdvanced = true;
			configurationVariableDto19.NameKey = "HANDLERSETTINGNAME_MULTIPLEEMAILCONFIGURATION";
			configurationVariableDto19.DisplayOrder = 11;
			configurationVariableDto19.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto19);
			ConfigurationVariableDto configurationVariableDto20 = new ConfigurationVariableDto();
			configurationVariableDto20.Name = "RESULTPERRESPONSE";
			// Second Integer entry after the port, with the text 10 as its value.
			configurationVariableDto20.Value = "10";
			configurationVariableDto20.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto20.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
			configurationVariableDto20.ValueType = ConfigurationValueType.Integer;
			configurationVariableDto20.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto20.IsEncrypted = false;
			configurationVariableDto20.IsSettingVisible = true;
			configurationVariableDto20.IsAdvanced = true;
			configurationVariableDto20.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
			configurationVariableDto20.DisplayOrder = 12;
			configurationVariableDto20.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto20);
			ConfigurationVariableDto configurationVariableDto21 = new ConfigurationVariableDto();
			configurationVariableDto21.Name = "SHOWREPLIEDTASKEMAIL";
			configurationVariableDto21.Value = HandlerStatus.FALSE.ToString();
			configurationVariableDto21.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto21.HelpContextKey = "HELP_SHOWREPLIEDTASKEMAIL_CONFIGURATION";
			configurationVariableDto21.ValueType = ConfigurationValueType.Boolean;
			configurationVariableDto21.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto21.IsEncrypted = false;
			configurationVariableDto21.IsSettingVisible = true;
			configurationVariableDto21.IsAdvanced = true;
			configurationVariableDto21.NameKey = "HANDLERSETTINGNAME_SHOWREPLIEDTASKEMAIL";
			configurationVariableDto21.DisplayOrder = 13;
			configurationVariableDto21.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto21);
			ConfigurationVariableDto configurationVariableDto22 = new ConfigurationVariableDto();
			configurationVariableDto22.Name = "LOGGINGLEVEL";
			// The level is stored as the text 0 and typed LoggingLevels, which no other entry
			// uses.
			configurationVariableDto22.Value = "0";
			configurationVariableDto22.NamespaceFqdn = GetType().Namespace;
			configurationVariableDto22.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
			configurationVariableDto22.ValueType = ConfigurationValueType.LoggingLevels;
			configurationVariableDto22.LastChangedDate = new DateTime?(DateTime.Now);
			configurationVariableDto22.IsEncrypted = false;
			configurationVariableDto22.IsSettingVisible = true;
			configurationVariableDto22.IsAdvanced = true;
			configurationVariableDto22.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
			// DisplayOrder 14 is the highest in the list, and this entry is also the last one
			// added.
			configurationVariableDto22.DisplayOrder = 14;
			configurationVariableDto22.IsEnvironmentDependant = EnvironmentDependancyStatus.Unknown;
			settingsList.Add(configurationVariableDto22);
		}
	}
}
