// The marks the management site's config editor (357's DornenoConfigEditor) reads by reflection on the settings it
// shows and the first commit declares nowhere; written from that caller.
using System;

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
}
