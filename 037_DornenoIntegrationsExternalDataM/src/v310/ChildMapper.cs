/*
 * Converts a list of NPSNPSKNDbasis relation records into ChildrenDto entries. Each usable record
 * gets its relation start and end dates and parent indication, then a new PersonDto filled from
 * the related person by PersonalInformationMapper and AddressMapper.
 */
using System.Collections.Generic;
using log4net;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.StUF.BG.v0310;
using Dorneno.Integrations.ExternalData.Mappers.Common;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    /// <summary>
    /// Child mapper
    /// </summary>
    static class ChildMapper
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ChildMapper));

        #region Public Methods
        /// <summary>
        /// Get Children
        /// </summary>
        /// <param name="children">Children</param>
        /// <returns>List of children</returns>
        public static List<ChildrenDto> GetChildren(List<NPSNPSKNDbasis> children)
        {
            List<ChildrenDto> lstChildren = new List<ChildrenDto>();
            // The list itself is not null-checked, so a null children argument throws here; null
            // entries inside it are skipped below.
            foreach (NPSNPSKNDbasis child in children)
            {
                // A record is kept only when it has a related person that is not flagged with
                // noValueSpecified; all other records are dropped silently rather than mapped as
                // empty children.
                if (child != null && child.gerelateerde != null && !child.gerelateerde.noValueSpecified)
                {
                    // Person is created empty here because the mappers below fill it in place and
                    // need a non-null target.
                    ChildrenDto childDto = new ChildrenDto()
                    {
                        EffectiveDate = DateMapper.Getdate(child.datumIngangFamilierechtelijkeBetrekking),
                        EndDate = DateMapper.Getdate(child.datumEindeFamilierechtelijkeBetrekking),
                        PersonIndication = child.ouderAanduiding.ToPersonIndication(),
                        Person = new PersonDto()
                    };

                    Logger.DebugFormat("Effective Date: '{0}', End Date: '{1}'", childDto.EffectiveDate, childDto.EndDate);
                    Logger.DebugFormat("Person Indication: '{0}'", childDto.PersonIndication);

                    PersonalInformationMapper.MapDetails(childDto.Person, child.gerelateerde);
                    // Both addresses come from the same related person object as the personal
                    // details.
                    childDto.Person.AdrVbl = AddressMapper.GetVisitingAddress(child.gerelateerde);
                    childDto.Person.AdrCor = AddressMapper.GetCorrespondenceAddress(child.gerelateerde);
                    lstChildren.Add(childDto);
                }
            }

            // The result is never null; it is empty when no record passes the filter.
            return lstChildren;
        }
        #endregion Public Methods
    }
}
