/*
 * Provides a typed client for a remote entity service. Each operation method passes its arguments
 * unchanged to the channel that ClientBase builds from the endpoint configuration or binding given
 * to the constructor, and returns the reply as it comes back. No method checks arguments, catches
 * exceptions or keeps state of its own, so the only state shared between calls is the one
 * inherited channel that every call on an instance goes through. Every operation except GetToken
 * takes a token string, and the client never stores it, so it travels with each request. The ref
 * form of UploadFile is the one method with logic: it packs its arguments into a FileMessage,
 * sends that through the message form of UploadFile, and writes the reply's fields back into the
 * caller's variables.
 */
#pragma warning disable 1591

namespace Dorneno.Integrations.VelviVia.Proxy {
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class BasicHttpEntityServiceClient : global::System.ServiceModel.ClientBase<global::Dorneno.Integrations.VelviVia.Proxy.IBasicHttpEntityService>, global::Dorneno.Integrations.VelviVia.Proxy.IBasicHttpEntityService {
        
        /// <remarks/>
        public BasicHttpEntityServiceClient() {
        }
        
        /// <remarks/>
        public BasicHttpEntityServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public BasicHttpEntityServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public BasicHttpEntityServiceClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public BasicHttpEntityServiceClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        public bool LinkEntityWithRelationType(global::VelviVia.Entities.Entity oEntity1, global::VelviVia.Entities.Entity oEntity2, global::VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            // Reaches the service through ClientBase.Channel, which opens the channel on first
            // use. As with every forwarder here, a communication or service error reaches the
            // caller as an exception, and once the channel has faulted the same client instance
            // cannot carry further calls. The bool reply is returned unchanged, and false is not
            // turned into an exception.
            return base.Channel.LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType, sToken);
        }
        
