/*
 * Carries the template, document, case and address identifiers, the user name and the free-content
 * group for one document merge, with no logic of its own.
 */
namespace Dorneno.Integrations.StUFDCR.Handler
{
    using Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon;
    using System.Collections.Generic;

    public class MergeData
    {
        public string TemplateId { get; set; }

        public string DocumentId { get; set; }

        public string CaseId { get; set; }

        public List<string> AddressIds { get; set; }

        public string UserName { get; set; }

        public VrijeInhoudGroep DocumentGroup { get; set; }
    }
}
