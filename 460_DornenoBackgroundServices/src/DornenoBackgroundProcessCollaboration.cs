/*
 * Runs one background job that drives a collaboration session on an external platform through its
 * SDK, and picks its work by an event type. For a session-init request, BuildStatusURL reads the
 * type and main item key from the job parameters. Work then gathers the item's files into a
 * request, starts the session and returns the session URL through StatusAdditionalInfo. For
 * webhook events, Work reads Parameters as JSON instead. A confirmed session is saved to the
 * collaboration store, its files are uploaded and locked where others may edit them, and start
 * audits are written. An ended session brings the changed files back into the repository, unlocks
 * them, deletes the stored session and files an audit PDF with an end audit. Instance fields carry
 * the event type, item key and initiator id between these steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Dorneno.Collaboration.Session.Dto.Event;
using Dorneno.Collaboration.FileMgmt.Dto;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Collaboration.SessionInit.Dto;
using Dorneno.Collaboration.SessionInit.Dto.Models;
using Dorneno.Platform.SDK;
using Newtonsoft.Json;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// A single instance handles one event. Work branches on m_sEventType and finally sets Done,
    /// whatever the outcome.
    /// </summary>
    class DornenoBackgroundProcessCollaboration : DornenoBackgroundProcess
    {
        /// <summary>
        /// Created on first use through the Collaboration property. SaveConfirmedEventData fills
        /// it, and the confirmed-session audits then read SessionId, SessionName and ContainerId
        /// back from it.
        /// </summary>
        private Dorneno.EvdaBex.Collaboration m_dCollaboration;
        /// <summary>
        /// Used as the lock owner when blobs are locked during upload. At session end it is
        /// compared case-insensitively with blob.LockedBy, so only locks taken by this service are
        /// released.
        /// </summary>
        public const String COLLABORATION_LOCKID = "~COLLABORATION";
        /// <summary>
        /// Set only by BuildStatusURL for a sessioninit request. If it stays empty, the sessioninit
        /// branch does nothing, and the finally block reports an error completion.
        /// </summary>
        private string m_sItemKey = String.Empty;
        /// <summary>
        /// Filled from the "Type" parameter in BuildStatusURL. When it is still empty, Work takes
        /// it from the Type of the deserialized webhook data.
        /// </summary>
        private string m_sEventType = String.Empty;
        /// <summary>
        /// Set in SaveConfirmedEventData to the initiator's contributor id.
        /// UploadFilesToCollaborationPlatform reads it to ignore the initiator's own edit
        /// privileges when deciding whether to lock a file.
        /// </summary>
        public Guid m_gInitiatorId = Guid.Empty;
        /// <summary>
        /// Backing field for SDKClient, built lazily on first access.
        /// </summary>
        private Client m_sdkClient;

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_COLLABORATION";
        }

        public DornenoBackgroundProcessCollaboration() : base(false)
        {
            // Progress is written to a status file, and the operation id doubles as the process
            // id. BuildStatusURL sets that id for session-init jobs.
            this.StoreProgressToFile = true;
            this.UseOperationIDAsProcessID = true;
            m_App = this.CreateDornenoApp(GetName());
            m_App.IsAdminApp = false;
        }

        private Platform.SDK.Client SDKClient
        {
            // The client is built once per instance from the configured platform URL, client id,
            // client secret and application id. Later calls reuse the same client.
            get
            {
                if (m_sdkClient is null)
                {
                    ConfigurationOptions configuration = new ConfigurationOptions(m_App.Config.CollaborationPlatformUrl,
                                                                                  m_App.Config.CollaborationClientID,
                                                                                  m_App.Config.CollaborationClientSecret,
                                                                                  m_App.AppId);
                    m_sdkClient = new Client(configuration);
                }
                return m_sdkClient;
            }

        }
        private Dorneno.EvdaBex.Collaboration Collaboration
        {
            // Lazily creates the session store bound to m_App, so every method in this job writes
            // into one shared object.
            get
            {
                if (m_dCollaboration is null)
                {
                    m_dCollaboration = new Dorneno.EvdaBex.Collaboration(m_App);
                }
                return m_dCollaboration;
            }
        }

        /// <summary>
        /// Dispatches on the event type. Exceptions in any branch are only traced, and the finally
        /// block always marks the job as done.
        /// </summary>
        public override void Work()
        {
            // Stays true unless session init produced a URL. While true, the finally block reports
            // an error completion for sessioninit jobs.
            bool triggerStatusComp = true;
            try
            {
                WebhookData webhookData = null;
                // this will be empty in case of sessioninit
                if (string.IsNullOrEmpty(m_sEventType))
                {
                    // JsonConvert returns null for empty or "null" input. In that case the method
                    // returns early, but the finally block still sets Done.
                    webhookData = JsonConvert.DeserializeObject<WebhookData>(Parameters);
                    if (webhookData != null)
                    {
                        m_sEventType = webhookData.Type;
                        Trace.WriteLine($"Collaboration background task called for {m_sEventType} ", "INFORMATION");
                    }
                    else
                    {
                        Trace.WriteLine("WebHookData is empty.", "WARNING");
                        return;
                    }

                }
                // The event type is lowercased so that matching ignores case. Types not listed
                // fall to default, and nothing happens.
                switch (m_sEventType.ToLower())
                {
                    case "sessioninit":
                        {
                            if (m_sItemKey.Length > 0)
                            {
                                // Progress starts at 0. CreateSessionInitRequest then raises it
                                // per collected blob or document.
                                OnProgressChanged(0, "COLLABORATION_FILECOLLECTION");
                                InitiateSessionRequest sessioninitData = CreateSessionInitRequest(m_sItemKey);
                                // CreateSessionInitRequest returns null only when the user has no
                                // email address. A request with no files is also skipped, and
                                // StatusText then holds the error key set during collection.
                                if (sessioninitData != null && sessioninitData.Files != null && sessioninitData.Files.Any())
                                {
                                    // RunSync blocks until the SDK call finishes. The returned
                                    // session is then turned into the application URL the user is
                                    // sent to.
                                    Dorneno.Collaboration.SessionInit.Dto.Models.SessionDto sessionResponse = AsyncHelper.RunSync(() => SDKClient.Collaboration.SessionInit.InitiateSessionAsync(sessioninitData));
                                    string initiateUrl = SDKClient.Collaboration.SessionInit.GetSessionInitiateApplicationUrl(sessionResponse);
                                    if (!string.IsNullOrEmpty(initiateUrl))
                                    {
                                        // Produces a pipe-separated key=value list. For item key
                                        // K1 it reads
                                        // CLOSEME=1|OUTPUTACTION=INITCOLLABORATION|ITEMKEY=K1|OUTPUTURL=
                                        // followed by the URL.
                                        StatusAdditionalInfo = $"CLOSEME=1|OUTPUTACTION={"INITCOLLABORATION"}|ITEMKEY={m_sItemKey}|OUTPUTURL={initiateUrl}";
                                        // Clearing the flag keeps the finally block from
                                        // overwriting this success status with CLOSEME=1|ERROR=1.
                                        triggerStatusComp = false;
                                        OnProgressChanged(100, "COLLABORATION_FILECOLLECTION_COMPLETE");
                                    }
                                    else
                                        Trace.WriteLine("Session initiation failed as Url from collaboration SDK is empty", "ERROR");
                                }
                            }
                        }
                        break;
                    case "collaborationsessionconfirmed":
                        ConfirmedSessionResponse confirmedSessionResponse;
                        // webhookData is null when the event type came from BuildStatusURL, so
                        // this branch then does nothing. The deserialized payload is assigned
                        // inside the condition.
                        if (webhookData != null && (confirmedSessionResponse = SDKClient.Collaboration.Session.DeserializeSessionConfirmedObject(webhookData.Payload)) != null)
                        {
                            Trace.WriteLine($"collaborationsessionconfirmed webhook data payload: {webhookData.Payload}", "INFORMATION");
                            // Uploading, locking and the start audits all happen only after the
                            // session data has been stored. A false result skips every one of
                            // them.
                            if (SaveConfirmedEventData(confirmedSessionResponse))
                            {
                                //transfer files to dorneno collaboration
                                UploadFilesToCollaborationPlatform(confirmedSessionResponse);

                                // save session start audit
                                var oAuditParameters = new AuditParameters
                                {
                                    ContainerKey = Collaboration.ContainerId,
                                    Contributers = confirmedSessionResponse.ConfirmedSession.Contributions,
                                    SessionName = Collaboration.SessionName,
                                    SessionId = Collaboration.SessionId,
                                    SessionType = "sessionstart"
                                };
                                // Records the start audit against the session's container. The
                                // Collaboration values read here were set moments earlier by
                                // SaveConfirmedEventData.
                                AuditCollaborationEvents(oAuditParameters);

                                // save session audit for bzr zaak
                                if (confirmedSessionResponse.ConfirmedSession.FileMetadata.Any())
                                {
                                    foreach (var oFile in confirmedSessionResponse.ConfirmedSession.FileMetadata)
                                    {
                                        // Files without a ParentFolderKey get only the container
                                        // audit. Each file that has one adds an extra start audit
                                        // on that key, so two files under the same key give two
                                        // records.
                                        if (!string.IsNullOrEmpty(oFile.ParentFolderKey))
                                        {
                                            oAuditParameters = new AuditParameters
                                            {
                                                ContainerKey = oFile.ParentFolderKey,
                                                Contributers = confirmedSessionResponse.ConfirmedSession.Contributions,
                                                SessionName = Collaboration.SessionName,
                                                SessionId = Collaboration.SessionId,
                                                SessionType = "sessionstart"
                                            };
                                            AuditCollaborationEvents(oAuditParameters);
                                        }
                                    }
                                }
                            }
                            else
                                Trace.WriteLine("Event data saving failed, so UploadFilesToCollaborationPlatform skipped", "WARNING");
                        }
                        break;
                    case "collaborationsessionended":
                        Trace.WriteLine($"Event received: Session ended", "INFORMATION");
                        EndedSessionResponse sessionEndedResponse;
                        // The payload is parsed into an ended-session object. Null leads to the
                        // error trace in the else branch.
                        if ((sessionEndedResponse = SDKClient.Collaboration.Session.DeserializeSessionEndedObject(webhookData.Payload)) != null)
                        {
                            IGaltaNiaBlob blob = null;
                            // Files from this session and the audit PDF share this temporary
                            // folder under the configured TempPath.
                            string sCollaborationTempFolder = DornenoGlobal.AssemblePath(m_App.Config.TempPath, @"collaborationtemp");
                            string sFilePath = string.Empty;
                            string sJoinItemKey = sessionEndedResponse.EndedSession.Container.Key;

                            // get join item key for container, it is a document or a folder,
                            // and download all files in session ended response to a temporary folder
                            // afterwards based on configuration create a new file or update the existing file
                            // and delete the file from temporary location
                            IGaltaNia iGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sJoinItemKey, m_App);
                            // If the container item is missing, the break below leaves the switch.
                            // Session deletion, the audit PDF and the end audit are then all
                            // skipped.
                            if (iGaltaNia != null && iGaltaNia.Exists)
                            {
                                // The container's kind decides the parent for new blobs. A
                                // document container uses its own key, and a folder container uses
                                // each file's ParentFolderKey.
                                bool bIsDocument = iGaltaNia is IGaltaNiaDocument;
                                Trace.WriteLine($"Collaboration session is being ended for a {(bIsDocument ? "DOCUMENT" : "FOLDER")} , with ITEM_KEY as : {iGaltaNia.ItemKey}");
                                foreach (FileMetadata oFileMetadata in sessionEndedResponse.EndedSession.FileMetadata)
                                {
                                    // Each file is looked up by its repository key as a BLOB.
                                    // Missing or deleted blobs are traced, and the loop moves to
                                    // the next file.
                                    blob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oFileMetadata.Key, m_App, "BLOB") as IGaltaNiaBlob;
                                    if (blob != null && blob.Exists)
                                    {
                                        Trace.WriteLine($"File Item key for session ended: {oFileMetadata.Key}", "INFORMATION");
                                        // The file is fetched from the platform by its platform
                                        // id, not by its repository key.
                                        byte[] fileData = AsyncHelper.RunSync(() => SDKClient.Collaboration.FileMgmt.DownloadFileAsync(oFileMetadata.Id));
                                        if (fileData != null)
                                        {
                                            if (!DornenoFSO.DirectoryExists(sCollaborationTempFolder))
                                            {
                                                DornenoFSO.CreateDirectory(sCollaborationTempFolder);
                                            }
                                            // The temp file is named after the blob's own file
                                            // name without its directory. It is written, stored
                                            // and deleted before the next file is handled.
                                            sFilePath = DornenoGlobal.AssemblePath(sCollaborationTempFolder, Path.GetFileName(blob.FileName));
                                            File.WriteAllBytes(sFilePath, fileData);

                                            bool bCreateBlobStatus;
                                            // Configuration decides whether the edited content
                                            // becomes a new blob or replaces the existing one.
                                            if (m_App.Config.StoreChangedFileAsNewFile)
                                            {
                                                IGaltaNiaBlob newBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                                                newBlob.Application = m_App;
                                                Trace.WriteLine($"A new file is being created under document with {(bIsDocument ? sJoinItemKey : oFileMetadata.ParentFolderKey)}");
                                                // For a document container with key D1, the new blob
                                                // goes under D1. For a folder container, it goes
                                                // under the file's ParentFolderKey, the document it
                                                // came from.
                                                bCreateBlobStatus = newBlob.NewItem(($"{(bIsDocument ? sJoinItemKey : oFileMetadata.ParentFolderKey)}"), "BLOB", String.Empty, sFilePath);
                                                Trace.WriteLine($"New blob item creation status: {bCreateBlobStatus}", "INFORMATION");
                                            }
                                            else
                                            {
                                                // The UseVersionManagement setting is passed through
                                                // to the update.
                                                bCreateBlobStatus = blob.Update(sFilePath, m_App.Config.UseVersionManagement);
                                                Trace.WriteLine($"Existing blob update status: {bCreateBlobStatus}", "INFORMATION");
                                            }

                                            // unlock file
                                            if (bCreateBlobStatus && blob.LockedBy.Length > 0 && string.Compare(blob.LockedBy, COLLABORATION_LOCKID, true) == 0)
                                            {
                                                bool unlockStatus = blob.Unlock(COLLABORATION_LOCKID);
                                                Trace.WriteLine($"File unlocked status: {unlockStatus}, Itemkey: {blob.ItemKey}", "INFORMATION");
                                            }
                                            // Removes the temporary copy after the new blob or
                                            // update has been made from it.
                                            DornenoFSO.DeleteFile(sFilePath);
                                        }
                                        else
                                        {
                                            Trace.WriteLine($"Empty file with key: {oFileMetadata.Key}", "ERROR");
                                        }
                                    }
                                    else
                                    {
                                        Trace.WriteLine($"Blob item is null or not exist, key: {oFileMetadata.Key}", "ERROR");
                                    }
                                }
                            }
                            else
                            {
                                Trace.WriteLine($"Session ended response is for a Join item {sJoinItemKey} that does not exists or is deleted.", "ERROR");
                                // Leaves the switch at once, so the stored session is kept and no
                                // audit file is created.
                                break;
                            }

                            // delete the session entry from collaboration bag
                            bool bTempSessionResourceDeletionStatus = Collaboration.DeleteSession(DornenoGlobal.ConvertNullAndTrim(sessionEndedResponse.EndedSession.Id).Replace("-", string.Empty));
                            Trace.WriteLine($"End session id: {sessionEndedResponse.EndedSession.Id}, delete status: {bTempSessionResourceDeletionStatus}", "INFORMATION");


                            // download Audit files as pdf and save to audit bookkey
                            if (!string.IsNullOrEmpty(m_App.Config.CollaborationAuditDocumentBookKey))
                            {
                                // The audit PDF is created only when an audit document book is
                                // configured. GetAuditReportFile catches its own exceptions, so
                                // the end audit below still runs.
                                GetAuditReportFile(sessionEndedResponse, sCollaborationTempFolder);
                            }
                            else
                            {
                                Trace.WriteLine("No audit document book is present to store audit file.");
                            }

                            // save session end audits
                            if (bTempSessionResourceDeletionStatus)
                            {
                                var oAuditParameters = new AuditParameters
                                {
                                    ContainerKey = sessionEndedResponse.EndedSession.Container.Key,
                                    Contributers = sessionEndedResponse.EndedSession.Contributions,
                                    SessionName = sessionEndedResponse.EndedSession.Name,
                                    SessionId = sessionEndedResponse.EndedSession.Id.ToString(),
                                    SessionType = "sessionend"
                                };
                                AuditCollaborationEvents(oAuditParameters);
                            }
                        }
                        else
                        {
                            Trace.WriteLine($"Session ended response is empty.", "ERROR");
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e) { Trace.WriteLine(e); }
            finally
            {
                // For a sessioninit job that got no URL, including one that threw, the status
                // becomes CLOSEME=1|ERROR=1. Progress goes to 100 with whatever StatusText holds,
                // such as an error key set during file collection.
                if (triggerStatusComp && string.Compare(m_sEventType, "sessioninit", true) == 0)
                {
                    StatusAdditionalInfo = "CLOSEME=1|ERROR=1";
                    OnProgressChanged(100, $"{StatusText}");
                }
                Done = true;
            }

        }

        /// <summary>
        /// Writes one ITEM audit record on the container key. When no user is loaded, which happens
        /// for webhook jobs, it first tries to switch m_App.User to the session initiator.
        /// </summary>
        private void AuditCollaborationEvents(AuditParameters oAuditParameters)
        {
            if (string.IsNullOrEmpty(m_App.User.UserName))
            {
                SetInitiatorAsDornenoUser(oAuditParameters.Contributers);
            }
            // A caller-supplied AuditMessage is kept as is. Otherwise the message becomes, for
            // example, SessionId=abc|SessionName=Review|SessionType=sessionstart.
            if (string.IsNullOrEmpty(oAuditParameters.AuditMessage))
            {
                oAuditParameters.AuditMessage = $"SessionId={oAuditParameters.SessionId}|SessionName={oAuditParameters.SessionName}|SessionType={oAuditParameters.SessionType}";
            }

            m_App.AuditRecord("ITEM", oAuditParameters.ContainerKey, App.AuditType.CollaborationSession_Update, string.Empty, Index.Zero, oAuditParameters.AuditMessage, true);
        }

        /// <summary>
        /// Takes the first contribution marked as initiator and maps its email address to a user
        /// name. With no contributions, no initiator, no email or no matching user, m_App.User
        /// stays as it was.
        /// </summary>
        private void SetInitiatorAsDornenoUser(List<Contribution> lContributions)
        {
            if (lContributions is object && lContributions.Any())
            {
                string sEmailAddress = string.Empty;
                Contribution contribution = lContributions.Where(c => c.ContributorType == ContributorType.Initiator).FirstOrDefault();
                if (contribution != null) sEmailAddress = contribution.Contributor.EmailAddress;
                if (!string.IsNullOrEmpty(sEmailAddress))
                {
                    string sUserName = m_App.User.UserNameFromEmailAddress(sEmailAddress);
                    if (string.IsNullOrEmpty(sUserName))
                    {
                        Trace.WriteLine($"No user found for {sEmailAddress}", "ERROR");
                        return;
                    }
                    // Replacing the app user means this audit and every later one in this job are
                    // recorded under the initiator.
                    m_App.User = new DornenoUser(m_App, sUserName);
                }
            }
        }


        /// <summary>
        /// Downloads the session's audit PDF, stores it as a blob under a new document in the
        /// configured audit book, links that document to the session container and writes an
        /// endsessionpdf audit. Exceptions are traced and swallowed, so the caller goes on.
        /// </summary>
        private void GetAuditReportFile(EndedSessionResponse oSessionEndedResponse, string sCollaborationTempFolder)
        {
            try
            {
                Trace.WriteLine($"Started downloading the Audit file from Cloud collaboration for a session initiated for the key {oSessionEndedResponse.EndedSession.Container.Key}");
                byte[] fileData = AsyncHelper.RunSync(() => SDKClient.Collaboration.Session.DownloadAuditFileAsPdfAsync(oSessionEndedResponse.EndedSession.Id));
                Trace.WriteLine($"Downloading ended for the Audit file from Cloud collaboration for a session initiated for the key {oSessionEndedResponse.EndedSession.Container.Key}");
                if (fileData != null)
                {
                    Trace.WriteLine($"Downloading of Audit file from Cloud collaboration for a session initiated for the key {oSessionEndedResponse.EndedSession.Container.Key} was successful");
                    if (!DornenoFSO.DirectoryExists(sCollaborationTempFolder))
                    {
                        DornenoFSO.CreateDirectory(sCollaborationTempFolder);
                    }
                    // The target name is built from the session name. A session named Review gives
                    // Review_AUDIT.pdf inside the temporary folder.
                    string oFileTargetPath = DornenoGlobal.CorrectTargetFile(sCollaborationTempFolder, $"{oSessionEndedResponse.EndedSession.Name}_AUDIT.pdf", false, null);
                    File.WriteAllBytes(oFileTargetPath, fileData);

                    if (File.Exists(oFileTargetPath))
                    {
                        IGaltaNiaDocument oDocument = GaltaNia.GaltaNia.GetIGaltaNiaFromType("DOCUMENT") as IGaltaNiaDocument;
                        oDocument.Application = m_App;
                        oDocument.NewItem(m_App.Config.CollaborationAuditDocumentBookKey, "DOCUMENT");
                        // The audit document is filled as follows: MARK holds the session id and
                        // SUBJECT1 its name. DATE1 and DATE2 hold the created and modified times
                        // when present.
                        oDocument.ItemDataRow["MARK"] = oSessionEndedResponse.EndedSession.Id;
                        oDocument.ItemDataRow["SUBJECT1"] = oSessionEndedResponse.EndedSession.Name;
                        if (oSessionEndedResponse.EndedSession.CreatedAt.HasValue)
                        {
                            oDocument.ItemDataRow["DATE1"] = oSessionEndedResponse.EndedSession.CreatedAt.Value.DateTime;
                        }
                        if (oSessionEndedResponse.EndedSession.ModifiedAt.HasValue)
                        {
                            oDocument.ItemDataRow["DATE2"] = oSessionEndedResponse.EndedSession.ModifiedAt.Value.DateTime;
                        }
                        // The document is committed before the blob is created under its ItemKey.
                        oDocument.Commit();
                        IGaltaNiaBlob newBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                        newBlob.Application = m_App;
                        // The blob creation result controls the linking step below and is traced
                        // as the creation status.
                        bool boRelationAdded = newBlob.NewItem(oDocument.ItemKey, "BLOB", String.Empty, oFileTargetPath);
                        // check if backlink/audit relationship from source document to work item has to be done
                        Trace.WriteLine($"Audit file with key : {newBlob.ItemKey} will be linked with Document with key {oDocument.ItemKey} with parent book key as {oDocument.ParentItem}");

                        if (boRelationAdded)
                        {
                            // The container is fetched from the expiring cache by the session's
                            // container key, the same key the end audit uses.
                            IGaltaNia containerItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(oSessionEndedResponse.EndedSession.Container.Key, m_App, null);
                            bool bIsContainerParent = true;
                            // The link direction depends on which relation type exists. The code
                            // tries the container as parent of the audit document first, then the
                            // reverse. The flag passed to LinkItemByKey says whether the document
                            // is the parent, the direction that was found.
                            var relInfo = containerItem.GetRelTypeInfo(containerItem.ItemKey, oDocument.ItemType);
                            if (string.IsNullOrEmpty(relInfo.RelTypeKey))
                            {
                                bIsContainerParent = false;
                                relInfo = containerItem.GetRelTypeInfo(oDocument.ItemKey, containerItem.ItemType);
                            }
                            Trace.WriteLine($"Audit document records with key { oDocument.ItemKey } will be linked with item having key as { containerItem.ItemKey } with relation key as { relInfo.RelTypeKey }");
                            // The third argument is true only when the relation was found in the
                            // reverse direction, with the document as parent.
                            containerItem.LinkItemByKey(oDocument.ItemKey, relInfo.RelTypeKey, !bIsContainerParent);
                        }

                        Trace.WriteLine($"New audit blob item creation status: {boRelationAdded}", "INFORMATION");

                        // The temporary PDF is deleted whether or not the blob was created.
                        DornenoFSO.DeleteFile(oFileTargetPath);
                        // Adds the PDF blob key to the usual fields. Because AuditMessage is set,
                        // AuditCollaborationEvents keeps this text instead of building its own.
                        string sAuditMessage = $"SessionId={oSessionEndedResponse.EndedSession.Id.ToString()}" +
                                                             $"|SessionName={oSessionEndedResponse.EndedSession.Name}" +
                                                             $"|SessionType={"endsessionpdf"}" +
                                                             $"|PDF={newBlob.ItemKey}";
                        AuditCollaborationEvents(new AuditParameters()
                        {
                            ContainerKey = oSessionEndedResponse.EndedSession.Container.Key,
                            Contributers = oSessionEndedResponse.EndedSession.Contributions,
                            SessionId = oSessionEndedResponse.EndedSession.Id.ToString(),
                            SessionName = oSessionEndedResponse.EndedSession.Name,
                            SessionType = "endsessionpdf",
                            AuditMessage = sAuditMessage
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }



        /// <summary>
        /// Reads the event type from the XML parameters. Only for sessioninit does it also set the
        /// item key, load the user, set the status file path and URL, and set the operation id. For
        /// other types it returns StatusURL unchanged.
        /// </summary>
        public override string BuildStatusURL()
        {
            try
            {
                // Storing the type here lets Work skip JSON parsing. A sessioninit job therefore
                // never reads Parameters as webhook data.
                m_sEventType = GetParameterFromXml("Type");
                if (string.Compare(m_sEventType, "sessioninit", true) == 0)
                {
                    m_sItemKey = GetParameterFromXml("MainItemKey");
                    m_App.User.LoadUserData(User);
                    StatusFilePath = m_App.Item.GetStatusFilePath(m_sItemKey);
                    StatusURL = m_App.Item.GetStatusFileHTMLURL(m_sItemKey);
                    // The operation id is the item key, a dash and the user. Item K1 and user
                    // user1 give K1-user1, which the constructor's setting also makes the process
                    // id.
                    OperationID = m_sItemKey + "-" + User;
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return StatusURL;
        }

        /// <summary>
        /// Sets the status message first and then the percentage.
        /// </summary>
        private void OnProgressChanged(int iProgress, string sStatus)
        {
            SetStatusMessage(sStatus);
            StatusPercentage = iProgress;
        }
        /// <summary>
        /// Builds the session request for the main item. It returns null only when the user has no
        /// email address. If the item is missing, Files stays null, and an exception returns
        /// whatever was filled so far.
        /// </summary>
        private InitiateSessionRequest CreateSessionInitRequest(string sMainItemKey)
        {
            InitiateSessionRequest sessioninitData = new InitiateSessionRequest();
            try
            {
                #region Initialize Session
                if (string.IsNullOrEmpty(m_App.User.EmailAddress))
                {
                    // StatusText carries this error key to the finally block in Work, which
                    // reports it at 100 percent.
                    StatusText = "COLLABORATION_EMAIL_EMPTY_ERROR";
                    Trace.WriteLine($"Session init failed as email address of user {m_App.User.UserName} is empty");
                    return null;
                }
                sessioninitData.InitiatorEmail = m_App.User.EmailAddress;
                IGaltaNia iGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, m_App);
                if (iGaltaNia != null && iGaltaNia.Exists)
                {
                    string sParentBookName = m_App.Item.BookName(iGaltaNia.ParentItem);
                    sessioninitData.ContainerIdentifier = iGaltaNia.ItemKey;
                    // The container name is the parent book's name, a slash and the item's
                    // IT_SEQUENCE. Book Contracts with sequence 42 gives Contracts/42.
                    sessioninitData.ContainerName = $"{sParentBookName}/{DornenoGlobal.ConvertNullAndTrim(iGaltaNia.ItemDataRow["IT_SEQUENCE"])}";
                    sessioninitData.Files = new List<SessionFileDto>();
                    sessioninitData.FileRights = new List<FileRightsDto>();
                    #endregion

                    #region Collect files to be added in session
                    if (iGaltaNia is IGaltaNiaDocument)
                    {
                        // A document container contributes only its latest blobs, and each is
                        // added without a parent folder key.
                        string[] blobKeyList = iGaltaNia.GetRelItemKeys("BLOB", true, GaltaNia.GaltaNia.ItemRelIncludeRecords.LatestBlob);
                        int i = 1;
                        foreach (string sBlobKey in blobKeyList)
                        {
                            AddFilesToSession(sessioninitData, sBlobKey);
                            // Progress uses integer division. With three blobs it reports 33, 66
                            // and 100.
                            OnProgressChanged((i * 100 / blobKeyList.Length), "COLLABORATION_FILECOLLECTION");
                            i++;
                        }
                    }
                    else
                    {
                        // For a non-document item, the flag passed to GetRelItemKeys is chosen by
                        // which relation type exists. It is true when GetRelTypeInfo finds one
                        // from this item to DOCUMENT, and false when only GetParentRelTypeInfo
                        // finds one. If neither exists, no files are collected.
                        GaltaNia.GaltaNia.RelTypeInfo relInfo = iGaltaNia.GetRelTypeInfo(iGaltaNia.ItemKey, "DOCUMENT");
                        bool? bIsChild = null;
                        if (!string.IsNullOrEmpty(relInfo.RelTypeKey))
                        {
                            bIsChild = true;
                        }
                        if (bIsChild == null && !string.IsNullOrEmpty(iGaltaNia.GetParentRelTypeInfo("DOCUMENT").RelTypeKey))
                        {
                            bIsChild = false;
                        }
                        if (bIsChild.HasValue)
                        {
                            string[] documentKeyList = iGaltaNia.GetRelItemKeys("DOCUMENT", bIsChild.Value, GaltaNia.GaltaNia.ItemRelIncludeRecords.LatestBlob);
                            // Folders is created only here, so document-container requests leave
                            // it unset.
                            sessioninitData.Folders = new List<SessionFolderDto>();
                            if (documentKeyList.Any())
                            {
                                int i = 1;
                                foreach (string sDocumentKey in documentKeyList)
                                {
                                    IGaltaNia iGaltaNiaSourceDoc = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sDocumentKey, m_App, null);
                                    string[] blobKeyList = iGaltaNiaSourceDoc.GetRelItemKeys("BLOB", true, GaltaNia.GaltaNia.ItemRelIncludeRecords.LatestBlob);
                                    // Documents without blobs add nothing, and the progress
                                    // counter advances only for documents that have blobs.
                                    if (blobKeyList is object && blobKeyList.Any())
                                    {
                                        foreach (string sBlobKey in blobKeyList)
                                        {
                                            AddFilesToSession(sessioninitData, sBlobKey, sDocumentKey);
                                        }
                                        // A folder entry is added only when at least one of the
                                        // document's blobs was added. AddFilesToSession skips
                                        // blobs whose file is missing.
                                        var folderFiles = sessioninitData.Files.Where(d => d.ParentFolderKey == sDocumentKey);
                                        if (folderFiles != null && folderFiles.Any())
                                            sessioninitData.Folders.Add(new SessionFolderDto() { Key = sDocumentKey, Name = m_App.Item.BookName(sDocumentKey), ParentFolderKey = iGaltaNia.ItemKey });
                                        OnProgressChanged((i * 100 / documentKeyList.Length), "COLLABORATION_FILECOLLECTION");
                                        i++;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // An empty file list leaves the request in place, but Work will not start a
                    // session. This status key then explains the failure.
                    if (sessioninitData.Files.Count == 0)
                    {
                        StatusText = "COLLABORATION_NOFILES_ERROR";
                        Trace.WriteLine("Session initiation failed as no physical file present on server", "ERROR");
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sessioninitData;
        }

        /// <summary>
        /// Adds a file and a matching rights entry for the initiator, but only when the blob's file
        /// exists on the server. Edit and download rights come from MayEdit, while comment and read
        /// rights come from MayView.
        /// </summary>
        private void AddFilesToSession(InitiateSessionRequest sessioninitData, string sBlobKey, string sDocumentId = null)
        {
            IGaltaNiaBlob iBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_App, "BLOB") as IGaltaNiaBlob;
            if (iBlob != null && iBlob.FileExists)
            {
                SessionFileDto oFileInfo = new SessionFileDto()
                {
                    Key = iBlob.ItemKey,
                    Name = DornenoGlobal.ConvertNullAndTrim(iBlob.ItemDataRow["SUBJECT2"]),
                    Description = DornenoGlobal.ConvertNullAndTrim(iBlob.ItemDataRow["TEXT1"]),
                    Size = iBlob.GetFileSize(),
                    ParentFolderKey = sDocumentId
                };

                sessioninitData.Files.Add(oFileInfo);
                sessioninitData.FileRights.Add(new FileRightsDto()
                {
                    ContributorEmail = sessioninitData.InitiatorEmail,
                    FileKey = oFileInfo.Key,
                    CanEdit = iBlob.Rights.MayEdit,
                    CanComment = iBlob.Rights.MayView,
                    CanRead = iBlob.Rights.MayView,
                    CanDownload = iBlob.Rights.MayEdit
                });
            }
            else
            {
                Trace.WriteLine($"File does not exist on server with itemkey: {sBlobKey}", "ERROR");
            }
        }

        /// <summary>
        /// Copies the confirmed session into the Collaboration store and saves it. A null CreatedAt
        /// or no initiator contribution throws inside the try, which returns false.
        /// </summary>
        private bool SaveConfirmedEventData(ConfirmedSessionResponse confirmedSessionResponse)
        {
            bool bResult;
            try
            {
                Collaboration.SessionId = DornenoGlobal.ConvertNullAndTrim(confirmedSessionResponse.ConfirmedSession.Id).Replace("-", string.Empty);
                Collaboration.SessionName = confirmedSessionResponse.ConfirmedSession.Name;
                Collaboration.StartTime = confirmedSessionResponse.ConfirmedSession.CreatedAt.Value.DateTime;
                if (confirmedSessionResponse.ConfirmedSession.DueDate.HasValue)
                    Collaboration.DueDate = confirmedSessionResponse.ConfirmedSession.DueDate.Value.DateTime;
                var contributor = confirmedSessionResponse.ConfirmedSession.Contributions.Where(c => c.ContributorType == ContributorType.Initiator).FirstOrDefault();
                // The initiator's id is kept for the locking rule in
                // UploadFilesToCollaborationPlatform, which runs next.
                m_gInitiatorId = contributor.Contributor.Id;
                Collaboration.InitiatorEmail = contributor.Contributor.EmailAddress;
                Collaboration.ContainerId = DornenoGlobal.ConvertNullAndTrim(confirmedSessionResponse.ConfirmedSession.Container.Key);
                Collaboration.ContainerName = confirmedSessionResponse.ConfirmedSession.Container.Description;

                foreach (FileMetadata fileMetadata in confirmedSessionResponse.ConfirmedSession.FileMetadata)
                {
                    // Each file is stored with its dash-stripped platform id, its repository key
                    // and its parent document key.
                    Collaboration.Files.Add(new CollaborationFile()
                    {
                        Id = DornenoGlobal.ConvertNullAndTrim(fileMetadata.Id).Replace("-", string.Empty),
                        Key = fileMetadata.Key,
                        DocumentId = fileMetadata.ParentFolderKey
                    });
                }
                bResult = Collaboration.SaveSessionData();
                Trace.WriteLine($"Event data save request for sessionId: {Collaboration.SessionId}, session name: {Collaboration.SessionName}, ContainerId: {Collaboration.ContainerId}, Result: {bResult}", "INFORMATION");
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Uploads each confirmed file's local content to the platform file id given in the
        /// confirmation. A failed upload is traced and the loop goes on, but an exception stops the
        /// remaining files.
        /// </summary>
        private void UploadFilesToCollaborationPlatform(ConfirmedSessionResponse confirmedSessionResponse)
        {
            try
            {
                if (confirmedSessionResponse.ConfirmedSession.FileMetadata != null && confirmedSessionResponse.ConfirmedSession.FileMetadata.Any())
                {
                    IGaltaNiaBlob oBlob;
                    FileUploadRequestWithPath fileUploadRequestWithPath;
                    FileUploadResponse fileUploadResponse;
                    foreach (FileMetadata file in confirmedSessionResponse.ConfirmedSession.FileMetadata)
                    {
                        oBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(file.Key, App, null) as IGaltaNiaBlob;
                        // Returns null when the id is not a GUID or the blob could not be read.
                        // The upload is then skipped and traced as failed.
                        fileUploadRequestWithPath = GetFileUploadRequestWithPath(oBlob, DornenoGlobal.ConvertNullAndTrim(file.Id));
                        fileUploadResponse = null;
                        if (fileUploadRequestWithPath != null)
                        {
                            fileUploadResponse = AsyncHelper.RunSync(() => SDKClient.Collaboration.FileMgmt.UploadFileAsync(fileUploadRequestWithPath));
                        }
                        // An upload counts as done only when the response carries a CreatedAt
                        // later than DateTime.MinValue.
                        if (fileUploadResponse != null && fileUploadResponse.CreatedAt.HasValue && fileUploadResponse.CreatedAt.Value.DateTime > DateTime.MinValue)
                        {
                            // lock file where another contributor than the initiator may edit it
                            var privilege = confirmedSessionResponse.ConfirmedSession.FilePrivileges.Where(filePrivilege => (filePrivilege.ContributorId != m_gInitiatorId
                                                                    && filePrivilege.CanEdit == true
                                                                    && filePrivilege.FileMetadataId == file.Id)).FirstOrDefault();
                            if (privilege != null)
                            {
                                // The lock uses COLLABORATION_LOCKID and the current time. Session
                                // end releases only this lock id.
                                bool bLockStatus = oBlob.Lock(COLLABORATION_LOCKID, DateTime.Now);
                                Trace.WriteLine($"Lock request of file: {oBlob.ItemKey} by Collaboration, Result: {bLockStatus}", "INFORMATION");
                            }
                            Trace.WriteLine($"File uploaded successfully to collaboration platform, SessionId: {confirmedSessionResponse.ConfirmedSession.Id}, FileId: {file.Id}, FileItemKey: {file.Key}", "INFORMATION");
                        }
                        else
                        {
                            Trace.WriteLine($"File failed to upload to collaboration platform, SessionId: {confirmedSessionResponse.ConfirmedSession.Id}, FileId: {file.Id}, FileItemKey: {file.Key}", "ERROR");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Builds the upload request from the platform file id and the blob's local path and file
        /// name. Any exception, such as a non-GUID id, is traced and gives null.
        /// </summary>
        private FileUploadRequestWithPath GetFileUploadRequestWithPath(IGaltaNiaBlob oBlob, string sFileId)
        {
            try
            {
                return new FileUploadRequestWithPath()
                {
                    FileId = Guid.Parse(sFileId),
                    FilePath = oBlob.LocalPath,
                    FileName = Path.GetFileName(oBlob.FileName)
                };
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }
    }
}
