/*
 * Subtype of the contact moment record for callback attempts; adds no fields.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class CallbackAttemptDto : ContactMomentDto
	{
	}
}
