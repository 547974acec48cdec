/*
 * Points to one linked object by id, type and title; a contact moment holds a list of these in
 * ObjectDtos.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactObjectDto : BaseDto
	{
		public string ObjectId { get; set; }
		public string ObjectType { get; set; }
		public string ObjectTitle { get; set; }
	}
}
