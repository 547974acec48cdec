/*
 * Builds ParentDto entries from PRSPRSOUD parent relations. Entries with a no-value marker are
 * skipped, and dates go through DateMapper. The nested PersonDto is filled by
 * PersonalInformationMapper, and its correspondence, residence and registration addresses come
 * from AddressMapper.
 */
namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    using Dorneno.Integrations.ExternalData.Dtos;
    using System.Collections.Generic;
    using Dorneno.Integrations.StUF.BG.v0204;

    internal static class ParentMapper
    {
        public static List<ParentDto> GetParents(List<PRSantwoordPRSPRSOUD> parents)
        {
            List<ParentDto> result = new List<ParentDto>();

            // The list and its elements are used without null checks, so a null list or a null
            // entry throws NullReferenceException.
            foreach (var parent in parents)
            {
                if (!parent.noValueSpecified)
                {
                    // The dates are converted before PRS is checked, so a parent without PRS still
                    // carries its effective and end dates.
                    var pPRSPRSOUDParentData = new ParentDto
                    {
                        EffectiveDate = DateMapper.Getdate(parent.ingangsdatum),
                        EndDate = DateMapper.Getdate(parent.einddatum),
                        Person = new PersonDto()
                    };

                    // Without PRS the parent is still added, with an empty PersonDto.
                    if (parent.PRS != null)
                    {
                        PersonalInformationMapper.MapDetails(pPRSPRSOUDParentData.Person, parent.PRS);

                        pPRSPRSOUDParentData.Person.AdrCor = AddressMapper.GetAddress(parent.PRS.PRSADRCOR);
                        pPRSPRSOUDParentData.Person.AdrVbl = AddressMapper.GetAddress(parent.PRS.PRSADRVBL);
                        pPRSPRSOUDParentData.Person.AdrIns = AddressMapper.GetAddress(parent.PRS.PRSADRINS);
                    }

                    result.Add(pPRSPRSOUDParentData);
                }
            }
            return result;
        }
    }
}
