/*
 * Builds once and caches a SearchDto listing which CaseEntityDto fields can be searched and which
 * comparisons each field allows. The first read of SupportedSearchDto runs Initialize; later reads
 * return the same instance.
 */
namespace Dorneno.Kcs.Cases.VelviVia
{
  using System.Collections.Generic;
  using Dorneno.Kcs.Cases.Dtos;
  using Dorneno.Kcs.Core.Dtos;
  using Dorneno.Kcs.SupportClasses.AllHandlers;

  public class SearchSupportedFields
  {
    #region Private Member(s)

    private static SearchDto _supportedSearchDto = null;

    #endregion

    #region Public Property

    /// <summary>
    /// SupportedSearchDto.
    /// </summary>
    public static SearchDto SupportedSearchDto
    {
      get
      {
        if (_supportedSearchDto == null)
        {
          Initialize();
        }

        return _supportedSearchDto;
      }
    }

    #endregion

    #region Private Method(s)

    private static void Initialize()
    {
      BuildSearchDto builder = new BuildSearchDto();

      // Add string fields.
      builder.AddStringField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID",
          new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Like });
      // The start date allows equality plus greater-than and less-than, both strict and inclusive.
      // ID, DESCRIPTION and PRIMARYSUBJECTNAME allow equals, starts-with and like.
      builder.AddDateField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE",
          new List<DateCompareType> { DateCompareType.EqualsTo, DateCompareType.EqualsTo, DateCompareType.GreaterThan, DateCompareType.GreaterThanEqualsTo,
                                            DateCompareType.LessThan, DateCompareType.LessThanEqualsTo });
      builder.AddStringField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION",
          new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Like });
      builder.AddStringField("DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.PRIMARYSUBJECTNAME",
          new List<StringCompareType> { StringCompareType.EqualsTo, StringCompareType.StartsWith, StringCompareType.Like });

      // The cached field is set only after all four fields have been added.
      _supportedSearchDto = builder.SearchDto;
    }

    #endregion
  }
}
