/*
 * Turns StUF case notifications (synchronous ZAKLK02 and asynchronous ZAKLK01) into case DTOs and
 * sends them to the connected system through ConnectRepository. Each request is converted, its
 * customers are sorted by type into the case's person, company, employee and organisational-unit
 * lists, and the case is sent with the action derived from the mutation kind. On updates,
 * UnlinkCaseEntities reuses the repository created by the same call to remove related cases and
 * customers that the old state had and the new state dropped. A separate method writes an audit
 * message for a case. Message-log details are written in a finally block, so they are recorded
 * even when processing throws.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using Dorneno.Integrations.StUFZKN.Messages;
using DI.StUFZKN.Repository;
using log4net;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    public class ProcessCaseRequest
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProcessCaseRequest));

        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        /// <summary>
        /// Shared between the public methods and UnlinkCaseEntities. Each public method overwrites
        /// it, so UnlinkCaseEntities must run only after the calling method has assigned it.
        /// </summary>
        private ConnectRepository connectRepository;
        private const string VISIBLEFOR = "VisibleFor";

        /// <summary>
        /// Optional. When it is null, the asynchronous add path skips setting the case process
        /// status.
        /// </summary>
        public IDBUtility DbUtility { get; set; }
        /// <summary>
        /// Processes Synchronous request
        /// </summary>
        /// <param name="zaklk02Request"></param>
        /// <param name="customers"></param>
        /// <returns>Caseobjects</returns>
        public List<CaseDto> ProcessCaseRequestSynch(ZAKLK02Request zaklk02Request, List<CustomerDto> customers)
        {
            Logger.Debug("TransmitCaseRequest: Start");
            // These are created up front so that the finally block has something to log even if
            // conversion throws.
            CaseDto caseObj = new CaseDto();
            List<CaseDto> caseObjects = new List<CaseDto>();

            try
            {
                caseObj = ConverterFactory.CaseConverter(ConfigurationSettingManager).ConvertFrom(zaklk02Request, false);
                bool isExternalAction = true;
                // The StUF mutation kind decides whether the repository adds, updates or otherwise
                // changes the case.
                Action apiAction = CommonUtility.ToAction(zaklk02Request.parameters.mutatiesoort);

                var systemDto = new SystemDto
                {
                    Application = zaklk02Request.stuurgegevens.zender.applicatie,
                    Organization = zaklk02Request.stuurgegevens.zender.organisatie
                };

                Logger.DebugFormat("CorrelationId is {0}", zaklk02Request.CorrelationId);
                // The caller supplies customers as one mixed list. OfType splits them by concrete
                // type into the four lists the case DTO carries.
                caseObj.PersonList = new List<PersonDto>(customers.OfType<PersonDto>());
                caseObj.CompanyList = new List<CompanyDto>(customers.OfType<CompanyDto>());
                caseObj.EmployeeList = new List<EmployeeDto>(customers.OfType<EmployeeDto>());
                caseObj.OrganisationalUnitList = new List<OrganisationalUnitDto>(customers.OfType<OrganisationalUnitDto>());
                connectRepository = new ConnectRepository(ConfigurationSettingManager, systemDto, false);
                caseObjects = connectRepository.CaseRequest(caseObj, apiAction, isExternalAction);

                // Only updates can drop links. Unlinking runs only when the update call returned a
                // result, and it reuses the connectRepository assigned just above.
                if (apiAction == Action.Update && caseObjects != null)
                {
                    UnlinkCaseEntities(caseObj, zaklk02Request);
                }

                Logger.Debug("TransmitCaseRequest: End");
                return caseObjects;
            }
            catch
            {
                throw;
            }
            finally
            {
                // caseObj is logged after UnlinkCaseEntities may have changed it, so on updates
                // the logged lists hold the entities that were unlinked.
                StUFZKNMessageLogger.UpdateMessageLogDetails(zaklk02Request.CorrelationId, caseObj, caseObjects);
            }
        }
        /// <summary>
        /// Processes Asynchronous Request
        /// </summary>
        /// <param name="zaklk01Request"></param>
        /// <param name="customers"></param>
        /// <returns>Caseobjects</returns>
        public List<CaseDto> ProcessCaseRequestAsync(ZAKLK01Request zaklk01Request, List<CustomerDto> customers)
        {
            Logger.Debug("ProcessCaseRequestAsync: Starts");
            CaseDto caseObj = new CaseDto();
            List<CaseDto> caseObjects = new List<CaseDto>();

            try
            {
                // The CMDRequest flag changes both the conversion and the repository behaviour.
                // The repository call counts as external only when the flag is false.
                caseObj = ConverterFactory.CaseConverter(ConfigurationSettingManager).ConvertFrom(zaklk01Request,
                    zaklk01Request.CMDRequest);
                bool isExternalAction = !zaklk01Request.CMDRequest;
                Action apiAction = CommonUtility.ToAction(zaklk01Request.parameters.mutatiesoort);

                var systemDto = new SystemDto
                {
                    Application = zaklk01Request.stuurgegevens.zender.applicatie,
                    Organization = zaklk01Request.stuurgegevens.zender.organisatie
                };

                Logger.DebugFormat("CorrelationId is:'{0}'. Request type:'{1}'", zaklk01Request.CorrelationId, apiAction.ToString());
                caseObj.PersonList = new List<PersonDto>(customers.OfType<PersonDto>());
                caseObj.CompanyList = new List<CompanyDto>(customers.OfType<CompanyDto>());
                caseObj.EmployeeList = new List<EmployeeDto>(customers.OfType<EmployeeDto>());
                caseObj.OrganisationalUnitList = new List<OrganisationalUnitDto>(customers.OfType<OrganisationalUnitDto>());
                connectRepository = new ConnectRepository(ConfigurationSettingManager, systemDto, zaklk01Request.CMDRequest);
                caseObjects = connectRepository.CaseRequest(caseObj, apiAction, isExternalAction);

                // After an add, the first returned case supplies the external id whose process
                // status is set to the fixed value JOINSamen. This happens only for CMD requests
                // and only when a DbUtility is available.
                if (apiAction == Action.Add && caseObjects != null && caseObjects.Count > 0)
                {
                    CaseDto databaseCaseObject = caseObjects.FirstOrDefault();
                    if (zaklk01Request.CMDRequest && DbUtility != null)
                    {
                        DbUtility.SetCaseProcessStatus(databaseCaseObject.ExternalId, "JOINSamen");
                    }
                }

                // The update path is the same as in the synchronous method, including its
                // dependence on the repository assigned in this call.
                if (apiAction == Action.Update && caseObjects != null)
                {
                    UnlinkCaseEntities(caseObj, zaklk01Request);
                }

                Logger.Debug("ProcessCaseRequestAsync: Ends");
                return caseObjects;
            }
            catch
            {
                throw;
            }
            finally
            {
                StUFZKNMessageLogger.UpdateMessageLogDetails(zaklk01Request.CorrelationId, caseObj, caseObjects);
            }
        }
        /// <summary>
        /// Gets unused entities
        /// Removes the entities in case object
        /// Create request to remove the entities
        /// </summary>
        /// <param name="caseObj"></param>
        /// <param name="request"></param>
        private void UnlinkCaseEntities(CaseDto caseObj, ZAKLKRequest request)
        {
            // Reuses caseObj as the unlink request: each list is emptied and refilled with only
            // the old entries that have to be removed.
            Logger.Debug("Process Unlink entities started..");
            caseObj.RelatedCases.Clear();
            List<CustomerDto> oldCustomers = new List<CustomerDto>();

            // The converter works out, from the request, which related cases are no longer linked.
            List<CaseDto> oldRelatedCases = ConverterFactory.CaseConverter(ConfigurationSettingManager).GetCaseToUnlink(request);

            // Old customers are read only when the message holds exactly two entries, taken as old
            // and new state. Otherwise no customers are unlinked.
            if ((request.@object != null) && (request.@object.Count() == 2))
            {
                var zaklk02NodeObj = request.@object.First(x => x != null);
                oldCustomers = ConverterFactory.CustomerConverter.ConvertFrom(zaklk02NodeObj, false);
            }

            List<PersonDto> oldPersons = new List<PersonDto>(oldCustomers.OfType<PersonDto>());
            List<CompanyDto> oldCompanies = new List<CompanyDto>(oldCustomers.OfType<CompanyDto>());
            List<EmployeeDto> oldEmployees = new List<EmployeeDto>(oldCustomers.OfType<EmployeeDto>());
            List<OrganisationalUnitDto> oldOrganisationalUnits = new List<OrganisationalUnitDto>(oldCustomers.OfType<OrganisationalUnitDto>());

            #region Set Unlink entites to Case object

            if (oldRelatedCases.Count > 0)
            {
                caseObj.RelatedCases.AddRange(oldRelatedCases);
            }

            // Persons are matched by BSN. Example: the old state has BSNs 1 and 2 and the new list
            // has 2 and 3, so the list becomes just BSN 1.
            if (oldPersons.Any())
            {
                Logger.DebugFormat("Total citizens found in old case(node) : {0}", oldPersons.Count());
                List<PersonDto> personDtos = oldPersons.FindAll(x => !caseObj.PersonList.Any(y => y.BsnNumber == x.BsnNumber));
                caseObj.PersonList.Clear();
                caseObj.PersonList.AddRange(personDtos);
                Logger.DebugFormat("Total citizens found to unlink : {0}", personDtos.Count());
            }
            else
            {
                // With no old persons the list is cleared, so no current person is sent for
                // unlinking.
                caseObj.PersonList.Clear();
            }

            if (oldCompanies.Any())
            {
                Logger.DebugFormat("Total companies found in old case(node) : {0}", oldCompanies.Count());
                // An old company is kept only if it has a Sofi number or a Chamber of Commerce
                // sub-number and no new company matches it on the key that its CompanyType
                // selects.
                List<CompanyDto> comDtoList = oldCompanies.FindAll(x => (x.SofiNumber.HasValue || !string.IsNullOrEmpty(x.ChamberOfCommerceSubNumber)) &&
                                                                   !caseObj.CompanyList.Any(y => (y.CompanyType == CompanyType.SofiNumber
                                                                   && y.SofiNumber == x.SofiNumber) || (y.CompanyType == CompanyType.ChamberOfCommerceSubNumber
                                                                   && y.ChamberOfCommerceSubNumber == x.ChamberOfCommerceSubNumber)));
                caseObj.CompanyList.Clear();
                caseObj.CompanyList.AddRange(comDtoList);
                Logger.DebugFormat("Total companies found to unlink : {0}", comDtoList.Count());
            }
            else
            {
                caseObj.CompanyList.Clear();

            }

            if (oldEmployees != null && oldEmployees.Any())
            {
                Logger.DebugFormat("Total employees found in old case(node) : {0}", oldEmployees.Count());
                // Employees and organisational units are matched by Identifier, in the same way as
                // persons are matched by BSN.
                List<EmployeeDto> empDtoList = oldEmployees.FindAll(x => !caseObj.EmployeeList.Any(y => y.Identifier == x.Identifier));
                caseObj.EmployeeList.Clear();
                caseObj.EmployeeList.AddRange(empDtoList);
                Logger.DebugFormat("Total employees found to unlink : {0}", empDtoList.Count());
            }
            else
            {
                caseObj.EmployeeList.Clear();

            }

            if (oldOrganisationalUnits != null && oldOrganisationalUnits.Any())
            {
                Logger.DebugFormat("Total organisational units found in old case(node) : {0}", oldOrganisationalUnits.Count());
                List<OrganisationalUnitDto> ouDtoList = oldOrganisationalUnits.FindAll(x => !caseObj.OrganisationalUnitList.Any(y => y.Identifier == x.Identifier));
                caseObj.OrganisationalUnitList.Clear();
                caseObj.OrganisationalUnitList.AddRange(ouDtoList);
                Logger.DebugFormat("Total organisational units found to unlink : {0}", ouDtoList.Count());
            }
            else
            {
                caseObj.OrganisationalUnitList.Clear();

            }
            #endregion

            // One request sends all the collected related cases, persons, companies, employees and
            // units for unlinking, using the DocumentUnLink action.
            connectRepository.CaseRequest(caseObj, Action.DocumentUnLink);
            Logger.Debug("Process Unlink entities completed.");
        }

        /// <summary>
        /// Method to update the audit message for a case in exteran system
        /// </summary>
        /// <param name="caseIdentifier"></param>
        /// <param name="message"></param>
        public void ProcessCaseAudit(string caseIdentifier, string message)
        {
            Logger.DebugFormat("Updating case Audit for :{0}", caseIdentifier);
            // A fresh repository is built with no system DTO and the flag set to true. It replaces
            // the shared field, so a later unlink would use this one.
            this.connectRepository = new ConnectRepository(ConfigurationSettingManager, null, true);
            // Only the case's unique id and the audit text are filled in. The repository's Audit
            // action needs nothing else from the DTO.
            CaseDto caseDto = new CaseDto { UniqueId = caseIdentifier, Audit = message };
            connectRepository.CaseRequest(caseDto, Action.Audit);

        }


    }
}
