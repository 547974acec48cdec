/*
 * Moves scanned pages between a per-user scan directory and database batch items, driven by tree
 * node ID strings sent from a scan-list UI. On disk, a batch is a numbered .DSI INI file plus page
 * files that share its base name and carry zero-padded page numbers as extensions (3.DSI, 3.000,
 * 3.001). In the database, a batch is a BLOB item whose SCAN children are the pages. The public
 * Process*Event methods parse node IDs and check the rights captured when ItemKey was set. They
 * then link pages into BLOBs, unlink scans back into DSI batches, or renumber files, and most
 * return a pipe-separated "name:value" result string. After file moves, RemoveEmptyScanBatches
 * deletes DSI files left without pages and resets the scan XML cache.
 */
namespace Dorneno.TorraDex
{
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using IO = System.IO;

    /// <summary>
    /// Set DornenoApp first, because its getter throws while it is null and UserKey, ScanDirectory
    /// and every DSI helper read it. Then set UserKey, which decides the scan directory, and
    /// ItemKey, which resolves m_di and the edit and delete rights that the event methods check.
    /// </summary>
    public class ScanListManager
    {
        /// <summary>
        /// Both data sources are created on first access through their properties, so setters such
        /// as UserKey and DornenoApp can push values into them before anything else touches them.
        /// </summary>
        private FileDataSource m_objFileDataSource;
        private DatabaseDataSource m_objDatabaseDataSource;
        private string m_sUserKey;
        private string m_sItemKey;
        /// <summary>
        /// The resolved item that scans are linked to; the ItemKey setter replaces a workflow link
        /// or activity with the item behind it, so this can differ from the key that was passed in.
        /// </summary>
        private IGaltaNia m_di;
        private string m_sScanDirectory;
        /// <summary>
        /// True only when the resolved item's type is in the application's FileMainItemTypes and
        /// its rights allow editing; every linking, unlinking and database-merge path checks this
        /// first.
        /// </summary>
        private bool m_bMayEdit;
        private App m_App;
        private bool m_bCreateScanCopy;
        /// <summary>
        /// Needs both edit rights on the item and the user's delete-file action button right;
        /// ProcessDeleteScansEvent skips linked scans and linked files without it.
        /// </summary>
        private bool m_bHasDeleteFileRights;
        /// <summary>
        /// Pipe-separated "name=value" pairs that SetItemFilter turns into filters on m_di, for
        /// example "TYPE=A|STATE=2".
        /// </summary>
        private string m_sDbListFilter;
        /// <summary>
        /// Passed unchanged to IGaltaNiaBlob.UnlinkFile for each file that UnlinkFiles unlinks.
        /// </summary>
        private bool m_bNodeDrop;

        /// <summary>
        /// Subfolder of the scan directory that unlinked linked files are written into by
        /// UnlinkFiles.
        /// </summary>
        private const string LINKFILEFOLDER = "Queue";

        /// <summary>
        /// Receives (current, total) progress; it is handed to each blob that stores, moves or
        /// unlinks scans, and WriteProgress calls it for file renames while discarding its bool
        /// result.
        /// </summary>
        private Func<int, int, bool> m_dProgressCallback;

        public FileDataSource FileDataSource
        {
            get
            {
                // Lazy creation means the first property read, even from a setter such as UserKey,
                // builds the empty data source.
                if (m_objFileDataSource == null)
                {
                    m_objFileDataSource = new FileDataSource();
                }
                return (m_objFileDataSource);
            }
        }

        public DatabaseDataSource DatabaseDataSource
        {
            // Created on first read, like FileDataSource, so ItemKey and DornenoApp can assign
            // into it at any time.
            get
            {
                if (m_objDatabaseDataSource == null)
                {
                    m_objDatabaseDataSource = new DatabaseDataSource();
                }
                return (m_objDatabaseDataSource);
            }
        }

        public bool NodeDrop
        {
            get { return m_bNodeDrop; }
            set { m_bNodeDrop = value; }
        }

        public string UserKey
        {
            get { return m_sUserKey; }
            // The key is stored and forwarded to the file data source only; a ScanDirectory
            // already cached for an earlier key is not recomputed.
            set
            {
                m_sUserKey = value;
                this.FileDataSource.Key = value;
            }
        }

