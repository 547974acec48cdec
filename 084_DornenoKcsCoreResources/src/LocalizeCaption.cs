/*
 * Returns the Value of the first caption whose Culture equals the requested culture ignoring case,
 * or an empty string when the list is null, empty or has no match.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Core.Resources
{
    public static class LocalizeCaption
    {
        public static string GetLocalizeCaption(List<LocalizeCaptionDto> localizeCaptionDtoList, string culture)
        {
            string localizeCaption = "";

            if (localizeCaptionDtoList != null && localizeCaptionDtoList.Count > 0)
            {
                foreach (LocalizeCaptionDto localizeCaptionDto in localizeCaptionDtoList)
                {
                    // Ordinal comparison ignores the current culture's casing rules, so "en-us"
                    // matches "EN-US".
                    if (String.Compare(localizeCaptionDto.Culture, culture, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        localizeCaption = localizeCaptionDto.Value;
                        break;
                    }
                }
            }

            return localizeCaption;
        }
    }
}
