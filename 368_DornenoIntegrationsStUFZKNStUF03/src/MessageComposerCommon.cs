/*
 * Shared helpers for composing messages. The configuration manager falls back to the
 * bootstrapper's instance on first read. The case helper only logs the identifiers of the persons
 * and companies in a case. The reference number is read from log4net's logical thread context.
 */
using Dorneno.Integrations.StUFZKN.Messages;
using DI.StUFZKN.Repository;
using System;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Connect.Dtos;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    public static class MessageComposerCommon
    {
        static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(MessageComposerCommon));
        private static IConfigurationSettingManager configurationSettingManager;

        public static IConfigurationSettingManager ConfigurationSettingManager
        {
            // The first read while the field is unset copies BootStraper's manager into it. A
            // value set earlier wins, and setting null makes the next read fall back again.
            get { return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }

        public static CaseDto GetCaseDetails(CaseDto caseDto)
        {
            logger.Debug("GetCaseDetails: Start");
            // The same instance it receives is returned unchanged. A null caseDto throws at the
            // PersonList check.
            var _caseDto = caseDto;
            #region Child Object Values CaseDto

            if (caseDto.PersonList != null && caseDto.PersonList.Count > 0)
            {
                foreach (var person in caseDto.PersonList)
                {
                    logger.DebugFormat("Citizen BSN is {0}", person.BsnNumber);
                }
            }

            if (caseDto.CompanyList != null && caseDto.CompanyList.Count > 0)
            {
                foreach (var company in caseDto.CompanyList)
                {
                    logger.DebugFormat("Company TradeRegistrationNumber is {0}", company.TradeRegistrationNumber);
                }
            }

            #endregion
            logger.Debug("GetCaseDetails: End");
            return _caseDto;
        }

        public static string GetReferenceNumber()
        {
            // Returns null when no "SessionId" property is set for the current logical thread.
            return log4net.LogicalThreadContext.Properties["SessionId"]?.ToString();
        }

    }
}
