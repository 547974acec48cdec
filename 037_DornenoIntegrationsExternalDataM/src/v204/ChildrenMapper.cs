/*
 * Turns the child relations of a person reply into ChildrenDto objects. Each kept relation gets
 * its start and end dates and a PersonDto, and that PersonDto is filled with personal details and
 * three addresses through the public ADRrelKerngegevens mapping in AddressMapper.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.StUF.BG.v0204;
using log4net;
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    internal static class ChildrenMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ChildrenMapper));

        public static List<ChildrenDto> GetChildrens(List<PRSantwoordPRSPRSKND> children)
        {
            List<ChildrenDto> childrenList = new List<ChildrenDto>();

            // The list must not be null. Entries flagged noValueSpecified are skipped without
            // adding anything to the result.
            foreach (PRSantwoordPRSPRSKND childItem in children)
            {
                if (childItem.noValueSpecified != true)
                {
                    // Person is always created, so it is non-null in every returned child, even
                    // when PRS is missing and it stays empty.
                    ChildrenDto child = new ChildrenDto
                    {
                        EffectiveDate = DateMapper.Getdate(childItem.ingangsdatum),
                        EndDate = DateMapper.Getdate(childItem.einddatum),
                        Person = new PersonDto()
                    };
                    if (childItem.PRS != null)
                    {
                        PersonalInformationMapper.MapDetails(child.Person, childItem.PRS);
                        child.Person.AdrCor = AddressMapper.GetAddress(childItem.PRS.PRSADRCOR);
                        // The cast sends PRSADRVBL through the ADRrelKerngegevens overload of
                        // GetAddress.
                        child.Person.AdrVbl = AddressMapper.GetAddress((ADRrelKerngegevens)childItem.PRS.PRSADRVBL);
                        child.Person.AdrIns = AddressMapper.GetAddress(childItem.PRS.PRSADRINS);
                    }

                    childrenList.Add(child);
                }
            }

            return childrenList;
        }
    }
}
