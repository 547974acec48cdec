/*
 * Wraps a WCF entity-service client so callers can query and change entities, files, cases,
 * companies, citizens and links without handling connection state or login tokens themselves.
 * Every public operation reads the Service property, which rebuilds the client first if it is
 * missing or no longer usable. It then reads Token, which returns a login token from the ASP.NET
 * cache or fetches a new one from the service. On failure the operation logs the exception, aborts
 * the client and rethrows, so the next call starts from a fresh client. UploadFilePart is the only
 * operation that retries, with a retry count and pause read from environment settings.
 */
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.VelviVia.Proxy;
using log4net;
using Microsoft.ServiceBus;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using VelviVia.Entities;
using VelviVia.Filters;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web;
using System.Web.Caching;
using System.Threading;
using File = VelviVia.Entities.File;

namespace Dorneno.Integrations.VelviVia
{
    /// <summary>
    /// Each instance owns one client and one token-cache entry, and shares no state with other
    /// instances except the process-wide HttpRuntime.Cache.
    /// </summary>
    public class ConnectBasicHttpEntityService : IConnectEntityService
    {
        /// <summary>
        /// Replaced by InitEntityService whenever Reinitialize finds it null or in a state other
        /// than Opened or Created, so code should reach it through Service rather than this field.
        /// </summary>
        private BasicHttpEntityServiceClient entityServiceClient = null;
        /// <summary>
        /// Not readonly because UpdateUser swaps it, and the cached token is then dropped so the
        /// next request logs in as the new user.
        /// </summary>
        private string userName;
        private readonly string password;
        private readonly string url;
        private readonly bool isRelay;
        /// <summary>
        /// Used only for the debug log lines in Reinitialize; it does not decide whether the client
        /// is rebuilt.
        /// </summary>
        private DateTime lastRetrievalDate = DateTime.Now;
        /// <summary>
        /// The initializer value is always overwritten in the constructor with a per-instance key.
        /// </summary>
        private readonly string tokenCacheKey = "ConnectToken";
        private const string UPDATE = "Update";
        private const string INSERT = "Insert";

        /// <summary>
        /// One logger is shared by all instances.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnectBasicHttpEntityService));

        /// <summary>
        /// Builds the client right away, so a bad URL or binding setup surfaces here as a
        /// VelviViaBusinessException rather than on the first call.
        /// </summary>
        public ConnectBasicHttpEntityService(string userName, string password, string url, bool isRelay)
        {
            Logger.DebugFormat("Creating BasicHttpEntityService{0}.....", isRelay ? "[Realy]" : string.Empty);
            this.userName = userName;
            this.password = password;
            this.url = url;
            this.isRelay = isRelay;
            // A new GUID per instance keeps two service objects, even with the same user, from
            // reading or evicting each other's token in the shared cache.
            this.tokenCacheKey = string.Format("ConnectToken:{0}",Guid.NewGuid().ToString("N"));
            InitEntityService();
            Logger.Debug("Successfully created BasicHttpEntityService.");
        }

        /// <summary>
        /// Closes the client at finalization only when the StUF_ConnectCachedDisabled setting
        /// converts to true; otherwise the client is left as it is.
        /// </summary>
        ~ConnectBasicHttpEntityService()
        {
            if (Convert.ToBoolean(EnvironmentVariable.Get("StUF_ConnectCachedDisabled")) && entityServiceClient != null && entityServiceClient.State != CommunicationState.Closed)
            {
                entityServiceClient.Close();
                entityServiceClient = null;
            }
        }

        /// <summary>
        /// Every read runs Reinitialize first, so the returned client is either newly built or was
        /// in the Opened or Created state at the time of the check.
        /// </summary>
        private BasicHttpEntityServiceClient Service
        {
            get
            {
                Reinitialize();
                return entityServiceClient;
            }
        }

