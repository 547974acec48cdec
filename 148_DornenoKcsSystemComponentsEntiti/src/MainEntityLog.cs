using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Entities
{
	/// <summary>
	/// MainEntityLog class
	/// </summary>
	public class MainEntityLog : BaseEntity
	{
		private string objectType;
		private string objectId;
		private string userId;
		private string departmentId;
		/// <summary>
		/// UserType and Weight are value types; a fresh instance starts with their default values
		/// until they are set.
		/// </summary>
		private LogOnTypeOption userType;
		private short weight;
		/// <summary>
		/// A null OnDateTime is allowed and passes through both mappings as null.
		/// </summary>
		private DateTime? onDateTime;
		/// <summary>
		/// The nested detail log is mapped through EntityDetailLog's own mappers, so a missing
		/// detail log comes out as null instead of throwing.
		/// </summary>
		private EntityDetailLog entityDetailLog;

		/// <summary>
		/// Gets or sets the ObjectType Property,
		/// </summary>
		public virtual string ObjectType
		{
			get => objectType;
			set => objectType = value;
		}

		/// <summary>
		/// Gets or sets the ObjectId Property,
		/// </summary>
		public virtual string ObjectId
		{
			get => objectId;
			set => objectId = value;
		}

		/// <summary>
		/// Gets or sets the UserId Property,
		/// </summary>
		public virtual string UserId
		{
			get => userId;
			set => userId = value;
		}

		/// <summary>
		/// Gets or sets the DepartmentId Property,
		/// </summary>
		public virtual string DepartmentId
		{
			get => departmentId;
			set => departmentId = value;
		}

		/// <summary>
		/// Gets or sets the Weight Property,
		/// </summary>
		public virtual short Weight
		{
			get => weight;
			set => weight = value;
		}

		/// <summary>
		/// Gets or sets the UserType Property,
		/// </summary>
		public virtual LogOnTypeOption UserType
		{
			get => userType;
			set => userType = value;
		} 

		/// <summary>
		/// Gets or sets the OnDateTime Property,
		/// </summary>
		public virtual DateTime? OnDateTime 
		{
			get => onDateTime;
			set => onDateTime = value;
		}

		/// <summary>
		/// Gets or sets the EntityDetailLog Property,
		/// </summary>
		public virtual EntityDetailLog EntityDetailLog
		{
			get => entityDetailLog;
			set => entityDetailLog = value;
		}

		/// <summary>
		/// Gets or sets the EntityDetailLogId Property,
		/// </summary>
		public virtual string EntityDetailLogId { get; set; }

		/// <summary>
		/// Gets or sets the RoleId Property,
		/// </summary>
		public virtual string RoleId { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public MainEntityLog()
		{
		}

		/// <summary>
		/// Converts the Entity to DTO
		/// </summary>
		/// <param name="mainEntityLog"></param>
		/// <returns>MainEntityLogDto</returns>
		public static MainEntityLogDto ToDto(MainEntityLog mainEntityLog)
		{
			// A null entity maps to null. Id and ObjectSource are read from the base entity.
			MainEntityLogDto logDto = null;

			if (mainEntityLog != null)
			{
				logDto = new MainEntityLogDto();

				logDto.Id = mainEntityLog.Id;
				logDto.ObjectType = mainEntityLog.ObjectType;
				logDto.ObjectSource = mainEntityLog.ObjectSource;
				logDto.ObjectId = mainEntityLog.ObjectId;
				logDto.UserId = mainEntityLog.UserId;
				logDto.DepartmentId = mainEntityLog.DepartmentId;
				logDto.UserType = mainEntityLog.UserType;
				logDto.Weight = mainEntityLog.Weight;
				logDto.OnDateTime = mainEntityLog.OnDateTime;
				// EntityDetailLogId is not copied, so it does not survive a round trip through the
				// DTO; only the nested EntityDetailLog object is carried across.
				logDto.RoleId = mainEntityLog.RoleId;
				// The nested log is a new DTO built by EntityDetailLog.ToDto, or null when the
				// entity has none.
				logDto.EntityDetailLog = EntityDetailLog.ToDto(mainEntityLog.EntityDetailLog);
			}

			return logDto;
		}

		/// <summary>
		/// Converts the DTO to Entity
		/// </summary>
		/// <param name="mainEntityLogDto"></param>
		/// <returns>MainEntityLog</returns>
		public static MainEntityLog FromDto(MainEntityLogDto mainEntityLogDto)
		{
			// A null DTO maps to a null entity.
			MainEntityLog logEntity = null;

			if (mainEntityLogDto != null)
			{
				logEntity = new MainEntityLog();

				logEntity.Id = mainEntityLogDto.Id;
				logEntity.ObjectType = mainEntityLogDto.ObjectType;
				logEntity.ObjectSource = mainEntityLogDto.ObjectSource;
				logEntity.ObjectId = mainEntityLogDto.ObjectId;
				logEntity.UserId = mainEntityLogDto.UserId;
				logEntity.DepartmentId = mainEntityLogDto.DepartmentId;
				logEntity.UserType = mainEntityLogDto.UserType;
				logEntity.Weight = mainEntityLogDto.Weight;
				logEntity.OnDateTime = mainEntityLogDto.OnDateTime;
				logEntity.RoleId = mainEntityLogDto.RoleId;
				// A null nested DTO gives a null EntityDetailLog, and EntityDetailLogId is left
				// unset.
				logEntity.EntityDetailLog = EntityDetailLog.FromDto(mainEntityLogDto.EntityDetailLog);
			}

			return logEntity;
		}

		/// <summary>
		/// Converts the MainEntityLogEntityList to DTO
		/// </summary>
		/// <param name="mainEntityLogList"></param>
		/// <returns>List of MainEntityLogDto</returns>
		public static List<MainEntityLogDto> ToDto(IList<MainEntityLog> mainEntityLogList)
		{
			// A null list returns null. The variable name is carried over from EntityDetailLog,
			// but the list holds MainEntityLogDto items.
			List<MainEntityLogDto> entityDetailLogDtoList = null;

			if (mainEntityLogList != null)
			{
				entityDetailLogDtoList = new List<MainEntityLogDto>();

				foreach (MainEntityLog mainEntityLog in mainEntityLogList)
				{
					// A null element is added as a null entry, so the output matches the input one
					// for one.
					entityDetailLogDtoList.Add(ToDto(mainEntityLog));
				}
			}

			return entityDetailLogDtoList;
		}

		/// <summary>
		/// Converts the MainEntityLogDtoList to Entity
		/// </summary>
		/// <param name="mainEntityLogDtoList"></param>
		/// <returns>List of MainEntityLog</returns>
		public static List<MainEntityLog> FromDto(IList<MainEntityLogDto> mainEntityLogDtoList)
		{
			List<MainEntityLog> entityDetailLogList = null;

			if (mainEntityLogDtoList != null)
			{
				entityDetailLogList = new List<MainEntityLog>();

				foreach (MainEntityLogDto mainEntityLog in mainEntityLogDtoList)
				{
					// A null DTO is added as a null entry, keeping the order and the count.
					entityDetailLogList.Add(FromDto(mainEntityLog));
				}
			}

			return entityDetailLogList;
		}
	}
}
