/*
 * Pairs a question text with its answers; it does not extend BaseDto.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactQuestionAnswerDto
	{
		public string Question;
		public List<ContactAnswerDto> AnswerList;
	}
}
