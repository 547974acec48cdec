/*
 * Builds the complete set of default configuration variables for an e-mail handler and returns
 * them as a fresh list of ConfigurationVariableDto objects. GetSettingsList replaces the private
 * list field with an empty list, then calls SetMailReceiverServerSettings, which appends 41
 * entries in a fixed order. The field must be assigned before that call runs. Each entry holds a
 * key, a default value as text, a value type, encryption and visibility flags, help and label
 * keys, a display order and an environment dependency. The namespace stamped on each entry comes
 * from the runtime type, and each timestamp is taken when that entry is built.
 */
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Email.EWS
{
	/// <summary>
	/// SchemaAttribute tags the class with ClassType.Handler, and the class itself never reads that
	/// tag.
	/// </summary>
	[SchemaAttribute(ClassType.Handler)]
	public class DefaultConfigurationSettings : IDefaultConfigurationSettings
	{
		/// <summary>
		/// Holds the list being filled. It is null from construction until GetSettingsList assigns
		/// it, and each GetSettingsList call swaps in a new list, so no later call touches a list
		/// returned earlier.
		/// </summary>
		private IList<ConfigurationVariableDto> _settingsList;

		/// <summary>
		/// Does no work, so _settingsList stays null until GetSettingsList runs; if
		/// SetMailReceiverServerSettings ran first, its first Add would throw a
		/// NullReferenceException.
		/// </summary>
		public DefaultConfigurationSettings()
		{
			
		}
		/// <summary>
		/// Builds a new list on every call instead of caching one, so callers may change the
		/// returned list or its DTOs without affecting what the next call returns; each call also
		/// stamps new LastChangedDate values.
		/// </summary>
		public IList<ConfigurationVariableDto> GetSettingsList()
		{
			// Must come before the fill step, because SetMailReceiverServerSettings adds straight
			// into this field. Starting from an empty list is what keeps repeated calls from
			// stacking entries; reusing the first call's list would make a second call grow it
			// from 41 to 82.
			_settingsList = new List<ConfigurationVariableDto>();
			// Fills the field in place and returns nothing, so the result is read back from the
			// field on the next line.
			SetMailReceiverServerSettings();
			// Returns the same reference the field holds. The list order is the order of the Add
			// calls, not DisplayOrder: HANDLERENABLED is the ninth element yet has DisplayOrder 1.
			return _settingsList;
		}

		/// <summary>
		/// Setting for MAILRECEIVERSERVER Value
		/// </summary>
		private void SetMailReceiverServerSettings()
		{
			// Every block below follows one pattern: create a new DTO, set the same set of
			// properties, then Add it. The new instance per block matters because the list stores
			// references; reusing one object without new would leave 41 references to a single DTO
			// holding only the last block's values.
			ConfigurationVariableDto configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MAILRECEIVERSERVER";
			// The default is assigned here as plain text; IsEncrypted only flags the entry, and
			// this class performs no encryption itself.
			configVariable.Value = "mailserver.example";
			// GetType() returns the runtime type, and the class is not sealed, so a subclass
			// declared in another namespace would stamp its own namespace on every entry instead
			// of this one.
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			// DateTime.Now gives local time and is read separately for each entry, so timestamps
			// within one list can differ by a few ticks and change on every call.
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			// Every entry in this method is marked advanced, and EMAILTEMPLATES is the only one
			// not marked visible.
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERSERVER";
			// Nine entries share DisplayOrder 2: this one through MAILDATEFORMATPROVIDER, plus
			// MessageFormat. DisplayOrder alone therefore cannot separate them.
			configVariable.DisplayOrder = 2;
			// Default is used by every entry except MULTIPLEEMAILCONFIGURATION, which is Specific.
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			// Shares the receiver HelpContextKey with MAILRECEIVERSERVER, but unlike the server
			// entry it is not flagged for encryption.
			configVariable.Name = "MAILRECEIVERBOX";
			configVariable.Value = "INBOX";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERBOX";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			// This entry and the next two use the mixed-case NameKey prefix "HandlerSettingName_",
			// while the others use upper case, so any exact-string lookup of these keys must keep
			// this casing.
			configVariable.Name = "SENTBOXFOLDERNAME";
			configVariable.Value = "Sent Items";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HandlerSettingName_SENTBOXFOLDERNAME";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "ARCHIVEFOLDERNAME";
			configVariable.Value = "Archive";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HandlerSettingName_ARCHIVEFOLDERNAME";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "CALLBACKNOTEFOLDERNAME";
			configVariable.Value = "CallbackNote";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HandlerSettingName_CALLBACKNOTEFOLDERNAME";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MAILRECEIVERLOGIN";
			// The verbatim @ prefix changes nothing here, because the literal contains no
			// backslashes or escape sequences.
			configVariable.Value = @"mailbox@demo.example";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERLOGIN";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MAILRECEIVERPASSWORD";
			configVariable.Value = "PASSWORD_PLACEHOLDER";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			// One of four Password-typed entries, alongside EXTERNALEMAILPASSWORD,
			// OAUTHCLIENTSECRET and SECUREPASSWORD; each of the four is also flagged for
			// encryption.
			configVariable.ValueType = ConfigurationValueType.Password;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERPASSWORD";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MAILDATEFORMATPROVIDER";
			// Holds a culture name in the form CultureInfo accepts. The ValueType is only String,
			// so nothing here checks that the text names a valid culture.
			configVariable.Value = "en-US";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILDATEFORMATPROVIDER";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "HANDLERENABLED";
			// Boolean defaults are stored as upper-case text. bool.Parse and bool.TryParse compare
			// case-insensitively, so "FALSE" reads as false with either.
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
			// The only entry with DisplayOrder 1, the lowest value in the set, even though it is
			// added ninth.
			configVariable.DisplayOrder = 1;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			// This Name is mixed case while every other Name here is upper case, so a lookup by
			// exact string must use "MessageFormat".
			configVariable.Name = "MessageFormat";
			configVariable.Value = "msg";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MESSAGEFORMAT";
			configVariable.DisplayOrder = 2;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MAILRECEIVERENABLESSL";
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			// Uses HELP_MAILSENDERSERVER_CONFIGURATION, the help key shared with the
			// external-mail, OAuth and secure-mail entries, rather than the receiver key used by
			// its neighbours.
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILRECEIVERENABLESSL";
			configVariable.DisplayOrder = 5;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "ENABLELOG";
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_ENABLELOG_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_ENABLELOG";
			configVariable.DisplayOrder = 6;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "EMAILREPLYPATTERNS";
			// Holds four alternatives separated by '|', each with a {0} composite-format
			// placeholder. Passed through String.Format with the argument "x", it yields
			// "(From:x)|(From: x)|(Van:x)|(Van: x)". Any literal brace added later would need
			// doubling as {{ or }} to survive that call.
			configVariable.Value = "(From:{0})|(From: {0})|(Van:{0})|(Van: {0})";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_EMAILREPLYPATTERNS_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_EMAILREPLYPATTERNS";
			configVariable.DisplayOrder = 7;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "AUTOEMAILSUBJECTS";
			// Three subject prefixes joined by '|'. Splitting on '|' gives "Accepted:",
			// "Automatisch antwoord:" and "Automatic reply:", each keeping its trailing colon.
			configVariable.Value = "Accepted:|Automatisch antwoord:|Automatic reply:";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_AUTOEMAILSUBJECTS_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_AUTOEMAILSUBJECTS";
			// This entry shares DisplayOrder 7 with EMAILREPLYPATTERNS and AUTOEMAILFOLDERNAME.
			configVariable.DisplayOrder = 7;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "AUTOEMAILFOLDERNAME";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_AUTOEMAILFOLDERNAME_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_AUTOEMAILFOLDERNAME";
			configVariable.DisplayOrder = 7;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "VIEWARCHIVEEMAILSFROMLASTDAYS";
			configVariable.Value = "30";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_VIEWARCHIVEEMAILSFROMLASTDAYS_CONFIGURATION";
			// The default "30" is numeric text but is typed String, unlike RESULTPERRESPONSE,
			// which is typed Number, so any reader must convert the text itself.
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_VIEWARCHIVEEMAILSFROMLASTDAYS";
			configVariable.DisplayOrder = 8;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MULTIPLEEMAILCONFIGURATION";
			configVariable.Value = "<MAILBOXES> <MAILBOX> <MAILBOXLOGINNAME>mailbox@testenv.example</MAILBOXLOGINNAME> <MAILBOXNICENAME>KCS</MAILBOXNICENAME> <MAILBOXINBOX>INBOX</MAILBOXINBOX> <MAILBOXARCHIVE>ARCHIVE</MAILBOXARCHIVE> <MAILBOXSIGNATURE>Regards, Support Team></MAILBOXSIGNATURE> </MAILBOX> </MAILBOXES>";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MULTIPLEEMAILCONFIGURATION_CONFIGURATION";
			// The value is one XML string with a single MAILBOX element under the MAILBOXES root,
			// holding five child elements. It is the only entry typed Xml.
			configVariable.ValueType = ConfigurationValueType.Xml;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MULTIPLEEMAILCONFIGURATION";
			configVariable.DisplayOrder = 11;
			// The only entry set to EnvironmentDependancyStatus.Specific; every other entry uses
			// Default.
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Specific;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MAILSENDERFROM";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILSENDERFROM";
			configVariable.DisplayOrder = 12;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "RESULTPERRESPONSE";
			configVariable.Value = "10";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
			// Typed Number, but Value is still the string "10"; Value stays text whatever
			// ValueType says.
			configVariable.ValueType = ConfigurationValueType.Number;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
			configVariable.DisplayOrder = 13;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "SENDVIAEXTERNALEMAIL";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_SENDVIAEXTERNALEMAIL_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			// Flagged for encryption, as are the external login and password entries that follow.
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SENDVIAEXTERNALEMAIL";
			configVariable.DisplayOrder = 14;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "EXTERNALEMAILLOGIN";
			configVariable.Value = @"";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_EXTERNALEMAILLOGIN";
			configVariable.DisplayOrder = 15;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "EXTERNALEMAILPASSWORD";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Password;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_EXTERNALEMAILPASSWORD";
			configVariable.DisplayOrder = 16;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "EMAILTEMPLATES";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_EMAILTEMPLATES_CONFIGURATION";
			// Html is used by no other entry, and together with the hidden flag below this is the
			// only entry not shown.
			configVariable.ValueType = ConfigurationValueType.Html;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = false;//make hidden
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_EMAILTEMPLATES";
			configVariable.DisplayOrder = 17;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "IGNORESSLERRORS";
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_IGNORESSLERRORS_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_IGNORESSLERRORS";
			configVariable.DisplayOrder = 18;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "SHOWREPLIEDTASKEMAIL";
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_SHOWREPLIEDTASKEMAIL_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SHOWREPLIEDTASKEMAIL";
			configVariable.DisplayOrder = 19;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "LOGGINGLEVEL";
			configVariable.Value = "0";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
			// A List-typed entry whose default is the text "0", not an integer; AUTHENTICATIONMODE
			// below uses the same form.
			configVariable.ValueType = ConfigurationValueType.List;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
			configVariable.DisplayOrder = 20;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "SENDVIASYSTEMEMAIL";
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_SENDVIASYSTEMEMAIL_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SENDVIASYSTEMEMAIL";
			// Shares DisplayOrder 15 with EXTERNALEMAILLOGIN even though it is added later in the
			// list.
			configVariable.DisplayOrder = 15;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "AUTHENTICATIONMODE";
			configVariable.Value = "0";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILRECEIVERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.List;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_AUTHENTICATIONMODE";
			configVariable.DisplayOrder = 21;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			// Each of the four OAuth entries carries an OAUTH prefix in Name but not in NameKey.
			// The two strings are set independently, so renaming one leaves the other unchanged.
			configVariable.Name = "OAUTHAPPLICATIONID";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_APPLICATIONID";
			configVariable.DisplayOrder = 22;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "OAUTHTENANTID";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_TENANTID";
			configVariable.DisplayOrder = 23;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "OAUTHCLIENTSECRET";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Password;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_CLIENTSECRET";
			configVariable.DisplayOrder = 24;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "OAUTHSCOPEURLS";
			// The only OAuth entry with a non-empty default; like the other three it is flagged
			// for encryption.
			configVariable.Value = "https://outlook.office.com/.default";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SCOPEURLS";
			configVariable.DisplayOrder = 25;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			//Secure Email Related Settings
			configVariable = new ConfigurationVariableDto();
			// Starts the secure-mail group, whose six entries take DisplayOrder 26 through 31 in
			// the order they are added.
			configVariable.Name = "SECURESERVER";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SECURESERVER";
			configVariable.DisplayOrder = 26;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "SECUREPORTNUMBER";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			// Typed Number and, unlike the secure server, user name and password entries, not
			// flagged for encryption.
			configVariable.ValueType = ConfigurationValueType.Number;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SECUREPORTNUMBER";
			configVariable.DisplayOrder = 27;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "SECUREUSERNAME";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SECUREUSERNAME";
			configVariable.DisplayOrder = 28;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "SECUREPASSWORD";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILSENDERSERVER_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Password;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = true;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SECUREPASSWORD";
			configVariable.DisplayOrder = 29;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "ENABLESECUREEMAIL";
			// The on/off switch for the secure-mail group, stored as Boolean text like the other
			// switches.
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_ENABLESECUREEMAIL_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_ENABLESECUREEMAIL";
			configVariable.DisplayOrder = 30;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "SECUREFROMEMAILADDRESS";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_SECUREFROMEMAILADDRESS_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.String;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_SECUREFROMEMAILADDRESS";
			configVariable.DisplayOrder = 31;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);


			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "ENABLEEXTERNALLINK";
			// The only Boolean entry whose default is "TRUE".
			configVariable.Value = "TRUE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_ENABLEEXTERNALLINK_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_ENABLEEXTERNALLINK";
			configVariable.DisplayOrder = 32;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "MAILBOXWISEACCESSENABLED";
			configVariable.Value = "FALSE";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_MAILBOXWISEACCESSENABLED_CONFIGURATION";
			configVariable.ValueType = ConfigurationValueType.Boolean;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_MAILBOXWISEACCESSENABLED";
			configVariable.DisplayOrder = 33;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);

			configVariable = new ConfigurationVariableDto();
			configVariable.Name = "TOKENEXPIRYDATE";
			configVariable.Value = "";
			configVariable.NamespaceFqdn = GetType().Namespace;
			configVariable.HelpContextKey = "HELP_TOKENEXPIRYDATE_CONFIGURATION";
			// The only DateTime-typed entry; it is added last and has the highest DisplayOrder in
			// the set, 34.
			configVariable.ValueType = ConfigurationValueType.DateTime;
			configVariable.LastChangedDate = DateTime.Now;
			configVariable.IsEncrypted = false;
			configVariable.IsSettingVisible = true;
			configVariable.IsAdvanced = true;
			configVariable.NameKey = "HANDLERSETTINGNAME_TOKENEXPIRYDATE";
			configVariable.DisplayOrder = 34;
			configVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.Default;
			_settingsList.Add(configVariable);
		}
	}
}
