using Dorneno.Kcs.Core.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Entities
{
	/// <summary>
	/// the KeywordPopularItem class
	/// </summary>
	[SchemaAttribute(ClassType.Case)]
	public class KeywordPopularItem : BaseEntity
	{
		/// <summary>
		/// Gets or sets the Keyword Property,
		/// </summary>
		public virtual string Keyword { get; set; }

		/// <summary>
		/// Gets or sets the EntityId Property,
		/// </summary>
		public virtual string EntityId { get; set; }

		/// <summary>
		/// Gets or sets the EntitySource Property,
		/// </summary>
		public virtual string EntitySource { get; set; }

		/// <summary>
		/// Gets or sets the DisplayName Property,
		/// </summary>
		public virtual string DisplayName { get; set; }

		/// <summary>
		/// Gets or sets the ContentType Property,
		/// </summary>
		public virtual EntityFqdn ContentType { get; set; }

		/// <summary>
		/// Gets or sets the CreatedBy Property,
		/// </summary>
		public virtual string CreatedBy { get; set; }

		/// <summary>
		/// Gets or sets the CreatedDate Property,
		/// </summary>
		public virtual DateTime CreatedDate { get; set; }

		/// <summary>
		/// Converts the entity to DTO
		/// </summary>
		/// <param name="keywordPopularItem"></param>
		/// <returns>KeywordPopularItemDto</returns>
		public static KeywordPopularItemDto ToDto(KeywordPopularItem keywordPopularItem)
		{
			// A null entity maps to a null DTO. Id comes from the BaseEntity base class, not from
			// this class.
			KeywordPopularItemDto keywordPopularItemDto = null;
			if (keywordPopularItem != null)
			{
				// Unlike the cache item, this type has no Count, so only these eight fields are
				// carried across.
				keywordPopularItemDto = new KeywordPopularItemDto
				{
					Id = keywordPopularItem.Id,
					Keyword = keywordPopularItem.Keyword,
					EntityId = keywordPopularItem.EntityId,
					EntitySource = keywordPopularItem.EntitySource,
					DisplayName = keywordPopularItem.DisplayName,
					ContentType = keywordPopularItem.ContentType,
					CreatedBy = keywordPopularItem.CreatedBy,
					CreatedDate = keywordPopularItem.CreatedDate,
				};
			}

			return keywordPopularItemDto;
		}

		/// <summary>
		/// Converts the DTO to entity
		/// </summary>
		/// <param name="keywordPopularItemDto"></param>
		/// <returns>KeywordPopularItem</returns>
		public static KeywordPopularItem FromDto(KeywordPopularItemDto keywordPopularItemDto)
		{
			// A null DTO maps to a null entity.
			KeywordPopularItem keywordPopularItem = null;

			if (keywordPopularItemDto != null)
			{
				keywordPopularItem = new KeywordPopularItem
				{
					Id = keywordPopularItemDto.Id,
					Keyword = keywordPopularItemDto.Keyword,
					EntityId = keywordPopularItemDto.EntityId,
					EntitySource = keywordPopularItemDto.EntitySource,
					DisplayName = keywordPopularItemDto.DisplayName,
					ContentType = keywordPopularItemDto.ContentType,
					CreatedBy = keywordPopularItemDto.CreatedBy,
					CreatedDate = keywordPopularItemDto.CreatedDate,
				};
			}

			return keywordPopularItem;
		}

		/// <summary>
		/// Converts the KeywordPopularItemList to DTO
		/// </summary>
		/// <param name="keywordPopularItemList"></param>
		/// <returns>List of KeywordPopularItemDto</returns>
		public static List<KeywordPopularItemDto> ToDto(IList<KeywordPopularItem> keywordPopularItemList)
		{
			// A null list returns null, not an empty list.
			List<KeywordPopularItemDto> keywordPopularItemDtoList = null;
			if (keywordPopularItemList != null)
			{
				// Null items are kept as null entries, so the count and the order are preserved.
				keywordPopularItemDtoList = keywordPopularItemList.Select(KeywordPopularItem.ToDto).ToList();
			}

			return keywordPopularItemDtoList;
		}

		/// <summary>
		/// Converts the KeywordPopularItemDtoList to Entity
		/// </summary>
		/// <param name="keywordPopularItemDtoList"></param>
		/// <returns>list of KeywordPopularItems</returns>
		public static List<KeywordPopularItem> FromDto(IList<KeywordPopularItemDto> keywordPopularItemDtoList)
		{
			List<KeywordPopularItem> keywordPopularItemList = null;
			if (keywordPopularItemDtoList != null)
			{
				// Null DTOs become null entries in the result, in the same order as the input.
				keywordPopularItemList = keywordPopularItemDtoList.Select(KeywordPopularItem.FromDto).ToList();
			}

			return keywordPopularItemList;
		}
	}
}
