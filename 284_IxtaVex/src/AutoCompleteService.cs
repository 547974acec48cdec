/*
 * Serves endpoint autocomplete lookups for the subscription admin pages. Each method builds a
 * subscription object on the shared app and returns whatever its prefix query yields; contextKey
 * picks between event and EDI subscriptions.
 */
namespace IxtaVex
{
	using VelviVia.EDI.Subscription;
	using VelviVia.Events.Subscription;
	using Dorneno.EvdaBex;

	public class AutoCompleteService
	{
		public string[] GetEndpointURLs(string prefixText, int count, string contextKey)
		{
			// The comparison ignores case, so "eventsubscription" also matches; any other value,
			// null included, falls through to the EDI branch.
			if (string.Compare(contextKey, "EVENTSUBSCRIPTION", true) == 0)
			{
				EventSubscription oEventSubscription = new EventSubscription(CommonWeb.DornenoApp);
				return oEventSubscription.GetEndPointURLs(prefixText);
			}
			else // EDISUBSCRIPTION
			{
				EDISubscription oEDISubscription = new EDISubscription(CommonWeb.DornenoApp);
				return oEDISubscription.GetEndPointURLs(prefixText);
			}
		}

		public string[] GetEndpointAssemblies(string prefixText, int count, string contextKey)
		{
			if (string.Compare(contextKey, "EVENTSUBSCRIPTION", true) == 0)
			{
				EventSubscription oEventSubscription = new EventSubscription(CommonWeb.DornenoApp);
				return oEventSubscription.GetEndPointAssemblies(prefixText);
			}
			else // EDISUBSCRIPTION
			{
				EDISubscription oEDISubscription = new EDISubscription(CommonWeb.DornenoApp);
				return oEDISubscription.GetEndPointAssemblies(prefixText);
			}
		}

		public string[] GetEndpointClasses(string prefixText, int count, string contextKey)
		{
			EDISubscription oEDISubscription = new EDISubscription(CommonWeb.DornenoApp);
			
			// Class lookups are EDI-only and need contextKey as a second filter, so null or empty
			// contextKey returns null rather than an empty array.
			if (!string.IsNullOrEmpty(contextKey))
				return oEDISubscription.GetEndPointClasses(prefixText, contextKey);
			else
				return null;
		}
	}
}
