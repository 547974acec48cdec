using System;
using Rebus.Config;
using Rebus.Topic;
using Rebus.Injection;

/// <summary>
/// Configuration extensions for the short and readable topic naming convention.
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
	/// <summary>
	/// Instructs Rebus to use the short and readable topic naming convention
	/// </summary>
	public static void UseShortTopicNames(this OptionsConfigurer configurer)
	{
		configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
	}

	/// <summary>
	/// Topic is the bare type name plus "-" and the environment id when one is set, e.g. type
	/// EndCallEvent with id 7 gives "EndCallEvent-7".
	/// </summary>
	class ShortTopicNamesConvention : ITopicNameConvention
	{
		public string GetTopic(Type type)
		{
			string topic = type.Name;

			#region Append environment Id, because Reports and ReportTrigger are on the same server
			// The suffix keeps topics of environments sharing one server apart.
			string environmentId = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
			if (!String.IsNullOrEmpty(environmentId))
			{
				topic += "-" + environmentId;
			}
			#endregion

			return topic;
		}
	}
}
