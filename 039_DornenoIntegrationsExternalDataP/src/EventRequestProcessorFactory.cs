/*
 * Chooses the subscription request processor for an entity. Citizen entities get a citizen
 * processor and CompanyNHR entities get a company processor, each picked by settings.StUFVersion
 * and built with the same Settings object. Any other entity type raises an exception that names
 * its type.
 */
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.ExternalData.Common;
using log4net;
using System;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{

    internal static class EventRequestProcessorFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EventRequestProcessorFactory));
        /// <summary>
        /// A null entity fails both type tests and reaches the else branch, where entity.GetType()
        /// throws a NullReferenceException instead of the message below.
        /// </summary>
        public static ISubscriptionRequestProcessor GetProcessor(Entity entity, Settings settings)
        {
            if (entity is Citizen)
            {
                return GetCitizenProcessor(settings);
            }
            else if (entity is CompanyNHR)
            {
                return GetCompanyProcessor(settings);
            }
            else
            {
                throw new Exception(string.Format("'{0}' entity is not supported.", entity.GetType().Name));
            }
        }

        private static ISubscriptionRequestProcessor GetCitizenProcessor(Settings settings)
        {
            // Only "0310" selects the 0310 processor. "0204", null and any unrecognised version
            // all get the 0204 processor, because a null string in a C# switch falls to default.
            switch (settings.StUFVersion)
            {
                case "0204":
                    return new StUfbg204CitizenUpdateProcessor(settings);
                case "0310":
                    return new StUFBG0310CitizenUpdateProcessor(settings);
                default:
                    return new StUfbg204CitizenUpdateProcessor(settings);
            }
        }

        private static ISubscriptionRequestProcessor GetCompanyProcessor(Settings settings)
        {
            // The same version rule as for citizens: anything but "0310" yields the 0204 company
            // processor.
            switch (settings.StUFVersion)
            {
                case "0204":
                    return new StUfbg204CompanyUpdateProcessor(settings);
                case "0310":
                    return new StUFBG0310CompanyUpdateProcessor(settings);
                default:
                    return new StUfbg204CompanyUpdateProcessor(settings);
            }
        }

         
    }
}
