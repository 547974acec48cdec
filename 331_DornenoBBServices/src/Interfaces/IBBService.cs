/*
 * Defines one operation that checks a set of citizens and returns Abonnement entries.
 */
using Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService;
using Dorneno.BB.BerichtenEntity;
using System.Collections.Generic;

namespace Dorneno.BB.Services.Interfaces {
	public interface IBBService
	{
		List<Abonnement> CheckCitizenSubscription(IEnumerable<BbCitizen> bbCitizens);
	}
}
