/*
 * Describes which document fields the Document Service accepts in searches and which comparison
 * operators each field allows. The public getter builds this description on first access by
 * passing field keys and operator lists to a BuildSearchDto. It then caches the resulting
 * SearchDto in a static field for all later reads.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Documents.VelviVia
{
	/// <summary>
	/// Defines the different fields supported for searching in the Document Service (uszi service)
	/// </summary>
	public class SearchSupportedFields
	{
		private static SearchDto _supportedSearchDto;

		/// <summary>
		/// Getter for the SearchDto that defines the supported fields for searching in the Document service (uszi service).
		/// </summary>
		public static SearchDto SupportedSearchDto
		{
			get
			{
				// The field stays null until Initialize runs, so only the first read builds the
				// DTO.
				if (_supportedSearchDto == null)
				{
					Initialize();
				}
				return _supportedSearchDto;
			}
		}

		private static void Initialize()
		{
			var constructor = new BuildSearchDto();
			// The ID field accepts only exact matches, while the other text fields also allow
			// Contains and StartsWith.
			constructor.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.ID", new List<StringCompareType> { StringCompareType.EqualsTo });
			constructor.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.StartsWith });
			constructor.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.SUBJECT", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.StartsWith });
			constructor.AddDateField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.RECEIVEDDATE", new List<DateCompareType> { DateCompareType.EqualsTo, DateCompareType.LessThan, DateCompareType.LessThanEqualsTo, DateCompareType.GreaterThan, DateCompareType.GreaterThanEqualsTo, DateCompareType.NotEqualTo });
			constructor.AddStringField("DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.DESCRIPTION", new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.Contains, StringCompareType.StartsWith });
			// The DTO is stored only after all five fields have been added.
			_supportedSearchDto = constructor.SearchDto;
		}
	}
}
