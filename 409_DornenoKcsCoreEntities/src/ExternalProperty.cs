using Dorneno.Kcs.Core.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Entities
{
	/// <summary>
	/// This class defines an external property anmd may contain information from for example the original source system.
	/// </summary>
	public class ExternalProperty : BaseEntity
	{
		#region Public Properties

		/// <summary>
		/// The name of the external property
		/// </summary>
		public virtual string PropertyName
		{
			get { return propertyName; }
			set { propertyName = value; }
		}

		/// <summary>
		/// The value of the external property 
		/// </summary>
		public virtual string PropertyValue
		{
			get { return propertyValue; }
			set { propertyValue = value; }
		}

		/// <summary>
		/// The id of the entity related to the external property
		/// </summary>
		public virtual string ExternalEntityId
		{
			get { return externalEntityId; }
			set { externalEntityId = value; }
		}

		#endregion

		#region Object fields

		private string propertyName;
		private string propertyValue;
		private string externalEntityId;

		#endregion
		#region Converter

		/// <summary>
		/// Convert the external property entity list to a external property dto .
		/// </summary>
		/// <param name="externalPropertyList">External property entity list</param>
		/// <returns>External property dto list</returns>
		public static List<ExternalPropertyDto> ToDto(IList<ExternalProperty> externalPropertyList)
		{
			// A null input list gives a null result, not an empty list, and a null element gives a
			// null entry, so the output always has as many entries as the input.
			List<ExternalPropertyDto> externalPropertyDtoList = null;

			if (externalPropertyList != null)
			{
				externalPropertyDtoList = new List<ExternalPropertyDto>();
				foreach (ExternalProperty property in externalPropertyList)
				{
					externalPropertyDtoList.Add(ExternalProperty.ToDto(property));
				}
			}

			return externalPropertyDtoList;
		}
		/// <summary>
		/// Convert the external property entity to a external property dto .
		/// </summary>
		/// <param name="externalProperty">External property entity</param>
		/// <returns>External property dto</returns>
		public static ExternalPropertyDto ToDto(ExternalProperty externalProperty)
		{
			ExternalPropertyDto externalPropertyDto = null;

			if (externalProperty != null)
			{
				externalPropertyDto = new ExternalPropertyDto();
				externalPropertyDto.Id = externalProperty.Id;
				string propertyName = externalProperty.PropertyName;
				// A null or empty name skips the rewrite and is passed through as it is.
				if (!string.IsNullOrEmpty(propertyName))
				{
					// Replace the old namespaces
					propertyName = propertyName.Replace("DORNENO.KCS.DTOS.PERSONDTOS", "DORNENO.KCS.PERSONS.DTOS");
                    // Stored names written under the old namespace prefixes are rewritten to the
                    // current ones on the way out, so a caller that resolves types by name gets a
                    // name it can find. Only the outbound conversion does this; FromDto stores
                    // whatever name it receives, so rows keep the old prefix until they are
                    // written again. The match is case-sensitive, so only the upper-case forms are
                    // rewritten.
                    propertyName = propertyName.Replace("DORNENO.KCS.DTOS.ORGANIZATIONDTOS", "DORNENO.KCS.ORGANIZATIONS.DTOS");
				}
				externalPropertyDto.PropertyName = propertyName;
				externalPropertyDto.PropertyValue = externalProperty.PropertyValue;
				externalPropertyDto.ExternalEntityId = externalProperty.ExternalEntityId;
			}

			return externalPropertyDto;
		}
		/// <summary>
		/// Convert the external property dto to a external property entity.
		/// </summary>
		/// <param name="externalPropertyDto">External Property dto</param>
		/// <returns>External property entity</returns>
		public static ExternalProperty FromDto(ExternalPropertyDto externalPropertyDto)
		{
			// A null dto gives null. Id is copied, so the entity keeps the identity of the row the
			// dto came from.
			ExternalProperty externalProperty = null;

			if (externalPropertyDto != null)
			{
				externalProperty = new ExternalProperty();
				externalProperty.Id = externalPropertyDto.Id;
				externalProperty.PropertyName = externalPropertyDto.PropertyName;
				externalProperty.PropertyValue = externalPropertyDto.PropertyValue;
				externalProperty.ExternalEntityId = externalPropertyDto.ExternalEntityId;
			}

			return externalProperty;
		}
		/// <summary>
		/// Convert the external property dto list to a external property entity list.
		/// </summary>
		/// <param name="externalPropertyDtoList">External property dto list</param>
		/// <returns>External property entity list</returns>
		public static List<ExternalProperty> FromDto(IList<ExternalPropertyDto> externalPropertyDtoList)
		{
			// A null input list gives null, and each null element becomes a null entry, keeping
			// positions aligned with the input.
			List<ExternalProperty> externalPropertyList = null;

			if (externalPropertyDtoList != null)
			{
				externalPropertyList = new List<ExternalProperty>();
				foreach (ExternalPropertyDto externalPropertyDto in externalPropertyDtoList)
				{
					externalPropertyList.Add(FromDto(externalPropertyDto));
				}
			}

			return externalPropertyList;
		}


		#endregion
	}
}
