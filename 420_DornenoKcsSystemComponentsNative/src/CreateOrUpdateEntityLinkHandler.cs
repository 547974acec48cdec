/*
 * Creates and deletes EntityLink records on request and replies with the outcome. For each link,
 * CreateOrUpdateEntityLinkItem either saves the source and target EntityLinkDetail rows through
 * SaveEntityLinkDetail and then the link that joins their ids, or deletes an existing link by id.
 * All of this goes through one native-store session. When AddToCase is set, it then sends a
 * request to the documents coordinator queue pairing a contact history with case ids. The reply
 * carries the caller's session, message, user and culture and is sent only when the request did
 * not come through another handler.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SystemComponents.Native
{
    public sealed class CreateOrUpdateEntityLinkHandler : IHandleMessages<CreateOrUpdateEntityLinkRequest>
    {
        private readonly IBus _bus;
        readonly ILog _logger = LogManager.GetLogger(typeof(CreateOrUpdateEntityLinkHandler));

        public CreateOrUpdateEntityLinkHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(CreateOrUpdateEntityLinkRequest requestMessage)
        {
            try
            {
                // A null request ends the call with no reply.
                if (requestMessage == null)
                {
                    return;
                }

                var response = new CreateOrUpdateEntityLinkResponse() {
                    ActionResult = CreateOrUpdateEntityLinkItem(requestMessage)
                };

                // Copying the request's identifiers onto the response lets the requester match the
                // reply to its request.
                response.SessionId = requestMessage.SessionId;
                response.MessageId = requestMessage.MessageId;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                response.Handler = GetType().FullName;

                // Requests with FromHandler set get no reply, though their links have still been
                // processed above.
                if (string.IsNullOrEmpty(requestMessage.FromHandler)) //It was not a Request from HandlerProxy then send feedback as well
                {
                    await AldevikBus.Reply(_bus, response);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Save EntityLinkDetail
        /// </summary>
        private string SaveEntityLinkDetail(EntityLinkDetailDto entityLinkDetailDto, Core.Interfaces.Repository.IPersistenceManager persistenceManager)
        {
            string finalId;

            // Looks up an existing detail by ObjectId, ObjectSource and ObjectContentType
            // together, so saving the same object twice reuses one row; if several rows match, the
            // first in the result list is used.
            IQuery q1 = persistenceManager.Session.CreateQuery("select eld from Dorneno.Kcs.Core.Entities.EntityLinkDetail eld where eld.ObjectId =:ObjectId and eld.ObjectSource =:ObjectSource and eld.ObjectContentType =:ObjectContentType");
            q1.SetTimeout(-1);
            q1.SetParameter("ObjectId", entityLinkDetailDto.ObjectId);
            q1.SetParameter("ObjectSource", entityLinkDetailDto.ObjectSource);
            q1.SetParameter("ObjectContentType", entityLinkDetailDto.ObjectContentType);
            var objectLinkDetails = q1.List<EntityLinkDetail>();
            EntityLinkDetail objectLinkDetail;
            if (objectLinkDetails != null && objectLinkDetails.Count > 0)
            {
                objectLinkDetail = objectLinkDetails[0];
            }
            else
            {
                objectLinkDetail = EntityLinkDetail.FromDto(entityLinkDetailDto);
            }
            // ObjectData is reserialized from the DTO's ObjectItem on every call, so an existing
            // detail has its stored data replaced, just as a new one gets it.
            objectLinkDetail.ObjectData = ObjectSerializer.SerializeToString(entityLinkDetailDto.ObjectItem);
            persistenceManager.Save(objectLinkDetail);
            // The Id is read after Save, and the caller uses it as the link's SourceId or
            // TargetId.
            finalId = objectLinkDetail.Id;

            return finalId;
        }

        /// <summary>
        /// Returns Success when the loop finishes without an exception, including when
        /// EntityLinkDtoList is null or empty, and Error when anything throws, with the exception
        /// logged. Each DTO is handled by its target's IsMarked flag and its own Id: marked with no
        /// Id creates, and unmarked with an Id deletes. Any other combination, or a null DTO or
        /// target, is ignored.
        /// </summary>
        public ActionResult CreateOrUpdateEntityLinkItem(CreateOrUpdateEntityLinkRequest requestMessage)
        {
            var actionResult = ActionResult.Error;

            try
            {
                if (requestMessage.EntityLinkDtoList != null && requestMessage.EntityLinkDtoList.Count > 0)
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (Core.Interfaces.Repository.IPersistenceManager linksPm = pm.NativePersistenceManager())
                        {
                            foreach (var entityLinkDto in requestMessage.EntityLinkDtoList)
                            {
                                // Only the target's mark decides creation; the source detail is
                                // saved too, whatever its own IsMarked value.
                                if (entityLinkDto != null && entityLinkDto.TargetObject != null && entityLinkDto.TargetObject.IsMarked     && string.IsNullOrEmpty(entityLinkDto.Id))//Create
                                {
                                    //Save EntityLinkDetail
                                    var finalSourceId = SaveEntityLinkDetail(entityLinkDto.SourceObject, linksPm);
                                    var finalTargetId = SaveEntityLinkDetail(entityLinkDto.TargetObject, linksPm);

                                    //EntityLink 
                                    var entityLink = EntityLink.FromDto(entityLinkDto);
                                    entityLink.SourceId = finalSourceId;
                                    entityLink.TargetId = finalTargetId;

                                    // With SourceEntity and TargetEntity cleared, the link refers
                                    // to its endpoints only through the two Ids set just above.
                                    entityLink.TargetEntity = null;
                                    entityLink.SourceEntity = null;
                                    entityLink.LastChangedDate = DateTime.Now;
                                    linksPm.Save(entityLink);
                                }
                                else if (entityLinkDto != null && entityLinkDto.TargetObject !=null && !entityLinkDto.TargetObject.IsMarked && !string.IsNullOrEmpty(entityLinkDto.Id))//Delete
                                {
                                    // Only the EntityLink row is deleted here; the
                                    // EntityLinkDetail rows it pointed to stay in place.
                                    var query = "delete from Dorneno.Kcs.Core.Entities.EntityLink el where el.Id =:Id ";
                                    IQuery q = linksPm.Session.CreateQuery(query);
                                    q.SetTimeout(-1);
                                    q.SetParameter("Id", entityLinkDto.Id);
                                    q.ExecuteUpdate();
                                }
                            }
                        }
                    }
                }
                // Reached only if nothing above threw, so an exception on any link leaves the
                // result as Error even when earlier links in the list were already processed.
                actionResult = ActionResult.Success;

                if (requestMessage.AddToCase)
                {
                    // This call is waited on; any failure is only logged inside
                    // SendAddDocumentAsContactHistory and does not change the result.
                    SendAddDocumentAsContactHistory(requestMessage).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return actionResult;
        }

        /// <summary>
        /// Collects as case ids the ObjectIds of every target whose ObjectSource is
        /// Dorneno.Kcs.Cases.InProces. It takes as the contact history id the first source ObjectId
        /// whose ObjectSource is Dorneno.Kcs.ContactHistory.Cdr. Example: links from contact
        /// history X to cases A and B produce ContactHistoryId X with CaseIdList [A, B]. With no
        /// case target or no contact history source, nothing is sent.
        /// </summary>
        private async Task SendAddDocumentAsContactHistory(CreateOrUpdateEntityLinkRequest message)
        {
            try
            {
                List<string> caseIds = new List<string>(message.EntityLinkDtoList
                    .Where(x=> x.TargetObject.ObjectSource == "Dorneno.Kcs.Cases.InProces")
                    .Select(x => x.TargetObject.ObjectId));
                var contactHistoryId = message.EntityLinkDtoList.Where(x => x.SourceObject.ObjectSource == "Dorneno.Kcs.ContactHistory.Cdr")
                                                                .Select(x => x.SourceObject.ObjectId).FirstOrDefault();

                if (caseIds.Any() && !string.IsNullOrEmpty(contactHistoryId))
                {
                    var request = new AddDocumentAsContactHistoryRequest()
                    {
                        Handler = this.GetType().FullName,
                        UserId = message.UserId,
                        SessionId = message.SessionId,
                        MessageId = message.MessageId,
                        ContactHistoryId = contactHistoryId,
                        CaseIdList = caseIds,
                    };

                    // Sent to the documents coordinator queue rather than as a reply, with this
                    // handler's name in Handler and the original session, message and user ids.
                    await AldevikBus.Send(_bus, ComponentQueueName.DOCUMENTS_COORDINATOR, request);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
