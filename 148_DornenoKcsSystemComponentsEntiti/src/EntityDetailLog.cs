using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Entities
{
	/// <summary>
	/// EntityDetailLog class.
	/// </summary>
	[SchemaAttribute(ClassType.Case)]
	public class EntityDetailLog : BaseEntity
	{
		private string objectId;
		private string objectData;
		private string userId;

		/// <summary>
		/// EntityDetailLogId is not copied by ToDto or FromDto, so it does not survive a round trip
		/// through the DTO.
		/// </summary>
		private string entityDetailLogId;

		/// <summary>
		/// Gets or sets the EntityDetailLogId Property,
		/// </summary>
		public virtual string EntityDetailLogId
		{
			get { return entityDetailLogId; }
			set { entityDetailLogId = value; }
		}

		/// <summary>
		/// Gets or sets the ObjectId Property,
		/// </summary>
		public virtual string ObjectId 
		{
			get { return objectId;}
			set { objectId = value; }
		}

		/// <summary>
		/// Gets or sets the UserId Property,
		/// </summary>
		public virtual string UserId 
		{
			get { return userId;}
			set { userId = value; }
		}

		/// <summary>
		/// Gets or sets the ObjectData Property,
		/// </summary>
		public virtual string ObjectData
		{
			get { return objectData; }
			set { objectData = value; } 
		}

		/// <summary>
		/// Converts the Entity to DTO
		/// </summary>
		/// <param name="entityDetailLog"></param>
		/// <returns>EntityDetailLogDto</returns>
		public static EntityDetailLogDto ToDto(EntityDetailLog entityDetailLog)
		{
			// A null entity maps to null. ObjectSource and Id are read from the base entity.
			EntityDetailLogDto logDto = null;

			if (entityDetailLog != null)
			{
				logDto = new EntityDetailLogDto();

				// Only Id, ObjectId, ObjectSource, ObjectData and UserId are copied;
				// EntityDetailLogId is not among them.
				logDto.Id = entityDetailLog.Id;
				logDto.ObjectId = entityDetailLog.ObjectId;
				logDto.ObjectSource = entityDetailLog.ObjectSource;
				logDto.ObjectData = entityDetailLog.ObjectData;
				logDto.UserId = entityDetailLog.UserId;
			}

			return logDto;
		}

		/// <summary>
		/// Converts the DTO to Entity
		/// </summary>
		/// <param name="entityDetailLogDto"></param>
		/// <returns>EntityDetailLog</returns>
		public static EntityDetailLog FromDto(EntityDetailLogDto entityDetailLogDto)
		{
			// A null DTO maps to null, which is also what MainEntityLog relies on when it has no
			// detail log.
			EntityDetailLog logEntity = null;

			if (entityDetailLogDto != null)
			{
				logEntity = new EntityDetailLog();

				logEntity.Id = entityDetailLogDto.Id;
				logEntity.ObjectId = entityDetailLogDto.ObjectId;
				logEntity.ObjectSource = entityDetailLogDto.ObjectSource;
				logEntity.ObjectData = entityDetailLogDto.ObjectData;
				logEntity.UserId = entityDetailLogDto.UserId;
			}

			return logEntity;
		}

		/// <summary>
		/// Converts the EntityList to DTO
		/// </summary>
		/// <param name="entityDetailLogList"></param>
		/// <returns>List of EntityDetailLogDto</returns>
		public static List<EntityDetailLogDto> ToDto(IList<EntityDetailLog> entityDetailLogList)
		{
			// A null list returns null; an empty one returns an empty list.
			List<EntityDetailLogDto> entityDetailLogDtoList = null;

			if (entityDetailLogList != null)
			{
				entityDetailLogDtoList = new List<EntityDetailLogDto>();

				foreach (EntityDetailLog entityDetailLog in entityDetailLogList)
				{
					// Null items are added as null entries, because ToDto returns null for them.
					entityDetailLogDtoList.Add(ToDto(entityDetailLog));
				}
			}

			return entityDetailLogDtoList;
		}

		/// <summary>
		/// Converts the EntityDtoList to Entity
		/// </summary>
		/// <param name="entityDetailLogDtoList"></param>
		/// <returns>List of EntityDetailLog</returns>
		public static List<EntityDetailLog> FromDto(IList<EntityDetailLogDto> entityDetailLogDtoList)
		{
			List<EntityDetailLog> entityDetailLogList = null;

			if (entityDetailLogDtoList != null)
			{
				entityDetailLogList = new List<EntityDetailLog>();

				foreach (EntityDetailLogDto entityDetailLogDto in entityDetailLogDtoList)
				{
					// A null DTO is added as a null entry, keeping the count and the order.
					entityDetailLogList.Add(FromDto(entityDetailLogDto));
				}
			}

			return entityDetailLogList;
		}
	}
}
