/*
 * Declares an empty, serializable request hierarchy under RequestMessage, split into a back-office
 * branch and an OLO branch. No type adds members, so each differs from RequestMessage only by its
 * type.
 */
using System;
using Dorneno.Integrations.Base.Messages;

namespace Dorneno.Integrations.StUFLVO.Messages.Forward
{
	/// <summary>
	/// Common base, so any parameter typed as this accepts every request declared here.
	/// </summary>
	[Serializable]
	public class ForwardStufLvoRequest : RequestMessage { }

	[Serializable]
	public class ForwardToBackOfficeRequest : ForwardStufLvoRequest { }

	/// <summary>
	/// All nine VrgDi01 request types derive from this class, and none derive from the back-office
	/// branch.
	/// </summary>
	[Serializable]
	public class ForwardToOloRequest : ForwardStufLvoRequest { }

	[Serializable]
	public class VrgDi01AanvragenAanvullingRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01OpvragenAanvraagRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01WijzigStatusRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01WijzigBevoegdGezagRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01WijzigProcedureRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01AanvragenAdviesRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01KoppelZaakAanAanvraagRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01OpvragenOrganisatieGegevensRequest : ForwardToOloRequest { }

	[Serializable]
	public class VrgDi01AanhoudenBeslissingRequest : ForwardToOloRequest { }
}
