using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.ConnectAdapter.BusinessAdapters;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using log4net;
using System;
using System.Collections.Generic;
using Action = Dorneno.Integrations.Base.Dtos.Action;

namespace Dorneno.Integrations.Connect.DataServices
{
    /// <summary>
    /// The case, document and case decision requests of the StUF-ZKN and LVO integrations, carried
    /// out in Connect through the Connect adapter.
    /// </summary>
    public interface IConnectService
    {
        List<CaseDto> GetCase(FilterDto filter, LinkedObjectEnum linkedObject);
        List<DocumentDto> GetDocuments(FilterDto filter, LinkedObjectEnum linkedObject);
        List<CaseDecisionDto> GetCaseDecisions(FilterDto filter);
        CaseDto ProcessCase(CaseDto caseEntity, Action action, SystemDto system);
        List<DocumentDto> ProcessDocuments(List<DocumentDto> documents, string caseIdentifier, Action action, SystemDto system);
        List<CaseDecisionDto> ProcessCaseDecisions(List<CaseDecisionDto> caseDecisions, string caseIdentifier, Action action, SystemDto system);
        string DownloadFile(string fileExternalIdentifier);
        CaseTypeDto GetCaseType(string caseTypeIdentifier);
    }

    /// <summary>
    /// Each request works on its own adapter, so that a request that fails undoes only its own
    /// steps. A system, when given, must have the case's case type registered (else BE120006).
    /// </summary>
    public class ConnectService : IConnectService
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(ConnectService));
        private readonly DataServiceContext context;

        public ConnectService(DataServiceContext context)
        {
            this.context = context ?? throw new ArgumentNullException(nameof(context));
        }

        private ConnectProcessAdapter NewAdapter()
        {
            return new ConnectProcessAdapter(context.ConnectEntityService, context.ConfigurationProvider);
        }

        public List<CaseDto> GetCase(FilterDto filter, LinkedObjectEnum linkedObject)
        {
            return NewAdapter().RetriveCase(filter, linkedObject);
        }

        public List<DocumentDto> GetDocuments(FilterDto filter, LinkedObjectEnum linkedObject)
        {
            return NewAdapter().RetriveDocuments(filter, linkedObject);
        }

        public List<CaseDecisionDto> GetCaseDecisions(FilterDto filter)
        {
            return NewAdapter().RetriveCaseDecisions(filter);
        }

        public string DownloadFile(string fileExternalIdentifier)
        {
            return NewAdapter().DownloadFile(fileExternalIdentifier);
        }

        public CaseTypeDto GetCaseType(string caseTypeIdentifier)
        {
            return NewAdapter().GetCaseType(caseTypeIdentifier);
        }

        public CaseDto ProcessCase(CaseDto caseEntity, Action action, SystemDto system)
        {
            var adapter = NewAdapter();
            return Run(adapter, () =>
            {
                // A new case has no case in Connect yet: its own case type is checked.
                if (system != null && !adapter.CheckForRegisteredCaseType(caseEntity, system))
                    throw new ConnectBusinessException("BE120006", system.Application);
                switch (action)
                {
                    case Action.Delete:
                        return adapter.DeleteCase(caseEntity);
                    case Action.Audit:
                        return adapter.WriteAudit(caseEntity);
                    case Action.Update:
                        return adapter.ProcessCase(caseEntity, false);
                    default:
                        return adapter.ProcessCase(caseEntity, true);
                }
            });
        }

        public List<DocumentDto> ProcessDocuments(List<DocumentDto> documents, string caseIdentifier, Action action, SystemDto system)
        {
            var adapter = NewAdapter();
            return Run(adapter, () =>
            {
                CheckCase(adapter, caseIdentifier, system);
                switch (action)
                {
                    case Action.Delete:
                        return Each(documents, adapter.DeleteCaseDocument);
                    case Action.Audit:
                    case Action.DocumentAudit:
                        return Each(documents, adapter.WriteAudit);
                    case Action.DocumentCheckIn:
                        return Each(documents, adapter.CheckInDocument);
                    case Action.DocumentCheckOut:
                        return Each(documents, adapter.CheckOutDocument);
                    case Action.DocumentUnlink:
                        return Each(documents, d => { adapter.UnlinkDocument(d); return d; });
                    default:
                        return adapter.ProcessDocuments(documents, caseIdentifier);
                }
            });
        }

        public List<CaseDecisionDto> ProcessCaseDecisions(List<CaseDecisionDto> caseDecisions, string caseIdentifier, Action action, SystemDto system)
        {
            var adapter = NewAdapter();
            return Run(adapter, () =>
            {
                CheckCase(adapter, caseIdentifier, system);
                if (action == Action.Delete || action == Action.DocumentUnlink)
                    return adapter.UnlinkCaseDocuments(caseDecisions);
                return adapter.ProcessCaseDecisions(caseDecisions, caseIdentifier);
            });
        }

        private static void CheckCase(ConnectProcessAdapter adapter, string caseIdentifier, SystemDto system)
        {
            if (system != null && !adapter.CheckForRegisteredCaseType(caseIdentifier, system))
                throw new ConnectBusinessException("BE120006", system.Application);
        }

        private static List<T> Each<T>(List<T> items, Func<T, T> process)
        {
            var result = new List<T>();
            if (items != null)
                foreach (var item in items)
                    result.Add(process(item));
            return result;
        }

        private T Run<T>(ConnectProcessAdapter adapter, Func<T> request)
        {
            try
            {
                return request();
            }
            catch (System.Exception ex)
            {
                logger.Error("The Connect request failed; its steps are undone.", ex);
                adapter.RollBack();
                throw;
            }
        }
    }
}