        /// <remarks/>
        public bool UnlinkEntityWithRelationType(global::VelviVia.Entities.Entity oEntity1, global::VelviVia.Entities.Entity oEntity2, global::VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            // Takes the same four arguments in the same order as LinkEntityWithRelationType.
            // Nothing here reorders them, so swapping oEntity1 and oEntity2 between the link and
            // unlink calls sends a different request.
            return base.Channel.UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType, sToken);
        }
        
        /// <remarks/>
        public bool LinkEntityViaRelatedEntity(global::VelviVia.Entities.Entity oEntity, global::VelviVia.Entities.Entity oContactEntity, global::VelviVia.Entities.Entity oAddressEntity, string sToken) {
            // Sends three entities and a token. Nothing here checks oContactEntity or
            // oAddressEntity for null, so whether either may be left out is decided by the service
            // alone.
            return base.Channel.LinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity, sToken);
        }
        
        /// <remarks/>
        public bool UnlinkEntityViaRelatedEntity(global::VelviVia.Entities.Entity oEntity, global::VelviVia.Entities.Entity oContactEntity, global::VelviVia.Entities.Entity oAddressEntity, string sToken) {
            // Counterpart of LinkEntityViaRelatedEntity with the same parameter layout; the
            // entities reach the service in exactly the positions the caller uses.
            return base.Channel.UnlinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationType(global::VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, global::VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            // Names the related entity with the string sRelEntity, while the next method takes an
            // Entity object for it. Both return the service's Entity array as is, and a null reply
            // is not replaced by an empty array.
            return base.Channel.GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationType(global::VelviVia.Entities.Entity oEntity, global::VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, global::VelviVia.Entities.EntityRelationType enumEntityRelType, string sToken) {
            // Has the same reply shape as GetLinkedEntitiesWithRelationType; only the type of the
            // related-entity argument differs in the request.
            return base.Channel.GetLinkedRelEntitiesWithRelationType(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.MailingCode GetMailingCode(string sIdentifier, string sToken) {
            // Takes a single identifier and the token; the MailingCode reply is returned without
            // any lookup in a local cache, so each call is a round trip.
            return base.Channel.GetMailingCode(sIdentifier, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Meeting GetMeeting(string sIdentifier, string sToken) {
            // First of a four-method pattern that repeats below for several entity types. The
            // pattern is a lookup by identifier, the same lookup scoped to one collection, a batch
            // lookup taking an identifier array and a collection identifier array, and a filtered
            // query over one collection.
            return base.Channel.GetMeeting(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            // Adds sCollectionIdentifier to the single lookup. The collection is part of the
            // request and is not looked up or validated here.
            return base.Channel.GetMeetingFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            // Neither array is checked here for null or for matching length. Both go to the
            // service as given, and the reply array is returned in whatever order the service
            // sends.
            return base.Channel.GetMeetings(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            // Serializes the Filter with the request exactly as passed. A null filter is not
            // swapped for a default here.
            return base.Channel.GetMeetingsFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Topic GetTopic(string sIdentifier, string sToken) {
            // Topic version of the single-identifier lookup, following the same four-method
            // pattern as the Meeting calls above.
            return base.Channel.GetTopic(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetTopicFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            // Batch Topic lookup; the same rule as GetMeetings holds, with no array checks on this
            // side.
            return base.Channel.GetTopics(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Topic[] GetTopicsFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            // Filtered Topic query over one collection; the filter passes through untouched.
            return base.Channel.GetTopicsFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithFilter(global::VelviVia.Entities.Entity oEntity, global::VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, global::VelviVia.Filters.Filter oFilter, string sToken) {
            // Filter-based counterpart of GetLinkedRelEntitiesWithRelationType. Both oFilter and
            // the related entity object travel in the request unchanged.
            return base.Channel.GetLinkedRelEntitiesWithFilter(oEntity, oRelEntity, sCollectionIdentifier, oFilter, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedEntitiesWithFilter(global::VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, global::VelviVia.Filters.Filter oFilter, string sToken) {
            // The four GetLinked...Filter methods differ in two ways: whether the related entity
            // is a string or an Entity, and whether a relation type is sent. This one uses the
            // string form and sends no relation type.
            return base.Channel.GetLinkedEntitiesWithFilter(oEntity, sRelEntity, sCollectionIdentifier, oFilter, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationTypeFilter(global::VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, global::VelviVia.Entities.EntityRelationType enumEntityRelType, global::VelviVia.Filters.Filter oFilter, string sToken) {
            // Sends both a relation type and a filter, with the related entity named by string. It
            // has the widest argument list of the string-based link queries.
            return base.Channel.GetLinkedEntitiesWithRelationTypeFilter(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(global::VelviVia.Entities.Entity oEntity, global::VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, global::VelviVia.Entities.EntityRelationType enumEntityRelType, global::VelviVia.Filters.Filter oFilter, string sToken) {
            // Object-based form of the previous method; all six arguments go to the channel in
            // declaration order.
            return base.Channel.GetLinkedRelEntitiesWithRelationTypeFilter(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Task GetTask(string sIdentifier, string sCollectionIdentifier, global::VelviVia.Entities.Entity oParentEntity, string sToken) {
            // Unlike the other single lookups, it sends a parent entity alongside the identifier
            // and collection identifier, so all three form part of the request.
            return base.Channel.GetTask(sIdentifier, sCollectionIdentifier, oParentEntity, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetTasksByCategory(global::VelviVia.Entities.TaskCategory eTaskCategory, string sUserName, global::VelviVia.Filters.Filter filter, string sToken) {
            // Returns base Entity objects rather than Task. A caller that needs Task members must
            // cast each element, and the cast throws at run time for any element that is not a
            // Task.
            return base.Channel.GetTasksByCategory(eTaskCategory, sUserName, filter, sToken);
        }
        
        /// <remarks/>
        public bool UploadFileByStream(byte[] baFileData, global::VelviVia.Entities.File oFileEntity, string sToken) {
            // The whole file content goes in one byte array, so it is held in memory and sent in a
            // single request. UploadFilePart and the stream-based UploadFile are the other upload
            // paths on this client.
            return base.Channel.UploadFileByStream(baFileData, oFileEntity, sToken);
        }
        
        /// <remarks/>
        public string GetCollections(string sToken) {
            // Returns a single string rather than a list, and any parsing of it is left to the
            // caller.
            return base.Channel.GetCollections(sToken);
        }
        
        /// <remarks/>
        public bool LinkEntityWithRole(global::VelviVia.Entities.Entity ent1, global::VelviVia.Entities.Entity ent2, global::VelviVia.Entities.EntityRelationType enumEntityRelation, global::VelviVia.Entities.Role oRole, string sToken) {
            // Works like LinkEntityWithRelationType but also sends a Role. UnlinkRole further down
            // takes the same five arguments in the same order.
            return base.Channel.LinkEntityWithRole(ent1, ent2, enumEntityRelation, oRole, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Role GetRole(global::VelviVia.Entities.Entity oMainItem, global::VelviVia.Entities.Entity oLinkedItem, string sToken) {
            // Looks a role up by the pair of entities only, without a relation type or collection.
            return base.Channel.GetRole(oMainItem, oLinkedItem, sToken);
        }
        
        /// <remarks/>
        public string[] GetPossibleRoles(string sToken) {
            // Takes only the token. The role names come back as a string array that this client
            // does not cache, so repeated calls each reach the service.
            return base.Channel.GetPossibleRoles(sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.CaseDocument GetCaseDocument(string sIdentifier, string sToken) {
            // CaseDocument version of the single-identifier lookup in the four-method pattern.
            return base.Channel.GetCaseDocument(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCaseDocumentFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            // Batch CaseDocument lookup; no array checks happen on this side.
            return base.Channel.GetCaseDocuments(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            // Filtered CaseDocument query; the filter is sent as passed.
            return base.Channel.GetCaseDocumentsFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public bool UnlinkRole(global::VelviVia.Entities.Entity ent1, global::VelviVia.Entities.Entity ent2, global::VelviVia.Entities.EntityRelationType enumEntityRelation, global::VelviVia.Entities.Role oRole, string sToken) {
            // Matches LinkEntityWithRole argument for argument, so the same entities, relation and
            // role sent to link must be sent here to refer to the same link.
            return base.Channel.UnlinkRole(ent1, ent2, enumEntityRelation, oRole, sToken);
        }

        /// <remarks/>
        public string[] GetExternalIdentifierTypes(string sToken) {
            // Another token-only call whose string array reply is returned uncached.
            return base.Channel.GetExternalIdentifierTypes(sToken);
        }
        
        /// <remarks/>
        public global::System.Collections.Generic.Dictionary<global::VelviVia.Entities.Entity, global::VelviVia.Entities.File[]> GetLinkedFiles(global::VelviVia.Entities.Entity oEntity, string sCollectionIdentifier, string sToken) {
            // Keys in the returned dictionary are Entity objects, so looking up a value with the
            // caller's own oEntity depends on how Entity defines equality. Enumerating the
            // key/value pairs avoids depending on that.
            return base.Channel.GetLinkedFiles(oEntity, sCollectionIdentifier, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Person GetPerson(string sIdentifier, string sToken) {
            // Person version of the single-identifier lookup.
            return base.Channel.GetPerson(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetPersonFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            // Batch Person lookup, with the same pass-through of both arrays as GetMeetings.
            return base.Channel.GetPersons(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Person[] GetPersonsFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            // Filtered Person query over one collection.
            return base.Channel.GetPersonsFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.File GetFile(string sIdentifier, string sToken) {
            // Has no sibling that takes only a collection identifier. GetFileFromCollection below
            // instead needs the parent identifier, the parent collection and the parent entity
            // type.
            return base.Channel.GetFile(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::System.IO.Stream DownloadAsPDF(global::VelviVia.Entities.File ent, string sToken) {
            // The returned Stream comes straight from the channel and is neither read nor disposed
            // here, so the caller owns it and must dispose it.
            return base.Channel.DownloadAsPDF(ent, sToken);
        }
        
        /// <remarks/>
        public global::System.IO.Stream DownloadFile(global::VelviVia.Entities.File ent, string sToken) {
            // Follows the same ownership rule as DownloadAsPDF: the caller must read and dispose
            // the stream.
            return base.Channel.DownloadFile(ent, sToken);
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Dorneno.Integrations.VelviVia.Proxy.FileMessage UploadFile(global::Dorneno.Integrations.VelviVia.Proxy.FileMessage request) {
            // Message form of UploadFile, which sends and receives the FileMessage whole. The ref
            // overload below is built on this method, so a change here affects both upload paths.
            // The EditorBrowsable Advanced attribute only hides it from default completion lists
            // and does not stop anyone from calling it.
            return base.Channel.UploadFile(request);
        }
        
        /// <remarks/>
        public void UploadFile(ref global::VelviVia.Entities.File FileEntity, ref string Token, ref bool Uploaded, ref global::System.IO.Stream FileData) {
            // Creates a new FileMessage for each call, so no request object is shared between
            // uploads on the same client.
            global::Dorneno.Integrations.VelviVia.Proxy.FileMessage inValue = new global::Dorneno.Integrations.VelviVia.Proxy.FileMessage();
            inValue.FileEntity = FileEntity;
            inValue.Token = Token;
            inValue.Uploaded = Uploaded;
            // Hands over the stream as it is; this method neither reads, rewinds nor closes it.
            inValue.FileData = FileData;
            // The cast routes the call through the interface, which this class implements with the
            // public UploadFile(FileMessage) above. The request therefore reaches base.Channel by
            // the same path as every other operation.
            global::Dorneno.Integrations.VelviVia.Proxy.FileMessage retVal = ((global::Dorneno.Integrations.VelviVia.Proxy.IBasicHttpEntityService)(this)).UploadFile(inValue);
            // Each field of the reply overwrites the caller's variable, including Token and
            // FileData. A caller that still needs the values it sent must keep its own copies
            // before making the call.
            FileEntity = retVal.FileEntity;
            Token = retVal.Token;
            Uploaded = retVal.Uploaded;
            // After this assignment FileData refers to the stream that came back in the reply. The
            // stream that was passed in is not disposed here, so the caller stays responsible for
            // both.
            FileData = retVal.FileData;
        }
        
        /// <remarks/>
        public global::System.IO.Stream DownloadFileVersion(string sIdentifier, global::VelviVia.Entities.FileVersion version, string sToken) {
            // Identifies the file by its identifier string plus a FileVersion, while
            // DownloadFileVersionByEntity takes the File entity instead. The returned stream is
            // again the caller's to dispose.
            return base.Channel.DownloadFileVersion(sIdentifier, version, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.File UpdateFile(global::VelviVia.Entities.File ent, string sToken) {
            // The reply is a separate File object and the passed-in ent is not updated by this
            // method, so any values set by the service show up only on the returned entity.
            return base.Channel.UpdateFile(ent, sToken);
        }
        
        /// <remarks/>
        public bool DeleteFile(global::VelviVia.Entities.File ent, string sToken) {
            // The outcome is reported only through the bool reply, and false raises no exception
            // here.
            return base.Channel.DeleteFile(ent, sToken);
        }
        
        /// <remarks/>
        public bool ConvertToPDF(string sIdentifier, string sToken) {
            // Sends only an identifier and the token; any resulting PDF is fetched separately, for
            // example through DownloadAsPDF.
            return base.Channel.ConvertToPDF(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType, string sToken) {
            // Locates the file through its parent, given as identifier, collection and entity-type
            // strings, and sends all four strings as given.
            return base.Channel.GetFileFromCollection(sIdentifier, sParentIdentifier, sParentCollectionIdentifier, sParentEntityType, sToken);
        }
        
        /// <remarks/>
        public global::System.IO.Stream DownloadFileVersionByEntity(global::VelviVia.Entities.File ent, global::VelviVia.Entities.FileVersion version, string sToken) {
            // Entity-based sibling of DownloadFileVersion; it returns a stream with the same
            // ownership rule.
            return base.Channel.DownloadFileVersionByEntity(ent, version, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedEntities(global::VelviVia.Entities.Entity entity, string sRelEntity, string sCollectionIdentifier, string sToken) {
            // Simplest of the linked-entity queries, with no relation type and no filter.
            return base.Channel.GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] GetLinkedRelEntities(global::VelviVia.Entities.Entity entity, global::VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, string sToken) {
            // Object-based form of GetLinkedEntities, where the related entity is an Entity
            // instead of a string.
            return base.Channel.GetLinkedRelEntities(entity, oRelEntity, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity Insert(global::VelviVia.Entities.Entity ent, string sToken) {
            // The inserted entity comes back as the reply and the argument object is not updated,
            // so values assigned by the service are visible only on the returned Entity.
            return base.Channel.Insert(ent, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.File InsertFile(global::VelviVia.Entities.File ent, string sToken) {
            // File-specific insert; the same rule holds that only the returned File carries what
            // the service sent back.
            return base.Channel.InsertFile(ent, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity Update(global::VelviVia.Entities.Entity ent, string sToken) {
            // Follows the same return rule as Insert: keep the returned Entity rather than the one
            // passed in.
            return base.Channel.Update(ent, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] UpdateEntities(global::VelviVia.Entities.Entity[] entities, string sToken) {
            // Sends the whole array in one request and receives one array back. Nothing here
            // matches reply elements to input elements.
            return base.Channel.UpdateEntities(entities, sToken);
        }
        
        /// <remarks/>
        public bool Delete(global::VelviVia.Entities.Entity ent, string sToken) {
            // Single-entity delete whose bool reply is returned unchanged.
            return base.Channel.Delete(ent, sToken);
        }
        
        /// <remarks/>
        public bool LinkEntity(global::VelviVia.Entities.Entity ent1, global::VelviVia.Entities.Entity ent2, string sToken) {
            // Plain link between two entities, with no relation type or role.
            return base.Channel.LinkEntity(ent1, ent2, sToken);
        }
        
        /// <remarks/>
        public bool UnlinkEntity(global::VelviVia.Entities.Entity ent1, global::VelviVia.Entities.Entity ent2, string sToken) {
            return base.Channel.UnlinkEntity(ent1, ent2, sToken);
        }
        
        /// <remarks/>
        public bool LinkEntities(global::VelviVia.Entities.Entity ent, global::VelviVia.Entities.Entity[] entities, string sToken) {
            // A single bool covers the whole batch, so a false reply cannot show which of the
            // entities failed to link.
            return base.Channel.LinkEntities(ent, entities, sToken);
        }
        
        /// <remarks/>
        public bool UnlinkEntities(global::VelviVia.Entities.Entity ent, global::VelviVia.Entities.Entity[] entities, string sToken) {
            // Batch unlink with the same single-bool reply as LinkEntities.
            return base.Channel.UnlinkEntities(ent, entities, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity[] InsertEntities(global::VelviVia.Entities.Entity[] entities, string sToken) {
            // Batch insert in a single request; the returned array is the only place where
            // service-assigned values appear.
            return base.Channel.InsertEntities(entities, sToken);
        }
        
        /// <remarks/>
        public bool DeleteEntities(global::VelviVia.Entities.Entity[] entities, string sToken) {
            // A single bool reports on all the entities in the batch.
            return base.Channel.DeleteEntities(entities, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity CheckIn(global::VelviVia.Entities.Entity ent, string sToken) {
            // Takes and returns a whole Entity. This client keeps no record of checked-out
            // entities, so the caller has to pair CheckIn with CheckOut.
            return base.Channel.CheckIn(ent, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Entity CheckOut(global::VelviVia.Entities.Entity ent, string sToken) {
            return base.Channel.CheckOut(ent, sToken);
        }

        /// <remarks/>
        public string GetToken(string sSystemId, string sSystemPwd) {
            // The only operation without a token parameter. The returned string is not stored on
            // this client, so a caller that uses it as sToken must pass it into each later call.
            return base.Channel.GetToken(sSystemId, sSystemPwd);
        }
        
        /// <remarks/>
        public global::System.Data.DataTable GetCollectionIdentifiers(string sEntityType, string sToken) {
            // Returns a DataTable whose columns are defined by the service, not by this client.
            return base.Channel.GetCollectionIdentifiers(sEntityType, sToken);
        }
        
        /// <remarks/>
        public global::System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(global::VelviVia.Entities.Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues, string sToken) {
            // Keys and values are both strings. sStartsWith and lstUpperLevelValues are sent as
            // given, and no default is filled in for null.
            return base.Channel.GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Document GetDocument(string sIdentifier, string sToken) {
            // Document version of the single-identifier lookup.
            return base.Channel.GetDocument(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            // Batch Document lookup, with both arrays passed through unchecked.
            return base.Channel.GetDocuments(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetDocumentsFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Government.BAGObject GetBAGObject(string sIdentifier, string sToken) {
            // BAGObject version of the single-identifier lookup, with its entity type taken from
            // the Government namespace.
            return base.Channel.GetBAGObject(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetBAGObjectFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetBAGObjects(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            // Spelled Bag instead of BAG, matching the channel member it forwards to. Because the
            // class implements the interface implicitly, renaming this method alone would leave
            // that interface member unimplemented.
            return base.Channel.GetBagObjectsFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Company GetCompany(string sIdentifier, string sToken) {
            // Company version of the single-identifier lookup.
            return base.Channel.GetCompany(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCompanyFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCompanies(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCompaniesFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Government.CompanyNHR GetCompanyNHR(string sIdentifier, string sToken) {
            // CompanyNHR version of the single-identifier lookup, with its entity type taken from
            // the Government namespace.
            return base.Channel.GetCompanyNHR(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCompanyNHRFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCompanyNHRs(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCompanyNHRsFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Case GetCase(string sIdentifier, string sToken) {
            // Case version of the single-identifier lookup.
            return base.Channel.GetCase(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCaseFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCases(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Case[] GetCasesFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCasesFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.CaseType GetCaseType(string sIdentifier, string sToken) {
            // CaseType version of the single-identifier lookup.
            return base.Channel.GetCaseType(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCaseTypeFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCaseTypes(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCaseTypesFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public global::VelviVia.Entities.Government.Citizen GetCitizen(string sIdentifier, string sToken) {
            // Citizen version of the single-identifier lookup, from the Government namespace.
            return base.Channel.GetCitizen(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetCitizens(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetCitizensFromCollection(sCollectionIdentifier, filter, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Folder GetFolder(string sIdentifier, string sToken) {
            // Folder version of the single-identifier lookup, the last type that follows the
            // four-method pattern.
            return base.Channel.GetFolder(sIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier, string sToken) {
            return base.Channel.GetFolderFromCollection(sIdentifier, sCollectionIdentifier, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) {
            return base.Channel.GetFolders(saIdentifiers, saCollectionIdentifiers, sToken);
        }
        
        /// <remarks/>
        public global::VelviVia.Entities.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, global::VelviVia.Filters.Filter filter, string sToken) {
            return base.Channel.GetFoldersFromCollection(sCollectionIdentifier, filter, sToken);
        }

        /// <remarks/>
        public bool LogAudit(global::VelviVia.Entities.Entity ent, string sAuditMessage, string sToken) {
            // Sends the message text with the entity and returns the bool reply. The message is
            // not formatted or checked for length on this side.
            return base.Channel.LogAudit(ent, sAuditMessage, sToken);
        }
        
        /// <remarks/>
        public global::Dorneno.Integrations.VelviVia.Proxy.FilePart DownloadFilePart(global::VelviVia.Entities.File ent, string sPartDownloadToken, global::VelviVia.Entities.FileVersion fVersion, bool bAsPDF, string sToken) {
            // Returns a FilePart. The part token, version and bAsPDF travel with each request, and
            // this client keeps nothing between part calls, so the caller carries any part token
            // from one call to the next.
            return base.Channel.DownloadFilePart(ent, sPartDownloadToken, fVersion, bAsPDF, sToken);
        }
        
        /// <remarks/>
        public string UploadFilePart(byte[] baFileData, global::VelviVia.Entities.File oFileEntity, string sPartUploadToken, bool bEndUpload, string sToken) {
            // Each call sends one byte-array chunk. The string reply and the bEndUpload flag are
            // the only links between calls, and the caller handles both because this client stores
            // neither.
            return base.Channel.UploadFilePart(baFileData, oFileEntity, sPartUploadToken, bEndUpload, sToken);
        }
        
        /// <remarks/>
        public bool UpdateIdentifier(global::VelviVia.Entities.Entity ent, string sIdentifier, string sToken) {
            // Sends the entity and its new identifier together; the reply is only a bool, so the
            // caller's entity object is not updated by this call.
            return base.Channel.UpdateIdentifier(ent, sIdentifier, sToken);
        }
    }
}
#pragma warning restore 1591
