/*
 * Declares the WCF service contract for the StUF ZKN 0310 namespace: five operations, each bound
 * to its own SOAP action and each answering with a Bv03Response. Three take a case wrapper
 * (ZAKLk01RequestWrapper) and two take a document wrapper (EDCLk01RequestWrapper).
 * OntvangAsynchroon_zsdms implements all five.
 */
using System;

using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZDS.v0120;
using System.ServiceModel;

using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.StUFZKN.Common;

using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.StUFZKN.StUFValidator;

using Dorneno.Integrations.StUFZKN.Messages;

using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public interface IOntvangAsynchroon_zsdms
    {
        /// <summary>
        /// WCF picks the method whose Action matches the SOAP action header of the incoming
        /// message. ReplyAction "*" leaves the reply without a fixed action.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/actualiseerZaakstatus_Lk01", ReplyAction = "*")]
        Bv03Response actualiseerZaakstatus_Lk01(ZAKLk01RequestWrapper zakLk01Request);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/creeerZaak_Lk01", ReplyAction = "*")]
        Bv03Response creeerZaak_Lk01(ZAKLk01RequestWrapper zakLk01Request);
        
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/updateZaak_Lk01", ReplyAction = "*")]
        Bv03Response updateZaak_Lk01(ZAKLk01RequestWrapper zakLk01Request);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/voegZaakdocumentToe_Lk01", ReplyAction = "*")]
        Bv03Response voegZaakdocumentToe_Lk01(EDCLk01RequestWrapper edcLk01Request);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/maakZaakdocument_Lk01", ReplyAction = "*")]
        Bv03Response maakZaakdocument_Lk01(EDCLk01RequestWrapper edcLk01Request);
    }
}
