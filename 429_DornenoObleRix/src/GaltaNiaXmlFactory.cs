/*
 * Creates a new GaltaNiaXml on each call, initializing it from the first argument when any
 * arguments are given.
 */
using Dorneno.EvdaBex;

namespace Dorneno.ObleRix
{
	public class GaltaNiaXmlFactory : IDornenoObjectFactory
	{
		public GaltaNiaXmlFactory()
		{
		}

		public object CreateObject(params object[] oInitArgs)
		{
			GaltaNiaXml galtaNiaXml = new GaltaNiaXml();
			// With null or empty arguments, Init is skipped and the object is returned
			// uninitialized.
			if (oInitArgs != null && oInitArgs.Length != 0)
			{
				// The cast throws InvalidCastException unless this argument implements
				// IGaltaNia.
				galtaNiaXml.Init((Dorneno.GaltaNia.IGaltaNia)oInitArgs[0]);
			}
			return galtaNiaXml;
		}
	}
}
