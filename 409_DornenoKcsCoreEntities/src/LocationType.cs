using System;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
	/// <summary>
	/// This class defines a Location type.
	/// </summary>
	[Schema(ClassType.Entity)]
	public class LocationType : BaseEntity
	{
		#region Public Properties

		/// <summary>
		/// Name of the location type
		/// </summary>
		public virtual string Name
		{
			get { return name; }
			set { name = value; }
		}


		#endregion
		#region Object fields

		/// <summary>
		/// The name of the Location type
		/// </summary>
		private string name = string.Empty;


		#endregion
		#region Converters

		/// <summary>
		/// Convert dto to entity
		/// </summary>
		/// <param name="locationTypeDto"></param>
		/// <returns></returns>
		public static LocationType FromDto(LocationTypeDto locationTypeDto)
		{
			LocationType locationType = null;
			// A null dto gives null. Only Id and Name are copied.
			if (locationTypeDto != null)
			{
				locationType = new LocationType();
				locationType.Id = locationTypeDto.Id;
				locationType.Name = locationTypeDto.Name;
			}
			return locationType;
		}
		/// <summary>
		/// Convert dto list to entity list
		/// </summary>
		/// <param name="locationTypeDtoList"></param>
		/// <returns></returns>
		public static System.Collections.Generic.List<LocationType> FromDto(System.Collections.Generic.IList<LocationTypeDto> locationTypeDtoList)
		{
			System.Collections.Generic.List<LocationType> locationTypeList = null;
			// A null list gives null, not an empty list. Null elements come through as null
			// entries, so the count matches the input.
			if (locationTypeDtoList != null)
			{
				locationTypeList = new System.Collections.Generic.List<LocationType>();
				foreach (LocationTypeDto locationTypeDto in locationTypeDtoList)
				{
					locationTypeList.Add(FromDto(locationTypeDto));
				}
			}
			return locationTypeList;
		}
		/// <summary>
		/// Convert entity to dto
		/// </summary>
		/// <param name="locationType"></param>
		/// <returns></returns>
		public static LocationTypeDto ToDto(LocationType locationType)
		{
			LocationTypeDto locationTypeDto = null;
			if (locationType != null)
			{
				locationTypeDto = new LocationTypeDto();
				locationTypeDto.Id = locationType.Id;
				locationTypeDto.Name = locationType.Name;
			}
			return locationTypeDto;
		}
		/// <summary>
		/// Convert entity to dto
		/// </summary>
		/// <param name="locationTypeList"></param>		
		public static System.Collections.Generic.List<LocationTypeDto> ToDto(System.Collections.Generic.IList<LocationType> locationTypeList)
		{
			System.Collections.Generic.List<LocationTypeDto> locationTypeDtoList = null;
			// Same rule in the other direction: a null list gives null, and null elements stay
			// null entries.
			if (locationTypeList != null)
			{
				locationTypeDtoList = new System.Collections.Generic.List<LocationTypeDto>();
				foreach (LocationType locationType in locationTypeList)
				{
					locationTypeDtoList.Add(ToDto(locationType));
				}
			}
			return locationTypeDtoList;
		}


		#endregion

	}
}
