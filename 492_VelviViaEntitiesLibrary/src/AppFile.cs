/*
 * Wraps a file entity around a BLOB item in the Dorneno item store: it works out which stored item
 * belongs to the entity, creates that item, and moves file content in and out. The Item getter
 * finds or builds the BLOB once and caches it in m_Item, and it may also fill the parent
 * collection fields on the file entity; many other members read through it.
 * InitEntityDTOFromGaltaNia copies the name, size, merge status, parent identifiers and versions
 * from the item back to the entity after Insert, UpdateFileInBlob and IsPdfAvailable. Several
 * steps switch ConnectSystem.SystemKey to ParentSystemKey before resolving the parent, and the
 * full constructor records that key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.EldeTra.Interfaces;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using VelviVia.Entities;
using VelviVia.Exceptions;
using VelviVia.Mapping;
using System.Runtime.Remoting.Channels.Tcp;

namespace VelviVia.Entities.Library
{
    public class AppFile : AppEntity
    {
        private static TcpChannel m_tcpChannel = null;
        private IGaltaNiaBlob m_Item;
        private Entity m_ParentEntity = null;
        private static int tcpChannelRefCount = 0;
        private static object lockObject = new object();
        private int m_iChunkSize = 256 * 1024;//256K
        public int ChunkSize
        {
            get { return m_iChunkSize; }
            // Any assigned value above 2048 is reduced to 2048, so 65536 becomes 2048; smaller
            // values, including zero or negatives, are stored as given. The 256K initial value
            // holds only until the setter is used.
            set
            {
                m_iChunkSize = Math.Min(value, 2048);
            }
        }
        
        #region constructors
        public AppFile(Dorneno.DornenoApp.App oApp) : base(oApp) { }

        /// <summary>
        /// Main constructor: it seeds the unique ID, turns validation off, adopts the connect
        /// system and resolves the parent. It throws FileDoesNotExist through SetParentEntityType
        /// when no parent collection can be found.
        /// </summary>
        public AppFile(Dorneno.DornenoApp.App oApp, Entity oEntity, ConnectSystem oConnectSystem, Entity oParentEntity = null, bool bAllowDeleted = false)
            : base(oApp, oEntity, bAllowDeleted)
        {
            // A unique ID already on the entity is kept; only an empty one is seeded from the
            // identifier.
            if (String.IsNullOrEmpty(Entity.DornenoUniqueID)) Entity.DornenoUniqueID = oEntity.Identifier;
            this.Validate = false;
            if (oConnectSystem != null)
            {
                ConnectSystem = oConnectSystem;
                // Records the current key as the parent key, because the Item getter,
                // GetParentCollectionIdentifier and InitEntityDTOFromGaltaNia later switch
                // SystemKey back to this value before resolving parents.
                ConnectSystem.ParentSystemKey = oConnectSystem.SystemKey;
            }
            SetParentEntityType(oParentEntity);
        }
        /// <summary>
        /// Delegates with no connect system and no parent, so SetParentEntityType has to find the
        /// parent collection through the Item getter or it throws.
        /// </summary>
        public AppFile(Dorneno.DornenoApp.App oApp, Entity oEntity)
            : this(oApp, oEntity, null, null, false) { }

        /// <summary>
        /// Skips the setup done by the main constructor: no unique ID seeding, no connect system
        /// and no parent resolution, so it does not throw when the parent collection is missing.
        /// </summary>
        public AppFile(Dorneno.DornenoApp.App oApp, Entity oEntity, bool bAllowDeleted)
            : base(oApp, oEntity, bAllowDeleted) { }

        #endregion

        #region overloaded entity methods

        /// <summary>
        /// Typed view of Entity; the cast throws InvalidCastException when Entity holds something
        /// other than a File.
        /// </summary>
        File FileEntity
        {
            get { return (File)Entity; }
        }

        public Entity ParentEntity
        {
            get
            {
                // Lazily builds an empty entity of the parent type named on the file entity. Its
                // identifiers are filled later by the Item getter or by
                // InitEntityDTOFromGaltaNia.
                if (m_ParentEntity == null)
                {
                    var oDef = new Mapping.EntityType (Application, FileEntity.ParentEntityType);
                    m_ParentEntity = (Entity)oDef.EntityInstance;
                }
                return m_ParentEntity;
            }
            set
            {
                m_ParentEntity = value;
            }
        }

        /// <summary>
        /// Aanmaken Evdabexument.
        /// </summary>
        public override Entity Insert()
        {
            try
            {
                // Creates the BLOB under the parent's unique ID only when no item exists yet. The
                // new IT_SEQUENCE becomes the entity identifier before the mapped fields are
                // written and committed. Any error is traced and passed on to the caller.
                Entity.DornenoUniqueID = Entity.Identifier;
                if (Item != null && !Item.Exists && ParentEntity != null)
                {
                    IGaltaNiaBlob oNewFile = (IGaltaNiaBlob)Item;
                    // The provided external ID is the parent's external identifier type, an
                    // underscore and the entity's external ID; type "T1" and ID "42" give "T1_42".
                    // It is set only when both parts are non-empty.
                    if (!String.IsNullOrEmpty(Entity.ExternalId) && DornenoGlobal.ConvertNullAndTrim(ParentEntity.ExternalIdentifierType).Length > 0) oNewFile.DisplayContext["ProvidedExtId"] = DornenoGlobal.ConvertNullAndTrim(ParentEntity.ExternalIdentifierType) + "_" + DornenoGlobal.ConvertNullAndTrim(Entity.ExternalId);
                    if (oNewFile.NewItem(ParentEntity.DornenoUniqueID, "BLOB", String.Empty, String.Empty, FileEntity.FileName, true))
                    {
                        // Reads IT_SEQUENCE from the new item row, so the entity identifier
                        // matches the stored item before the mapped fields are translated.
                        Entity.Identifier = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["IT_SEQUENCE"]);
                        Mapping.ExternalIdType = ParentEntity.ExternalIdentifierType;
                        TranslateEntityDTOToGaltaNia();
                        Item.Commit();
                        InitEntityDTOFromGaltaNia();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                throw;
            }
            // The entity is returned whether or not an item was created; when the item already
            // exists nothing is written.
            return Entity;
        }
        #endregion

        protected override string CollectionIdentifier
        {
            get
            {
                return string.Empty;
            }
        }

        protected internal override IGaltaNia Item
        {
            get
            {
                // Resolved once and cached in m_Item; later reads return the same object even if
                // entity fields change afterwards.
                if (m_Item == null)
                {
                    string sKey = string.Empty;
                    bool bUseExisting = false;
                    if (FileEntity != null)
                    {
                        // A 32-character unique ID is taken as the item key directly; any other
                        // length falls through to the collection lookup.
                        if (!String.IsNullOrEmpty(FileEntity.DornenoUniqueID) && FileEntity.DornenoUniqueID.Length == 32)
                        {
                            sKey = DornenoGlobal.ConvertNullAndTrim(FileEntity.DornenoUniqueID);
                }
                else if (!String.IsNullOrEmpty(FileEntity.CollectionIdentifier))
                {
                            // The file's collection identifiers point at its parent, so the parent
                            // is retrieved through its own AppEntity under the parent system key.
                            ParentEntity.Identifier = FileEntity.CollectionIdentifier;
                            ParentEntity.CollectionIdentifier = FileEntity.ParentCollectionIdentifier;
                            ConnectSystem.SystemKey = ConnectSystem.ParentSystemKey;
                            AppEntity oParentAppEntity = GetAppEntityFromEntity(Application, ParentEntity, ConnectSystem);
                            ParentEntity = oParentAppEntity.Retrieve();
                            string sRelType = string.Empty;
                            string sParentItemType = oParentAppEntity.Item.ItemType;
                            if (!String.IsNullOrEmpty(sParentItemType))
                            {
                                //Haal de relatie type op tussen de twee parent items
                                sRelType = Application.Item.GetRelType(sParentItemType, "BLOB");

                            }
                            // When no relation type exists between the parent's item type and
                            // BLOB, DOCUMENTTIFF is used.
                            if (sRelType.Length == 0)
                            {
                                sRelType = "DOCUMENTTIFF";
                            }
                            string[] aFileKeys = null;
                            // Only a numeric identifier goes into the IT_SEQUENCE filter. For
                            // "abc" no query runs, aFileKeys stays null and the identifier itself
                            // becomes the key.
                            if (!string.IsNullOrEmpty(Entity.Identifier) && DornenoGlobal.IsNumeric(Entity.Identifier))
                            {
                                aFileKeys = oParentAppEntity.Item.GetRelItemKeys("BLOB", sRelType, true, "I.IT_SEQUENCE = " + Entity.Identifier);
                            }
                            // The first related BLOB key wins, and bUseExisting stops the parent
                            // collection from being recomputed further down.
                            if (aFileKeys != null && aFileKeys.Length > 0)
                            {
                                sKey = DornenoGlobal.ConvertNullAndTrim(aFileKeys[0]);
                                bUseExisting = true;
                    }
                    else
                    {
                                sKey = DornenoGlobal.ConvertNullAndTrim(Entity.Identifier);
                            }
                        }
                    }
                    // Falls back to the identifier when no earlier branch produced a key, for
                    // example when the file has neither a 32-character ID nor a collection
                    // identifier.
                    if (sKey.Length == 0)
                    {
                        sKey = DornenoGlobal.ConvertNullAndTrim(Entity.Identifier);
                    }
                    // When the key is empty or names no existing item, the identifier is searched
                    // as an external ID among BLOBs. The parent definition's external ID type is
                    // used when a parent collection is known, and RGBZ otherwise.
                    if (String.IsNullOrEmpty(sKey) || !Application.Item.ItemExists(sKey))
                    {
                        if (FileEntity != null && !string.IsNullOrEmpty(FileEntity.ParentCollectionIdentifier))
                        {
                            ConnectSystem.SystemKey = ConnectSystem.ParentSystemKey;
                            EntityDefinition oParentDef = new EntityDefinition(Application, FileEntity.ParentCollectionIdentifier, FileEntity.ParentEntityType, ConnectSystem);
                            m_Item = Application.Item.GetItemByExternalIdentifier(oParentDef.ExternalIdType, Entity.Identifier, "BLOB", string.Empty) as IGaltaNiaBlob;
                            // A found item supplies its ITEM_KEY, which is assigned back to
                            // m_Item.ItemKey below.
                            if (m_Item != null && m_Item.ItemDataRow != null)
                            {
                                sKey = DornenoGlobal.ConvertNullAndTrim(m_Item.ItemDataRow["ITEM_KEY"]);
                            }
                        }
                        else
                        {
                            m_Item = Application.Item.GetItemByExternalIdentifier("RGBZ", Entity.Identifier, "BLOB", string.Empty) as IGaltaNiaBlob;
                            if (m_Item != null && m_Item.ItemDataRow != null)
                            {
                                sKey = DornenoGlobal.ConvertNullAndTrim(m_Item.ItemDataRow["ITEM_KEY"]);
                            }
                        }
                    }
                    // When nothing was found, a new BLOB object is created and given the key
                    // computed above; Insert uses such an item when Exists is false.
                    if (m_Item == null)
                    {
                        m_Item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                    }
                    if (m_Item != null)
                    {
                        m_Item.Application = Application;
                        m_Item.ItemKey = sKey;
                        m_Item.AllowDeleted = AllowDeletedItem;
                        // The parent collection and entity type are derived from the item's own
                        // parent only when the key did not come from the parent's relation lookup
                        // and no parent collection is set yet.
                        if (!bUseExisting && String.IsNullOrEmpty(FileEntity.ParentCollectionIdentifier))
                        {
                            string sItemType = String.Empty;
                            string sParentCollectionIdentifier = GetParentCollectionIdentifier(m_Item, out sItemType);
                            if (!String.IsNullOrEmpty(sParentCollectionIdentifier))
                            {
                                FileEntity.ParentCollectionIdentifier = sParentCollectionIdentifier;
                                FileEntity.ParentEntityType = sItemType;
                            }
                        }
                    }
                }
                return m_Item;
            }
            set
            {
                base.Item = value;
            }
        }

        /// <summary>
        /// Returns the collection identifier of the item's parent and reports the parent's item
        /// type. The identifier is empty when the item or its parent is missing or when any step
        /// throws, since errors are only traced.
        /// </summary>
        private string GetParentCollectionIdentifier(IGaltaNiaBlob oItem, out string sItemType)
        {
            string sCollectionIdentifier = string.Empty;
            sItemType = string.Empty;
            try
            {
                if (oItem != null)
                {
                    IGaltaNia oParentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oItem.ParentItem, Application);
                    if (oParentItem != null)
                    {
                        oParentItem.AllowDeleted = AllowDeletedItem;
                        sItemType = DornenoGlobal.ConvertNullAndTrim(oParentItem.ItemType);
                        string sParentItemKey = DornenoGlobal.ConvertNullAndTrim(oParentItem.ParentItem);
                        // A document that belongs exclusively to a folder is reported as
                        // CASEDOCUMENT and keyed by the folder's container: the root book key for
                        // a hierarchical book, otherwise the container item key.
                        if (String.Compare(sItemType, "DOCUMENT", true) == 0)
                        {
                            IGaltaNiaDocument oDocItem = oParentItem as IGaltaNiaDocument;
                            if (oDocItem != null && oDocItem.IsExclusiveDocumentItem && oDocItem.ExclusiveParentFolderItem != null)
                            {
                                if (oDocItem.ExclusiveParentFolderItem.Container.IsHierarchicalBook)
                                {
                                    sParentItemKey = oDocItem.ExclusiveParentFolderItem.Container.HierarchicalRootBookKey;
                                }
                                else
                                {
                                    sParentItemKey = oDocItem.ExclusiveParentFolderItem.ContainerItemKey;
                                }
                                sItemType = "CASEDOCUMENT";
                            }
                        }
                        ConnectSystem.SystemKey = ConnectSystem.ParentSystemKey;
                        // The definition is built with an empty collection and type only to map
                        // the chosen parent key and item type to a collection identifier under the
                        // parent system key.
                        EntityDefinition oParentDef = new EntityDefinition(Application, string.Empty, string.Empty, ConnectSystem);
                        sCollectionIdentifier = oParentDef.GetCollectionIdentifier(sParentItemKey, sItemType);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sCollectionIdentifier;
        }

        /// <summary>
        /// Returns an open stream for the given version, where 0 means the current one. A missing
        /// file throws BussinessException; other errors are traced and give null. Temporary copies
        /// are loaded into a MemoryStream and deleted, while a stored file is returned as a
        /// FileStream that the caller must dispose.
        /// </summary>
        public Stream DownloadFile(int iVersionNo)
        {
            Stream stream = null;
            try
            {
                bool bIsTemporaryPath;
                string sFileSource = DownloadFile(iVersionNo, out bIsTemporaryPath); 
                if (!DornenoFSO.FileExists(sFileSource))
                {
                    Trace.WriteLine("File does not exists and can not be downloaded : " + sFileSource, "ERROR");
                    throw new BussinessException(BussinessExceptionType.FileDoesNotExist, Application.User.Language);
                }
                if (bIsTemporaryPath)
                {
                    MemoryStream memStream = new MemoryStream();
                    using (FileStream sourceStream = new FileStream(sFileSource, FileMode.Open, FileAccess.Read))
                    {
                        // SetLength sizes the buffer ahead; CopyTo then writes from position 0,
                        // and Seek rewinds the stream for the reader.
                        memStream.SetLength(sourceStream.Length);
                        sourceStream.CopyTo(memStream);
                    }
                    memStream.Seek(0, SeekOrigin.Begin);
                    System.IO.File.Delete(sFileSource);
                    stream = memStream;
                }
                else
                {
                    FileStream fsSource = new FileStream(sFileSource, FileMode.Open, FileAccess.Read);
                    if (fsSource != null)
                    {
                        // Only a direct stored-file open is audited; temporary copies are not.
                        Application.Audit.Data.AddOpenFileAudit(FileEntity.FileName, "Open", Entity.DornenoUniqueID);
                        stream = fsSource;
                    }
                }
            }
            catch (BussinessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return stream;
        }

        /// <summary>
        /// Download file and places the file or links it to a local disk location. Returns the file path.
        /// </summary>
        public string DownloadFile(int iVersionNo, out bool bIsTemporaryPath)
        {
            // bIsTemporaryPath tells the caller the returned path is a private copy, which
            // DownloadFile(int) deletes after reading. On any error the method traces it and
            // returns an empty path.
            string sLocalPath = string.Empty;
            bIsTemporaryPath = false;
            try
            {
                IGaltaNiaBlob oFileItem = (IGaltaNiaBlob)Item;
                // Scans are converted to PDF before either storage path is read.
                if (oFileItem.IsScan)
                {
                    oFileItem.ToPDF();
                }
                
                // Relies on the Item read above having filled m_Item. With file-system storage the
                // stored path is returned as is, unless a version path contains ".dz-"; such a
                // path is extracted to a random name under ConnectTempPath.
                if (!m_Item.Application.Config.DatabaseFileStorageEnabled)
                {
                    if (iVersionNo == 0)
                    {
                        sLocalPath = oFileItem.GetFileName();
                    }
                    else
                    {
                        sLocalPath = oFileItem.GetFileVersionName(iVersionNo);
                        string sTempPath = string.Empty;
                        if (sLocalPath.IndexOf(".dz-") > -1)
                        {
                            sTempPath = DornenoGlobal.AssemblePath(m_Item.Application.Config.ConnectTempPath, Path.GetFileName(Path.GetRandomFileName()));
                            // If extraction fails, the version path itself is returned and
                            // bIsTemporaryPath stays false.
                            if (DornenoGlobal.ExtractFile(sLocalPath, sTempPath))
                            {
                                sLocalPath = sTempPath;
                                bIsTemporaryPath = true;
                            }
                        }
                    }
                }
                else
                {
                    // Database storage always writes a fresh copy to the temp folder, so the path
                    // is temporary in every case.
                    bIsTemporaryPath = true;
                    string sFileName = Path.GetFileName(oFileItem.GetFileName());
                    // The temp name combines a unique ID with the stored file name, so each
                    // download writes to its own path.
                    sLocalPath = Path.Combine(m_Item.Application.Config.ConnectTempPath, DornenoGlobal.DornenoGetUID() + "_" + sFileName);
                    if (oFileItem.IsScan)
                    {
                        oFileItem.DatabaseScan.WritePDFToDisk(sLocalPath);
                    }
                    else
                    {
                        // When no version list entry matches the major version, minor version 0 is
                        // requested.
                        int iMinorVersionNumber = 0;
                        if (iVersionNo == 0) //vanuit webservice is het versienummer 0, deze wordt naar de major versionnummer gelegd
                            iVersionNo = oFileItem.DatabaseBlob.CurrentFileVersion.Major;
                        // The minor version is taken from the version list entry of the requested
                        // major version.
                        if (FileEntity.FileVersions != null)
                            foreach (FileVersion oVersion in FileEntity.FileVersions)
                                if (oVersion.VersionNumber == iVersionNo)
                                {
                                    iMinorVersionNumber = oVersion.MinorFileVersionNumber;
                                    break;
                                }
                        IDbFileStorageFileVersion dbFileVersion = oFileItem.DatabaseBlob.GetFileVersion(iVersionNo, iMinorVersionNumber);
                        // For a missing version nothing is written, yet the temp path is still
                        // returned, so DownloadFile(int) finds no file and throws
                        // FileDoesNotExist.
                        if (dbFileVersion != null)
                        {
                            dbFileVersion.DFile.WriteDefaultToDisk(sLocalPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sLocalPath;
        }

        
        public Stream DownloadFile()
        {
            return DownloadFile(0);
        }

        /// <summary>
        /// Copies the stream to a temp file named like the entity's file, stores it in the BLOB
        /// through UpdateFileInBlob and removes the temp copy in finally. Returns false for a null
        /// stream or any error.
        /// </summary>
        public bool UploadFile(Stream stream)
        {
            bool bResult = false;
            bool bIsDirectoryCreated = false;
            string sTempFile = null;
            try
            {
                if (stream != null)
                {
                    string sTempPath = Path.GetTempPath();
                    string sFileName = Path.GetFileName(FileEntity.FileName);
                    sTempFile = DornenoGlobal.AssemblePath(sTempPath, sFileName);
                    // If that name is already taken in the temp folder, a unique subdirectory
                    // keeps the name: an existing Temp\report.docx gives Temp\<uid>\report.docx.
                    // If creating it fails, the first path is used and FileMode.Create overwrites
                    // it.
                    if (System.IO.File.Exists(sTempFile))
                    {
                        try
                        {
                            string sNewTempPath = Path.Combine(sTempPath, DornenoGlobal.DornenoGetUID());
                            Directory.CreateDirectory(sNewTempPath);
                            if (Directory.Exists(sNewTempPath))
                            {
                                sTempPath = sNewTempPath;
                                bIsDirectoryCreated = true;
                                sTempFile = DornenoGlobal.AssemblePath(sTempPath, sFileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }
                    using (FileStream fs = new FileStream(sTempFile, FileMode.Create, FileAccess.ReadWrite))
                    {
                        byte[] buffer = new byte[ChunkSize];  // Adjust buffer size as needed.
                        // Reads until Read returns 0. Each pass writes only the bytes actually
                        // read, so a short final read of 700 out of 2048 bytes is copied exactly.
                        while (true)
                        {
                            int bytesRead = stream.Read(buffer, 0, ChunkSize);
                            if (bytesRead == 0)
                                break;

                            fs.Write(buffer, 0, bytesRead);
                        }
                        fs.Close();
                    }
                    bResult = UpdateFileInBlob(sTempFile);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                try
                {
                    // Removes the whole unique subdirectory when one was made, otherwise only the
                    // temp file. With a null stream sTempFile stays null and the delete error is
                    // traced; cleanup failures never change the result.
                    if (bIsDirectoryCreated)
                    {
                        Directory.Delete(Path.GetDirectoryName(sTempFile), true);
                    }
                    else
                    {
                        System.IO.File.Delete(sTempFile);
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Replaces the BLOB content from the given path, with versioning as set on the File
        /// entity, and refreshes the entity from the item only on success. Errors are traced and
        /// return false.
        /// </summary>
        public bool UpdateFileInBlob(string sFileFullPath)
        {
            bool bResult = false;
            try
            {
                bResult = ((IGaltaNiaBlob)Item).Update(sFileFullPath, ((File)Entity).UseVersionManagement);
                if (bResult)
                {
                    InitEntityDTOFromGaltaNia();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Extends the base copy with file-specific fields, parent identifiers and the version
        /// list.
        /// </summary>
        protected override void InitEntityDTOFromGaltaNia()
        {
            base.InitEntityDTOFromGaltaNia();

            IGaltaNiaBlob oItemBlob = Item as IGaltaNiaBlob;
            if (oItemBlob != null)
            {
                FileEntity.FileName = Path.GetFileName(oItemBlob.GetFileName());
                // File size is read unless the configuration bypasses the GetFileSize scenario for
                // this mapping and system.
                if (!Application.Config.BypassConnectScenario(ConnectScenario.GetFileSize, Mapping.EntityDefinitionKey, ConnectSystem.SystemCode, MultipleEntitiesInvolved ))
                {
                    FileEntity.FileSize = oItemBlob.GetFileSize();
                }
                // The MIME type follows the file extension, with application/octet-stream as the
                // fallback.
                FileEntity.MimeType = DornenoGlobal.GetContentTypeFromExtension(Path.GetExtension(FileEntity.FileName), "application/octet-stream");
                if (oItemBlob.ItemDataRow != null)
                {
                    // Merge status and merge description come from columns whose names are set in
                    // the configuration.
                    string sMergeStatusField = Application.Config.ConnectMergeStatusField;
                    FileEntity.MergeCompleted = DornenoGlobal.ConvertNullToInt32(oItemBlob.ItemDataRow[sMergeStatusField]);
                    sMergeStatusField = Application.Config.ConnectMergeDescriptionField;
                    FileEntity.MergeStatusDescription= DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[sMergeStatusField]);
    }
}

            // Only when the collection identifier is unknown is the parent retrieved by the item's
            // parent key. Its identifiers are then copied to the file, and its external ID type is
            // carried over when set.
            if (string.IsNullOrEmpty(FileEntity.CollectionIdentifier))
            {

                ParentEntity.DornenoUniqueID = Item.ParentItem;

                var externId = DornenoGlobal.ConvertNullAndTrim(FileEntity.ParentCollectionIdentifier);
                if (externId.Length > 0)
                {
                    ParentEntity.CollectionIdentifier = externId;
                }
                ConnectSystem.SystemKey = ConnectSystem.ParentSystemKey;
                AppEntity oParentAppEntity = GetAppEntityFromEntity(Application, ParentEntity, ConnectSystem);
                ParentEntity = oParentAppEntity.Retrieve();
                FileEntity.CollectionIdentifier = ParentEntity.Identifier;
                FileEntity.ParentCollectionIdentifier = ParentEntity.CollectionIdentifier;
                if (!string.IsNullOrEmpty(ParentEntity.ExternalIdentifierType))
                {
                    this.Entity.ExternalIdentifierType = this.Mapping.ExternalIdType = ParentEntity.ExternalIdentifierType;
                }
            }
            // Versions are loaded once: an existing list is kept. A list is created only when the
            // dataset has at least one row, so with no rows FileVersions stays null.
            if (FileEntity.FileVersions == null && !Application.Config.BypassConnectScenario(ConnectScenario.GetFileVersions, Mapping.EntityDefinitionKey, ConnectSystem.SystemCode, MultipleEntitiesInvolved))
            {
                // Uses a separate blob object keyed by DornenoUniqueID instead of the cached Item.
                Dorneno.GaltaNias.OGaltaNiaBlob oFileItem = new Dorneno.GaltaNias.OGaltaNiaBlob();
                oFileItem.ItemKey = FileEntity.DornenoUniqueID;
                oFileItem.Application = Application;
                if (((IGaltaNia)oFileItem).Exists)
                {
                    DataSet dsVersions = oFileItem.GetFileVersionDataSet();
                    if (dsVersions != null && dsVersions.Tables.Count > 0 && dsVersions.Tables[0].Rows.Count > 0)
                    {
                        FileEntity.FileVersions = new List<FileVersion>();
                        foreach (DataRow dr in dsVersions.Tables[0].Rows)
                        {
                            FileVersion oFileVersion = new FileVersion();
                            oFileVersion.CreatedBy = DornenoGlobal.ConvertNumToStr(dr["UserName"]);
                            // FileCreated and VersionMajor are optional columns; when either is
                            // missing, that field of the version keeps its default.
                            if (dsVersions.Tables[0].Columns.Contains("FileCreated"))
                            {
                                oFileVersion.DateCreated = DornenoGlobal.StringToDate(DornenoGlobal.ConvertNullAndTrim( dr["FileCreated"]));
    }
                            if (dsVersions.Tables[0].Columns.Contains("VersionMajor"))
                            {
                                oFileVersion.VersionNumber = DornenoGlobal.ConvertNullToInt32( dr["VersionMajor"]);
}
                            FileEntity.FileVersions.Add(oFileVersion);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the conversion service for a PDF, and an empty reply counts as success. A failure
        /// raises BussinessException, which the catch below traces, so callers get false rather
        /// than the exception.
        /// </summary>
        private bool SendCallToPdfConvertorService(string sSourceKey, string sTargetFileDescription)
        {
            bool bResult = false;
            try
            {
                bResult = string.IsNullOrEmpty(DornenoGlobal.SendCallToConvertToPdf(Application, sSourceKey, sTargetFileDescription, Application.User.UserName));
                if (!bResult)
                {
                    throw new BussinessException(BussinessExceptionType.ConversionToPDFFailed, Application.User.Language);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Returns true when a PDF already exists, after converting a scan locally, or when the
        /// service call succeeds. A missing item or file throws FileDoesNotExist; other errors are
        /// traced and give false.
        /// </summary>
        public bool ConvertToPDF()
        {
            bool bResult = false;

            try
            {
                if (ItemExists(false) && m_Item.FileExists)
                {
                    if (HasPDF)
                    {
                        bResult = true;
                    }
                    else if (m_Item.IsScan)
                    {
                        m_Item.ToPDF();
                        bResult = true;
                    }
                    else
                    {
                        bResult = SendCallToPdfConvertorService(FileEntity.DornenoUniqueID, FileEntity.Description);
                    }
                }
                else
                {
                    throw new BussinessException(BussinessExceptionType.FileDoesNotExist, Application.User.Language);
                }
            }
            catch (BussinessException e)
            {
                throw e;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Checks the BLOB at the given key for a PDF or a scan. When it has a PDF, is not a scan
        /// and the current item's BOL8 column is not set, this wrapper switches to that BLOB and
        /// refreshes the entity.
        /// </summary>
        public bool IsPdfAvailable(string sItemkey)
        {
            bool bIsPdfAvailable = false;
            try
            {
                IGaltaNiaBlob oItemFileBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemkey, Application, "BLOB") as IGaltaNiaBlob;
                if (oItemFileBlob != null)
                {
                    bIsPdfAvailable = oItemFileBlob.HasPDF || oItemFileBlob.IsScan;
    }
                // If the key names no BLOB, bIsPdfAvailable is false and the && stops before
                // oItemFileBlob is used.
                if (bIsPdfAvailable && !DornenoGlobal.ConvertNullToBool(Item.ItemDataRow["BOL8"]) && !oItemFileBlob.IsScan)
    {
                    m_Item = oItemFileBlob;
                    // The setter hands the blob to the base class while m_Item feeds this class's
                    // getter, so both are set.
                    Item = oItemFileBlob;
                    InitEntityDTOFromGaltaNia();
    }
            }
            catch (BussinessException e)
            {
                throw e;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bIsPdfAvailable;
        }

        /// <summary>
        /// False when the item is not a BLOB or when reading it throws.
        /// </summary>
        public bool HasPDF
        {
            get
            {
                bool bHasPDF = false;
                try
                {
                    if (Item is IGaltaNiaBlob)
                    {
                        bHasPDF = ((IGaltaNiaBlob)Item).HasPDF;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return bHasPDF;
            }
        }
       
        /// <summary>
        /// Clears the BOL8 column and commits only when a PDF exists; IsPdfAvailable reads the same
        /// column.
        /// </summary>
        public void ResetConvertedPdfFlag()
        {
            try
            {
                if (HasPDF)
                {
                    Item.ItemDataRow["BOL8"] = DBNull.Value;
                    Item.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills the parent type and identifiers from a given parent; otherwise it defaults the
        /// type to DOCUMENT, and reading Item there may set ParentCollectionIdentifier. If that
        /// identifier is still empty at the end, FileDoesNotExist is thrown and the main
        /// constructor fails.
        /// </summary>
        private void SetParentEntityType(Entity oParentEntity)
        {
            try
            {
                if (oParentEntity != null)
                {
                    // Any parent that is not a CaseDocument is recorded as DOCUMENT.
                    FileEntity.ParentEntityType = (oParentEntity is CaseDocument) ? "CASEDOCUMENT" : "DOCUMENT";
                    ParentEntity = oParentEntity;
                    FileEntity.CollectionIdentifier = ParentEntity.Identifier;
                    FileEntity.ParentCollectionIdentifier = ParentEntity.CollectionIdentifier;
                    this.Entity.ExternalIdentifierType = this.Mapping.ExternalIdType = ParentEntity.ExternalIdentifierType;
                }
                if (string.IsNullOrEmpty(FileEntity.ParentEntityType))
                {
                    FileEntity.ParentEntityType = "DOCUMENT";
                    if (string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(Item.ParentItem)))
                    {
                        Trace.WriteLine("ParentItemKey not found");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // Runs outside the try, so this exception reaches the caller instead of being traced.
            if (string.IsNullOrEmpty(FileEntity.ParentCollectionIdentifier))
            {
                Trace.WriteLine(string.Format("System {0} tried to access file with ID {1}, but no collection for it was defined", ConnectSystem.SystemUserName, FileEntity.Identifier), "WARNING");
                throw new BussinessException(BussinessExceptionType.FileDoesNotExist, Application.User.Language);                               
            }
        }

        /// <summary>
        /// Returns the thumbnail bytes for the file's unique ID, or null when the call throws.
        /// </summary>
        public byte[] GetThumbnail(File oFile)
        {
            byte[] imageBytes = null;
            try
            {
                imageBytes = Application.Item.GetThumbnail(oFile.DornenoUniqueID, "2");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return imageBytes;
        }

        /// <summary>
        /// Creates a new BLOB under sParentKey and fills it from a document template, returning the
        /// new item key. Every failed check or step is traced and returns an empty string.
        /// </summary>
        public string CreateFileByMerge(string sParentKey, string sTemplateKey)
        {
            // The template key must be non-empty, at most 32 characters and an existing
            // DOCUMENTTEMPLATE item; a 33-character key is rejected before any lookup.
            if (String.IsNullOrEmpty(sTemplateKey) || sTemplateKey.Length > 32 || !Application.Item.ItemExists(sTemplateKey, "DOCUMENTTEMPLATE", true))
            {
                Trace.WriteLine("Invalid template key");
                return string.Empty;
            }
            if (String.IsNullOrEmpty(sParentKey) || !Application.Item.ItemExists(sParentKey, true))
            {
                Trace.WriteLine("Invalid parent key");
                return string.Empty;
            }
            IGaltaNiaBlob oBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
            oBlob.Application = Application;
            if (!oBlob.NewItem(sParentKey, "BLOB"))
            {
                Trace.WriteLine(string.Format("Could not create new BLOB with parent key {0}", sParentKey));
                return string.Empty;
            }
            string sCreateName;
            string sCreateFile;
            string sFileName;
            if (!oBlob.CreateFileFromTemplate(sTemplateKey, out sCreateName, out sCreateFile, out sFileName))
            {
                Trace.WriteLine(string.Format("File could not be created from template {0}", sTemplateKey));
                return string.Empty;
            }
            // Success is judged by a file existing either at the blob's local path or at the
            // created file path.
            if (System.IO.File.Exists(oBlob.LocalPath) || System.IO.File.Exists(sCreateFile))
            {
                return oBlob.ItemKey;
            }
            Trace.WriteLine("Unknown merge result!");
            return string.Empty;
        }
    }
}
