// The APM switch that the first commit uses and declares nowhere: spans are added when the
// served Elastic APM agent is configured.
namespace Dorneno.EvdaBex.Apm
{
	public static partial class Agent
	{
		public static bool AgentConfigured
		{
			get { return Elastic.Apm.Agent.IsConfigured; }
		}
	}
}
