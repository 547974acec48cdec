using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.SystemComponents.Entities
{
	/// <summary>
	/// The Favourite class.
	/// </summary>
	[SchemaAttribute(ClassType.Case)]
	public class Favourite
	{
		/// <summary>
		/// Gets or sets the Id Property,
		/// </summary>
		public virtual string Id { get; set; }

		/// <summary>
		/// Gets or sets the EntityId Property,
		/// </summary>
		public virtual string EntityId { get; set; }

		/// <summary>
		/// Gets or sets the EntityType Property,
		/// </summary>
		public virtual EntityFqdn EntityType { get; set; }

		/// <summary>
		/// Gets or sets the EntitySource Property,
		/// </summary>
		public virtual string EntitySource { get; set; }

		/// <summary>
		/// Gets or sets the EntityTitle Property,
		/// </summary>
		public virtual string EntityTitle { get; set; }

		/// <summary>
		/// Gets or sets the CreatedBy Property,
		/// </summary>
		public virtual string CreatedBy { get; set; }

		/// <summary>
		/// Gets or sets the CreatedOn Property,
		/// </summary>
		public virtual DateTime CreatedOn { get; set; }

		/// <summary>
		/// Converts the entity to DTO
		/// </summary>
		/// <param name="favourite"></param>
		/// <returns>FavouriteDto</returns>
		public static FavouriteDto ToDto(Favourite favourite)
		{
			// A null entity maps to a null DTO rather than throwing, so callers must check the
			// result before using it.
			FavouriteDto favouriteDto = null;
			if (favourite != null)
			{
				// Every field is copied one to one; a property added to the entity or the DTO has
				// to be added here and in FromDto, or it is silently dropped on the round trip.
				favouriteDto = new FavouriteDto
				{
					Id = favourite.Id,
					EntityId = favourite.EntityId,
					EntityType = favourite.EntityType,
					EntitySource = favourite.EntitySource,
					EntityTitle = favourite.EntityTitle,
					CreatedBy = favourite.CreatedBy,
					CreatedOn = favourite.CreatedOn,
				};
			}

			return favouriteDto;
		}

		/// <summary>
		/// Converts the DTO to entity
		/// </summary>
		/// <param name="favouriteDto"></param>
		/// <returns>Favourite</returns>
		public static Favourite FromDto(FavouriteDto favouriteDto)
		{
			// A null DTO yields a null entity, mirroring ToDto.
			Favourite favourite = null;

			if (favouriteDto != null)
			{
				favourite = new Favourite
				{
					Id = favouriteDto.Id,
					EntityId = favouriteDto.EntityId,
					EntityType = favouriteDto.EntityType,
					EntitySource = favouriteDto.EntitySource,
					EntityTitle = favouriteDto.EntityTitle,
					CreatedBy = favouriteDto.CreatedBy,
					CreatedOn = favouriteDto.CreatedOn,
				};
			}

			return favourite;
		}

		/// <summary>
		/// Converts the FavouriteList to DTO
		/// </summary>
		/// <param name="favouriteList"></param>
		/// <returns>List of FavouriteDto</returns>
		public static List<FavouriteDto> ToDto(IList<Favourite> favouriteList)
		{
			// A null list gives back null, not an empty list; an empty list gives back a new empty
			// list.
			List<FavouriteDto> favouriteDtoList = null;
			if (favouriteList != null)
			{
				// Null items in the list stay as null entries, because the single-item ToDto
				// returns null for them, so the result keeps the same count and order as the
				// input.
				favouriteDtoList = favouriteList.Select(Favourite.ToDto).ToList();
			}

			return favouriteDtoList;
		}

		/// <summary>
		/// Converts the FavouriteDtoList to Entity
		/// </summary>
		/// <param name="favouriteDtoList"></param>
		/// <returns>list of Favourites</returns>
		public static List<Favourite> FromDto(IList<FavouriteDto> favouriteDtoList)
		{
			List<Favourite> favouriteList = null;
			if (favouriteDtoList != null)
			{
				// As with ToDto, null DTOs in the list become null entries and the order is kept.
				favouriteList = favouriteDtoList.Select(Favourite.FromDto).ToList();
			}

			return favouriteList;
		}
	}
}
