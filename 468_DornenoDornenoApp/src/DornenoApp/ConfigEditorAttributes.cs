// The marks the management site's config editor (357's DornenoConfigEditor) reads by reflection on the settings it
// shows, and the checks and choices it asks of the engine's settings, which the first commit declares nowhere; written
// from that caller (and the audit clean-up of 460, which asks the same audit type check).
using System;
using System.Collections;
using System.Linq;

namespace Dorneno.DornenoApp
{
	/// <summary>The setting is editable only while another setting of the same object has a value (compared with
	/// the operator, as the editor's page compares them).</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class EnableDisablePropertyAttribute : Attribute
	{
		public EnableDisablePropertyAttribute(string sDependentOn, object oDependentValue, string sOperator = "==")
		{
			DependentOn = sDependentOn;
			DependentValue = oDependentValue;
			Operator = sOperator;
		}

		public string DependentOn { get; private set; }

		public object DependentValue { get; private set; }

		public string Operator { get; private set; }
	}

	/// <summary>The warning the editor shows when the setting is changed.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class WarningMessageAttribute : Attribute
	{
		public WarningMessageAttribute(string sWarningMessage)
		{
			WarningMessage = sWarningMessage;
		}

		public string WarningMessage { get; private set; }
	}

	public partial class Config
	{
		/// <summary>Whether the audit type (an App.AuditType name, with or without its "AUDIT_" prefix) is one the
		/// settings may name.</summary>
		public static bool ConfigAuditTypeAllowed(string sAuditType, bool bIgnoreCase)
		{
			string s = (sAuditType ?? string.Empty).Trim();
			return s.Length > 0 && Enum.GetNames(typeof(App.AuditType)).Any(n =>
				string.Compare(n, s, bIgnoreCase) == 0 || string.Compare(App.AuditTypeName((App.AuditType)Enum.Parse(typeof(App.AuditType), n)), s, bIgnoreCase) == 0);
		}

		/// <summary>Whether the signing provider's settings object cannot be edited: none, or one holding no setting.</summary>
		public static bool InvalidSigningServiceProviderSettingsObject(object oSettings)
		{
			IEnumerable settings = oSettings as IEnumerable;
			return settings == null || !settings.Cast<object>().Any(o => o != null);
		}
	}
}

