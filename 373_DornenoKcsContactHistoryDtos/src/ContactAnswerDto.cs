/*
 * Carries one answer text, a list of Fqdn strings, and the ForwardedTo and HandledOnBehalf values,
 * all as public fields.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactAnswerDto : BaseDto
	{
		public string Answer;
		public List<string> Fqdn;
		public string ForwardedTo;
		public string HandledOnBehalf;
	}
}
