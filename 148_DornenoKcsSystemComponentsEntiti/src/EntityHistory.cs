using System;
using System.Collections.Generic;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Entities
{
	/// <summary>
	/// The EntityHistory class.
	/// </summary>
	public class EntityHistory
	{
		/// <summary>
		/// Gets or sets the Id Property,
		/// </summary>
		public virtual string Id { get; set; }

		/// <summary>
		/// Gets or sets the ObjectSource Property,
		/// </summary>
		public virtual string ObjectSource { get; set; }

		/// <summary>
		/// Gets or sets the ObjectType Property,
		/// </summary>
		public virtual string ObjectType { get; set; }

		/// <summary>
		/// Gets or sets the ObjectId Property,
		/// </summary>
		public virtual string ObjectId { get; set; }

		/// <summary>
		/// Gets or sets the OnDateTime Property,
		/// </summary>
		public virtual DateTime OnDateTime { get; set; }

		/// <summary>
		/// Gets or sets the UserId Property,
		/// </summary>
		public virtual string UserId { get; set; }

		/// <summary>
		/// Gets or sets the Action Property,
		/// </summary>
		public virtual EntityHistoryAction Action { get; set; }

		/// <summary>
		/// Gets or sets the FieldName Property,
		/// </summary>
		public virtual string FieldName { get; set; }

		/// <summary>
		/// Gets or sets the CurrentValue Property,
		/// </summary>
		public virtual string CurrentValue { get; set; }

		/// <summary>
		/// Gets or sets the CurrentDisplayValue Property,
		/// </summary>
		public virtual string CurrentDisplayValue { get; set; }

		/// <summary>
		/// Gets or sets the PreviousValue Property,
		/// </summary>
		public virtual string PreviousValue { get; set; }

		/// <summary>
		/// Gets or sets the PreviousDisplayValue Property,
		/// </summary>
		public virtual string PreviousDisplayValue { get; set; }

		/// <summary>
		/// Gets or sets the EmailAddress Property,
		/// </summary>
		public virtual string EmailAddress { get; set; }

		/// <summary>
		/// Converts the DTO to entity
		/// </summary>
		/// <param name="entityHistoryDto"></param>
		/// <returns>EntityHistory</returns>
		public static EntityHistory FromDto(EntityHistoryDto entityHistoryDto)
		{
			// There is no null check here: a null DTO throws NullReferenceException, unlike the
			// other mappers in this namespace, which return null.
			return new EntityHistory
			{
				Action = entityHistoryDto.Action,
				CurrentDisplayValue = entityHistoryDto.CurrentDisplayValue,
				CurrentValue = entityHistoryDto.CurrentValue,
				FieldName = entityHistoryDto.FieldName,
				Id = entityHistoryDto.Id,
				ObjectId = entityHistoryDto.ObjectId,
				ObjectType = entityHistoryDto.ObjectType,
				ObjectSource = entityHistoryDto.ObjectSource,
				OnDateTime = entityHistoryDto.OnDateTime,
				PreviousDisplayValue = entityHistoryDto.PreviousDisplayValue,
				PreviousValue = entityHistoryDto.PreviousValue,
				UserId = entityHistoryDto.UserId,
				EmailAddress = entityHistoryDto.EmailAddress,
			};
		}

		/// <summary>
		/// Converts the entity to the DTO
		/// </summary>
		/// <param name="entityHistoryEntityList"></param>
		/// <returns>list of EntityHistoryDTO</returns>
		public static List<EntityHistoryDto> ToDto(List<EntityHistory> entityHistoryEntityList)
		{
			// The result is never null for a non-null input, and an empty input gives an empty
			// list. A null list throws when the loop starts.
			List<EntityHistoryDto> response = new List<EntityHistoryDto>();

			foreach (EntityHistory entityHistoryEntity in entityHistoryEntityList)
			{
				// This calls the private single-item overload, which does not check for null, so a
				// null element in the list throws.
				EntityHistoryDto entityHistoryDto = EntityHistory.ToDto(entityHistoryEntity);
				response.Add(entityHistoryDto);
			}

			return response;
		}

		/// <summary>
		/// Converts the entity to the DTO
		/// </summary>
		/// <param name="entityHistoryEntity"></param>
		/// <returns>EntityHistoryDTO</returns>
		private static EntityHistoryDto ToDto(EntityHistory entityHistoryEntity)
		{
			// Every field, EmailAddress included, is copied across; a property added to either
			// type has to be added both here and in FromDto.
			EntityHistoryDto response = new EntityHistoryDto
			{
				Action = entityHistoryEntity.Action,
				CurrentDisplayValue = entityHistoryEntity.CurrentDisplayValue,
				CurrentValue = entityHistoryEntity.CurrentValue,
				FieldName = entityHistoryEntity.FieldName,
				Id = entityHistoryEntity.Id,
				ObjectId = entityHistoryEntity.ObjectId,
				ObjectType = entityHistoryEntity.ObjectType,
				ObjectSource = entityHistoryEntity.ObjectSource,
				OnDateTime = entityHistoryEntity.OnDateTime,
				PreviousDisplayValue = entityHistoryEntity.PreviousDisplayValue,
				PreviousValue = entityHistoryEntity.PreviousValue,
				UserId = entityHistoryEntity.UserId,
				EmailAddress = entityHistoryEntity.EmailAddress,
			};

			return response;
		}
	}
}
