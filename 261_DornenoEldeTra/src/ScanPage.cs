#region Usings

using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EldeTra.Interfaces;
using System.Collections.Generic;
using System.Text;
using Dorneno.EvdaBex;

#endregion

namespace Dorneno.EldeTra
{
    /// <summary>
    /// bcause this class contains unmanaged resource is has to implement IDisposable
    /// </summary>
    internal class ScanPage : FileStorage, IScanPageInternal
    {
        /// <summary>
        /// The <see cref="DBinary"/> linked to this <see cref="ScanPage" />
        /// </summary>
        private IDBinaryInternal m_oDBinary;

        /// <summary>
        /// The <see cref="Scan"/> that created this <see cref="ScanPage" />
        /// </summary>
        private IScanInternal m_oScan;

        /// <summary>
        /// The new page number that should be saved, not yet saved to the database
        /// </summary>
        private int m_iNewPageNumber = -1;

        /// <summary>
        /// Constructor, don't use
        /// </summary>
        public ScanPage() : base(DBTable.ScanPage)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="cfgFileStorage">FileStorage configuration</param>
        /// <param name="oDataConn">Active IDornenoDataConn</param>
        /// <param name="sBlobKey">The blobkey this scanpage belongs to</param>
        /// <param name="sScanKey">The DBinaryKey this scanpage links to</param>
        /// <param name="iPageNumber">The pagenumber this scanpage has</param>
        public ScanPage(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey, string sScanKey, int iPageNumber) : base(DBTable.ScanPage)
        {
            // The primary key is built as blob key, DBinary key, page number, and the index-based
            // accessors below depend on that order.
            Init(cfgFileStorage, oDataConn, sBlobKey, sScanKey, iPageNumber);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ScanPage()
        {
            // The finalizer passes false, so only the disposed flag is set; managed members such
            // as the DBinary are never touched from the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// Releases the resources of this <see cref="ScanPage" />
        /// </summary>
        /// <param name="bDisposing">True: Dispose all managed and unmanaged resources, false: Disposing was called from destructor (only unmanaged resources)</param>
        protected override void Dispose(bool bDisposing)
        {
            // Repeated Dispose calls do nothing once IsDisposed is set.
            if (!IsDisposed)
            {
                try
                {
                    // Managed members, meaning the base database resources, the DBinary and the
                    // Scan reference, are released only on an explicit Dispose.
                    if (bDisposing)
                    {
                        // Call base class Dispose() to release database resources
                        base.Dispose(true);

                        // Release linked DBinary
                        if (m_oDBinary != null)
                            (m_oDBinary as IDisposable).Dispose();

                        // Release Scan
                        m_oScan = null;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions during release are traced and swallowed, and the object is still
                    // marked disposed below.
                    Trace.Write(ex);
                }

                IsDisposed = true;
            }
        }

        /// <summary>
        /// The blobkey this scanpage belongs to
        /// </summary>
        private string BlobKey
        {
            get
            {
                // Index 0 is the scan blob key, as added first in Init.
                return PrimaryKey[0].Value;
            }
        }

        /// <summary>
        /// The DBinaryKey this scanpage links to
        /// </summary>
        private string DBinaryKey
        {
            get
            {
                // Index 1 is the DBinary key, as added second in Init.
                return PrimaryKey[1].Value;
            }
        }

        /// <summary>
        /// The <see cref="IScan"/> that created this <see cref="ScanPage"/>
        /// </summary>
        private IScanInternal ScanInternal
        {
            get
            {
                // The Scan is loaded lazily and cached; with an empty blob key this stays null.
                if (m_oScan == null && !string.IsNullOrEmpty(BlobKey))
                    m_oScan = new Scan(Config, DataConn, BlobKey);
                return m_oScan;
            }
            set
            {
                m_oScan = value;
            }
        }

        /// <summary>
        /// The <see cref="DBinary"/> linked to this <see cref="ScanPage"/>
        /// </summary>
        private IDBinaryInternal DBinaryInternal
        {
            get
            {
                // The DBinary is opened lazily by DBinaryKey with no access mode and the Scan
                // type, and then cached.
                if (m_oDBinary == null && !string.IsNullOrEmpty(BlobKey))
                    m_oDBinary = new DBinary(Config, DataConn, DBinaryKey, IDBinaryAccess.None, IDBinaryType.Scan);
                return m_oDBinary;
            }
            set
            {
                m_oDBinary = value;
            }
        }

        /// <summary>
        /// The integer number of this scanpage, defining its position in the <see cref="Scan"/>'s pagecollection
        /// </summary>
        public int PageNumber
        {
            get
            {
                // -1 marks that no page number has been read yet, so the stored key value is used.
                // For example, a key value of "3" gives 3.
                if (m_iNewPageNumber == -1)
                    m_iNewPageNumber = DornenoGlobal.ConvertNullToInt32(PrimaryKey[2].Value);
                return m_iNewPageNumber;
            }
            // Values other than 0 or more, or -2, are dropped silently. For example, -5 leaves the
            // current number unchanged, so callers must read the value back to find out whether it
            // was accepted.
            private set
            {
                // must be greater than -1 or -2, otherwise it is considered invalid and will be ignored
                if (value >= 0 || value == -2) // -2 is special value to force AddToDatabase to forget about PageNumber -> operation to recalculate pagenumbering (fixing broken pagenumbering)
                    m_iNewPageNumber = value;
            }
        }

        /// <summary>
        /// <see cref="IDbFileStorageScanPage"/>
        /// </summary>
        public IDbFileStorageScan Scan
        {
            get
            {
                return ScanInternal;
            }
        }

        /// <summary>
        /// <see cref="IDbFileStorageScanPage"/>
        /// </summary>
        public IDbFileStorageDBinary DBinary
        {
            get
            {
                return DBinaryInternal;
            }
        }

        /// <summary>
        /// Create a new physical <see cref="ScanPage" /> and return it's <see cref="Interfaces.IScanPageInternal" />
        /// </summary>
        /// <param name="cfgFileStorage">FileStorage configuration</param>
        /// <param name="oDataConn">Active IDornenoDataConn</param>
        /// <param name="oCreatedScan"><see cref="IDbFileStorageScan"/> to link the created <see cref="ScanPage" /> to</param>
        /// <param name="sScanKey">GUID representing an input <see cref="IScanPageInternal" /> link</param>
        /// <param name="sExtension">The file extension for this scanpage (for example ".tif")</param>
        /// <returns>The created <see cref="Interfaces.IScanPageInternal" />, null if the creation somehow failed</returns>
        internal static IScanPageInternal Create(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, IDbFileStorageScan oCreatedScan, string sScanKey, string sExtension)
        {
            // Creates a page with a new DBinary rather than linking to an existing one.
            return Create(cfgFileStorage, oDataConn, oCreatedScan, sScanKey, sExtension, false);
        }

        /// <summary>
        /// Create a new physical <see cref="ScanPage" /> and return it's <see cref="Interfaces.IScanPageInternal" />
        /// </summary>
        /// <param name="cfgFileStorage">FileStorage configuration</param>
        /// <param name="oDataConn">Active IDornenoDataConn</param>
        /// <param name="oCreatedScan"><see cref="IDbFileStorageScan"/> to link the created <see cref="ScanPage" /> to</param>
        /// <param name="sScanKey">GUID representing an input <see cref="IScanPageInternal" /> link</param>
        /// <param name="sExtension">The file extension for this scanpage (for example ".tif")</param>
        /// <returns>The created <see cref="Interfaces.IScanPageInternal" />, null if the creation somehow failed</returns>
        /// <param name="bCreateForLinking">If true, it will not create a new <see cref="DBinary"/>, but will link the new ScanPage to an existing one</param>
        internal static IScanPageInternal Create(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, IDbFileStorageScan oCreatedScan, string sScanKey, string sExtension, bool bCreateForLinking)
        {
            // Create ScanPage
            ScanPage oScanPage = new ScanPage(cfgFileStorage, oDataConn, oCreatedScan.PrimaryKey[0].Value, sScanKey, -1);

            // Create DBinary
            IDBinaryInternal oDBinary;
            // When linking, the existing DBinary keyed by sScanKey is reused, so no binary is
            // created here.
            if (bCreateForLinking)
            {
                // Link to the existing DBinary
                oDBinary = new DBinary(cfgFileStorage, oDataConn, sScanKey, IDBinaryAccess.None, IDBinaryType.Scan);
                // A linked page gets the -2 marker instead of a calculated number.
                oScanPage.PageNumber = -2;
            }
            else
            {
                // Create DBinary for ScanPage
                oDBinary = Dorneno.EldeTra.DBinary.Create(cfgFileStorage, oDataConn, IDBinaryType.Scan, sExtension, sScanKey);

                // Calculate correct PageNumber
                oScanPage.PageNumber = oScanPage.CalculatePageNumber();
            }
            // A null DBinary means creating or opening the binary failed, so no page row is
            // inserted and null is returned.
            if (oDBinary != null)
            {
                // Add ScanPage to database
                if (!oScanPage.AddToDatabase())
                {
                    // If the insert fails, a newly created binary is deleted and then disposed so
                    // that no binary is left without a page. In linking mode the existing binary is
                    // kept and only disposed.
                    (oScanPage as IDisposable).Dispose();
                    oScanPage = null;

                    // Cleaning up
                    if (!bCreateForLinking)
                        oDBinary.Delete();

                    (oDBinary as IDisposable).Dispose();
                }
                else
                    oScanPage.DBinaryInternal = oDBinary;
            }
            else
            {
                // Cleaning up
                // can't clean up if dbinary is null, there is no crazy DBINSERT at this time anyway :)

                (oScanPage as IDisposable).Dispose();
                oScanPage = null;
            }
            // Null when either the binary or the database insert failed.
            return oScanPage;
        }

        /// <summary>
        /// Calculates the correct PageNumber for this ScanPage, using the pagecollection of the <see cref="Scan"/>
        /// </summary>
        /// <returns>The correct PageNumber</returns>
        private int CalculatePageNumber()
        {
            // The number is the last page's number plus one. For example, if the last page is 4
            // the new page gets 5, and with no pages it gets 1. This runs before the insert, so
            // the new page is not yet in the collection.
            int iPageNumber = -1;

            // Replace PageNumber if not valid and there are already more Scanpages
            if ((Scan != null) && (Scan.ScanPages != null))
            {
                // Take next available pagenumber
                IDbFileStorageScanPage oScanPage = Scan.GetLastPage();
                if (oScanPage != null)
                    iPageNumber = oScanPage.PageNumber + 1;
                else
                    iPageNumber = 1; // must be the first?
            }
            else
            {
                // This ScanPage didn't have a valid PageNumber, and there are no other Scanpages
                iPageNumber = 1; // must be the first?
            }

            // done!
            return iPageNumber;
        }

        /// <summary>
        /// protected method of <see cref="FileStorage.AddToDatabase" />
        /// </summary>
        /// <returns>If the operation was successful</returns>
        protected override bool AddToDatabase()
        {
            // Starts at -1 so that a failed validation or an exception returns false.
            int iResult = -1;

            if (ValidatePrimaryKey())
            {
                try
                {
                    var sqlQuery = new StringBuilder();

                    sqlQuery.Append("INSERT INTO " + DBTable.ScanPage.ToString());
                    sqlQuery.Append(" ( " + DatabaseFields + ")");
                    // {0} is the separator and {1}..{3} are the blob key, DBinary key and page
                    // number. This order must match the column order in DatabaseFields.
                    sqlQuery.AppendFormat(" VALUES ( {1}{0}{2}{0}{3} )", ", ", DataConn.SqlEncode(PrimaryKey[0].Value),
                        DataConn.SqlEncode(PrimaryKey[1].Value), DataConn.SqlEncode(PageNumber));

                    // SqlExec returns the affected row count, and only exactly one inserted row
                    // counts as success.
                    iResult = DataConn.SqlExec(sqlQuery.ToString());

                    // update primarykey (only PageNumber is changeable)
                    if (iResult == 1)
                        PrimaryKey[2] = new KeyValuePair<Enum, string>(IScanPageDBFields.SP_PAGE_NUMBER, PageNumber.ToString());
                }
                catch(Exception ex)
                {
                    Trace.Write(ex);
                }
            }

            // The key's page number is refreshed only when exactly one row was inserted.
            return iResult == 1;
        }

        /// <summary>
        /// Saves changes to the database after unlocking
        /// </summary>
        /// <returns><see cref="IDbFileStorageFileStorage.Update" /></returns>
        protected override bool Update()
        {
            // Page number is the only field this type updates.
            List<KeyValuePair<Enum, object>> lstNewValues = new List<KeyValuePair<Enum, object>>(); // Lijst voor te wijzigen velden naar nieuwe waardes

            // A page number of -1 is not written.
            if (PageNumber != -1)
            {
                KeyValuePair<Enum, object> pair = new KeyValuePair<Enum, object>(IScanPageDBFields.SP_PAGE_NUMBER, PageNumber);
                lstNewValues.Add(pair);
            }

            var bResult = Update(lstNewValues);

            // Keeps key index 2 in step with the saved number, because SetAndUpdatePageNumber
            // compares against it.
            if (bResult)
                PrimaryKey[2] = new KeyValuePair<Enum, string>(IScanPageDBFields.SP_PAGE_NUMBER, PageNumber.ToString());

            return bResult;
        }

        /// <summary>
        /// The pages primarykey contains the referenced <see cref="DBinary"/> and the referenced <see cref="Scan"/>
        /// </summary>
        /// <param name="cfgFileStorage"><see cref="FileStorage.Init" /></param>
        /// <param name="oDataConn"><see cref="FileStorage.Init" /></param>
        /// <param name="sBlobKey">The blobkey this scanpage belongs to</param>
        /// <param name="sScanKey">The DBinaryKey this scanpage links to</param>
        /// <param name="iPageNumber">The pagenumber this scanpage has</param>
        public void Init(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey, string sScanKey, int iPageNumber)
        {
            // The order of the three Add calls defines the key indices 0, 1 and 2 used by BlobKey,
            // DBinaryKey and PageNumber.
            var oPrimaryKey = new PrimaryKeyContainer();
            oPrimaryKey.Add(new KeyValuePair<Enum, string>(IScanPageDBFields.SP_SC_BLOB_KEY, sBlobKey));
            oPrimaryKey.Add(new KeyValuePair<Enum, string>(IScanPageDBFields.SP_DBIN_KEY, sScanKey));
            oPrimaryKey.Add(new KeyValuePair<Enum, string>(IScanPageDBFields.SP_PAGE_NUMBER, iPageNumber.ToString()));
            Init(cfgFileStorage, oDataConn, oPrimaryKey);
        }

        /// <summary>
        /// <see cref="Dorneno.EldeTra.Interfaces.IDbFileStorageFileStorage.Delete" />
        /// </summary>
        /// <returns><see cref="Dorneno.EldeTra.Interfaces.IDbFileStorageFileStorage.Delete" /></returns>
        public override bool Delete()
        {
            // The binary is deleted first, and the page row is deleted only if that succeeded. In
            // MarkAsDeleted mode the binary is left in place.
            bool bResult = true;

            // Delete the linked DBinary
            if (!Config.MarkAsDeleted && !DBinaryInternal.Delete()) // only if we're not in marked as deleted mode
            {
                bResult = false;

                Trace.WriteLine("Deleting " + DBTable.DBinary.ToString() + DBinary.PrimaryKey + " failed");
            }

            // Delete this ScanPage
            if (bResult)
                bResult = base.Delete();
            else
                Trace.WriteLine("Deleting " + Table.ToString() + PrimaryKey + " is skipped because the linked " + DBTable.DBinary.ToString() + " has not been successfully deleted");

            // False if either the binary delete or the row delete failed.
            return bResult;
        }

        /// <summary>
        /// Change pagenumber of scanpage
        /// </summary>
        /// <param name="iNewPageNumber">The new pagenumber</param>
        /// <returns>S.u.</returns>
        public bool SetAndUpdatePageNumber(int iNewPageNumber)
        {
            bool bRet = false;
            // Compares against the saved key value, not the pending one. An equal number returns
            // true without a database write.
            if (DornenoGlobal.ConvertNullToInt32(PrimaryKey[2].Value) != iNewPageNumber)
            {
                // The setter may reject the value, and the read-back below detects that. For
                // example, -1 keeps the old number and logs instead of updating.
                PageNumber = iNewPageNumber;
                if (PageNumber == iNewPageNumber)
                    bRet = Update();
                else
                    Trace.WriteLine("The new PageNumber [" + iNewPageNumber + "] could not be set. Current PageNumber is " + PageNumber);
            }
            else
                bRet = true;
            // True when unchanged or when the update succeeded.
            return bRet;
        }
    }
}
