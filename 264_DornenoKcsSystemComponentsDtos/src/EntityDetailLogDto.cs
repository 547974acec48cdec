/*
 * Logs one object's data for a user, as raw text and as a BaseDto.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class EntityDetailLogDto : BaseDto
	{
		public string ObjectId;
		public string UserId;
		public string ObjectData;
		/// <summary>
		/// Typed as BaseDto, so any derived DTO can be stored here.
		/// </summary>
		public BaseDto ObjectItem;
	}
}
