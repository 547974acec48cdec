/*
 * Defines a WCF service contract: HandleEvent takes an ItemEventData and returns a bool, and
 * ReturnCredentials returns a ConnectCredentials. The interface-level known type lets a
 * LinkUnlinkItemEventData travel wherever the contract declares ItemEventData.
 */
using System.ServiceModel;
using VelviVia.Entities;

namespace VelviVia.Events.Interface
{
    [ServiceContract]
    [ServiceKnownType(typeof(LinkUnlinkItemEventData))]
    public interface IEventHandler
    {

        /// <summary>
        /// The serializer accepts each listed type in place of a declared base type in this call's
        /// data; any other derived type is rejected.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(Document))]
        [ServiceKnownType(typeof(Company))]
        [ServiceKnownType(typeof(Case))]
        [ServiceKnownType(typeof(CaseType))]
        [ServiceKnownType(typeof(Entities.Government.Citizen))]
        [ServiceKnownType(typeof(Folder))]
        [ServiceKnownType(typeof(Person))]
        [ServiceKnownType(typeof(File))]
        [ServiceKnownType(typeof(Entities.Government.CompanyNHR))]
        [ServiceKnownType(typeof(Topic))]
        [ServiceKnownType(typeof(Meeting))]
        [ServiceKnownType(typeof(Entities.Government.BAGObject))]
        [ServiceKnownType(typeof(CaseDocument))]
        bool HandleEvent(ItemEventData oItemEventData);

        [OperationContract]
        ConnectCredentials ReturnCredentials();
        
    }

}
