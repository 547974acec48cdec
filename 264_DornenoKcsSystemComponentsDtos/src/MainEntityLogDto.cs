/*
 * Logs one access to an object by a user, department and role, with a weight, a hit count and a
 * detail log.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class MainEntityLogDto : BaseDto
	{
		#region Public Variables
		public string ObjectType;
		public string ObjectId;
		public string UserId;
		public string DepartmentId;
		public LogOnTypeOption UserType;
		public short Weight;
		/// <summary>
		/// Nullable, unlike the time in EntityHistoryDto, so the time may be absent.
		/// </summary>
		public DateTime? OnDateTime;
		public EntityDetailLogDto EntityDetailLog;
		public Int32 Hits;
		public string RoleId;
		#endregion
	}
}