        /// <summary>
        /// Every read goes through GetConnectToken, so it may cost a GetToken round trip whenever
        /// the cached entry has expired or been removed.
        /// </summary>
        private string Token
        {
            get
            {
                return GetConnectToken();
            }
        }

        /// <summary>
        /// Reports validity by trying to obtain a token, either cached or newly fetched. Any
        /// exception is logged and turned into false instead of being thrown, so a caller only sees
        /// true or false.
        /// </summary>
        public bool IsValid()
        {
            bool result = false;
            try
            {
                Logger.Debug("Validating the creadential and connection details for the BasicHttpEntityService...");
                // A null or whitespace token counts as invalid as well as an exception does.
                if (!string.IsNullOrWhiteSpace(this.Token))
                {
                    Logger.Debug("Successfully generated the token. Provided connection and credentials details are valid.");
                    result = true;
                }
                else
                {
                    Logger.Debug("Failed to generated the token.");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e , e);
            }

            if(!result)
            {
                Logger.Error("Provided connection\\credentials details are not valid.");
            }
            return result;
        }

        /// <summary>
        /// Clears the token cached for this instance only. The client is kept, and the next Token
        /// read calls GetToken with the new user name and the unchanged password.
        /// </summary>
        public void UpdateUser(string userName)
        {
            this.userName = userName;
            HttpRuntime.Cache.Remove(this.tokenCacheKey);
        }

