/*
 * Maps StUF case-participant links (ZAKBTRbasis) to RoleDto and back. ConvertFrom derives the role
 * type from the entity type, using the description to split a ZAKBTRBLH link into Client, Partner
 * or StakeHolder, and copies the relation period when present. SetDetails writes the period and,
 * for Client and Partner only, the matching description.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using System;
using System.Globalization;
using log4net;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public class RoleConverter : BaseConverter, IRoleConverter
    {
        readonly ILog logger;
        /// <summary>
        /// Compared case-insensitively when reading, written verbatim when building.
        /// </summary>
        const string BELANGHEBBENDECLIENTDESCRIPTION = "Client";
        const string BELANGHEBBENDEPARTNERDESCRIPTION = "Partner";

        public RoleConverter(ILog logger)
        {
            this.logger = logger;
        }

        public RoleDto ConvertFrom(ZAKBTRbasis zakbatbasis)
        {
            // A missing link yields null, not an empty role.
            if (zakbatbasis == null)
                return null;

            var role = new RoleDto ();
            switch (zakbatbasis.entiteittype) 
            {
                case StUF.StufEntiteitXokType.ZAKBTRINI:
                    role.Type = RoleType.Initiator; 
                    break;
                case StUF.StufEntiteitXokType.ZAKBTRBLH:
                    // For example "CLIENT" gives Client since case is ignored, while "Client
                    // partner" or an empty description gives StakeHolder.
                    string omschrijving = zakbatbasis.omschrijving?.Value;
                    if (!string.IsNullOrEmpty (omschrijving)) {
                        if (omschrijving.Equals (BELANGHEBBENDECLIENTDESCRIPTION, StringComparison.InvariantCultureIgnoreCase))
                            role.Type = RoleType.Client;
                        else if (omschrijving.Equals (BELANGHEBBENDEPARTNERDESCRIPTION, StringComparison.InvariantCultureIgnoreCase))
                            role.Type = RoleType.Partner;
                        else
                            role.Type = RoleType.StakeHolder;
                    } else
                        role.Type = RoleType.StakeHolder; 
                    break;
                case StUF.StufEntiteitXokType.ZAKBTRGMC:
                    role.Type = RoleType.Case; 
                    break;
                case StUF.StufEntiteitXokType.ZAKBTROVR:
                    role.Type = RoleType.Other; 
                    break;
                // Unknown entity types are not rejected: they become Other with a logged warning.
                default:
                    role.Type = RoleType.Other; 
                    logger.WarnFormat ("Provided entity type is not proper, assigning default role type as : {0}", role.Type);
                    break;
            }

            // Without a tijdvakRelatie both dates stay unset; each bound goes through
            // StufUtil.GetValue with MinDateTimeString as default, then ToDate.
            if (zakbatbasis.tijdvakRelatie != null) {
                role.StartDate = StufUtil.GetValue<string>(zakbatbasis.tijdvakRelatie.beginRelatie, MinDateTimeString).ToDate ();
                role.EndDate = StufUtil.GetValue<string>(zakbatbasis.tijdvakRelatie.eindRelatie, MinDateTimeString).ToDate ();
            }

            return role;
        }

        public void SetDetails(RoleDto role, ZAKBTRbasis zakBtrBasis)
        {
            logger.Debug ("SetDetails: Starts");

            // A null role leaves zakBtrBasis untouched; zakBtrBasis itself is dereferenced below
            // and must not be null.
            if (role == null) {
                logger.Debug ("Role is empty.");
                return;
            }

            // The period is replaced only when a date is set, so an undated role keeps any period
            // the link already had.
            if (role.StartDate.HasValue || role.EndDate.HasValue) {
                zakBtrBasis.tijdvakRelatie = new TijdvakRelatie ();
                if (role.StartDate.HasValue) {
                    // The invariant culture keeps the decimal separator a dot whatever the thread
                    // culture.
                    zakBtrBasis.tijdvakRelatie.beginRelatie = new TijdstipMetIndicator {
                        Value = role.StartDate.ToDecimal().ToString(CultureInfo.InvariantCulture)
                    };
                }
                if (role.EndDate.HasValue) {
                    zakBtrBasis.tijdvakRelatie.eindRelatie = new TijdstipMetIndicator {
                        Value = role.EndDate.ToDecimal().ToString(CultureInfo.InvariantCulture)
                    };
                }

                logger.Debug ($"TijdvakRelatie BeginRelatie:{zakBtrBasis.tijdvakRelatie?.beginRelatie?.Value}  eindRelatie:{zakBtrBasis.tijdvakRelatie?.eindRelatie?.Value}");
            }

            // Other role types write no description and leave any existing omschrijving unchanged.
            string omschrijving = role.Type == RoleType.Client ? BELANGHEBBENDECLIENTDESCRIPTION : (role.Type == RoleType.Partner ? BELANGHEBBENDEPARTNERDESCRIPTION : string.Empty);
            if (!string.IsNullOrEmpty (omschrijving))
                zakBtrBasis.omschrijving = new Omschrijvinge {
                    Value = omschrijving
                };

            logger.Debug ($"Omschrijving:{zakBtrBasis.omschrijving?.Value}");
            logger.Debug ("SetDetails: Ends");
        }
    }
}
