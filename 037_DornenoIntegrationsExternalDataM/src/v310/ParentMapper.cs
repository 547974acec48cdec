/*
 * Maps StUF parent relations into ParentDto objects, each holding the relation's start and end
 * dates, a parent indication and a full PersonDto. For each usable entry, DateMapper converts the
 * dates and PersonIndicationExtension converts the indication. PersonalInformationMapper then
 * fills the person's personal fields, and AddressMapper adds the visiting and correspondence
 * addresses.
 */
using log4net;
using System.Collections.Generic;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.StUF.BG.v0310;


namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    using Dtos_ParentDto = global::Dorneno.Integrations.ExternalData.Dtos.ParentDto;
    using Dtos_PersonDto = global::Dorneno.Integrations.ExternalData.Dtos.PersonDto;
        
    internal static class ParentMapper
        {
            private static readonly ILog Logger = LogManager.GetLogger(typeof(ParentMapper));

        /// <summary>
        /// The list itself must not be null, because foreach would throw. Null entries are skipped,
        /// and an empty list yields an empty result.
        /// </summary>
        public static List<Dtos_ParentDto> GetParents(List<NPSNPSOUDbasis> parents)
        {
            var mappedParents = new List<Dtos_ParentDto>();

            foreach (var parent in parents)
            {
                // Entries without a related person, or whose related person carries only a
                // no-value marker, are left out of the result entirely.
                if (parent?.gerelateerde != null && !parent.gerelateerde.noValueSpecified)
                {
                    var mappedParent = new Dtos_ParentDto
                    {
                        EffectiveDate = DateMapper.Getdate(parent.datumIngangFamilierechtelijkeBetrekking),
                        EndDate = DateMapper.Getdate(parent.datumEindeFamilierechtelijkeBetrekking),
                        PersonIndication = parent.ouderAanduiding.ToPersonIndication(),
                        Person = new Dtos_PersonDto()
                        
                    };

                    Logger.DebugFormat("Effective Date: '{0}', End Date: '{1}'"
                            ,mappedParent.EffectiveDate
                            ,mappedParent.EndDate);

                    Logger.DebugFormat("Person Indication: {0}",mappedParent.PersonIndication);

                    // Fills the freshly created PersonDto in place; the addresses assigned next
                    // are set on that same object.
                    PersonalInformationMapper.MapDetails(mappedParent.Person, parent.gerelateerde);
                    mappedParent.Person.AdrVbl = AddressMapper.GetVisitingAddress(parent.gerelateerde);
                    mappedParent.Person.AdrCor = AddressMapper.GetCorrespondenceAddress(parent.gerelateerde);

                    mappedParents.Add(mappedParent);
                }
            }

            return mappedParents;
        }
    }
}
