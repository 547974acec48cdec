/*
 * Links a question by id to the ids of its answers, rather than embedding the answer records.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactQuestionAnswerRelationshipDto
	{
		public string ContactQuestionId;
		public List<string> ContactAnswerIdList;
	}
}
