/*
 * Holds the values of one OLO processing pass: the incoming StUF-LVO request and its request type,
 * a unique id, the case, a base request entity, document and customer lists, and system data.
 * Every property is virtual and settable, so subclasses can override it.
 */
using Dorneno.Integrations.Base.Dtos;
using System.Collections.Generic;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using Dorneno.Integrations.StUFLVO.StUFEntities;

namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    /// <summary>
    /// Input Values for OLO Processor
    /// </summary>
    public class OLOProcessorState
    {
        public virtual StufLvoRequest RequestMessage { get; set; }

        public virtual string UniqueId { get; set; }

        public virtual CaseDto Case { get; set; }

        public virtual BaseStUfLvoRequestEntity BaseStUfLvoRequestEntity { get; set; }

        public virtual List<DocumentDto> Documents { get; set; }

        public virtual List<CustomerDto> Customers { get; set; }

        public virtual SystemDto System { get; set; }

        public virtual RequestType RequestType { get; set; }
    }
}