        /// <summary>
        /// This method sets the pattern every public operation below follows. The client and the
        /// token are read through the properties, the result of the service call is returned as
        /// given, and any exception is logged, the client aborted and the original exception
        /// rethrown.
        /// </summary>
        public bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType)
        {
            bool success = false;

            try
            {
                // Service is read as the call target before the Token argument is evaluated, and
                // the Token read can itself run Reinitialize and call the service for a new token.
                success = Service.UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType, Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                // Abort goes through the Service property, so Reinitialize runs first and may
                // replace the faulted client before Abort is called on the client it returns.
                Service.Abort();
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
            return success;
        }

        public string GetCollections()
        {
            string collections = null;
            try
            {
                collections = Service.GetCollections(this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return collections;
        }

        public bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole)
        {
            bool success = false;
            try
            {
                success = Service.LinkEntityWithRole(ent1, ent2, enumEntityRelation, oRole, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return success;
        }

        public Role GetRole(Entity oMainItem, Entity oLinkedItem)
        {
            Role role = null;
            try
            {
                role = Service.GetRole(oMainItem, oLinkedItem, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return role;
        }

        public string[] GetPossibleRoles()
        {
            string[] roles = null;
            try
            {
                roles = Service.GetPossibleRoles(this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return roles;
        }

        /// <summary>
        /// Passes the collection identifier on unchecked. GetLinkedEntities is the only method here
        /// that guards its identifier.
        /// </summary>
        public Dictionary<Entity, File[]> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier)
        {
            Dictionary<Entity, File[]> entityFiles = null;
            try
            {
                 entityFiles = Service.GetLinkedFiles(oEntity, sCollectionIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return entityFiles;
        }

        public File GetFile(string sIdentifier)
        {
            File file = null;
            try
            {
                file = Service.GetFile(sIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return file;
        }

        /// <summary>
        /// Hands back the stream the service call returned. This class neither reads nor closes it.
        /// </summary>
        public Stream DownloadFile(File ent)
        {
            Stream downloadedStream = null;
            try
            {
                downloadedStream = Service.DownloadFile(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return downloadedStream;
        }

        /// <summary>
        /// The token travels inside the message rather than as a separate argument.
        /// </summary>
        public FileMessage UploadFile(FileMessage request)
        {
            FileMessage response = null;
            try
            {
                // Writes the token onto the caller's request object, so the caller's instance
                // carries it after the call, even if the upload then fails.
                request.Token = this.Token;
                response = Service.UploadFile(request);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return response;
        }

        public File UpdateFile(File ent)
        {
            File updatedEntity = null;
            try
            {
                // Logging runs before the service call, so the entity is logged even when the
                // update then fails.
                MappingLogger.Log(ent, UPDATE);

                updatedEntity = Service.UpdateFile(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return updatedEntity;
        }

        public bool DeleteFile(File ent)
        {
            bool deleted = false;
            try
            {
                 deleted = Service.DeleteFile(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return deleted;
        }

        public File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType)
        {
            File file = null;
            try
            {
                file = Service.GetFileFromCollection(sIdentifier, sParentIdentifier, sParentCollectionIdentifier, sParentEntityType, Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return file;
        }

        public Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier)
        {
            Entity[] linkedEntity = null;
            try
            {
                // A null or whitespace collection identifier returns null with no service call and
                // no token request. Callers must handle null here both for this case and for
                // whatever the service itself returns.
                if (string.IsNullOrWhiteSpace(sCollectionIdentifier))
                {
                    Logger.Debug($"Aborting request to GetLinkedEntities as collection identifier for RelEntity : {sRelEntity} is NullOrWhiteSpace.");
                    return linkedEntity;
                }

                linkedEntity = Service.GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return linkedEntity;
        }

        public Entity Insert(Entity ent)
        {
            Entity insertedEnity = null;
            try
            {
                // Logged with the INSERT label before the call, in the same way Update and
                // UpdateFile use UPDATE.
                MappingLogger.Log(ent, INSERT);
                insertedEnity = Service.Insert(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return insertedEnity;
        }

        /// <summary>
        /// Follows the same log-then-call order as Insert, but for file entities.
        /// </summary>
        public File InsertFile(File ent)
        {
            File insertedEnity = null;
            try
            {
                MappingLogger.Log(ent, INSERT);

                insertedEnity = Service.InsertFile(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return insertedEnity;
        }

        public Entity Update(Entity ent)
        {
            Entity updatedEntity = null;
            try
            {
                MappingLogger.Log(ent, UPDATE);
                updatedEntity = Service.Update(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return updatedEntity;
        }

        public bool LinkEntity(Entity ent1, Entity ent2)
        {
            bool linked = false;
            try
            {
                linked = Service.LinkEntity(ent1, ent2, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return linked;
        }

        public bool UnlinkEntity(Entity ent1, Entity ent2)
        {
            bool unlinked = false;
            try
            {
                unlinked = Service.UnlinkEntity(ent1, ent2, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return unlinked;
        }

        /// <summary>
        /// Links one entity to each element of the array in a single service call; the array is
        /// passed on as given.
        /// </summary>
        public bool LinkEntities(Entity ent, Entity[] entities)
        {
            bool linked = false;
            try
            {
                linked = Service.LinkEntities(ent, entities, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return linked;
        }

        /// <summary>
        /// CheckIn and CheckOut hand the entity to the service and return the entity it sends back,
        /// with no state kept on this side.
        /// </summary>
        public Entity CheckIn(Entity ent)
        {
            Entity checkIndEntity = null;
            try
            {
                checkIndEntity = Service.CheckIn(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return checkIndEntity;
        }

        public Entity CheckOut(Entity ent)
        {
            Entity checkOutEntity = null;
            try
            {
                checkOutEntity = Service.CheckOut(ent, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return checkOutEntity;
        }

        public DataTable GetCollectionIdentifiers(string sEntityType)
        {
            DataTable dt = null;
            try
            {
                dt = Service.GetCollectionIdentifiers(sEntityType, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return dt;
        }

        /// <summary>
        /// Forwards the filter arguments (property name, starts-with text and upper-level values)
        /// unchanged, so filtering is done by the service.
        /// </summary>
        public Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues)
        {
            Dictionary<string, string> tableValues = null;
            try
            {
                 tableValues = Service.GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return tableValues;
        }

        public bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType)
        {
            bool success = false;
            try
            {
                success = Service.LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType, this.Token);
            }
            catch(Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return success;
        }

        public Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            Document document = null;
            try
            {
                document = Service.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return document;
        }

        public Connect.Entities.Government.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            Connect.Entities.Government.BAGObject bagObj = null;
            try
            {
                bagObj = Service.GetBAGObjectFromCollection(sIdentifier, sCollectionIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return bagObj;
        }

        public Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            Company comp = null;
            try
            {
                comp = Service.GetCompanyFromCollection(sIdentifier, sCollectionIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return comp;
        }

        public Connect.Entities.Government.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            Connect.Entities.Government.CompanyNHR companyNHR = null;
            try
            {
                companyNHR = Service.GetCompanyNHRFromCollection(sIdentifier, sCollectionIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return companyNHR;
        }

        public Connect.Entities.Government.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            Connect.Entities.Government.CompanyNHR[] companyNHRArr = null;
            try
            {
               companyNHRArr = Service.GetCompanyNHRsFromCollection(sCollectionIdentifier, filter, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return companyNHRArr;
        }

        public Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            Case caseEnt = null;
            try
            {
                caseEnt = Service.GetCaseFromCollection(sIdentifier, sCollectionIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return caseEnt;
        }

        /// <summary>
        /// The two identifier arrays are passed as given; any pairing or length rule between them
        /// is left to the service.
        /// </summary>
        public Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            Case[] caseArr = null;
            try
            {
                caseArr = Service.GetCases(saIdentifiers, saCollectionIdentifiers, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return caseArr;
        }

        public Case[] GetCasesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            Case[] caseArr = null;
            try
            {
                caseArr = Service.GetCasesFromCollection(sCollectionIdentifier, filter, this.Token);
            }
            catch(Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return caseArr;
        }

        public CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            CaseType caseType = null;
            try
            {
                caseType = Service.GetCaseTypeFromCollection(sIdentifier, sCollectionIdentifier, this.Token);
            }
            catch(Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return caseType;
        }

        public CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            CaseType[] caseType = null;
            try
            {
                caseType = Service.GetCaseTypesFromCollection(sCollectionIdentifier, filter, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return caseType;
        }

        public Connect.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            Connect.Entities.Government.Citizen citizen = null;
            try
            {
                citizen = Service.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier, this.Token);
               
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }

            return citizen;

        }

        public Connect.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, Filter filter)
        {
            Connect.Entities.Government.Citizen[] citizenArr = null;
            try
            {
                citizenArr = Service.GetCitizensFromCollection(sCollectionIdentifier,filter,this.Token);
               
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }

            return citizenArr;
        }

        /// <summary>
        /// Returns the service's own success flag. Only exceptions are logged here, not a false
        /// result.
        /// </summary>
        public bool LogAudit(Entity ent, string sAuditMessage)
        {
            bool logged = false;
            try
            {
                logged =  Service.LogAudit(ent, sAuditMessage, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return logged;
        }

        public bool UpdateIdentifier(Entity ent, string sIdentifier)
        {
            bool identifierUpdated = false;
            try
            {
                identifierUpdated = Service.UpdateIdentifier(ent, sIdentifier, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return identifierUpdated;
        }

        /// <summary>
        /// The part-download token and the version are passed straight through; paging across parts
        /// is up to the caller.
        /// </summary>
        public FilePart DownloadFilePart(File ent, string sPartDownloadToken, FileVersion fVersion, bool bAsPDF)
        {
            FilePart filePart = null;
            try
            {
                filePart = Service.DownloadFilePart(ent, sPartDownloadToken, fVersion, bAsPDF, this.Token);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                throw;
            }
            return filePart;
        }

        /// <summary>
        /// Sends one part of a file upload and retries on any exception. The call is repeated up to
        /// StUF_ConnectCallMaxRetryCount extra times, with a pause of StUF_ConnectCallRetryInterval
        /// milliseconds between tries, before the last exception is rethrown.
        /// </summary>
        public string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken, bool bEndUpload)
        {
            string fileUploaded = null;
            // Read once per call. Convert.ToInt32 turns a null value into zero, and zero means the
            // first failure is rethrown with no retry.
            int maxRetryCount = Convert.ToInt32(EnvironmentVariable.Get("StUF_ConnectCallMaxRetryCount"));

            int retryCount = 0;
            bool retryForCallFault;

            // Each pass reads Service and Token again, so a client left faulted by the last try is
            // rebuilt and an expired token is refetched before the next try.
            do
            {
                try
                {
                    fileUploaded = Service.UploadFilePart(baFileData, oFileEntity, sPartUploadToken, bEndUpload, this.Token);
                    retryForCallFault = false;
                }
                catch (Exception e)
                {
                    // For example, with a maximum of 2, failures at retryCount 0 and 1 lead to
                    // retries, and a third failure at retryCount 2 is rethrown. That makes three
                    // tries in all.
                    retryForCallFault = retryCount < maxRetryCount;
                    if (retryForCallFault)
                    {
                        // Thread.Sleep takes milliseconds and blocks the calling thread for the
                        // whole pause.
                        Thread.Sleep(Convert.ToInt32(EnvironmentVariable.Get("StUF_ConnectCallRetryInterval")));
                        retryCount++;
                        Logger.ErrorFormat(string.Format("Retrying to upload file part using connect service. Attempt : {0}", retryCount));
                    }
                    else
                    {
                        Logger.ErrorFormat("Max retry reached or not set, Could not upload file part using connect service");

                        Logger.Error(e.Message, e);
                        Service.Abort();
                        // The client is aborted only once retries are used up. Between retries it
                        // is left for Reinitialize to judge by its state.
                        throw;
                    }
                }
            } while (retryForCallFault);

            return fileUploaded;
        }

        /// <summary>
        /// The isRelay value fixed in the constructor chooses the binding every time the client is
        /// rebuilt, so a rebuilt client always uses the same transport as the first one.
        /// </summary>
        private void InitEntityService()
        {
            if (isRelay)
            {
                InitBasicEntityRelayService();
            }
            else
            {
                InitBasicEntityService();
            }
        }

        private void InitBasicEntityService()
        {
            try
            {
                Logger.Debug("Initializing VelviVia BasicHttpEntityService....");
                // Uses ten-minute timeouts and the largest message and reader quotas so large file
                // payloads are not cut off. In buffered transfer mode WCF requires MaxBufferSize
                // to equal MaxReceivedMessageSize, and both are Int32.MaxValue here.
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding()
                {
                    SendTimeout = TimeSpan.FromMinutes(10),
                    ReceiveTimeout = TimeSpan.FromMinutes(10),
                    CloseTimeout = TimeSpan.FromMinutes(10),
                    OpenTimeout = TimeSpan.FromMinutes(10),
                    MaxReceivedMessageSize = 2147483647,
                    MaxBufferSize = Int32.MaxValue,
                    MaxBufferPoolSize = 0,
                    ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas
                    {
                        MaxArrayLength = Int32.MaxValue,
                        MaxStringContentLength = Int32.MaxValue
                    }
                };

                // Builds the client directly from the URL with no config-file endpoint, and the
                // constructor does not open it, so it starts in the Created state.
                entityServiceClient = new BasicHttpEntityServiceClient(basicHttpBinding, new EndpointAddress(url));
                Logger.Debug("Successfully initialized the service.");
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Failed to initiate  VelviVia BasicHttpEntityService.{0}{1}", Environment.NewLine, e);
                // The real exception is only logged, and callers get a business exception with a
                // fixed code instead.
                throw new VelviViaBusinessException("BECON00003");
            }
        }

        private void InitBasicEntityRelayService()
        {
            try
            {
                Logger.Debug("Initializing VelviVia BasicHttpEntityService[Relay]....");

                // Uses the same limits and timeouts as the plain HTTP binding, but over the
                // Service Bus relay transport.
                BasicHttpRelayBinding basicHttpRelayBinding = new BasicHttpRelayBinding()
                {
                    SendTimeout = TimeSpan.FromMinutes(10),
                    ReceiveTimeout = TimeSpan.FromMinutes(10),
                    CloseTimeout = TimeSpan.FromMinutes(10),
                    OpenTimeout = TimeSpan.FromMinutes(10),
                    MaxReceivedMessageSize = 2147483647,
                    MaxBufferSize = Int32.MaxValue,
                    MaxBufferPoolSize = 0,
                    ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas
                    {
                        MaxArrayLength = Int32.MaxValue,
                        MaxStringContentLength = Int32.MaxValue
                    }
                };

                // The relay client needs the endpoint behavior below before its first call.
                // Without it, the relay transport has no credentials to present.
                entityServiceClient = new BasicHttpEntityServiceClient(basicHttpRelayBinding, new EndpointAddress(url));

                // Configure the client to send and receive to/from the Service Bus
                entityServiceClient.Endpoint.Behaviors.Add(new TransportClientEndpointBehavior
                {
                    TokenProvider = TokenProvider.CreateSharedAccessSignatureTokenProvider("ConnectRelaySharedAccessKey", "<relay-shared-access-key>")
                });
                Logger.Debug("Successfully initialized the service.");

            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Failed to initiate  VelviVia BasicHttpEntityService[Relay].{0}{1}", Environment.NewLine, e);
                // Uses its own code, so callers can tell a relay setup failure from a plain HTTP
                // one.
                throw new VelviViaBusinessException("BECON00004");
            }
        }

        /// <summary>
        /// Decides whether the current client can still be used, and builds a new one when it
        /// cannot.
        /// </summary>
        private void Reinitialize()
        {
            try
            {
                // The elapsed time is only logged and plays no part in the rebuild decision below.
                TimeSpan span = DateTime.Now.Subtract(lastRetrievalDate);
                Logger.Debug("Last Service instance access time is " + lastRetrievalDate.ToString());
                Logger.Debug("Time difference between current and last access time is " + span.ToString());

                // Opened and Created are the only states kept. Created is allowed because WCF
                // opens a client on its first call. Faulted, Closing, Closed and Opening all lead
                // to a rebuild.
                if (entityServiceClient == null || (entityServiceClient.State != CommunicationState.Opened && entityServiceClient.State != CommunicationState.Created))
                {

                    if (entityServiceClient != null)
                    {
                        Logger.DebugFormat("EntityServiceClient  is in '{0}' state, recreating the object.", entityServiceClient.State.ToString());
                    }
                    InitEntityService();
                }

                // Updated on every read of Service, whether or not the client was rebuilt.
                lastRetrievalDate = DateTime.Now;
            }
            catch (VelviViaBusinessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
                throw new VelviViaBusinessException("BECON00002");
            }
        }

        /// <summary>
        /// Reads the token from HttpRuntime.Cache under this instance's key and calls GetToken only
        /// when the entry is missing or blank.
        /// </summary>
        private string GetConnectToken()
        {
            string retValue = null;
            try
            {
                retValue = (string)HttpRuntime.Cache[this.tokenCacheKey];
                if (string.IsNullOrWhiteSpace(retValue))
                {
                    // Logs in through the same Service property, so getting a token can itself
                    // rebuild the client.
                    retValue = Service.GetToken(userName, password);
                    // The 100-second sliding expiration means each cache read restarts the timer.
                    // A token used at least every 100 seconds stays cached, and after a longer
                    // idle gap the next read logs in again.
                    HttpRuntime.Cache.Insert(this.tokenCacheKey, retValue, null, Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(100), CacheItemPriority.High, null);
                    Logger.Debug("Successfully generated a new token.");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                Service.Abort();
                // A failed token request aborts the client and rethrows. An operation calling
                // Token then aborts again in its own catch block before its own rethrow.
                throw;
            }
            return retValue;
        }
    }
}
