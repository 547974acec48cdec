/*
 * Subtype of the contact moment record for ordinary contact history; adds no fields.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactHistoryDto : ContactMomentDto
	{
	}
}
