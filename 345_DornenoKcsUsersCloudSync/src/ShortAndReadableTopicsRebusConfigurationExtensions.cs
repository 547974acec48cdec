/*
 * Adds a Rebus option that names topics by the message type's short Name, plus "-" and the
 * environment id when that variable is set. Two types with the same Name in different namespaces
 * therefore share a topic.
 */
using Rebus.Bus;
using Rebus.Config;
using Rebus.Exceptions;
using Rebus.Injection;
using Rebus.Logging;
using Rebus.Pipeline;
using Rebus.Topic;
using System;
using Dorneno.Kcs.Core.Global;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
	public static void UseShortTopicNames(this OptionsConfigurer configurer)
	{
		configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
	}

	class ShortTopicNamesConvention : ITopicNameConvention
	{
		/// <summary>
		/// The environment variable is read on every call. Type UserChanged with environment "7"
		/// gives "UserChanged-7", and with no environment id it gives "UserChanged".
		/// </summary>
		public string GetTopic(Type type)
		{
			var typeName = type.Name;

			var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
			if (!string.IsNullOrEmpty(environmentId))
			{
				typeName += "-" + environmentId;
			}
			return typeName;
		}
	}
}
