/*
 * One question text with an integer Order, both public fields on a BaseDto.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactQuestionDto : BaseDto
	{
		public string Question;
		public int Order;
	}
}
