/*
 * Converts a StUF parent-indication element into the DTO PersonIndication enum by matching the
 * value's name case-insensitively. A null element, a no-value marker or a name with no matching
 * member all give null.
 */
using Dorneno.Integrations.StUF.BG.v0310;
using System;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    using ExternalData_Dtos_PersonIndication = global::Dorneno.Integrations.ExternalData.Dtos.PersonIndication;

    internal static class PersonIndicationExtension
    {
        public static ExternalData_Dtos_PersonIndication? ToPersonIndication(this OuderAanduidinge personIndication)
        {
            ExternalData_Dtos_PersonIndication? convertedValue = default;

            if (personIndication != null && !personIndication.noValueSpecified)
            {
                if (Enum.TryParse(personIndication.Value.ToString(), true, out ExternalData_Dtos_PersonIndication parsedValue))
                {
                    convertedValue = parsedValue;
                }
            }

            return convertedValue;
        }
    }
}
