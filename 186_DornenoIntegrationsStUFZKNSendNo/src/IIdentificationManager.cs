/*
 * Declares the contract for giving an entity an external identifier, together with a settable
 * configuration source that implementations can read settings from. IdentificationManager
 * implements it and falls back to the bootstrapper's manager when no source is set.
 */
using System.Web;
using System.Xml.Serialization;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.Identification;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using log4net;
using EntityType = VelviVia.Entities.Entity;
using EServiceModel = System.ServiceModel;
using StufZknModule = Dorneno.Integrations.StUFZKN;

namespace Dorneno.Integrations.StUFZKN.SendNotificationService
{
    public interface IIdentificationManager
    {
        /// <summary>
        /// Assigns unique identification if not already assigned.
        /// </summary>
        /// <param name="entity"></param>
        void SetIdentifier(EntityType entity);

        /// <summary>
        ///  ConfigurationSettingManager property.
        /// </summary>
        IConfigurationSettingManager ConfigurationSettingManager { get; set; }
    }
}