        public string ItemKey
        {
            get { return m_sItemKey; }
            // A null or empty key is ignored and leaves every field as it was; a key that cannot
            // be resolved also leaves m_sItemKey and both rights flags unchanged.
            set
            {
                if (value != null && value.Length > 0)
                {
                    m_di = GaltaNia.GetIGaltaNiaFromKey(value, this.DornenoApp);
                    // The type is matched as a whole token between pipes, case-sensitively, so
                    // only the exact types WORKFLOWLINKINSTANCE and ACTIVITY are redirected.
                    if (m_di != null && ("|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + m_di.ItemType + "|") > -1))
                    {
                        string sTmp;
                        //Get the underlying document item
                        if (string.Compare(m_di.ItemType, "WORKFLOWLINKINSTANCE", true) == 0)
                        {
                            // A workflow link instance stores the key of its document in the URL
                            // column, which is resolved again below.
                            sTmp = DornenoGlobal.ConvertNullAndTrim(m_di.ItemDataRow["URL"]);
                        }
                        else
                        {
                            // An activity points to its document through IT_PARENT_KEY.
                            sTmp = DornenoGlobal.ConvertNullAndTrim(m_di.ItemDataRow["IT_PARENT_KEY"]);
                        }
                        m_di = GaltaNia.GetIGaltaNiaFromKey(sTmp, this.DornenoApp);
                        
                    }
         
                    // The second lookup may return null, in which case nothing below runs and the
                    // manager keeps its previous item and rights.
                    if (m_di != null)
                    {
                        this.DatabaseDataSource.Key = m_di.ItemKey;
                        this.DatabaseDataSource.Item = m_di;
                        // SetItemFilter uses m_di.Filter, so it must run after m_di is final and
                        // before the data sources read from the item.
                        SetItemFilter();
                        this.FileDataSource.Item = m_di;

                        // FileMainItemTypes is searched with a plain substring IndexOf on the item
                        // type, and edit rights alone are not enough when the type is not listed.
                        m_bMayEdit = (m_di.Application.FileMainItemTypes.IndexOf(m_di.ItemType) >= 0) && m_di.Rights.MayEdit;
                        m_bHasDeleteFileRights = (m_di.Rights.MayEdit && m_di.Application.User.CheckActionButtonRight(EvdaBex.DornenoUser.DornenoActionButtonRights.DornenoActionButtonRightDeleteFile));
                        m_sItemKey = m_di.ItemKey;
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty DbListFilter is split on '|' and each "name=value" part is added through
        /// AddFilter, without calling ClearFilter first; an empty or null filter clears the item's
        /// filter instead. Errors are traced and swallowed.
        /// </summary>
        private void SetItemFilter()
        {
            try
            {
                if (!string.IsNullOrEmpty(DbListFilter))
                {
                    string[] filters = DbListFilter.Split('|');
                    foreach (string s in filters)
                    {
                        int idx = s.IndexOf('=');
                        // Parts without '=' or starting with '=' (idx 0) are skipped, so "=x|A=1"
                        // adds only A with value "1"; the value keeps any further '=' characters.
                        if (idx > 0)
                            m_di.Filter.AddFilter(s.Substring(0, idx), s.Substring(idx + 1));
                    }
                }
                else
                {
                    m_di.Filter.ClearFilter();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        public DornenoApp.App DornenoApp
        {
            get
            {
                if (m_App == null)
                {
                    // Callers that forget to set the application fail here on first use rather
                    // than later inside a data source.
                    throw new NullReferenceException("Dorneno application object for scan list manager is null. Please set dorneno application when creating scan list manager object.");
                }
                return m_App;
            }
            // Pushing the application into both data sources forces their lazy creation.
            set
            {
                m_App = value;
                this.FileDataSource.DornenoApp = value;
                this.DatabaseDataSource.DornenoApp = value;
            }
        }

        public string ScanDirectory
        {
            // Computed once from UserKey on first read and cached; setting UserKey afterwards does
            // not change it.
            get
            {
                if (m_sScanDirectory == null)
                {
                    m_sScanDirectory = this.DornenoApp.Config.ScanSourceUserDir(this.UserKey);
                }
                return m_sScanDirectory;
            }

        }

        public bool CreateScanCopy
        {
            get { return m_bCreateScanCopy; }
            set { m_bCreateScanCopy = value; }
        }

        public string DbListFilter
        {
            get { return m_sDbListFilter; } 
            set { m_sDbListFilter = value; }
        }

        /// <summary>
        /// The callback is stored here and applied later to each blob and file loop; passing null
        /// turns progress reporting off.
        /// </summary>
        public void SetProgressCallback(Func<int, int, bool> callback)
        {
            m_dProgressCallback = callback;
        }
     
        private void WriteProgress(int iCurrent, int iTotal)
        {
            if (m_dProgressCallback != null)
            {
                m_dProgressCallback(iCurrent,iTotal);
            }
        }


        /// <summary>
        /// Links unlinked scan pages from the scan directory into a database batch. An empty target
        /// creates a new BLOB first; otherwise the pages are stored into the target's batch and
        /// then moved next to the target scan or into the batch. Throws without edit rights or when
        /// no blob key can be found. Returns "blobkey:K" plus, when pages were stored, the last
        /// stored scan key and a first-selected scan key.
        /// </summary>
        public string ProcessLinkEvent(string[] sCheckedFileNodes, string sTargetNode)
        {
            if (!m_bMayEdit)
            {
                throw new InvalidOperationException("No edit rights on this item");
            }

            // One slot per incoming node; slots for null nodes or paths outside the scan directory
            // stay null and are dropped by RemoveBatchAndEmptyItemsFromArray before linking.
            string[] petOfPage = new string[sCheckedFileNodes.Length];


            // A new target is created as a BLOB and marked for fax import when any checked page's
            // file name starts with F.
            bool bNewTarget = ((sTargetNode == null) || (sTargetNode.Length == 0));
            if (bNewTarget)
            {
                sTargetNode = CreateNewTargetNode(true, ScanPagesContainFaxes(sCheckedFileNodes));
            }

            for (int i = 0; i < sCheckedFileNodes.Length; i++)
            {
                if (sCheckedFileNodes[i] != null)
                {
                    string sTmp = sCheckedFileNodes[i];
                    // Node IDs carry their parent IDs joined by '_', so only the part after the
                    // last '_' is the file name, e.g. "Root_Files_3.DSI_3.002" gives "3.002".
                    int idx = sTmp.LastIndexOf('_');
                    if (idx >= 0)
                    {
                        sTmp = sTmp.Substring(idx + 1);
                    }
                    string sPagePath = DornenoGlobal.AssemblePath(this.ScanDirectory, sTmp);
                    // Rejects names such as "..\x" that would resolve outside the scan directory.
                    if (IsPathInDirectory(this.ScanDirectory, sPagePath))
                    {
                        petOfPage[i] = sPagePath;
                    }
                }
            }

            // A new target node is "Blob-" plus the created key, so it has a blob key and no scan
            // key.
            string sScankey = GetScankeyFromNodeID(sTargetNode);
            string sBlobkey = GetBlobkeyFromNodeID(sTargetNode);

            if (sBlobkey == null || sBlobkey.Length == 0)
            {
                throw new Exception("No target blobkey specified or no target batch could be created");
            }

            // RemoveBatchAndEmptyItemsFromArray keeps only page files, dropping null slots and
            // .DSI entries, so a batch file itself is never stored as a scan.
            string[] keys = LinkFiles(RemoveBatchAndEmptyItemsFromArray(petOfPage), sBlobkey);

            // Pages stored into an existing batch still have to be placed: after the target scan
            // when one was dropped on, otherwise through the batch's own MoveScans; a batch that
            // was just created needs no move.
            if (!bNewTarget)
            {
                if (sScankey != null && sScankey.Length > 0)
                {
                    MoveScanToScanKey(sScankey, sBlobkey, keys);
                }
                else
                {
                    MoveScanToBlobKey(sBlobkey, keys);
                }
            }

            // Storing pages removes them from their DSI files, which can leave batches with no
            // pages that must be deleted.
            RemoveEmptyScanBatches();

            string sret = "blobkey:" + sBlobkey;
            if (keys != null && keys.Length > 0)
            {
                sret += "|scankey:" + keys[keys.Length-1];
                // Looks for a "firstselectedscankey:" part in the target node; when there is none,
                // the first stored key is reported instead.
                string selectedKey = GetKeyFromNodeID(sTargetNode, "firstselectedscan");

                if (selectedKey.Length > 0)
                {
                    sret += "|firstselectedscankey:" + selectedKey;
                }
                else
                {
                    sret += "|firstselectedscankey:" + keys[0];
                }
            }

            return sret;
        }

        
        /// <summary>
        /// Unlinks checked database scans back to the user's "U-&lt;username&gt;" file batch and
        /// unlinks any linked files to the queue folder. New pages are numbered after the highest
        /// page already in that batch. Throws without edit rights. Returns
        /// "batch:U-&lt;name&gt;.DSI" with "|page:" and the first new page name, or an empty string
        /// when only files were unlinked.
        /// </summary>
        public string ProcessUnlinkEvent(string[] sCheckedScanNodes, int iTotalPages, string[] sLinkedFiles)
        {
            if (!m_bMayEdit)
            {
                throw new InvalidOperationException("No edit rights on this item");
            }

            string[] petOfPage = null;
            
            string sretval = string.Empty;

            // Linked files are handled first and independently; their result does not affect the
            // scan unlinking below.
            if(sLinkedFiles != null && sLinkedFiles.Length > 0)
            {
                ProcessUnlinkFileEvent(sLinkedFiles);
            }

            if (sCheckedScanNodes != null && sCheckedScanNodes.Length > 0)
            {
                string[] sScankeys = new string[sCheckedScanNodes.Length];
                for (int i = 0; i < sCheckedScanNodes.Length; i++)
                {
                    if (sCheckedScanNodes[i] != null)
                    {
                        int idx = sCheckedScanNodes[i].IndexOf("Scan-");
                        // Keeps "Scan-" plus the 32 characters after it; nodes too short for that
                        // leave a null slot, which UnlinkScans skips because it only takes entries
                        // starting with "Scan-".
                        if (idx >= 0 && sCheckedScanNodes[i].Length >= idx + 37)
                        {
                            sScankeys[i] = sCheckedScanNodes[i].Substring(idx, 37);
                        }
                    }
                }

                 
                // The spaceless name returned by RemoveFileNameSpaces is the one used from here
                // on, matching the spaceless user name used for targetdsi below.
                string sDsiname = "U-" + m_App.User.UserName + ".DSI";
                // first try to remove spaces in name of U dsi file (earlier version of client added them).
                sDsiname  = RemoveFileNameSpaces(this.ScanDirectory,sDsiname); 

                // The scan directory can be removed by RemoveEmptyScanBatches once empty, so it
                // and the user batch's DSI are recreated on demand.
                if (!DornenoFSO.DirectoryExists(this.ScanDirectory))
                {
                    DornenoFSO.CreateDirectory(this.ScanDirectory);
                }
                
                if (!DornenoFSO.FileExists(DornenoGlobal.AssemblePath(this.ScanDirectory, sDsiname)))
                {
                    CreateDsiFile(DornenoGlobal.AssemblePath(this.ScanDirectory, sDsiname));
                }

                string targetdsi = string.Empty;

                // GetPageCountInFileBatch returns the highest page number plus one, not the number
                // of files.
                int nCount = GetPageCountInFileBatch(sDsiname);
                if (nCount > 0)
                {
                    // Targets the last existing page so UnlinkScans starts numbering after it:
                    // with pages U-jo.000 and U-jo.001, nCount is 2, the target is "U-jo.001" and
                    // new pages start at U-jo.002.
                    targetdsi = "U-" + m_App.User.UserName.Replace(" ", string.Empty) + "." + GenerateNumber(nCount - 1, nCount);
                }

                // An empty user batch (nCount 0) is targeted by its DSI name instead, which makes
                // UnlinkScans start at page 000.
                if (targetdsi != null && targetdsi.Length > 0)
                {
                    petOfPage = UnlinkScans(targetdsi, sScankeys, false, iTotalPages);
                }
                else
                {
                    petOfPage = UnlinkScans(sDsiname, sScankeys, false, iTotalPages);
                }

                // The reported batch is the DSI name even when a page name was used as the target
                // above.
                sretval = "batch:" + sDsiname;
            }



            if (petOfPage != null && petOfPage.Length > 0)
            {
                sretval += "|page:" + System.IO.Path.GetFileName(petOfPage[0]);
            }
            return sretval;
        }

        /// <summary>
        /// Returns the file name with all spaces removed. When that differs from the given name,
        /// every file in the directory matching the name with any extension is renamed to its
        /// spaceless form, unless a file with the new name already exists. Any path in sFileName is
        /// dropped, and errors are traced while the spaceless name is still returned.
        /// </summary>
        internal static string RemoveFileNameSpaces(string sDirectory,string sFileName)
        {
            sFileName = System.IO.Path.GetFileName(sFileName);
            string sFileNameWithoutSpaces = sFileName.Replace(" ", string.Empty);

            try
            {
                if (sFileNameWithoutSpaces != sFileName)
                {
                    // spaces removed, rename all files belonging to this dsifile
                    string[] filesToMove = System.IO.Directory.GetFiles(sDirectory, System.IO.Path.ChangeExtension(sFileName, "*"));
                    // With "U-Jo Doe.DSI" the pattern is "U-Jo Doe.*", so the batch's pages move
                    // along with it, e.g. "U-Jo Doe.001" becomes "U-JoDoe.001".
                    foreach (string s in filesToMove)
                    {
                        string newName = System.IO.Path.Combine(sDirectory, System.IO.Path.GetFileName(s).Replace(" ", string.Empty));
                        // An existing spaceless file is kept, and the spaced file is left where it
                        // is.
                        if (!System.IO.File.Exists(newName))
                        {
                            System.IO.File.Move(s, newName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return sFileNameWithoutSpaces;
        }

        /// <summary>
        /// Turns linked-file node IDs into keys by dropping everything up to and including the
        /// first '-', then unlinks them through UnlinkFiles; empty entries leave null slots. Errors
        /// are traced, not thrown.
        /// </summary>
        public void ProcessUnlinkFileEvent(string[] sLinkedFiles)
        {
            try
            {
                if (sLinkedFiles != null && sLinkedFiles.Length > 0)
                {
                    string[] sFilekeys = new string[sLinkedFiles.Length];
                    string sFileKey = string.Empty;
                    for (int i = 0; i < sLinkedFiles.Length; i++)
                    {
                        sFileKey = sLinkedFiles[i];
                        if (!string.IsNullOrEmpty(sFileKey))
                        {
                            // A node without '-' makes IndexOf return -1, so Substring(0) keeps
                            // the whole string.
                            sFilekeys[i] = sFileKey.Substring(sFileKey.IndexOf("-") + 1);
                        }
                    }
                    UnlinkFiles(sFilekeys);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        
        /// <summary>
        /// Handles a drag from one tree onto another or within one tree. Whether the source and
        /// target are linked (database) or unlinked (file) is worked out from the node ID shapes,
        /// and the move is passed to one of four handlers. bFirstBlock marks the first call of a
        /// drop: only then are empty or root targets replaced by a newly created batch and
        /// whole-batch drags detected. Throws when a linked side is involved without edit rights.
        /// Returns the handler's result string.
        /// </summary>
        public string ProcessDragDropEvent(string sDragNode, string sTargetNode, string[] sCheckedFileNodes, string[] sCheckedDatabaseNodes, bool bFirstBlock, int iTotalPages)
        {
            // Dragging a root or a linked-file node is not a scan move and is ignored.
            if (sDragNode.StartsWith("Root-")  || sDragNode.StartsWith("File-"))
            {
                return string.Empty;
            }

            // Both lists lose empty, "Root-" and "File-" entries; a null list becomes an empty
            // array, which keeps the Length checks below from throwing.
            sCheckedFileNodes = RemoveInvalidItemsFromArray(sCheckedFileNodes);
            sCheckedDatabaseNodes = RemoveInvalidItemsFromArray(sCheckedDatabaseNodes);
            // File nodes contain a '.' from their extension and database nodes do not, so a
            // dot-free drag node, or any checked database node, marks the source as linked.
            bool bSourceIsLinked = ((sCheckedDatabaseNodes.Length > 0 && (sCheckedDatabaseNodes[0].Length > 0)) ||
                    (sDragNode.Length > 0 && (!sDragNode.Contains("."))));

            // The target counts as linked when it is a dot-free node other than the unlinked tree
            // or root, when the linked container itself is the target, or when there is no target
            // and the source is a file, so files dropped on nothing are linked into a new batch.
            bool bTargetIsLinked = (((sTargetNode.Length > 0) && (!sTargetNode.Contains(".")) && (!sTargetNode.EndsWith("dstUnlinkedScanTreeContainerCell")) && (!sTargetNode.EndsWith("Root_Unlinked"))) ||
                    ((sTargetNode.Length == 0) && (!bSourceIsLinked)) || (sTargetNode.EndsWith("dstLinkedScanTreeContainerCell")));

            // Moves wholly within the file tree need no rights on the item.
            if ((bSourceIsLinked || bTargetIsLinked) && !m_bMayEdit)
            {
                throw new InvalidOperationException("No edit rights on this item");
            }

            bool bIsDsi = false;
            bool bNewTarget = false;

            // On later blocks the target is used as given and bIsDsi and bNewTarget stay false, so
            // a multi-block drop creates its target once.
            if (bFirstBlock)
            {
                // Containers and roots are not batches, so a new batch is created: a BLOB when the
                // target side is linked, or the next numbered DSI file when it is not.
                if ((sTargetNode.Length == 0) || (sTargetNode.EndsWith("dstLinkedScanTreeContainerCell")) ||
                    (sTargetNode.EndsWith("dstUnlinkedScanTreeContainerCell")) || (sTargetNode.EndsWith("Root_Scans"))
                    // allow linking to new scan batch even if the target is root_files
                    || (sTargetNode.EndsWith("Root_Files")) || (sTargetNode.EndsWith("Root_Unlinked"))
                    )
                {
                    sTargetNode = CreateNewTargetNode(bTargetIsLinked, ScanPagesContainFaxes(sCheckedFileNodes));
                    bNewTarget = true;
                }
                else
                {
                    // bIsDsi marks a drag of a whole batch: a database node with a blob key and no
                    // scan key, or a file node ending in .DSI.
                    if (bSourceIsLinked)
                    {
                        for (int i = 0; i < sCheckedDatabaseNodes.Length && !bIsDsi; i++)
                        {
                            if ((sCheckedDatabaseNodes[i] != null) && (sCheckedDatabaseNodes[i].Length > 0) && sCheckedDatabaseNodes[i].Contains("Blob-") && !sCheckedDatabaseNodes[i].Contains("Scan-"))
                            {
                                bIsDsi = true;
                                break;
                            }
                        }

                        if (!bIsDsi && (sDragNode.Length > 0) && sDragNode.Contains("Blob-") && !(sDragNode.Contains("Scan-")))
                        {
                            bIsDsi = true;
                        }
                    }
                    else
                    {
                        // Checked file nodes are compared case-insensitively here, while the drag
                        // node below must end with ".DSI" exactly.
                        for (int i = 0; i < sCheckedFileNodes.Length && !bIsDsi; i++)
                        {
                            if (sCheckedFileNodes[i].ToUpper().EndsWith(".DSI"))
                            {
                                bIsDsi = true;
                                break;
                            }
                        }

                        if ((sDragNode.Length > 0) && sDragNode.EndsWith(".DSI"))
                        {
                            bIsDsi = true;
                        }
                    }
                }
            }

            // Strips the tree root prefixes so the handlers see bare batch, page or key IDs.
            sDragNode = NormalizeNodeID(sDragNode);
            sTargetNode = NormalizeNodeID(sTargetNode);

            string sretval = string.Empty;
            if (bSourceIsLinked)
            {
                if (bTargetIsLinked)
                {
                    sretval = ProcessDbToDbTreeDrop(sDragNode, sTargetNode, sCheckedDatabaseNodes);
                }
                else
                {
                    sretval = ProcessDbToFileTreeDrop(sDragNode, sTargetNode, sCheckedDatabaseNodes, bIsDsi, iTotalPages);
                }
            }
            else
            {
                // File-source drops can leave DSI files with no pages, which
                // RemoveEmptyScanBatches deletes after either file handler.
                if (bTargetIsLinked)
                {
                    sretval = ProcessFileToDbTreeDrop(sDragNode, sTargetNode, sCheckedFileNodes, bIsDsi, bNewTarget);
                }
                else
                {
                    sretval = ProcessFileToFileTreeDrop(sDragNode, sTargetNode, sCheckedFileNodes);
                }
                //Remove any scanfile left over when they are not linked.
                RemoveEmptyScanBatches();
            }

            return (sretval);
        }

        /// <summary>
        /// Creates the batch a drop goes into. The linked variant commits a new BLOB under the
        /// current item and returns "Blob-" plus its key. The file variant creates an empty DSI one
        /// number above the last DSI returned by the directory listing and returns its full path,
        /// e.g. a last entry of 3.DSI gives ...\4.DSI, and an empty directory gives 1.DSI.
        /// </summary>
        private string CreateNewTargetNode(bool bTargetIsLinked, bool bFax)
        {
            if (bTargetIsLinked)
            {
                IGaltaNiaBlob blob = CreateNewLinkedBatch(bFax);
                return "Blob-" + blob.ItemKey;
            }
            else
            {
                int n = 1;
                string[] sDsiFiles = DornenoFSO.GetFiles(this.ScanDirectory, "*.DSI");

                if (sDsiFiles != null && sDsiFiles.Length > 0)
                {
                    // Relies on the last listed DSI having a numeric base name; it is converted
                    // with ConvertStrToNum and truncated to int before adding one.
                    n = ((int)(DornenoGlobal.ConvertStrToNum(System.IO.Path.GetFileNameWithoutExtension(sDsiFiles[sDsiFiles.Length - 1]))) + 1);
                }

                string sNewTarget = DornenoGlobal.AssemblePath(this.ScanDirectory, (Convert.ToInt32(n)).ToString() + ".DSI");
                CreateDsiFile(sNewTarget);
                return sNewTarget;
            }
        }

        /// <summary>
        /// True when any entry's file name starts with F in any case, e.g. "f0001.tif". Null arrays
        /// give false, and an exception, such as from a null entry, is traced and also gives false,
        /// even if a later entry would have matched.
        /// </summary>
        private bool ScanPagesContainFaxes(string[] sPages)
        {
            try
            {
                if (sPages != null)
                {
                    for (int i = 0; i < sPages.Length; i++)
                    {
                        if (System.IO.Path.GetFileName(sPages[i]).ToUpper().StartsWith("F"))
                            return true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Keeps the first occurrence of each string in its original order, so the dragged items
        /// keep the order in which they were listed; the Contains check makes this quadratic in the
        /// list length.
        /// </summary>
        private string[] RemoveDuplicates(List<string> lst)
        {
            List<string> lstTmp = new List<string>();

            foreach (string s in lst)
            {
                if (!lstTmp.Contains(s))
                {
                    lstTmp.Add(s);
                }
            }

            return lstTmp.ToArray();
        }

        // source is linked, target is linked
        private string ProcessDbToDbTreeDrop(string sDragNode, string sTargetNode, string[] sCheckedDatabaseNodes)
        {
            // The target's keys decide the placement: with no scan key the dragged scans go into
            // the batch, otherwise they are moved relative to the target scan. Returns the first
            // moved key with its prefix stripped, or an empty string.
            string blobkey = GetBlobkeyFromNodeID(sTargetNode);
            string scankey = GetScankeyFromNodeID(sTargetNode);
 
            //if we drop on an existing scan; find the blobkey on the scan
            if (blobkey.Length == 0 && scankey.Length > 0)
            {
                blobkey = FindParentKey(scankey);
            }

            string[] draggedNodes = CheckedAndDraggedNodesToList(sDragNode, sCheckedDatabaseNodes);

            // Batches dragged along are expanded into their "Scan-" pages by
            // CheckedAndDraggedNodesToList before the move.
            if (string.IsNullOrEmpty(scankey))
            {
                return MoveScanToBlobKey(blobkey, draggedNodes)[0];
            }
            if (!sDragNode.StartsWith("File-") && !sDragNode.StartsWith("Root-"))
            {
                return MoveScanToScanKey(scankey, blobkey, draggedNodes)[0];
            }

            return string.Empty;
        }


        /// <summary>
        /// Re-parents one whole BLOB under another through the current item's MoveChildItems and
        /// returns the dragged key unchanged.
        /// </summary>
        private string MoveScanBatch(string sDraggedBlobKey, string sTargetBlobKey)
        {
            this.m_di.MoveChildItems(new string[] {sDraggedBlobKey},sTargetBlobKey, "BLOB");
            return (sDraggedBlobKey);
        }

        // source is linked, target is file
        private string ProcessDbToFileTreeDrop(string sDragNode, string sTargetNode, string[] sCheckedDatabaseNodes, bool bNewBatch, int iTotalPages)
        {
            // Unlinks dragged database scans into the file batch named by the target's last '_'
            // part. When a whole database batch was dragged, bNewBatch makes UnlinkScans create a
            // new DSI numbered after the target. Returns "batch:" with the DSI name plus "|page:"
            // and the first page written, or an empty string when there is nothing to move or no
            // target.
            string[] draggedNodes = CheckedAndDraggedNodesToList(sDragNode, sCheckedDatabaseNodes);

            if (draggedNodes != null && draggedNodes.Length > 0 && !string.IsNullOrEmpty(sTargetNode))
            {


                int idx = sTargetNode.LastIndexOf('_');

                if (idx >= 0)
                {
                    sTargetNode = sTargetNode.Substring(idx + 1);
                }

                // Unnumbered targets such as "3.DSI" start at page 000, while a page target such
                // as "3.004" starts after it at 005.
                string[] petOfPage = UnlinkScans(sTargetNode, draggedNodes, bNewBatch, iTotalPages);

                // The batch part is the '_' segment ending in .DSI, so when the target is a page
                // name such as "3.004", it is empty.
                string sret = "batch:" + System.IO.Path.GetFileName(GetDsiFileFromNodeID(sTargetNode));
                if (petOfPage != null && petOfPage.Length > 0)
                {
                    sret += "|page:" + System.IO.Path.GetFileName(petOfPage[0]);
                }
                return sret;
            }

            return string.Empty;
        }


        //source is file, target is linked
        private string ProcessFileToDbTreeDrop(string sDragNode, string sTargetNode, string[] sCheckedFileNodes, bool bIsNewBatch, bool bIsNewTarget)
        {
            // Links dragged file pages into the database. A whole dragged batch becomes its own
            // new BLOB, placed under the target batch. A batch target receives the pages directly,
            // and a scan target receives them in its parent batch next to that scan. Returns
            // "blobkey:K" plus the last stored scan key and a first-selected scan key when pages
            // were stored.
            string blobkey = string.Empty;
            string[] draggedFiles = CheckedAndDraggedNodesToList(sDragNode, sCheckedFileNodes);
            string[] keys = null;
            // A target is a scan when it carries either the "Scan-" form or the "scankey:" form of
            // key; only otherwise is it checked for a blob.
            bool bIsScan = ((sTargetNode.Contains("Scan-") || sTargetNode.Contains("scankey:")));
            bool bIsBlob = (sTargetNode.Contains("Blob-")) && !bIsScan;

            // Read before the target is reduced to a bare key, which would lose the
            // "firstselectedscankey:" part.
            string firstSelectedScankey = GetKeyFromNodeID(sTargetNode, "firstselectedscan");

            if (bIsScan)
            {
                sTargetNode = GetScankeyFromNodeID(sTargetNode);
            }
            else
            {
                sTargetNode = GetBlobkeyFromNodeID(sTargetNode);
            }

            if (bIsNewBatch)
            {
                // Storing without a blob key makes LinkFiles create a fresh BLOB for the dragged
                // batch, which is then moved under the target.
                keys = LinkFiles(RemoveBatchAndEmptyItemsFromArray(draggedFiles));

                // A new batch cannot sit under a scan, so a scan target is replaced by its parent
                // batch.
                if (bIsScan)
                {
                    sTargetNode = FindParentKey(sTargetNode);
                    bIsBlob = true;
                    bIsScan = false;
                }

                //Move the newly made scanbatch
                if (keys != null && keys.Length > 0)
                {
                    string sTmp = string.Empty;
                    // The first non-empty stored key identifies the fresh BLOB through its parent;
                    // if none was stored, nothing is moved and blobkey stays empty.
                    for (int i = 0; i < keys.Length && sTmp.Length == 0; i++)
                    {
                        if (!string.IsNullOrEmpty(keys[i]))
                        {
                            sTmp = keys[i];
                        }
                    }

                    if (sTmp.Length > 0)
                    {
                        string orgParentKey = FindParentKey(sTmp);
                        MoveScanBatch(orgParentKey, sTargetNode);
                        blobkey = "Blob-" + sTargetNode;
                    }
                }
            }
            else if (bIsBlob)
            {
                keys = LinkFiles(RemoveBatchAndEmptyItemsFromArray(draggedFiles), sTargetNode);

                // Pages stored into a batch created for this drop are already in place, so only an
                // existing batch needs them arranged by MoveScans.
                if (!bIsNewTarget)
                    MoveScanToBlobKey(sTargetNode, keys);

                blobkey = "Blob-" + sTargetNode;
            }
            else if (bIsScan)
            {
                // The pages must first be stored into the scan's own batch before MoveScans can
                // place them relative to that scan.
                string orgParentKey = FindParentKey(sTargetNode);
                keys = LinkFiles(RemoveBatchAndEmptyItemsFromArray(draggedFiles), orgParentKey);
                MoveScanToScanKey(sTargetNode, orgParentKey, keys);
                blobkey = "Blob-" + orgParentKey;
            }

            // blobkey holds "Blob-K" or is empty, so the result carries a bare key or "blobkey:"
            // with nothing after it.
            string sRet = "blobkey:" + blobkey.Replace("Blob-", "");

            if (keys != null && keys.Length > 0)
            {
                sRet += "|scankey:" + keys[keys.Length - 1];
                if (firstSelectedScankey.Length > 0)
                {
                    sRet += "|firstselectedscankey:" + firstSelectedScankey;
                }
                else
                {
                    sRet += "|firstselectedscankey:" + keys[0];
                }
            }
            return sRet;
        }


        //source is file, target is file
        private string ProcessFileToFileTreeDrop(string sDragNode, string sTargetNode, string[] sCheckedFileNodes)
        {
            // A dragged .DSI moves the whole batch to sit after the target batch; anything else
            // moves the individual pages into the target batch.
            if (sDragNode.EndsWith(".DSI"))
            {
                return DropFileBatch(sDragNode, sTargetNode);
            }
            else
            {
                string[] draggedFiles = CheckedAndDraggedNodesToList(sDragNode, sCheckedFileNodes);
                return DropFiles(draggedFiles, RemoveParentIDsFromNode(sTargetNode));
            }
        }


        /// <summary>
        /// Builds the ordered list of items a drag affects. Checked nodes plus the drag node are
        /// stripped to their last '_' part, then file names are resolved into the scan directory
        /// and files outside it are dropped. Every dragged batch, whether a DSI or a "Blob-" node
        /// without a scan, is followed by its pages. Returns the list without duplicates, or null
        /// when an exception is traced.
        /// </summary>
        private string[] CheckedAndDraggedNodesToList(string sDraggedNode, string[] sCheckedNodes)
        {
            string[] sfiles = null;

            try
            {
                // The caller's array is overwritten in place with the stripped IDs.
                for (int i = 0; i < sCheckedNodes.Length; i++)
                {
                    sCheckedNodes[i] = RemoveParentIDsFromNode(sCheckedNodes[i]);
                }
                
                int idx = sDraggedNode.LastIndexOf('_');

                if (idx >= 0)
                {
                    sDraggedNode = sDraggedNode.Substring(idx + 1);
                }

                // remove invalid entries (databasenodes that do not have a scan/blobkey
                // should not be selectable)
                sCheckedNodes = RemoveInvalidItemsFromArray(sCheckedNodes);

                // Dropping invalid entries again catches checked nodes that only became empty or
                // root-like after their parents were stripped.
                List<string> lstChecked = new List<string>(sCheckedNodes.Length);

                List<string> lstTargets = new List<string>();
                lstChecked.AddRange(sCheckedNodes);
                if (!string.IsNullOrEmpty(sDraggedNode))
                {
                    lstChecked.Add(sDraggedNode);
                }

                for (int i = 0; i < lstChecked.Count; i++)
                {
                    string sChecked = lstChecked[i];
                    // Entries with a dot are files; bare names are made absolute so the directory
                    // check and DSI expansion below work on full paths.
                    if (sChecked.IndexOf(".") >= 0)
                    {
                        if (!sChecked.StartsWith(this.ScanDirectory))
                        {
                            sChecked = DornenoGlobal.AssemblePath(this.ScanDirectory, sChecked);
                            lstChecked[i] = sChecked;
                        }

                        if (!IsPathInDirectory(this.ScanDirectory, sChecked))
                        {
                            // Stepping i back keeps the loop on the entry that moved into the
                            // removed slot.
                            lstChecked.RemoveAt(i);
                            i--;
                        }
                        else if (sChecked.ToUpper().EndsWith(".DSI"))
                        {
                            // Whole batches are collected for expansion after the loop, so the
                            // list is not grown while it is being checked.
                            lstTargets.Add(sChecked);
                        }
                    }
                    else if (sChecked.StartsWith("Blob-") && !sChecked.Contains("Scan-"))
                    {
                        // A "Blob-" node without "Scan-" is a whole database batch; a node such as
                        // "Blob-K_Scan-S" names a single page.
                        lstTargets.Add(sChecked);
                    }
                }

                for (int i = 0; i < lstTargets.Count; i++)
                {
                    string sKey = lstTargets[i];

                    // if it is a file, add it to the array
                    if (sKey.Contains("."))
                    {
                        string sDsiName = System.IO.Path.GetFileNameWithoutExtension(lstTargets[i]);
                        // Lists every file of the batch by base name, e.g. "3.*" for 3.DSI, which
                        // includes the DSI itself.
                        List<string> filesInBatch = new List<string>(DornenoFSO.GetFiles(this.ScanDirectory, sDsiName + ".*"));

                        filesInBatch.Remove(sKey); // remove dsi file - already in the list

                        //insert them after the current node
                        int idx2 = lstChecked.IndexOf(sKey);
                        // Inserting right after the batch entry keeps a batch's pages together and
                        // in place in the drag order.
                        lstChecked.InsertRange(idx2 + 1, filesInBatch);
                    }
                    else
                    {
                        // else add the dependants of the scandatabase
                        sKey = sKey.Replace("Blob-", string.Empty);


                        IGaltaNiaBlob db = GaltaNia.GetIGaltaNiaFromKey(sKey, m_App, "BLOB") as IGaltaNiaBlob;
                        // Pages come in the batch's IT_SEQUENCE order and get the "Scan-" prefix
                        // so later steps treat them like checked scan nodes.
                        string[] scaninkeys = db.GetRelItemKeys("SCAN", "BLOBSCAN", true, new GetRelItemKeysParameters(){OrderBy = "I.IT_SEQUENCE"});

                        for (int j = 0; j < scaninkeys.Length; j++)
                        {
                            scaninkeys[j] = "Scan-" + scaninkeys[j];
                        }

                        //insert them after the current node
                        int idx2 = lstChecked.IndexOf(lstTargets[i]);
                        lstChecked.InsertRange(idx2 + 1, scaninkeys);
                    }

                }
                // A page that was checked and also belongs to a dragged batch appears twice; only
                // its first position is kept.
                return RemoveDuplicates(lstChecked);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return sfiles;
        }

        /// <summary>
        /// Runs a file merge when at least two file nodes are checked and a database merge when at
        /// least two scan nodes are checked and the item may be edited. The results are returned in
        /// that order, so the array can hold zero, one or two entries. Null arrays throw.
        /// </summary>
        public string[] ProcessMergeBatchEvent(string[] sCheckedFiles, string[] sCheckedScans)
        {
            List<string> mergeBatchResults = new List<string>();
            if (sCheckedFiles.Length >= 2)
            {
                mergeBatchResults.Add(ProcessMergeFileBatch(sCheckedFiles));
            }

            if (sCheckedScans.Length >= 2 && m_bMayEdit)
            {
                mergeBatchResults.Add(ProcessMergeScanBatch(sCheckedScans));
            }

            return mergeBatchResults.ToArray() ;
        }
        
        /// <summary>
        /// Merges all file batches named by the checked nodes into the batch of the first node.
        /// Every file is first renamed with a leading '_' so the new numbering cannot collide, then
        /// the first batch's DSI is recreated and each page is moved to newbatch.000, .001 and so
        /// on in gathered order. Returns the batch name plus a number equal to the gathered file
        /// count.
        /// </summary>
        private string ProcessMergeFileBatch(string[] sCheckedNodes)
        {
            // step 1 locate all pages in the selected batches
            string sScanDirectory = this.DornenoApp.Config.ScanSourceUserDir(this.UserKey);

            int numbatches = 0;
            // numbatches counts the DSI files among the gathered files, which is used below to
            // turn the file count into a page count.
            List<string> lstcurrentfiles = GetAllFiles(sCheckedNodes, sScanDirectory, out numbatches);

            // to prevent collisions add _ in front of the selected files
            List<string> lstmergedfiles = RenameFiles(lstcurrentfiles, sScanDirectory);

            // GetNodeBatchName maps a node such as "3.DSI_3.002" to "3", so the merged batch takes
            // the first node's number.
            string newbatch = GetNodeBatchName(sCheckedNodes[0]);
            string newbatchdsi = DornenoGlobal.AssemblePath(sScanDirectory, newbatch + ".DSI");


            // The original DSI was already renamed to "_3.DSI" by RenameFiles, so any file still
            // at this path is deleted before a fresh header is written.
            if (DornenoFSO.FileExists(newbatchdsi))
            {
                DornenoFSO.DeleteFile(newbatchdsi);
            }
            CreateDsiFile(newbatchdsi);
            string sxtra = "";
            string ssource = "";
            int v = 0;
            // DSI entries are skipped because their data is carried page by page through
            // MoveDsiData.
            for (int i = 0; i < lstmergedfiles.Count; i++)
            {
                ssource = lstmergedfiles[i];
                if (string.Compare(System.IO.Path.GetExtension(ssource), ".DSI", true) != 0)
                {
                    // Numbering is padded to the width of the total count, so 7 gathered files
                    // give 1.000 to 1.004 for 5 pages, padded to 3 digits.
                    sxtra = GenerateNumber(v++, lstmergedfiles.Count);
                    string sTarget = DornenoGlobal.AssemblePath(sScanDirectory, newbatch + "." + sxtra);
                    DornenoFSO.MoveFile(ssource, sTarget);
                    // The source "_3.001" reads its data from "_3.DSI", which exists because the
                    // DSI was renamed together with its pages.
                    MoveDsiData(ssource, sTarget);
                }
            }

            using (IniFile dsidata = new IniFile(newbatchdsi, this.DornenoApp.Config))
            {
                // Overwrites the running count that MoveDsiData kept: for batches with 2 and 3
                // pages, 7 files minus 2 DSIs gives Pages=5.
                dsidata.IniWriteValue("INFO", "Pages", (lstcurrentfiles.Count - numbatches).ToString());
            }

            // The renamed "_N.DSI" files are left without pages after the moves and are deleted
            // here.
            RemoveEmptyScanBatches();

            // With 7 gathered files this returns "1.007".
            return newbatch + "." + GenerateNumber(lstcurrentfiles.Count, lstcurrentfiles.Count);
        }

        /// <summary>
        /// Renames each file to "_" plus its name inside sScanDirectory and returns the new paths
        /// in the same order. Entries not containing the directory are made absolute in the
        /// caller's list first, so both lists line up index by index.
        /// </summary>
        private static List<string> RenameFiles(List<string> lstCurrentFiles,string sScanDirectory)
        {            
            List<string> lstMergedFiles = new List<string>();
            for (int i = 0; i < lstCurrentFiles.Count; i++)
            {
                lstMergedFiles.Add(DornenoGlobal.AssemblePath(sScanDirectory, "_" + System.IO.Path.GetFileName(lstCurrentFiles[i])));

                if (!lstCurrentFiles[i].Contains(sScanDirectory))
                {
                    lstCurrentFiles[i] = DornenoGlobal.AssemblePath(sScanDirectory, lstCurrentFiles[i]);
                }

                DornenoFSO.MoveFile(lstCurrentFiles[i], lstMergedFiles[i]);
            }
            return lstMergedFiles;
        }

        /// <summary>
        /// Collects every file of each named batch, skipping files already collected. iNumBatches
        /// counts batch changes, and a batch is recognised as new only when its name differs from
        /// the previous node's, so the nodes are expected grouped by batch.
        /// </summary>
        private static List<string> GetAllFiles(string[] sCheckedNodes, string sScanDirectory, out int iNumBatches)
        {
            iNumBatches = 0;
            List<string> lstCurrentFiles = new List<string>();
            string sLastBatch = string.Empty;
            for (int i = 0; i < sCheckedNodes.Length; i++)
            {
                string batchname = GetNodeBatchName(sCheckedNodes[i]);

                // new batch so add all files in the batch
                if (string.Compare(batchname, sLastBatch) != 0)
                {
                    sLastBatch = batchname;
                    iNumBatches++;
                    string[] batchfiles = DornenoFSO.GetFiles(sScanDirectory, sLastBatch + ".*");
                    for (int j = 0; j < batchfiles.Length; j++)
                    {
                        if (!lstCurrentFiles.Contains(batchfiles[j]))
                        {
                            lstCurrentFiles.Add(batchfiles[j]);
                        }
                    }
                }
            }

            return lstCurrentFiles;
        }

        /// <summary>
        /// Reduces a node name to its batch number: "3.DSI" and "3.002" both give "3".
        /// "3.DSI_3.002" loses ".002" to GetFileNameWithoutExtension and is then cut at ".DSI",
        /// also giving "3".
        /// </summary>
        private static string GetNodeBatchName(string sCheckedNodeName)
        {
            string sBatchName = System.IO.Path.GetFileNameWithoutExtension(sCheckedNodeName);
            // idx > 0 keeps a name that starts with ".DSI" whole instead of cutting it to an empty
            // string.
            int idx = sBatchName.ToUpper().LastIndexOf(".DSI");

            if (idx > 0)
            {
                sBatchName = sBatchName.Substring(0, idx);
            }
            return sBatchName;
        }




        /// <summary>
        /// Merges database batches into the first checked batch. Checked "Scan-" pages pull in
        /// their whole parent batch, every batch's pages are listed in IT_SEQUENCE order, and all
        /// of them are moved into the batch listed first. Returns the first page key, an empty
        /// string when no pages were found, or null without edit rights.
        /// </summary>
        private string ProcessMergeScanBatch(string[] sCheckedNodes)
        {
            if (!m_bMayEdit)
            {
                return null;
            }

            List<string> lstPageKeys = new List<string>();
            List<string> lstBatchKeys = new List<string>();
            for (int i = 0; i < sCheckedNodes.Length; i++)
            {
                if (sCheckedNodes[i] != null)
                {
                    if (sCheckedNodes[i].StartsWith("Scan-"))
                    {
                        // Substring(5) drops the "Scan-" prefix; "Blob-" below has the same
                        // length.
                        lstPageKeys.Add(sCheckedNodes[i].Substring(5));
                    }
                    else if (sCheckedNodes[i].StartsWith("Blob-"))
                    {
                        string blobkey = sCheckedNodes[i].Substring(5);
                                 
                        // could be a page node on the same level as new scan batch
                        int idx = blobkey.IndexOf("_Scan-");
                        // A node like "Blob-K_Scan-S" names a page shown under a batch; only the
                        // batch key K is kept.
                        if (idx > 0)
                        {
                            blobkey = blobkey.Substring(0, idx);
                        }
                        if (!lstBatchKeys.Contains(blobkey))
                        {
                            lstBatchKeys.Add(blobkey);
                        }
                    }
                }
            }

            // step 2 add the other pages in the batch
            for (int i = 0; i < lstPageKeys.Count; i++)
            {
                // Checked pages only identify batches; the whole parent batch is merged, not just
                // the checked page.
                string sParentScan = FindParentKey(lstPageKeys[i]);
                if (!lstBatchKeys.Contains(sParentScan))
                {
                    lstBatchKeys.Add(sParentScan);
                }
            }

            lstPageKeys.Clear();

            // now add all scanfiles
            for (int i = 0; i < lstBatchKeys.Count; i++)
            {
                IGaltaNiaBlob batch = GaltaNia.GetIGaltaNiaFromKey(lstBatchKeys[i], this.DornenoApp, "BLOB") as IGaltaNiaBlob;

                // The page list is rebuilt from every batch so that the first batch's own pages
                // come first and keep their order.
                string[] scanpageskeys = batch.GetRelItemKeys("SCAN", "BLOBSCAN", true, new GetRelItemKeysParameters() { OrderBy = "I.IT_SEQUENCE" });
                lstPageKeys.AddRange(scanpageskeys);
            }



            if (lstBatchKeys.Count > 0)
            {
                // The first batch in the list is the merge target; the order follows the checked
                // nodes, with batches found through pages added after them.
                IGaltaNiaBlob firstbatch = GaltaNia.GetIGaltaNiaFromKey(lstBatchKeys[0], this.DornenoApp, "BLOB") as IGaltaNiaBlob;
                firstbatch.MoveScans(lstPageKeys.ToArray());
            }

            if (lstPageKeys.Count > 0)
            {
                return lstPageKeys[0];
            }

            return "";
        }


        /// <summary>
        /// Moves dragged scans next to the target scan inside the given batch. Any key containing
        /// '-' loses its first five characters, so "Scan-K" and "Blob-K" become "K". The dragged
        /// keys are changed in place and returned even when the move fails, in which case the error
        /// is only traced.
        /// </summary>
        private string[] MoveScanToScanKey(string sTargetKey, string sBlobKey, string[] sDraggedKeys)
        {
            try
            {
                if (sTargetKey.Contains("-"))
                {
                    sTargetKey = sTargetKey.Substring(5);
                }
                if (sBlobKey.Contains("-"))
                {
                    sBlobKey = sBlobKey.Substring(5);
                }
                // Null entries are passed to MoveScans as they are; only their prefix stripping is
                // skipped.
                for (int i = 0; i < sDraggedKeys.Length; i++)
                {
                    if (sDraggedKeys[i] != null)
                    {
                        if (sDraggedKeys[i].Contains("-"))
                        {
                            sDraggedKeys[i] = sDraggedKeys[i].Substring(5);
                        }
                    }
                }
                IGaltaNiaBlob blob = GaltaNia.GetIGaltaNiaFromKey(sBlobKey, this.DornenoApp, "BLOB") as IGaltaNiaBlob;
                blob.DisplayContext["MoveScanToScanKey"] = true; //need to avoid to many calls to UpdateLinkedMathMacros
                blob.SetProgressCallback(m_dProgressCallback);
                blob.MoveScans(sDraggedKeys, sTargetKey);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return sDraggedKeys;
        }

        /// <summary>
        /// Moves the dragged scans into the batch using MoveScans without a target scan. Keys are
        /// stripped of a five-character prefix as in MoveScanToScanKey, the array is changed in
        /// place and returned, and failures are traced.
        /// </summary>
        private string[] MoveScanToBlobKey(string sBlobKey, string[] sDraggedKeys)
        {
            try
            {
                if (sBlobKey != null)
                {
                    if (sBlobKey.Contains("-"))
                    {
                        sBlobKey = sBlobKey.Substring(5);
                    }
                }
                for (int i = 0; i < sDraggedKeys.Length; i++)
                {
                    if (sDraggedKeys[i] != null)
                    {
                        if (sDraggedKeys[i].Contains("-"))
                        {
                            sDraggedKeys[i] = sDraggedKeys[i].Substring(5);
                        }
                    }
                }
                IGaltaNiaBlob blob = GaltaNia.GetIGaltaNiaFromKey(sBlobKey, this.DornenoApp, "BLOB") as IGaltaNiaBlob;
                blob.SetProgressCallback(m_dProgressCallback);
                blob.MoveScans(sDraggedKeys);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return sDraggedKeys;
        }

        /// <summary>
        /// Creates and commits a new BLOB under the current item key with math macro updates
        /// disabled on this instance, so the bulk store that follows does not trigger them.
        /// </summary>
        private IGaltaNiaBlob CreateNewLinkedBatch(bool bFax)
        {
            IGaltaNiaBlob blob = GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
            blob.Application = m_App;
            blob.DisableMathMacros = true;
            blob.DisableUpdateLinkedMathMacros = true;
            blob.NewItem(m_sItemKey, "BLOB");
            blob.ItemDataRow["BOL1"] = "1"; // set a marker so that other apps can see that it was created through this solution
            if (bFax)
            {
                blob.ItemDataRow["NUM4"] = 1; // Set this attribute so that pages in this are automatically imported as fax
            }
            blob.Commit();
            return blob;
        }

        /// <summary>
        /// Stores file pages as scans in a newly created batch. The batch is marked as a fax batch
        /// when any page name starts with F. Afterwards the pages are always removed from their DSI
        /// files. Returns the new scan keys, or null when anything fails.
        /// </summary>
        private string[] LinkFiles(string[] sScanPages)
        {
            try
            {
                IGaltaNiaBlob blob = CreateNewLinkedBatch(ScanPagesContainFaxes(sScanPages));
                blob.SetProgressCallback(m_dProgressCallback);
                string[] sret = null;

                // Without database file storage, pages are stored as documents through
                // StoreScanAsync; the task is waited on synchronously with
                // GetAwaiter().GetResult(), which blocks until storing finishes and rethrows a
                // failure into the catch below.
                if (!m_App.Config.DatabaseFileStorageEnabled)
                {
                    sret = blob.StoreScanAsync(sScanPages, "DOCUMENT").ConfigureAwait(false).GetAwaiter().GetResult().ToArray();
                }
                else
                {
                    sret = blob.StoreScan(sScanPages);
                }

                // Runs only after storing succeeded, so a failed store leaves the DSI counts
                // untouched.
                RemovePagesFromDsi(sScanPages);

                return sret;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Stores file pages as scans into the existing batch with the given key instead of
        /// creating one. The DSI entries are kept when CreateScanCopy is set, because the files
        /// then stay in the scan directory. Returns the new scan keys, or null on failure.
        /// </summary>
        private string[] LinkFiles(string[] sScanPages, string sBlobKey)
        {
            try
            {
                IGaltaNiaBlob blob = DornenoObjectManager.InstantiatePluggableObject(typeof(IGaltaNiaBlob)) as IGaltaNiaBlob;
                blob.Application = m_App;
                blob.ItemKey = sBlobKey;
                // Tells the blob whether to keep the scan files as copies; the same flag decides
                // below whether the DSI entries are removed.
                blob.DisplayContext["CreateScanCopy"] = this.CreateScanCopy;
                blob.SetProgressCallback(m_dProgressCallback);
                string[] sret = null;

                if (!m_App.Config.DatabaseFileStorageEnabled)
                {
                    sret = blob.StoreScanAsync(sScanPages, "DOCUMENT").ConfigureAwait(false).GetAwaiter().GetResult().ToArray();
                }
                else
                {
                    sret = blob.StoreScan(sScanPages);
                }

                if (!CreateScanCopy)
                {
                    RemovePagesFromDsi(sScanPages);
                }
                return sret;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Groups the pages by the DSI file of their batch and lets UpdateScanBatch remove each
        /// group's count and page entries, e.g. 3.000, 3.001 and 4.000 give {3.DSI: 2, 4.DSI: 1}.
        /// Null or empty input does nothing, and errors are traced.
        /// </summary>
        public void RemovePagesFromDsi(string[] sPages)
        {
            try
            {
                if (sPages != null && sPages.Length > 0)
                {
                    Dictionary<string, int> batchcount = new Dictionary<string, int>();

                    foreach (var t in sPages)
                    {
                        var batchPath = GetDsiFilePathFromScanPagePath(t);
                        int count;
                        if (batchcount.TryGetValue(batchPath, out count))
                        {
                            batchcount[batchPath] = count + 1;
                        }
                        else
                        {
                            batchcount.Add(batchPath, 1);
                        }
                    }

                    // The full page list goes to every batch; UpdateScanBatch picks out the pages
                    // that belong to it.
                    foreach (KeyValuePair<string, int> affectedDsi in batchcount)
                    {
                        UpdateScanBatch(affectedDsi.Key, affectedDsi.Value, sPages);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Lowers the batch's Pages count by iRemovedPages and clears the removed pages' entries;
        /// the page files themselves are not touched. A batch whose count reaches zero has its DSI
        /// deleted. A count smaller than the number removed is traced and the file left unchanged.
        /// A missing DSI does nothing.
        /// </summary>
        private void UpdateScanBatch(string sBatchFile, int iRemovedPages, string[] sPages)
        {
            if (DornenoFSO.FileExists(sBatchFile))
            {
                using (IniFile dsiFile = new IniFile(sBatchFile, this.DornenoApp.Config))
                {
                    int nPages = DornenoGlobal.ConvertNullToInt32(dsiFile.IniReadValue("INFO", "Pages", string.Empty));

                    if (nPages >= iRemovedPages)
                    {
                        nPages -= iRemovedPages;
                        // With 2 pages and 2 removed the DSI is deleted; its page entries need no
                        // clearing because the file is gone.
                        if (nPages == 0)
                        {
                            DornenoFSO.DeleteFile(sBatchFile);
                            return;
                        }
                        dsiFile.IniWriteValue("INFO", "Pages", nPages.ToString());
                    }
                    else
                    {
                        Trace.WriteLine("Malformed DSI file: " + nPages + " pages in DSI file but there are " + sPages.Length + " pages to remove");
                        return;
                    }

                    // Page entries are keyed by page number in each of these sections.
                    string[] sections = new string[] { "TEXT1", "SPLIT", "SUBSPLIT", "COLORTYPE" };
                    for (int i = 0; i < sections.Length; i++)
                    {
                        foreach (string s in sPages)
                        {
                            // Only pages of this batch are cleared, comparing DSI paths
                            // case-insensitively.
                            if (string.Compare(GetDsiFilePathFromScanPagePath(s), sBatchFile, true) == 0)
                            {
                                // The key is the page's extension without the dot: "3.002" gives
                                // "002".
                                string sKey = System.IO.Path.GetExtension(s).Replace(".", "");
                                dsiFile.IniWriteValue(sections[i], sKey, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a page path to its batch DSI in the same folder: "C:\s\3.002" gives "C:\s\3.DSI",
        /// and a DSI path maps to itself.
        /// </summary>
        private static string GetDsiFilePathFromScanPagePath(string sPage)
        {
            string path = System.IO.Path.GetDirectoryName(sPage);
            string name = System.IO.Path.GetFileNameWithoutExtension(sPage);
            return DornenoGlobal.AssemblePath(path, name + ".DSI");
        }

        /// <summary>
        /// Returns the highest page number in the batch plus one, which is where the next page
        /// would go: 3.000, 3.001 and 3.004 give 5. An empty batch gives 0, and errors are traced
        /// and give the value reached so far.
        /// </summary>
        public int GetPageCountInFileBatch(string sDsiFileName)
        {

            int retval = 0;
            try
            {
                string strBatch = IO.Path.GetFileNameWithoutExtension(sDsiFileName);
                string[] sFiles = DornenoFSO.GetFiles(this.ScanDirectory, strBatch + ".*");

                for (int i = 0; i < sFiles.Length; i++)
                {
                    string s1 = IO.Path.GetExtension(sFiles[i]).Replace(".", "");
                    if (string.Compare(s1, "DSI", true) != 0)
                    {
                        // Non-numeric extensions go through ConvertNullToInt32 and the result is
                        // counted like any page number.
                        int s2 = DornenoGlobal.ConvertNullToInt32(s1) + 1;
                        if (s2 > retval)
                        {
                            retval = s2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return retval;
        }

        /// <summary>
        /// Unlinks database scans into file pages of a DSI batch and returns the new page paths, or
        /// null on failure. Page records are written into tempfile, a local copy for remote batches
        /// or a fresh temp DSI for a new batch, which replaces the real DSI at the end. Only
        /// "Scan-" keys are unlinked. The blob is taken from the first scan's parent, so all keys
        /// are expected to belong to that same batch.
        /// </summary>
        private string[] UnlinkScans(string sTarget, string[] sScanKeys, bool bNewBatch, int iTotalPages)
        {
            try
            {
                string targetdsi;
                string tempfile;
                int last = 0;

                if (bNewBatch)
                {
                    // A new batch after the user's "U-" batch is numbered 1, otherwise one above
                    // the target's number, e.g. target 3.DSI gives 4.DSI.
                    if (sTarget.StartsWith("U-"))
                    {
                        targetdsi = DornenoGlobal.AssemblePath(this.ScanDirectory, "1.DSI");
                    }
                    else
                    {
                        targetdsi = DornenoGlobal.AssemblePath(this.ScanDirectory, (Convert.ToInt32(IO.Path.GetFileNameWithoutExtension(sTarget)) + 1).ToString() + ".DSI");
                    }

                    // A new batch has no DSI yet, so its header is built in a temp file and moved
                    // into place after the scans are unlinked.
                    tempfile = IO.Path.GetTempFileName();

                    // create targetdsi
                    CreateDsiFile(tempfile);

                    // make sure that none of the pages to move on have the same name as existing pages
                    string[] sExtras = DornenoFSO.GetFiles(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(targetdsi) + ".*");
                    // Any existing batch with the new number is shifted up, and further batches in
                    // turn, so the new batch can use pages from 000 upward.
                    if (sExtras.Length > 0)
                    {
                        RenameBatchRecursive(sExtras);
                        // all files are now renamed + 1 - can use default 1 .. x
                    }
                }
                else
                {
                    // A DSI target starts at page 000; a page target such as "3.004" starts after
                    // it at 005.
                    if (sTarget.EndsWith("DSI"))
                    {
                        last = 0;
                    }
                    else
                    {
                        last = Convert.ToInt32(System.IO.Path.GetExtension(sTarget).Replace(".", "")) + 1;
                    }

                    targetdsi = DornenoGlobal.AssemblePath(this.ScanDirectory, System.IO.Path.GetFileNameWithoutExtension(sTarget) + ".DSI");

                    // Remote DSIs are edited through a local copy; a local DSI is edited in place.
                    tempfile = MakeLocalDsiFile(targetdsi);
                }

                // Used only as the padding width for page numbers, so a batch with up to 999 pages
                // keeps three digits.
                iTotalPages = Math.Max(iTotalPages, GetPageCountInFileBatch(targetdsi));

                List<string> lstDraggedPages = new List<string>();
                List<string> lstTargets = new List<string>();

                for (int i = 0; i < sScanKeys.Length; i++)
                {
                    if ((sScanKeys[i] != null) && sScanKeys[i].StartsWith("Scan-"))
                    {
                        // e.g. last 5 and 12 pages give "3.005", "3.006" and so on.
                        lstTargets.Add(DornenoGlobal.AssemblePath(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(targetdsi) + "." + GenerateNumber(last++, iTotalPages)));
                        lstDraggedPages.Add(sScanKeys[i].Substring(5));
                    }
                }

                string[] target = lstTargets.ToArray();
                sScanKeys = lstDraggedPages.ToArray();

                // do the moving

                for (int i = 0; i < target.Length; i++)
                {
                    // The batch is re-listed on every pass because the previous pass may have
                    // shifted files.
                    string[] sFiles = DornenoFSO.GetFiles(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(targetdsi) + ".*");
                    for (int j = 0; j < sFiles.Length; j++)
                    {
                        // A page already at this name is shifted up with its following pages, and
                        // no file is moved into the freed name here; the unlink below writes
                        // there.
                        if (target[i] == sFiles[j])
                        {
                            MoveAffectedFiles(sFiles, "", target[i], j, true);
                        }
                    }

                    // Adds one page to the DSI's count and writes the page's SPLIT and SUBSPLIT
                    // entries.
                    CreateDsiData(tempfile, IO.Path.GetExtension(target[i]).Replace(".", ""), sScanKeys[i]);
                }

                // Each pair is [scan key, file path the scan is written to].
                string[][] vals = new string[target.Length][];
                for (int i = 0; i < target.Length; i++)
                {
                    vals[i] = new string[] { sScanKeys[i], target[i] };
                }

                IGaltaNiaBlob blob = GaltaNia.GetIGaltaNiaFromKey(m_App.Item.GetItemParent(sScanKeys[0]), this.DornenoApp, "BLOB") as IGaltaNiaBlob;

                blob.DisplayContext["CreateScanCopy"] = this.CreateScanCopy;
                blob.SetProgressCallback(m_dProgressCallback);

                blob.UnlinkScans(vals);
                blob.Commit();


                // A local DSI is its own tempfile; a copied or new one is moved over the real DSI.
                if (tempfile != targetdsi)
                {
                    DornenoFSO.MoveFile(tempfile, targetdsi);
                }
                return target;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        /// <summary>
        /// Unlinks each linked file by key into the "Queue" folder of the scan directory, creating
        /// the folder if needed. Keys that do not resolve to a BLOB are skipped. When
        /// DoNotAllowUnlinkFiles is set, nothing is unlinked and a warning is traced. Errors are
        /// traced.
        /// </summary>
        private string[] UnlinkFiles(string[] sLinkedFilesKeys)
        {
            string[] retVal = null;
            try
            {
                if (sLinkedFilesKeys != null && sLinkedFilesKeys.Length > 0)
                {
                    if (this.DornenoApp.Config.DoNotAllowUnlinkFiles)
                    {
                        Trace.WriteLine("One or more files were not unlinked because DoNotAllowUnlinkFiles is set", "WARNING");
                        return null;
                    }

                    string sScanFolder = DornenoGlobal.AssemblePath(this.ScanDirectory, LINKFILEFOLDER);
                    if (!DornenoFSO.DirectoryExists(sScanFolder))
                    {
                        DornenoFSO.CreateDirectory(sScanFolder);
                    }

                    IGaltaNiaBlob db = null;

                    for (int i = 0; i < sLinkedFilesKeys.Length; i++)
                    {
                        db = GaltaNia.GetIGaltaNiaFromKey(sLinkedFilesKeys[i], this.DornenoApp, "BLOB") as IGaltaNiaBlob;

                        if (db != null)
                        {
                            // CorrectTargetFile builds the destination inside the queue folder
                            // from the blob's file name.
                            db.UnlinkFile(DornenoGlobal.CorrectTargetFile(sScanFolder, IO.Path.GetFileName(db.FileName), false), NodeDrop);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return retVal;
        }


        /// <summary>
        /// Moves a whole file batch so it takes the number after the target batch. Any batch
        /// already holding that number is shifted up first. Files travel through temporary "_"
        /// names so the old and new numbers never collide. Returns the full path of a moved page,
        /// or an empty string when nothing was done or a step failed.
        /// </summary>
        public string DropFileBatch(string sBatch, string sTarget)
        {

            try
            {
                int v;
                // Dropping on the user's "U-" batch makes the moved batch number 1.
                if (sTarget.StartsWith("U-"))
                {
                    v = 1;
                }
                else
                {
                    // A page target such as "3.DSI_3.002" is reduced to its batch part "3.DSI".
                    if (sTarget.IndexOf("_") >= 0)
                    {
                        sTarget = sTarget.Split('_')[0];
                    }
                    v = 1 + Convert.ToInt32(IO.Path.GetFileNameWithoutExtension(sTarget));
                }

                string strDst = v.ToString() + ".DSI";
                // A batch dropped onto its own predecessor is already in place; e.g. dropping
                // 4.DSI on 3.DSI does nothing.
                if (sBatch == strDst)
                {
                    return string.Empty;
                }

                // Batch names that resolve outside the scan directory are refused.
                if (!IsPathInDirectory(this.ScanDirectory, DornenoGlobal.AssemblePath(this.ScanDirectory, sBatch)))
                {
                    return string.Empty;
                }

                // The DSI is parked under a name that no "N.*" listing can match while batches are
                // renumbered.
                string tmp = "_" + (v).ToString() + ".tmp";

                DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(this.ScanDirectory, sBatch), DornenoGlobal.AssemblePath(this.ScanDirectory, tmp));

                string strSrc = IO.Path.GetFileNameWithoutExtension(sBatch);
                string srcrename = IO.Path.GetFileNameWithoutExtension(strDst);

                // The DSI has already been moved away, so only the batch's pages are listed and
                // moved to "_<v>.ext".
                string[] files = DornenoFSO.GetFiles(this.ScanDirectory, strSrc + ".*");
                for (int i = 0; i < files.Length; i++)
                {
                    WriteProgress(i + 1, files.Length);
                    string ext = IO.Path.GetExtension(files[i]);
                    DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(this.ScanDirectory, strSrc + ext), DornenoGlobal.AssemblePath(this.ScanDirectory, "_" + srcrename + ext));
                }



                // e.g. dropping 5.DSI on 2.DSI gives v 3; an existing 3.* batch becomes 4.*, after
                // any 4.* batch has moved to 5.* first.
                string[] sAllDsis = DornenoFSO.GetFiles(this.ScanDirectory, "*.DSI");
                for (int i = 0; i < sAllDsis.Length; i++)
                {
                    if (IO.Path.GetFileName(sAllDsis[i]) == strDst)
                    {
                        string[] sExtras = DornenoFSO.GetFiles(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(strDst) + ".*");
                        RenameBatchRecursive(sExtras);
                        // all files are now renamed + 1
                    }
                }

                // rename the dsi file to the correct name
                DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(this.ScanDirectory, tmp), DornenoGlobal.AssemblePath(this.ScanDirectory, strDst));

                //now rename all scanfiles with the correct srcrename
                files = DornenoFSO.GetFiles(this.ScanDirectory, "_" + srcrename + ".*");
                // Pages return from "_3.000" to "3.000"; a batch with no pages leaves files empty
                // and files[0] throws, which the catch turns into an empty result.
                for (int i = 0; i < files.Length; i++)
                {
                    string ext = IO.Path.GetExtension(files[i]);
                    DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(this.ScanDirectory, "_" + srcrename + ext), DornenoGlobal.AssemblePath(this.ScanDirectory, srcrename + ext));
                    files[i] = DornenoGlobal.AssemblePath(this.ScanDirectory, srcrename + ext);
                }

                // return the hitlist to the caller

                return files[0];
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return string.Empty;
        }


        /// <summary>
        /// Moves individual pages into the target batch after the target page, or from page 000
        /// when the target is the DSI. Pages already in the target range are shifted up, and each
        /// moved page carries its DSI data with it. The DSI files involved are edited through local
        /// copies when remote. Returns "batch:" with the DSI name plus "|page:" and the first new
        /// page name, or an empty string on failure.
        /// </summary>
        public string DropFiles(string[] sFiles, string sTarget)
        {
            try
            {
                // The target is resolved into the scan directory; its base name picks the batch,
                // e.g. "3.004" belongs to 3.DSI.
                sTarget = DornenoGlobal.AssemblePath(this.ScanDirectory, sTarget);
                string[] ss;
                string targetdsi = DornenoGlobal.AssemblePath(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(sTarget) + ".DSI");

                List<string> lstSourceDsis = new List<string>();
                // Each distinct source batch DSI is listed once so that its local copy can be made
                // and put back once.
                for (int i = 0; i < sFiles.Length; i++)
                {
                    string s = DornenoGlobal.AssemblePath(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(sFiles[i]) + ".DSI");
                    if (!lstSourceDsis.Contains(s))
                    {
                        lstSourceDsis.Add(s);
                    }
                }
                string[] souredsis = lstSourceDsis.ToArray();

                string tempfile = MakeLocalDsiFile(targetdsi); // get local copy - possibly copy/delete
                string[] temps = MakeLocalDsiFile(souredsis); // get local copy - possibly copy/delete

                int last;

                // A page target such as "3.004" places the dropped pages from 005 upward.
                if (sTarget.EndsWith("DSI"))
                {
                    last = 0;
                }
                else
                {
                    last = 1 + Convert.ToInt32(System.IO.Path.GetExtension(sTarget).Replace(".", ""));
                }

                // rename all source files
                List<string> lstTargets = new List<string>();
                List<string> lstrenamed = new List<string>();

                // Padding width comes from the larger of the dropped count and the target's
                // highest page plus one.
                int newTotalPages = Math.Max(sFiles.Length, GetPageCountInFileBatch(targetdsi));

                // The number is last + i with i the entry's index in sFiles; every source first
                // moves to "_name" so the renumbering below cannot overwrite a file that still has
                // to move.
                for (int i = 0; i < sFiles.Length; i++)
                {
                    WriteProgress(i, sFiles.Length);
                    if (IO.Path.GetExtension(sFiles[i]) != ".DSI")
                    {
                        // for display
                        lstTargets.Add(DornenoGlobal.AssemblePath(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(sTarget) + "." + GenerateNumber(last + i, newTotalPages)));
                        // for storage
                        string renamed = DornenoGlobal.AssemblePath(this.ScanDirectory, "_" + IO.Path.GetFileName(sFiles[i]));
                        lstrenamed.Add(renamed);
                        DornenoFSO.MoveFile(sFiles[i], renamed);
                    }
                }

                // avoid linq on arrays ...
                string[] targets = lstTargets.ToArray();
                string[] renamed2 = lstrenamed.ToArray();

                // Placement runs as a second pass so that all sources are already out of the way.
                for (int i = 0; i < sFiles.Length; i++)
                {
                    if (IO.Path.GetExtension(sFiles[i]) != ".DSI")
                    {
                        //retrieve all existing scanfiles in the target batch
                        ss = DornenoFSO.GetFiles(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(sTarget) + ".*");

                        // move all affected scan files to ensure no conflicts of names
                        for (int j = 0; j < ss.Length; j++)
                        {
                            // An existing page at the target name is shifted up with its following
                            // pages before the dropped page takes the name.
                            if (ss[j] == targets[i])
                            {
                                MoveAffectedFiles(ss, sFiles[i], targets[i], j, true);
                            }
                        }
                        // now move the dropped file to its final location
                        DornenoFSO.MoveFile(renamed2[i], targets[i]);
                        // move dsi data record with the scan file
                        MoveDsiData(renamed2[i], targets[i]);
                    }
                }

                // Local copies replace the real DSI files only after all moves are done.
                if (tempfile != targetdsi)
                {
                    DornenoFSO.MoveFile(tempfile, targetdsi);
                }

                for (int i = 0; i < temps.Length; i++)
                {
                    if (temps[i] != souredsis[i])
                    {
                        DornenoFSO.MoveFile(temps[i], souredsis[i]);
                    }
                }

                string sret = "batch:" + IO.Path.GetFileName(targetdsi);
                if (targets != null && targets.Length > 0)
                {
                    sret += "|page:" + IO.Path.GetFileName(targets[0]);
                }


                return sret;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            finally
            {
                // Runs on success and failure alike, so source batches emptied by the move are
                // always cleaned up.
                RemoveEmptyScanBatches();
            }
            return string.Empty;
        }

        /// <summary>
        /// Moves files into a new batch numbered one above the target, or 1 for the "U-" batch,
        /// shifting a batch that already has that number up first. Each file keeps its extension.
        /// Returns the first file's new name, or an empty string on failure.
        /// </summary>
        private string DropFilesInNewBatch(string[] sFiles, string sTarget)
        {
            try
            {
                int v = 1;
                if (!sTarget.StartsWith("U-"))
                {
                    v += Convert.ToInt32(IO.Path.GetFileNameWithoutExtension(sTarget));
                }

                string strDst = v.ToString() + ".DSI";
                // The rename is triggered only when the listing includes the exact DSI name for
                // number v.
                string[] sExtras = DornenoFSO.GetFiles(this.ScanDirectory, v.ToString() + ".*");
                for (int i = 0; i < sExtras.Length; i++)
                {
                    if (IO.Path.GetFileName(sExtras[i]) == strDst)
                    {
                        RenameBatchRecursive(sExtras);
                    }
                }

                CreateDsiFile(strDst);

                for (int i = 0; i < sFiles.Length; i++)
                {
                    // Only the base name changes, e.g. "7.002" becomes "4.002" for v 4.
                    string sNewName = v.ToString() + IO.Path.GetExtension(sFiles[i]);
                    MoveSingleFile(sFiles[i], sNewName);
                }

                RemoveEmptyScanBatches();

                return v.ToString() + IO.Path.GetExtension(sFiles[0]);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// Shifts the page at sNewFileName and any consecutive following pages in sScans up by one
        /// number, moving the highest first so no name is overwritten. sScans must be the batch
        /// listing in name order, with iFile the index of sNewFileName. With bTempFile the top call
        /// only frees the name and does not move sOldFileName.
        /// </summary>
        private void MoveAffectedFiles(string[] sScans, string sOldFileName, string sNewFileName, int iFile, bool bTempFile)
        {
            try
            {
                string destDir = IO.Path.GetDirectoryName(sNewFileName);

                // Before freeing its own name, each level hands the next number to the next deeper
                // call: with 3.002 and 3.003 present and 3.002 needed, 3.003 moves to 3.004 first,
                // then 3.002 moves to 3.003.
                if (sScans[iFile] == sNewFileName)
                {
                    // GenerateNumber("002") gives "003", keeping at least three digits.
                    string sRenameTarget = DornenoGlobal.AssemblePath (destDir, IO.Path.GetFileNameWithoutExtension(sNewFileName) + "." + GenerateNumber(IO.Path.GetExtension(sNewFileName).Replace(".", "")));
                    MoveAffectedFiles(sScans, sNewFileName, sRenameTarget, iFile + 1, false);
                }

                // An index past the end of sScans throws inside the nested call and is traced
                // there, which ends the chain at the last listed page.
                if (bTempFile)
                {
                    return;
                }

                // MoveSingleFile also moves the page's DSI entries to the new number.
                MoveSingleFile(sOldFileName, sNewFileName);
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// Raises the page number of each given file by one, so "3.001" becomes "3.002". Files that
        /// would be overwritten are first shifted the same way, recursively. Only files sharing the
        /// first new name's base name are checked for collisions.
        /// </summary>
        private void RenameFilesRecursive(string[] sOldFiles)
        {
            try
            {
                string[] newFiles = new string[sOldFiles.Length];

                for (int i = 0; i < sOldFiles.Length; i++)
                {
                    string sname = IO.Path.GetFileNameWithoutExtension(sOldFiles[i]);
                    string sext = GenerateNumber(IO.Path.GetExtension(sOldFiles[i]).Replace(".", ""));

                    newFiles[i] = DornenoGlobal.AssemblePath(this.ScanDirectory, sname + "." + sext);
                }

                // looking for a file that collides with the new name
                string[] sExtras = DornenoFSO.GetFiles(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(newFiles[0]) + ".*");

                //workaround for .Contains
                List<string> lstOverlapping = new List<string>();
                // Every existing file that equals a planned new name is shifted before anything is
                // moved.
                for (int i = 0; i < sExtras.Length; i++)
                {
                    for (int j = 0; j < newFiles.Length; j++)
                    {
                        if (sExtras[i] == newFiles[j])
                        {
                            lstOverlapping.Add(sExtras[i]);
                        }
                    }
                }


                if (lstOverlapping.Count > 0)
                {
                    RenameFilesRecursive(lstOverlapping.ToArray());
                }

                // After the recursion has freed the names, these moves cannot overwrite a file.
                for (int i = 0; i < sOldFiles.Length; i++)
                {
                    DornenoFSO.MoveFile(sOldFiles[i], newFiles[i]);
                }
                
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }


        // move dsi with its scan files

        private void RenameBatchRecursive(string[] sOldFiles)
        {
            // Raises the batch number of every given file by one, so 3.DSI and 3.000 become 4.DSI
            // and 4.000. Any batch already at the new number is shifted first, recursively, until
            // a free number is reached. Base names must be numeric; a non-numeric name or an empty
            // array throws and is traced with nothing moved at that level.
            try
            {
                string[] sNewFiles = new string[sOldFiles.Length];

                for (int i = 0; i < sOldFiles.Length; i++)
                {
                    string sName = IO.Path.GetFileNameWithoutExtension(sOldFiles[i]);
                    string sExt = IO.Path.GetExtension(sOldFiles[i]);
                    sNewFiles[i] = DornenoGlobal.AssemblePath(this.ScanDirectory, (Convert.ToInt32(sName) + 1).ToString() + sExt);
                }

                // All files are assumed to share one batch number, so only the first new name is
                // checked for an occupied batch.
                string[] sExtras = DornenoFSO.GetFiles(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(sNewFiles[0]) + ".*");

                if (sExtras.Length > 0)
                {
                    RenameBatchRecursive(sExtras);
                }

                for (int i = 0; i < sOldFiles.Length; i++)
                {
                    DornenoFSO.MoveFile(sOldFiles[i], sNewFiles[i]);
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }


        /// <summary>
        /// Returns a new array without null, empty, "Root-" and "File-" entries in original order;
        /// null input or an error gives an empty array.
        /// </summary>
        private string[] RemoveInvalidItemsFromArray(string[] sArray)
        {
            try
            {
                if (sArray != null)
                {
                    List<string> lstTmp = new List<string>();
                    
                    for (int i = 0; i < sArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(sArray[i]) && (!sArray[i].StartsWith("Root-")) && (!(sArray[i].StartsWith("File-"))))
                        {
                            lstTmp.Add(sArray[i]);
                        }
                    }
                    return lstTmp.ToArray();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return new string[0];
        }

        /// <summary>
        /// Returns the key of the BLOB that contains the given item, or an empty string on failure.
        /// A key containing '-' first loses its five-character prefix, so "Scan-K" and "K" both
        /// look up K.
        /// </summary>
        public string FindParentKey(string sChildKey)
        {
            try
            {
                if (sChildKey.Contains("-"))
                {
                    sChildKey = sChildKey.Substring(5);
                }

                return this.DornenoApp.Item.FindParentItem(sChildKey, "BLOB");
            }

            catch (Exception e)
            {
                Trace.Write(e);
            }

            return string.Empty;
        }


        // check if target dir is on a file server:
        // no : return original name
        private string MakeLocalDsiFile(string sPath)
        {
            try
            {
                string tempfile;
                //yes: copy to temp
                if (DornenoFSO.IsRemote(sPath))
                {
                    DornenoFSO.CopyFile(sPath, tempfile = IO.Path.GetTempFileName());
                }
                else
                {
                    tempfile = sPath;
                }
                return tempfile;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            // On failure the original path is used, so the caller edits the DSI in place.
            return sPath;
        }

        /// <summary>
        /// Makes a local copy for each path in the same order, so results can be matched back by
        /// index; an error returns the input paths.
        /// </summary>
        private string[] MakeLocalDsiFile(string[] sPaths)
        {
            try
            {
                string[] ret = new string[sPaths.Length];

                for (int i = 0; i < sPaths.Length; i++)
                {
                    ret[i] = MakeLocalDsiFile(sPaths[i]);
                }
                return ret;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return sPaths;
        }

        /// <summary>
        /// Moves a file and, for pages, moves its DSI entries to the new batch and number; errors
        /// are traced.
        /// </summary>
        private void MoveSingleFile(string sSrcFileName, string sTgtFileName)
        {
            try
            {
                DornenoFSO.MoveFile(sSrcFileName, sTgtFileName);

                // The comparison is case-sensitive, so only an upper-case ".DSI" extension skips
                // the DSI data move.
                if (IO.Path.GetExtension(sSrcFileName) != ".DSI")
                {
                    MoveDsiData(sSrcFileName, sTgtFileName);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Writes a fresh batch header with Version 1.0, Format TIFFG4, Pages 0 and Split 1; the
        /// DSI helpers later read and adjust this Pages count. Errors are traced.
        /// </summary>
        internal void CreateDsiFile(string sName)
        {
            try
            {
                using (IniFile dsiFile = new IniFile(sName, this.DornenoApp.Config))
                {
                    dsiFile.IniWriteValue("INFO", "Version", "1.0");
                    dsiFile.IniWriteValue("INFO", "Format", "TIFFG4");
                    dsiFile.IniWriteValue("INFO", "Pages", "0");
                    dsiFile.IniWriteValue("INFO", "Split", "1");
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }


        /// <summary>
        /// Deletes every DSI whose base name matches no file but itself, then removes the scan
        /// directory if it became empty, and finally resets the user's scan XML cache. An exception
        /// anywhere, including from listing, is traced and also skips the cache reset.
        /// </summary>
        private void RemoveEmptyScanBatches()
        {
            try
            {
                string[] sDsis = DornenoFSO.GetFiles(this.ScanDirectory, "*.DSI");
                string[] sFiles;

                for (int i = 0; i < sDsis.Length; i++)
                {
                    sFiles = DornenoFSO.GetFiles(this.ScanDirectory, IO.Path.GetFileNameWithoutExtension(sDsis[i]) + ".*");

                    // A batch with pages lists at least two files, e.g. 3.DSI and 3.000.
                    if (sFiles.Length == 1 && sFiles[0].EndsWith(".DSI"))
                    {
                        DornenoFSO.DeleteFile(sDsis[i]);
                    }
                }

                // ProcessUnlinkEvent recreates the directory on demand once it has been removed.
                RemoveDirectoryIfEmpty(this.ScanDirectory);

                //Reset the scan xml cache for this user
                this.DornenoApp.Config.ResetScanXmlCache();
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// Adds one page to a DSI: Pages goes up by one, SPLIT for the page is 0, and SUBSPLIT
        /// copies the scan item's BOL2 flag as 1 or 0. Errors are traced and leave the DSI
        /// unchanged from that point.
        /// </summary>
        private void CreateDsiData(string sTargetDsi, string sPage, string sScanKey)
        {
            try
            {
                IGaltaNiaScan scan = DornenoObjectManager.InstantiatePluggableObject(typeof(IGaltaNiaScan)) as IGaltaNiaScan;
                scan.Application = m_App;
                scan.ItemKey = sScanKey;

                using (IniFile dsiFile = new IniFile(sTargetDsi, this.DornenoApp.Config))
                {
                    // A non-numeric Pages value throws here, so nothing is written.
                    int npages = Convert.ToInt32(dsiFile.IniReadValue("INFO", "Pages", "0"));
                    dsiFile.IniWriteValue("INFO", "Pages", (npages + 1).ToString());
                    dsiFile.IniWriteValue("SPLIT", sPage, "0");
                    dsiFile.IniWriteValue("SUBSPLIT", sPage, DornenoGlobal.ConvertNullToBool(scan.ItemDataRow["BOL2"]) ? "1" : "0");
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// Moves one page's DSI entries from its source batch to its target batch under the
        /// target's page number. An empty target only removes the entries. Both Pages counts change
        /// only when the batches differ: e.g. moving 3.002 to 4.000 clears key 002 in 3.DSI, writes
        /// key 000 in 4.DSI, and moves one page from the first count to the second.
        /// </summary>
        private void MoveDsiData(string sSrcFileName, string sTgtFileName)
        {
            try
            {
                // An empty target means the page is removed rather than moved, so no target DSI is
                // opened.
                bool moveToDsi = (sTgtFileName.Length == 0);

                string[] sections = { "TEXT1", "SUBSPLIT", "COLORTYPE" };

                string sSrcKey = IO.Path.GetExtension(sSrcFileName).Replace(".", "");
                string sSrcDsiName = IO.Path.GetFileNameWithoutExtension(sSrcFileName) + ".DSI";
                string sTgtKey = string.Empty;
                string sTgtDsiName = string.Empty;

                using (IniFile srcFile = new IniFile(DornenoGlobal.AssemblePath(IO.Path.GetDirectoryName(sSrcFileName), sSrcDsiName), this.DornenoApp.Config))
                {
                    sTgtKey = IO.Path.GetExtension(sTgtFileName).Replace(".", "");
                    IniFile tgtFile = null;

                    if (!moveToDsi)
                    {
                        sTgtDsiName = IO.Path.GetFileNameWithoutExtension(sTgtFileName) + ".DSI";
                        tgtFile = new IniFile(DornenoGlobal.AssemblePath(IO.Path.GetDirectoryName(sTgtFileName), sTgtDsiName), this.DornenoApp.Config);
                    }

                    // A null tgtFile is allowed here; the using statement then has nothing to
                    // dispose.
                    using (tgtFile)
                    {
                        // Renumbering within one batch keeps the page count unchanged.
                        if (sTgtDsiName != sSrcDsiName)
                        {
                            int npages = DornenoGlobal.ConvertNullToInt32(srcFile.IniReadValue("INFO", "Pages"));
                            // The source count is not lowered below zero.
                            if (npages > 0)
                            {
                                // remove page data
                                srcFile.IniWriteValue("INFO", "Pages", (npages - 1).ToString());
                            }

                            if (!moveToDsi)
                            {
                                npages = 0;
                                npages = DornenoGlobal.ConvertNullToInt32(tgtFile.IniReadValue("INFO", "Pages"));
                                if (npages >= 0)
                                {
                                    // add page data
                                    tgtFile.IniWriteValue("INFO", "Pages", (npages + 1).ToString());
                                }
                            }
                        }

                        //Remove all section data for the moved pages
                        for (int i = 0; i < sections.Length; i++)
                        {
                            // Each entry is cleared in the source and copied only when it had a
                            // value, so empty entries are not recreated in the target.
                            string s = null;
                            s = srcFile.IniReadValue(sections[i], sSrcKey, null);
                            srcFile.IniWriteValue(sections[i], sSrcKey, null);

                            if (!moveToDsi && !string.IsNullOrEmpty(s))
                            {
                                tgtFile.IniWriteValue(sections[i], sTgtKey, s);
                            }
                        }


                        //Handle SPLIT section
                        string tmp = srcFile.IniReadValue("SPLIT", sSrcKey);

                        // SPLIT is handled apart from the other sections and is cleared and copied
                        // only when present.
                        if (!string.IsNullOrEmpty(tmp))
                        {
                            srcFile.IniWriteValue("SPLIT", sSrcKey, null);

                            if (!moveToDsi)
                            {
                                tgtFile.IniWriteValue("SPLIT", sTgtKey, tmp);
                            }
                        }

                        // The target is saved explicitly; the source is left to its dispose at the
                        // end of the using block.
                        if (tgtFile != null)
                        {
                            tgtFile.SaveSettings();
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
        /// Reads from the database source first and falls back to the file source, whose error is
        /// traced; a failure in the database source is dropped silently, and Ascending is the last
        /// fallback. Setting writes the database source first, so a failure there leaves the file
        /// source unchanged.
        /// </summary>
        public ScanListDataSource.enuSortOrder SortOrder
        {
            get
            {
                try
                {
                    return this.DatabaseDataSource.SortOrder;
                }
                catch
                { }

                try
                {
                    return this.FileDataSource.SortOrder;
                }
                catch(Exception e)
                {
                    Trace.WriteLine(e);
                }

                return ScanListDataSource.enuSortOrder.Ascending;
            }
            set
            {
                try
                {
                    this.DatabaseDataSource.SortOrder = value;
                    this.FileDataSource.SortOrder = value;
                }
                catch(Exception e)
                {
                    Trace.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Maps a node or file type to an icon path, ignoring case; unknown types, and a null type
        /// after its exception is traced, get the scan document icon.
        /// </summary>
        public string GetIconId(string sType)
        {
            try
            {
                switch(sType.ToLowerInvariant())
                {
                    case "uncheckedscan":
                        return "|/Icons/scandoc.png";

                     case "checkedscan":
                        return "|/Icons/scandocsel.png";

                    case "scanbatch":
                        return "|/Icons/batch.png";


                    case "filebatch":
                        return "|/Icons/filebatch.png";

                    case "pdf":
                        return "|/Icons/acrobat.png";

                    case "doc":
                    case "docx":
                        return "|/Icons/word.png";

                    case "xls":
                    case "xlsx":
                        return "|/Icons/excel.png";

                    case "ppt":
                        return "|/Icons/powerpoint.png";

                    default:
                        return "|/Icons/scandoc.png";
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return "|/Icons/scandoc.png";
        }

        /// <summary>
        /// Returns the page number after the given extension, padded to the extension's length with
        /// a minimum of three digits: "004" gives "005", "0099" gives "0100", and "999" gives
        /// "1000". Returns null when an exception is traced.
        /// </summary>
        public static string GenerateNumber(string sExtension)
        {
            string s = null;
            try
            {
                int nCurrentPage = DornenoGlobal.ConvertNullToInt32(sExtension) + 1;
                int nTotalPages = sExtension.Length;

                nTotalPages = Math.Max(nTotalPages, 3);

                s = nCurrentPage.ToString().PadLeft(nTotalPages, '0');
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return s;
        }

        /// <summary>
        /// Pads iNumber with zeros to the digit count of iTotal, with a minimum of three digits:
        /// (7, 12) gives "007" and (7, 1200) gives "0007". Larger numbers are not cut.
        /// </summary>
        public static string GenerateNumber(int iNumber, int iTotal)
        {
            string s = null;
            try
            {
                s = iNumber.ToString();
                int ntotal = Math.Max(iTotal.ToString().Length, 3);
                s = s.PadLeft(ntotal, '0');
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return s;
        }

        /// <summary>
        /// Deletes the checked items of each kind and returns true only when every attempted kind
        /// succeeded. Linked scans and linked files are skipped, without affecting the result, when
        /// the user lacks delete-file rights. Null arrays cause an exception that returns false.
        /// </summary>
        public bool ProcessDeleteScansEvent(string[] sCheckedFiles, string[] sCheckedScans, string[] sCheckedLinkedFiles, string[] sCheckedUnlinkedFiles)
        {
            bool bRetVal = true;

            try
            {
                //Handle files.
                if (sCheckedFiles.Length > 0)
                {
                    // Each step is written as bRetVal && Delete…, so after a failure the later
                    // scan and linked-file deletes are not attempted.
                    bRetVal = (bRetVal && DeleteUnlinkedScans(sCheckedFiles));
                }

                //Handle linked scans.
                if (sCheckedScans.Length > 0)
                {
                    if (m_bHasDeleteFileRights)
                    {
                        bRetVal = (bRetVal && DeleteLinkedScans(sCheckedScans));
                    }
                }
                //Handle linked files.
                if (sCheckedLinkedFiles.Length > 0)
                {
                     if (m_bHasDeleteFileRights)
                     {
                         bRetVal = (bRetVal && DeleteLinkedFiles(sCheckedLinkedFiles));
                     }
                }
                if (sCheckedUnlinkedFiles.Length > 0)
                {
                    // The call comes before bRetVal, so unlinked files are always deleted even
                    // after an earlier failure.
                    bRetVal = (DeleteUnLinkedFiles(sCheckedUnlinkedFiles) && bRetVal);
                }

                return bRetVal;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Deletes unlinked page files and then lowers their batches' DSI counts. The batch DSI
        /// entries themselves are never deleted, and batches left empty are removed afterwards. Any
        /// page outside the scan directory throws, the exception is traced and false is returned,
        /// leaving pages deleted before it gone without their DSI updates.
        /// </summary>
        private bool DeleteUnlinkedScans(string[] sCheckedPages)
        {
            bool bRetVal = true;
            try
            {
                for (int i = 0; i < sCheckedPages.Length; i++)
                {
                    string tmpNodeId = sCheckedPages[i];

                    //Remove parent nodes from checkedDatabaseNode fields nodeID
                    int lastIdx = tmpNodeId.LastIndexOf(".DSI_");
                    // Nodes carry their batch as a parent, e.g. "3.DSI_3.002"; only the part after
                    // the last ".DSI_" is the page name.
                    if (lastIdx >= 0)
                    {
                        tmpNodeId = tmpNodeId.Substring(lastIdx + ".DSI_".Length);
                    }

                    sCheckedPages[i] = DornenoGlobal.AssemblePath(this.ScanDirectory, tmpNodeId);

                    if (!IsPathInDirectory(this.ScanDirectory, sCheckedPages[i]))
                    {
                        throw new UnauthorizedAccessException("Page is outside the scan directory: " + tmpNodeId);
                    }

                    if (string.Compare(IO.Path.GetExtension(sCheckedPages[i]), ".dsi", true) != 0)
                    {
                        DornenoFSO.DeleteFile(sCheckedPages[i]);
                    }
                }

                // The resolved page paths were written back into the caller's array and are used
                // here to find the affected batches.
                RemovePagesFromDsi(sCheckedPages);
                RemoveEmptyScanBatches();
                return bRetVal;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Deletes linked scans grouped by their batch, then deletes and commits per batch. The
        /// batch comes from the node ID or, failing that, from the scan's parent item. Nodes with
        /// only a blob key add their batch with no pages. Returns false without edit rights or on
        /// error.
        /// </summary>
        private bool DeleteLinkedScans(string[] sCheckedPages)
        {
            const bool bRetVal = true;

            try
            {
                if (!m_bMayEdit)
                {
                    return false;
                }

                Dictionary<string, List<string>> batchpages = new Dictionary<string, List<string>>();

                for (int i = 0; i < sCheckedPages.Length; i++)
                {
                    // dig out the blobkey and scankeys
                    string sBlobKey = GetBlobkeyFromNodeID(sCheckedPages[i]); //use sequence of get.
                    string sScanKey = GetScankeyFromNodeID(sCheckedPages[i]);

                    // A scan whose batch cannot be found is skipped.
                    if (sScanKey.Length > 0)
                    {
                        if (sBlobKey.Length == 0)
                        {
                            sBlobKey = this.FindParentKey(sScanKey);
                        }

                        if (sBlobKey.Length > 0)
                        {
                            if (!batchpages.ContainsKey(sBlobKey))
                            {
                                batchpages[sBlobKey] = new List<string>();
                            }

                            batchpages[sBlobKey].Add(sScanKey);
                        }
                    }
                    else
                    {
                        // no scan key - blob key only (db item)
                        if (sBlobKey.Length > 0 && !batchpages.ContainsKey(sBlobKey))
                        {
                            batchpages[sBlobKey] = new List<string>();
                        }
                    }
                }

                // Each batch gets a single DeleteScanPages call with all of its pages.
                foreach (string blobKeys in batchpages.Keys)
                {
                    IGaltaNiaBlob batch = GaltaNia.GetIGaltaNiaFromKey(blobKeys, m_App, "BLOB") as IGaltaNiaBlob;

                    string[] sScanKeys = batchpages[blobKeys].ToArray();
                  
                    batch.DeleteScanPages(sScanKeys);
                    batch.Commit();
                }

                return bRetVal;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Deletes each linked file item found from the "File-" key in its node ID; entries that do
        /// not resolve or no longer exist are skipped. Returns false without edit rights or when an
        /// error is traced.
        /// </summary>
        public bool DeleteLinkedFiles(string[] sCheckedLinkedFiles)
        {
            try
            {
                if (!m_bMayEdit)
                {
                    return false;
                }

                foreach (string linkedFile in sCheckedLinkedFiles)
                {
                    var file = GaltaNia.GetIGaltaNiaFromKey(GetKeyFromNodeID(linkedFile, "File"), this.DornenoApp);
                    if (file != null && file.Exists)
                    {
                        //This will ensure the deleted files wont produce an audit object .
                        file.DisplayContext["FileDelete"] = 1;
                        // Both display context values are set on the item before DeleteItem is
                        // called.
                        file.DisplayContext["WEBDELETEBUTTON"] = true;
                        file.DeleteItem();
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return false;
        }

        /// <summary>
        /// Deletes files by name from the user's file queue folder; empty names, names resolving
        /// outside the folder and missing files are skipped. Returns false only when an error is
        /// traced.
        /// </summary>
        public bool DeleteUnLinkedFiles(string[] sCheckedLinkedFiles)
        {
            try
            {
                foreach (string sFile in sCheckedLinkedFiles)
                {
                    if (!string.IsNullOrEmpty(sFile))
                    {
                        string sQueuePath = DornenoApp.Config.GetFileQueuingPath(UserKey);
                        string sfileName = DornenoGlobal.AssemblePath(sQueuePath, sFile);
                        // The containment check keeps a name such as "..\x" from deleting outside
                        // the queue folder.
                        if (IsPathInDirectory(sQueuePath, sfileName) && DornenoFSO.FileExists(sfileName))
                        {
                            DornenoFSO.DeleteFile(sfileName);
                        }

                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }


        /// <summary>
        /// Returns the 32-character blob key of a "Blob-" node or a "blobkey:" part, or an empty
        /// string.
        /// </summary>
        public static string GetBlobkeyFromNodeID(string sNodeID)
        {
            return GetKeyFromNodeID(sNodeID, "Blob");
        }

        /// <summary>
        /// Returns the 32-character scan key of a "Scan-" node or a "scankey:" part, or an empty
        /// string.
        /// </summary>
        public static string GetScankeyFromNodeID(string sNodeID)
        {
            return GetKeyFromNodeID(sNodeID, "Scan");
        }

        /// <summary>
        /// Finds a key in either node ID format. First it looks for sType followed by '-' and at
        /// least 32 more characters, and takes 32 characters starting five past the match, which
        /// for "Blob" and "Scan" are the 32 after the dash. Otherwise it looks for a pipe-separated
        /// part "&lt;lower-case type&gt;key:value", e.g. "blobkey:K|scankey:S". Null, empty or
        /// unmatched input gives an empty string.
        /// </summary>
        private static string GetKeyFromNodeID(string sNodeID, string sType)
        {
            string sretval = string.Empty;
            try
            {
                if (sNodeID == null)
                {
                    return string.Empty;
                }

                if ((sNodeID != null) && (sNodeID.Length > 0))
                {
                    int idx = sNodeID.IndexOf(sType + "-");

                    // Needs the whole 32-character key present after the 5-character prefix, so
                    // shorter IDs fall through to the "key:" form.
                    if (idx >= 0 && sNodeID.Length >= idx + 37)
                    {
                        sretval = sNodeID.Substring(idx + 5, 32);
                    }

                    if (sretval.Length == 0)
                    {
                        sType = sType.ToLower() + "key";
                        string[] splitted = sNodeID.Split('|');
                        for (int i = 0; i < splitted.Length; i++)
                        {
                            if (splitted[i].StartsWith(sType + ":"))
                            {
                                // The value ends at the next ':' within the part.
                                sretval = splitted[i].Split(':')[1];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sretval;
        }

        /// <summary>
        /// Removes the tree root prefixes, case-sensitively and in this order, e.g.
        /// "Root_Scans_Blob-K" gives "Blob-K" and "Root_UnlinkedFiles_File-a.pdf" gives "a.pdf";
        /// null gives an empty string.
        /// </summary>
        public static string NormalizeNodeID(string sNodeID)
        {
            string sRetVal = sNodeID;

            try
            {
                if (sNodeID == null)
                {
                    return string.Empty;
                }
                sRetVal = sRetVal.Replace("root_", "");
                sRetVal = sRetVal.Replace("Root_Scans_", "");
                sRetVal = sRetVal.Replace("Root_Files_", "");
                sRetVal = sRetVal.Replace("Root_UnlinkedFiles_File-", "");

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return (sRetVal);
        }

        /// <summary>
        /// Returns the first '_' segment ending in ".DSI" (case-sensitive), e.g.
        /// "Root_Files_3.DSI_3.002" gives "3.DSI"; when no segment ends in .DSI the result is
        /// empty.
        /// </summary>
        public static string GetDsiFileFromNodeID(string sNodeID)
        {
            string sretval = string.Empty;
            try
            {
                if (sNodeID == null)
                {
                    return string.Empty;
                }

                string[] asSplit = sNodeID.Split('_');

                for (int i = 0; i < asSplit.Length; i++)
                {
                    if (asSplit[i].EndsWith(".DSI"))
                    {
                        sretval = asSplit[i];
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sretval;
        }

        /// <summary>
        /// Keeps only the part after the last '_', e.g. "Root_Files_3.DSI_3.002" gives "3.002";
        /// null gives an empty string.
        /// </summary>
        public static string RemoveParentIDsFromNode(string sNodeID)
        {
            string sretval = sNodeID;
            try
            {
                if (sretval == null)
                {
                    return string.Empty;
                }

                int idx = sretval.LastIndexOf('_');
                if (idx >= 0)
                {
                    sretval = sretval.Substring(idx + 1);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sretval;
        }
    
        /// <summary>
        /// Keeps page files and scan keys and drops null, empty and .DSI entries, so batches are
        /// never stored as scans. Null input traces an error and gives an empty array.
        /// </summary>
        public static string[] RemoveBatchAndEmptyItemsFromArray(string[] sArray)
        {
            List<string> lstTmp = new List<string>();
            try
            {
                foreach (string s in sArray)
                {
                    if (s != null && s.Length > 0)
                    {
                        // && binds tighter than ||, so an entry is kept when it has a dot and does
                        // not end in ".DSI", or has no dot and contains "Scan-".
                        if ((s.Contains(".") && !s.EndsWith(".DSI")) || (!s.Contains(".")) && s.Contains("Scan-"))
                        {
                            lstTmp.Add(s);
                        }
                    }

                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return lstTmp.ToArray();
        }

        public bool MayEdit
        {
            get { return m_bMayEdit; }
        }

        public bool MayDeleteFile
        {
            get { return m_bHasDeleteFileRights; }
        }
        /// <summary>
        /// Returns a message when file-based storage is in use and the item's container has an
        /// empty TEXT2 value, with the container title substituted for %1; otherwise, or when
        /// database file storage is enabled, returns an empty string.
        /// </summary>
        public string ValidShortPath()
        {
            string sRetVal = string.Empty;
            try
            {
                if (m_App.Config.DatabaseFileStorageEnabled)
                {
                    return string.Empty;
                }

                // Here the type is matched as a whole '|' token in the application's
                // FileMainItemTypes.
                if (m_di != null && m_App.FileMainItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0 && m_di.Container.ItemDataRow != null && DornenoGlobal.ConvertNullAndTrim(m_di.Container.ItemDataRow["TEXT2"]).Length == 0)
                {
                    sRetVal = m_App.LoadString("LINKSCANS_NOFILEDIRECTORY").Replace("%1", m_di.Container.Title);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sRetVal;
        }

        /// <summary>
        /// Sorts selected node IDs into four lists and normalizes each one; the first matching rule
        /// wins. IDs with a dot that are not under Root_UnlinkedFiles count as unlinked scans, then
        /// Root_Files IDs as linked files, then Root_UnlinkedFiles IDs as unlinked files, and
        /// everything else as linked scans. Empty entries are skipped.
        /// </summary>
        public static void SortScanPages(string[] asSelection, ref List<string> lstUnlinkedScans, ref List<string> lstLinkedScans, ref List<string> lstLinkedFiles, ref List<string> lstUnLinkedFiles)
        {
            try
            {
                foreach (string s in asSelection)
                {
                    if (s != null && s.Length > 0)
                    {
                        // A node such as "Root_Files_3.DSI_3.002" goes to unlinked scans because
                        // of its dot, even though it contains Root_Files.
                        if ((s.IndexOf('.') >= 0) && (!s.Contains("Root_UnlinkedFiles")))
                        {
                            lstUnlinkedScans.Add(NormalizeNodeID(s));
                        }
                        else if (s.Contains("Root_Files"))
                        {
                            lstLinkedFiles.Add(NormalizeNodeID(s));
                        }
                        else if (s.Contains("Root_UnlinkedFiles"))
                        {
                            lstUnLinkedFiles.Add(NormalizeNodeID(s));
                        }
                        else
                        {
                            lstLinkedScans.Add(NormalizeNodeID(s));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Links files from the user's queue folder to the current item by creating one new BLOB
        /// per file, each with a new UID key, and deletes every file that was linked. Returns
        /// "blobkey:" with the first created key. All failures, including missing edit rights and
        /// no file linked, are traced inside the try, so the caller gets an empty string.
        /// </summary>
        public string ProcessLinkFileEvent(string[] sCheckedFileNodes)
        {
            string retval = string.Empty;
            try
            {
                if (!m_bMayEdit)
                {
                    throw new InvalidOperationException("No edit rights on this item");
                }
                // Found files are packed at the front; unused slots stay null and are skipped
                // below.
                string[] fileToLink = new string[sCheckedFileNodes.Length];
                int foundFiles = 0;
                string fileQueuePath = DornenoApp.Config.GetFileQueuingPath(UserKey);
                for (int i = 0; i < sCheckedFileNodes.Length; i++)
                {
                    if (sCheckedFileNodes[i] != null)
                    {
                        string currentFile = sCheckedFileNodes[i];
                        currentFile = currentFile.Replace("Root_UnlinkedFiles_File-",string.Empty) ;
                        // The node prefix is removed and the name goes through NbspToSpaces before
                        // it is resolved in the queue folder.
                        string fileName = DornenoGlobal.AssemblePath(fileQueuePath, DornenoGlobal.NbspToSpaces(currentFile));
                        if(IsPathInDirectory(fileQueuePath, fileName) && File.Exists(fileName))
                        {
                            fileToLink[foundFiles] = fileName;
                            foundFiles++;
                        }
                    }
                }

                string blobkey = string.Empty;
                foreach (string file in fileToLink)
                {
                    if(!string.IsNullOrEmpty(file))
                    {
                        string fullFileName = file;

                        var dbItem = new GaltaNiaBlob();
                        dbItem.Application = DornenoApp;
                        var key = DornenoGlobal.DornenoGetUID();
                        // The source file is deleted only when the new item was created.
                        if (dbItem.NewItem(m_di.ItemKey, "BLOB", key, fullFileName))
                        {
                            DornenoFSO.DeleteFile(fullFileName);
                            if (string.IsNullOrEmpty(blobkey))
                                blobkey = key;
                        }
                    }
                }

                if(string.IsNullOrEmpty(blobkey))
                {
                    throw new Exception("Link file creation failed");
                }

                retval = "blobkey:" + blobkey;

                // Once emptied, the queue folder is removed, and its parent too if that is then
                // empty.
                RemoveDirectoryIfEmpty(fileQueuePath,true);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return retval;

        }

        /// <summary>
        /// Resolves both paths with GetFullPath and compares case-insensitively against the
        /// directory plus one trailing separator. So "C:\scan\..\x" is outside "C:\scan", and
        /// "C:\scans\a" does not match "C:\scan". An empty directory means the current directory.
        /// </summary>
        private static bool IsPathInDirectory(string sDirectory, string sPath)
        {
            string sBase = IO.Path.GetFullPath(string.IsNullOrEmpty(sDirectory) ? "." : sDirectory)
                .TrimEnd(IO.Path.DirectorySeparatorChar, IO.Path.AltDirectorySeparatorChar) + IO.Path.DirectorySeparatorChar;
            return IO.Path.GetFullPath(sPath).StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Deletes the directory when it has no files or subfolders and optionally its parent when
        /// that is then empty. Errors such as a missing directory are traced.
        /// </summary>
        private static void RemoveDirectoryIfEmpty(string sDirectory, bool bRemoveParentIfEmpty = false)
        {
            try
            {
                if (!Directory.EnumerateFileSystemEntries(sDirectory).Any())
                {
                    DornenoFSO.DeleteDirectory(sDirectory);
                    if (bRemoveParentIfEmpty)
                    {
                        DirectoryInfo parent = Directory.GetParent(sDirectory);
                        {
                            if (!Directory.EnumerateFileSystemEntries(parent.FullName).Any())
                                DornenoFSO.DeleteDirectory(parent.FullName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }
    }
}
