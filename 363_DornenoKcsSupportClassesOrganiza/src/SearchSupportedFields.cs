/*
 * Builds and caches the set of organization fields a search may use and the string comparisons
 * each one allows. SearchOrganizationHandler passes this set to SearchValidator as the allowed
 * criteria. The private constructor leaves the static property as the only way in.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Collections.Generic;
namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{
	/// <summary>
	/// SearchSupportedFields
	/// </summary>
	public class SearchSupportedFields
	{
		private SearchSupportedFields()
		{
		}

		private static SearchDto _supportedSearchDto;

		/// <summary>
		/// Gets SupportedSearchDto
		/// </summary>
		public static SearchDto SupportedSearchDto
		{
			get
			{
				// Built on the first read and reused by later reads while the cached value is
				// non-null.
				if (_supportedSearchDto == null)
				{
					Initialize();
				}
				return _supportedSearchDto;
			}
		}

		private static void Initialize()
		{
			BuildSearchDto buildSearchDto = new BuildSearchDto();
			// Name and StatutoryName accept Equal, Contains and EndsWith; the administered
			// organization's identification accepts Equal and Contains; id, branch number,
			// registration zip code and RSINUMBER accept only Equal.
			buildSearchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME", new List<StringCompareType>
			{
				StringCompareType.Equal,
				StringCompareType.Contains,
				StringCompareType.EndsWith
			});
			buildSearchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION", new List<StringCompareType>
			{
				StringCompareType.Equal,
				StringCompareType.Contains
			});
			buildSearchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ID", new List<StringCompareType>
			{
				StringCompareType.Equal
			});
			buildSearchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.BRANCHNUMBER", new List<StringCompareType>
			{
				StringCompareType.Equal
			});
			buildSearchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE", new List<StringCompareType>
			{
				StringCompareType.Equal
			});
			buildSearchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.RSINUMBER", new List<StringCompareType>
			{
				StringCompareType.Equal
			});
			buildSearchDto.AddStringField("DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.STATUTORYNAME", new List<StringCompareType>
			{
				StringCompareType.Equal,
				StringCompareType.Contains,
				StringCompareType.EndsWith
			});
			_supportedSearchDto = buildSearchDto.SearchDto;
		}
	}
}
