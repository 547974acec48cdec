using Dorneno.Kcs.Core.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Dtos;
using CacheKeywordPopularItemDto = Dorneno.Kcs.SystemComponents.Dtos.CacheKeywordPopularItem;

namespace Dorneno.Kcs.SystemComponents.Entities
{
	/// <summary>
	/// the CacheKeywordPopularItem class
	/// </summary>
	[SchemaAttribute(ClassType.Case)]
	public class CacheKeywordPopularItem
	{
		/// <summary>
		/// Gets or sets the Id Property,
		/// </summary>
		public virtual string Id { get; set; }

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
		/// Gets or sets the Count Property,
		/// </summary>
		public virtual int Count { get; set; }

		/// <summary>
		/// Converts the entity to DTO
		/// </summary>
		/// <param name="keywordPopularItem"></param>
		/// <returns>CacheKeywordPopularItem</returns>
		public static CacheKeywordPopularItemDto ToDto(CacheKeywordPopularItem keywordPopularItem)
		{
			// The DTO type here shares the entity's name and is reached through the alias above,
			// so an unqualified CacheKeywordPopularItem in this file always means the entity. A
			// null entity maps to null.
			CacheKeywordPopularItemDto cacheKeywordPopularItemDto = null;
			if (keywordPopularItem != null)
			{
				// Count is carried across unchanged in both directions; this mapping neither adds
				// to it nor resets it. Any field added to either side must be copied here and in
				// FromDto.
				cacheKeywordPopularItemDto = new CacheKeywordPopularItemDto
				{
					Id = keywordPopularItem.Id,
					Keyword = keywordPopularItem.Keyword,
					EntityId = keywordPopularItem.EntityId,
					EntitySource = keywordPopularItem.EntitySource,
					DisplayName = keywordPopularItem.DisplayName,
					ContentType = keywordPopularItem.ContentType,
					CreatedBy = keywordPopularItem.CreatedBy,
					CreatedDate = keywordPopularItem.CreatedDate,
					Count = keywordPopularItem.Count,
				};
			}

			return cacheKeywordPopularItemDto;
		}

		/// <summary>
		/// Converts the DTO to entity
		/// </summary>
		/// <param name="keywordPopularItemDto"></param>
		/// <returns>CacheKeywordPopularItem</returns>
		public static CacheKeywordPopularItem FromDto(CacheKeywordPopularItemDto keywordPopularItemDto)
		{
			// A null DTO maps to a null entity instead of throwing.
			CacheKeywordPopularItem cacheKeywordPopularItem = null;

			if (keywordPopularItemDto != null)
			{
				// The constructed type is the entity, because the DTO is only reachable through
				// the alias.
				cacheKeywordPopularItem = new CacheKeywordPopularItem
				{
					Id = keywordPopularItemDto.Id,
					Keyword = keywordPopularItemDto.Keyword,
					EntityId = keywordPopularItemDto.EntityId,
					EntitySource = keywordPopularItemDto.EntitySource,
					DisplayName = keywordPopularItemDto.DisplayName,
					ContentType = keywordPopularItemDto.ContentType,
					CreatedBy = keywordPopularItemDto.CreatedBy,
					CreatedDate = keywordPopularItemDto.CreatedDate,
					Count = keywordPopularItemDto.Count,
				};
			}

			return cacheKeywordPopularItem;
		}

		/// <summary>
		/// Converts the CacheKeywordPopularItemList to DTO
		/// </summary>
		/// <param name="keywordPopularItemList"></param>
		/// <returns>List of CacheKeywordPopularItemDto</returns>
		public static List<CacheKeywordPopularItemDto> ToDto(IList<CacheKeywordPopularItem> keywordPopularItemList)
		{
			// A null list yields null, not an empty list.
			List<CacheKeywordPopularItemDto> cacheKeywordPopularItemDtoList = null;
			if (keywordPopularItemList != null)
			{
				// Null items become null entries, so the output matches the input one for one, in
				// the same order.
				cacheKeywordPopularItemDtoList = keywordPopularItemList.Select(CacheKeywordPopularItem.ToDto).ToList();
			}

			return cacheKeywordPopularItemDtoList;
		}

		/// <summary>
		/// Converts the CacheKeywordPopularItemDtoList to Entity
		/// </summary>
		/// <param name="keywordPopularItemDtoList"></param>
		/// <returns>list of CacheKeywordPopularItems</returns>
		public static List<CacheKeywordPopularItem> FromDto(IList<CacheKeywordPopularItemDto> keywordPopularItemDtoList)
		{
			List<CacheKeywordPopularItem> cacheKeywordPopularItemList = null;
			if (keywordPopularItemDtoList != null)
			{
				// Null DTOs in the list become null entries, keeping the count and the order.
				cacheKeywordPopularItemList = keywordPopularItemDtoList.Select(CacheKeywordPopularItem.FromDto).ToList();
			}

			return cacheKeywordPopularItemList;
		}
	}
}
