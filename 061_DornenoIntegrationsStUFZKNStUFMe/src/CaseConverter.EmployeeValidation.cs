/*
 * Checks that a dynamic object is non-null and carries at least one non-blank name or
 * identification value, logging the result at debug level.
 */
using AutoMapper;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager {
    public partial class CaseConverter : BaseConverter, ICaseConverter {
        private bool ValidateMDW(dynamic mdwbasis) {
            logger.Debug("ValidateMDW: Starts");
            // Short-circuits at the first member whose Value is not null, empty or whitespace, so
            // one filled identificatie gives true and four blank members give false; each present
            // member is bound at runtime and must expose Value.
            bool result = ((mdwbasis != null) && ((mdwbasis.voorletters != null && !String.IsNullOrWhiteSpace(mdwbasis.voorletters.Value)) || (mdwbasis.voorvoegselAchternaam != null && !String.IsNullOrWhiteSpace(mdwbasis.voorvoegselAchternaam.Value)) || (mdwbasis.achternaam != null && !String.IsNullOrWhiteSpace(mdwbasis.achternaam.Value)) || (mdwbasis.identificatie != null && !String.IsNullOrWhiteSpace(mdwbasis.identificatie.Value))));
            logger.DebugFormat("Result={0}", result);
            logger.Debug("ValidateMDW: Ends");
            return result;
        }
    }
}
