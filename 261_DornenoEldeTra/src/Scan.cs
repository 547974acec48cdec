using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;
using System.Linq;
using System.Data;


namespace Dorneno.EldeTra
{
   /// <summary>
   /// This class is the Blob that represents one SCAN with one or more ScanPages.
   /// A ScanPage is defined by its ScanKey and PageNumber and is stored in the DBinaries table.
   /// </summary>
   public partial class Scan : Blob, IScanInternal
   {
      #region Private Class Members

      private DateTime m_dtDeleted = System.DateTime.MinValue;
      private List<IScanPageInternal> m_lstScanPages = null;
      private IFileRepresentationInternal m_oPDFRepresentation = null;
      private DornenoGUID m_sPDFRepresentationKey = (DornenoGUID)String.Empty;

      #endregion Private Class Members


      #region Constructors and Destructor

      /// <summary>
      /// Initializes a new uninitialized instance of the Scan class.
      /// </summary>
      public Scan() : base( DBTable.SCANS ) { }


      /// <summary>
      /// Initializes a new instance of the Scan class and initializes its private members.
      /// </summary>
      /// <param name="cfgFileStorage">File Storage config object.</param>
      /// <param name="oDataConn">Dorneno Data Connection object.</param>
      /// <param name="sBlobKey">Primary Key (BlobKey) of the table SCANS.</param>
      public Scan( IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey )
         : base(
                cfgFileStorage,
                oDataConn,
                DBTable.SCANS,
                (Enum)IScanDBFields.SC_BLOB_KEY,
                sBlobKey
               )
      { }


      /// <summary>
      /// Finalizes an instance of the Scan class by destroying its private members.
      /// </summary>
      ~Scan()
      {
         Dispose( false );
      }

      /// <summary>
      /// Releases the unmanaged resources used by the Scan and optionally releases the managed resources.
      /// </summary>
      /// <param name="bDisposing">True if destroying all managed resources; otherwise false.</param>
      protected override void Dispose( bool bDisposing )
      {
         if( !IsDisposed )
         {
            try
            {
               // Let's be save
               if( bDisposing )
               {
                  // The base class is disposed before the pages and the PDF. Any exception is
                  // traced and swallowed, so disposal always ends with IsDisposed set.
                  base.Dispose( true );

                  if( m_lstScanPages != null )
                  {
                     foreach( IScanPageInternal oScanPage in m_lstScanPages )
                     {
                        oScanPage.Dispose();
                     }
                  }

                  if( m_oPDFRepresentation != null )
                  {
                     m_oPDFRepresentation.Dispose();
                  }
               }
            }
            catch( Exception oException )
            {
               Trace.Write( oException );
            }

            IsDisposed = true;
         }
      }

      #endregion Constructors and Destructor


      #region Private Properties

      private IFileRepresentationInternal PDFRepresentationInternal
      {
         get
         {
            // The PDF object is loaded lazily, and only when a key is known. It stays null while
            // the scan has no PDF.
            if( ( m_oPDFRepresentation == null ) && ( !String.IsNullOrEmpty( PDFRepresentationKey ) ) )
            {
               m_oPDFRepresentation = new FileRepresentation( Config, DataConn, PDFRepresentationKey );
            }

            return m_oPDFRepresentation;
         }

         set
         {
            m_oPDFRepresentation = value;
            // Setting null clears the key as well, so PDFRepresentationKey never points at a
            // representation that was dropped.
            PDFRepresentationKey = value == null ? String.Empty : value.PrimaryKey[0].Value;
         }
      }

      private string PDFRepresentationKey
      {
         get
         {
            // An empty key is filled from the loaded PDF object first, and otherwise from the scan
            // row.
            if( String.IsNullOrEmpty( m_sPDFRepresentationKey ) )
            {
               // If the PDF File Representation Object is already loaded and we didn't actually load the DataRow of the table Scans
               if( m_oPDFRepresentation != null )
               {
                  m_sPDFRepresentationKey = m_oPDFRepresentation.PrimaryKey[0].Value;
               }
               else if( DbDataRow != null )
               {
                  m_sPDFRepresentationKey = DornenoGlobal.ConvertNullAndTrim( DbDataRow[ IScanDBFields.SC_PDF_REPRES_KEY.ToString() ] );
               }
            }

            return m_sPDFRepresentationKey;
         }

         set
         {
            m_sPDFRepresentationKey = value;
         }
      }

      private List<IScanPageInternal> ScanPagesInternal
      {
         get
         {
            if( m_lstScanPages == null )
            {
               m_lstScanPages = FetchAllScanPages();
            }

            return m_lstScanPages;
         }

         set
         {
            m_lstScanPages = value;
         }
      }

      #endregion Private Properties


      #region Public Properties

      /// <summary>
      /// Gets and sets the deletion date.
      /// </summary>
      public DateTime Deleted
      {
         get
         {
            // MinValue means "not deleted" and also "not loaded yet". Because of that, a row that
            // is not deleted is read again on every get.
            if( m_dtDeleted == System.DateTime.MinValue && DbDataRow != null )
            {
               m_dtDeleted = DornenoGlobal.ConvertNullToDate( DbDataRow[ IScanDBFields.SC_DELETED.ToString() ] );
            }
            return m_dtDeleted;
         }

         private set
         {
            m_dtDeleted = value;
         }
      }
      /// <summary>
      ///	Get if a Scan is deleted.
      /// </summary>
      public bool IsDeleted { get { return Deleted != System.DateTime.MinValue; } }

      /// <summary>
      /// Returns the File Representation object of this document.
      /// </summary>
      public IDbFileStorageFileRepresentation PDF { get { return PDFRepresentationInternal; } }

      /// <summary>
      /// Gets the collection of ScanPage objects of this Scan.
      /// </summary>
      public List<IDbFileStorageScanPage> ScanPages
      {
         // A copy of the list is returned, so callers cannot reorder or change the cached page
         // list.
         get { return new List<IDbFileStorageScanPage>( ScanPagesInternal.ToArray() ); }
      }

      #endregion Public Properties


      #region Public Methods

      /// <summary>
      /// Gets a ScanPage object by passing its item key as a parameter.
      /// </summary>
      /// <param name="sItemKey">A ScanPage's item key need to passed in as a parameter to find the specified ScanPage.</param>
      /// <returns>The ScanPage object that was found, or null of no such object was found.</returns>
      public IDbFileStorageScanPage GetScanPageByItemKey( string sItemKey )
      {
         return ( from sp in ScanPagesInternal where sp.DBinary.PrimaryKey[ 0 ].Value == sItemKey select sp ).FirstOrDefault();
      }


      /// <summary>
      /// Creates a new Scan and adds it to the database.
      /// </summary>
      /// <param name="cfgFileStorage">File Storage config object.</param>
      /// <param name="oDataConn">Dorneno Data Connection object.</param>
      /// <param name="sBlobKey">Primary Key (BlobKey) of the table SCANS.</param>
      /// <returns>The created Scan, or null if it could not be added to the database.</returns>
      public static IDbFileStorageScan Create( IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey )
      {
         return Create( cfgFileStorage, oDataConn, sBlobKey, new Scan( cfgFileStorage, oDataConn, sBlobKey ) );
      }


      /// <summary>
      /// Adds the passed Scan to the database.
      /// </summary>
      /// <param name="cfgFileStorage">File Storage config object.</param>
      /// <param name="oDataConn">Dorneno Data Connection object.</param>
      /// <param name="sBlobKey">Primary Key (BlobKey) of the table SCANS.</param>
      /// <param name="oPassedScan">The Scan instance to add to the database.</param>
      /// <returns>The passed Scan, or null if it could not be added to the database.</returns>
      public static IDbFileStorageScan Create( IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey, IDbFileStorageScan oPassedScan )
      {
         Scan oScan = oPassedScan as Scan;
         // A scan of another implementation, or one that could not be inserted, gives null instead
         // of the passed object.
         if( ( oScan == null ) || !oScan.AddToDatabase() )
         {
            oScan = null;
         }

         return oScan;
      }

      #endregion Public Methods


      #region Private Methods

      /// <summary>
      /// Gets all the scan pages that are related to th Scan blob.
      /// </summary>
      /// <returns>The scan pages that were found or an empty collection.</returns>
      private List<IScanPageInternal> FetchAllScanPages()
      {
         List<IScanPageInternal> lstAllScanPages = new List<IScanPageInternal>();

         StringBuilder sbSQL = new StringBuilder();
         sbSQL.Append( "SELECT " + FileStorageUtil.GetDBFields( typeof( IScanPageDBFields ), IScanPageDBFields.SP_SC_BLOB_KEY ) );
         sbSQL.Append( " FROM " + DBTable.SCAN_PAGES.ToString() );
         sbSQL.Append( " WHERE " + IScanPageDBFields.SP_SC_BLOB_KEY.ToString() + " = " + DataConn.SqlEncode( PrimaryKey[ 0 ].Value ) );
         // The pages are ordered by page number, and the reorder code depends on this ascending
         // order of the cache.
         sbSQL.Append( " ORDER BY " + IScanPageDBFields.SP_PAGE_NUMBER.ToString() + " ASC" );

         DataSet dsAllScanPages = new DataSet();
         DataConn.SqlQuery( sbSQL.ToString(), dsAllScanPages, "AllScanPages" );

         if( ( dsAllScanPages != null ) && ( dsAllScanPages.Tables.Count > 0 ) && ( dsAllScanPages.Tables[ 0 ].Rows.Count > 0 ) )
         {
            // We found some pages
            foreach( DataRow NextRow in dsAllScanPages.Tables[ 0 ].Rows )
            {
               string sDBinaryKey = DornenoGlobal.ConvertNullAndTrim( NextRow[ IScanPageDBFields.SP_DBIN_KEY.ToString() ] );
               int iPageNumber = DornenoGlobal.ConvertNullToInt32( NextRow[ IScanPageDBFields.SP_PAGE_NUMBER.ToString() ] );
               IScanPageInternal oScanPage = new ScanPage( Config, DataConn, PrimaryKey[ 0 ].Value, sDBinaryKey, iPageNumber );
               lstAllScanPages.Add( oScanPage );
            }
         }

         return lstAllScanPages;
      }


      // Marks the scan as deleted
      private bool MarkAsDeleted()
      {
         // The local time is used as the deletion stamp. Any value other than MinValue makes
         // IsDeleted true.
         Deleted = System.DateTime.Now;
         List<KeyValuePair<Enum, object>> lstFieldsToUpdate = new List<KeyValuePair<Enum, object>>();
         KeyValuePair<Enum, object> Field = new KeyValuePair<Enum, object>( IScanDBFields.SC_DELETED, Deleted );
         lstFieldsToUpdate.Add( Field );

         return Update( lstFieldsToUpdate );
      }


      // Marks the scan as existing (restores the scan)
      private bool MarkAsExisting()
      {
         Deleted = System.DateTime.MinValue;
         // The cached row is also reset. Otherwise the Deleted getter would read the old deletion
         // date back from the row.
         DbDataRow[ IScanDBFields.SC_DELETED.ToString() ] = DateTime.MinValue;

         List<KeyValuePair<Enum, object>> lstFieldsToUpdate = new List<KeyValuePair<Enum, object>>();
         KeyValuePair<Enum, object> Field = new KeyValuePair<Enum, object>( IScanDBFields.SC_DELETED, Deleted );
         lstFieldsToUpdate.Add( Field );

         return Update( lstFieldsToUpdate );
      }


      // Finds the ScanPageToMatch in the cached collection of ScanPages based on the given parameters.
      private IScanPageInternal FindCachedScanPage( string sScanKey, int iPageNumber )
      {
         // Pages are matched by primary key. A temporary ScanPage is built only to get a key in
         // the same form.
         IScanPageInternal oScanPageToMatch = new ScanPage( Config, DataConn, PrimaryKey[ 0 ].Value, sScanKey, iPageNumber );
         return ScanPagesInternal.Find( delegate( IScanPageInternal oScanPage )
                                       {
                                          return oScanPage.PrimaryKey.Equals( oScanPageToMatch.PrimaryKey );
                                       }
                                      );
      }


      // Gets the scan pages that have a page number that lies between the specified bounds
      private List<IScanPageInternal> FindCachedScanPagesBetweenPageNumbers( int iLowerBound, int iHigherBound )
      {
         return ScanPagesInternal.FindAll( delegate( IScanPageInternal oScanPage )
                                         {
                                            // Both bounds are exclusive.
                                            return ( oScanPage.PageNumber > iLowerBound ) && ( oScanPage.PageNumber < iHigherBound );
                                         }
                                        );
      }


      /// <summary>
      /// Finds the scan pages that have a higher page number than the specified page number
      /// </summary>
      /// <param name="iPageNumber">The pagenumber as boundary.</param>
      /// <returns>Returns all scanpages whose page number is higher than the specified page number in a list.</returns>
      private List<IScanPageInternal> FindCachedScanPagesWithHigherPageNumber( int iPageNumber )
      {
         return ScanPagesInternal.FindAll( delegate( IScanPageInternal oScanPage )
                                         {
                                            return oScanPage.PageNumber > iPageNumber;
                                         }
                                        );
      }


      /// <summary>
      /// Finds the scan pages that have a page number equal or higher than the given page number.
      /// </summary>
      /// <param name="iPageNumber">The pagenumber as boundary.</param>
      /// <returns>Returns all scanpages whose page number is equal to or higher than the specified page number in a list.</returns>
      private List<IScanPageInternal> FindCachedScanPagesWithEqualOrHigherPageNumber( int iPageNumber )
      {
         return ScanPagesInternal.FindAll( delegate( IScanPageInternal oScanPage )
                                         {
                                            return oScanPage.PageNumber >= iPageNumber;
                                         }
                                        );
      }


      /// <summary>
      /// Increases all pages of the current scan blob that have a page number equal to or higher than a given page number, by 1.
      /// </summary>
      /// <param name="iPageNumberToCompare">The page number to use as boundary.</param>
      /// <returns>True if the operation succeeded, otherwise false.</returns>
      private bool IncreaseScanPagesWithHigherPageNumber( int iPageNumberToCompare )
      {
         bool bSuccess = true;
         List<IScanPageInternal> lstScanPagesWithEqualOrHigherPageNumber = FindCachedScanPagesWithEqualOrHigherPageNumber( iPageNumberToCompare );

         // Counting down is necessary to prevent the update to drop a record due to an already existing PageNumber
         int iCnt = lstScanPagesWithEqualOrHigherPageNumber.Count;
         if( iCnt > 0 )
         {
            for( int iPageIndex = iCnt - 1; iPageIndex >= 0; iPageIndex-- )
            {
               IScanPageInternal oScanPage = lstScanPagesWithEqualOrHigherPageNumber[ iPageIndex ];
               int iPageNumberToSet = oScanPage.PageNumber + 1;

               if( !oScanPage.SetAndUpdatePageNumber( iPageNumberToSet ) )
               {
                  bSuccess = false;
                  Trace.WriteLine( "PageNumber [" + iPageNumberToSet + "] of ScanPage " + oScanPage.PrimaryKey + " could not be set or updated" );
                  // The loop stops at the first failure, so the pages already shifted keep their
                  // new numbers.
                  break;
               }
            }
         }

         return bSuccess;
      }


      /// <summary>
      /// Decreases all pages of the current scan blob that have a page number higher than a given page number, by 1.
      /// </summary>
      /// <param name="iPageNumberToCompare">The page number to use as boundary.</param>
      /// <returns>True if the operation succeeded, otherwise false.</returns>
      private bool DecreaseScanPagesWithHigherPageNumber( int iPageNumberToCompare )
      {
         bool bSuccess = true;

         // A boundary of 0 or below changes nothing and still reports success.
         if( iPageNumberToCompare > 0 )
         {
            List<IScanPageInternal> lstScanPagesWithHigherPageNumber = FindCachedScanPagesWithHigherPageNumber( iPageNumberToCompare );

            // Counting up is necessary to prevent the update to drop a record due to an already existing PageNumber
            int iCnt = lstScanPagesWithHigherPageNumber.Count;
            if( iCnt > 0 )
            {
               for( int iPageIndex = 0; iPageIndex < iCnt; iPageIndex++ )
               {
                  IScanPageInternal oScanPage = lstScanPagesWithHigherPageNumber[ iPageIndex ];
                  int iPageNumberToSet = oScanPage.PageNumber - 1;

                  if( !oScanPage.SetAndUpdatePageNumber( iPageNumberToSet ) )
                  {
                     bSuccess = false;
                     Trace.WriteLine( "PageNumber [" + iPageNumberToSet + "] of ScanPage " + oScanPage.PrimaryKey + " could not be set or updated" );
                     break;
                  }
               }
            }
         }

         return bSuccess;
      }


      // Adds iDelta to the page number of each cached scan page between the exclusive bounds,
      // highest page first when increasing and lowest page first when decreasing.
      private bool ShiftCachedScanPagesBetweenPageNumbers( int iLowerBound, int iHigherBound, int iDelta )
      {
         List<IScanPageInternal> lstScanPagesToShift = FindCachedScanPagesBetweenPageNumbers( iLowerBound, iHigherBound );
         if( iDelta > 0 )
         {
            lstScanPagesToShift.Reverse();
         }

         foreach( IScanPageInternal oScanPage in lstScanPagesToShift )
         {
            int iPageNumberToSet = oScanPage.PageNumber + iDelta;
            if( !oScanPage.SetAndUpdatePageNumber( iPageNumberToSet ) )
            {
               Trace.WriteLine( "PageNumber [" + iPageNumberToSet + "] of ScanPage " + oScanPage.PrimaryKey + " could not be set or updated" );
               return false;
            }
         }

         return true;
      }


      /// <summary>
      /// Changes the page number of a new or existing scan page object that is part of the current Scan blob object.
      /// If the Page Number of the scan page that is to be changed is in the current Scan blob, all according changes
      /// to the other pages with a lower or higher will also be applied, so that the overall containment of the Scan 
      /// remains intact.
      /// </summary>
      /// <param name="oScanPageToChange">
      /// The page number of the scan page that is to be changed is matched against the current Scan blob. 
      /// If it is found in the current Scan blob that scan page will be changed as described, otherwise no change will be made.
      /// </param>
      /// <param name="iNewPageNumber">The new page number this scan page should get.</param>
      /// <returns>True if the scan page's page number has been changed, otherwise false.</returns>
      private bool ChangePageNumberInternal( IScanPageInternal oScanPageToChange, int iNewPageNumber )
      {
         // The passed page is replaced by the cached instance, so the later updates and list moves
         // act on the object that is actually held in ScanPagesInternal.
         oScanPageToChange = FindCachedScanPage( oScanPageToChange.PrimaryKey[ 1 ].Value, oScanPageToChange.PageNumber );
         bool bSuccess = false;
         int iOldPageNumber = oScanPageToChange.PageNumber;

         // The page is first parked at -2, a number no real page uses, so the pages shifted below
         // can take its old number without two rows holding the same page number at once.
         if( oScanPageToChange.SetAndUpdatePageNumber( -2 ) ) // First set the page to a out of range number to prevent hanging changes
         {
            // The moved page is put at index 0 of the cache while it is parked, so the later
            // Remove and Insert at the new position work on a list whose other entries are still
            // in page order.
            if( !ScanPagesInternal[ 0 ].Equals( oScanPageToChange ) ) // Set the scan page first!
            {
               ScanPagesInternal.Remove( oScanPageToChange );
               ScanPagesInternal.Insert( 0, oScanPageToChange );
            }

            bool bIsPageMoving = true;
            // Moving a page towards the end: with 2 -> 8, the pages numbered 3 to 8 each drop by
            // one, leaving number 8 free for the moved page. A page with old number 0 or lower (a
            // new page) never takes this branch.
            if( iOldPageNumber > 0 && iNewPageNumber > iOldPageNumber ) // E.g.: 2 -> 8
            {
               // Decrease the pages that are between the old and new page number to the left (e.g.: 3,4,5,6,7,8 -> 2,3,4,5,6,7)
               List<IScanPageInternal> lstScanPagesToDecrease = FindCachedScanPagesBetweenPageNumbers( iOldPageNumber, iNewPageNumber + 1 );
               for( int iIndex = 0; iIndex < lstScanPagesToDecrease.Count; iIndex++ )
               {
                  IScanPageInternal oScanPage = lstScanPagesToDecrease[ iIndex ];
                  int iPageNumberToSet = oScanPage.PageNumber - 1;
                  if( !oScanPage.SetAndUpdatePageNumber( iPageNumberToSet ) )
                  {
                     bIsPageMoving = false;
                     Trace.WriteLine( "PageNumber [" + iPageNumberToSet + "] of ScanPage " + oScanPage.PrimaryKey + " could not be set or updated" );
                     break;
                  }
               }
            }
            else if( iOldPageNumber <= 0 ) // A new page: E.g.: 0 -> 3
            {
               // Increase the pages at or after the new page number to the right (e.g.: 3,4,5 -> 4,5,6)
               bIsPageMoving = IncreaseScanPagesWithHigherPageNumber( iNewPageNumber );
            }
            else if( iNewPageNumber < iOldPageNumber ) // E.g.: 8 -> 2
            {
               // Increase the pages that are between the old and new page number to the right (e.g.: 3,4,5,6,7,8 -> 4,5,6,7,8,9)
               List<IScanPageInternal> lstScanPagesToIncrease = FindCachedScanPagesBetweenPageNumbers( iNewPageNumber - 1, iOldPageNumber );
               // The loop runs from the highest page down, so each page moves into a number
               // already vacated by the page above it and no two rows share a number.
               for( int iIndex = lstScanPagesToIncrease.Count - 1; iIndex >= 0; iIndex-- )
               {
                  IScanPageInternal oScanPage = lstScanPagesToIncrease[ iIndex ];
                  int iPageNumberToSet = oScanPage.PageNumber + 1;
                  if( !oScanPage.SetAndUpdatePageNumber( iPageNumberToSet ) )
                  {
                     bIsPageMoving = false;
                     Trace.WriteLine( "PageNumber [" + iPageNumberToSet + "] of ScanPage " + oScanPage.PrimaryKey + " could not be set or updated" );
                     break;
                  }
               }
            }

            // The moved page takes its new number only if every shifted page was updated. Pages
            // shifted before a failure are not shifted back, so only the moved page returns to its
            // old number.
            if( bIsPageMoving )
            {
               bSuccess = oScanPageToChange.SetAndUpdatePageNumber( iNewPageNumber );
            }

            if( bSuccess )
            {
               ScanPagesInternal.Remove( oScanPageToChange );
               // The list index is the page number minus one, for example page 3 goes to index 2.
               // This relies on the cache holding pages 1..n with no gaps.
               ScanPagesInternal.Insert( ( iNewPageNumber - 1 ), oScanPageToChange );
            }
            else
            {
               // If every shifted page was updated but the moved page could not take its new
               // number, the shifted pages are shifted back first.
               if( bIsPageMoving )
               {
                  bool bShiftedBack;
                  if( iOldPageNumber <= 0 )
                  {
                     bShiftedBack = DecreaseScanPagesWithHigherPageNumber( iNewPageNumber );
                  }
                  else if( iNewPageNumber > iOldPageNumber )
                  {
                     bShiftedBack = ShiftCachedScanPagesBetweenPageNumbers( iOldPageNumber - 1, iNewPageNumber, 1 );
                  }
                  else
                  {
                     bShiftedBack = ShiftCachedScanPagesBetweenPageNumbers( iNewPageNumber, iOldPageNumber + 1, -1 );
                  }

                  if( !bShiftedBack )
                  {
                     Trace.WriteLine( "Rollback of the shifted pages of Scan [" + PrimaryKey + "] did not succeed." );
                  }
               }

               // Rollback the page to the old page number
               if( !oScanPageToChange.SetAndUpdatePageNumber( iOldPageNumber ) )
               {
                  Trace.WriteLine( "Rollback to old page number [" + iOldPageNumber + "] of ScanPage [" + PrimaryKey + "] did not succeed." );
               }
            }
         }

         return bSuccess;
      }


      /// <summary>
      /// Changes the page number of a new or existing scan page of a scan.
      /// </summary>
      /// <param name="oScanPage">The scan page to change.</param>
      /// <param name="iNewPageNumber">The new page number.</param>
      /// <param name="bNewPage">True if the scan page is to be added (new), otherwise false.</param>
      /// <returns>A ScanPageStatus instance.</returns>
      private ScanPageStatus ChangePageNumber( IScanPageInternal oScanPage, int iNewPageNumber, bool bNewPage )
      {
         ScanPageStatus iChangePageNumberStatus = ScanPageStatus.Undefined;
         // This is read before any change, so for a new page the last page can be the new page
         // itself, which was already inserted at index 0.
         IDbFileStorageScanPage oLastScanPage = GetLastPage();

         // The checks run in order and only the first match sets the status. Page numbers start at
         // 1.
         if( iNewPageNumber < 1 ) // Pagenumber should be at least 1
         {
            iChangePageNumberStatus = ScanPageStatus.PageNumberLessThanOne;
         }
         else if( oScanPage.PageNumber == iNewPageNumber ) // The pagenumber is exactly the same...
         {
            iChangePageNumberStatus = ScanPageStatus.PageNumberNotChanged;
         }
         else if( ( ScanPages.Count == 1 ) && ( ScanPages[ 0 ].Equals( oScanPage ) ) && ( iNewPageNumber > 1 ) ) // The pagenumber is greater than 1 while there is only 1 page...
         {
            iChangePageNumberStatus = ScanPageStatus.PageNumberOutsOfBounds;
         }
         else if( ( bNewPage ) && ( ( ScanPages.Count != 1 ) && ( iNewPageNumber > oLastScanPage.PageNumber + 1 ) ) ) // If the scanpage is new ...
         {
            iChangePageNumberStatus = ScanPageStatus.PageNumberOutsOfBounds;
         }
         else if( ( !bNewPage ) && ( iNewPageNumber > oLastScanPage.PageNumber ) ) // If the scanpage is not new and the new page number is greater than the last page number ...
         {
            iChangePageNumberStatus = ScanPageStatus.PageNumberOutsOfBounds;
         }
         else
         {
            // PrimaryKey[1] holds the scan key. Without it the page cannot be matched in the
            // cache.
            if( String.IsNullOrEmpty( oScanPage.PrimaryKey[ 1 ].Value ) )
            {
               iChangePageNumberStatus = ScanPageStatus.ScanPageObjectNotProperlyInitialized; // because the ScanKey is null or empty
            }
            else if( !Exists )
            {
               iChangePageNumberStatus = ScanPageStatus.ScanBlobObjectNotExisting;
            }
            else if( !oScanPage.DBinary.Exists )
            {
               iChangePageNumberStatus = ScanPageStatus.ScanPageObjectNotProperlyInitialized; // because the data to keep for this page doesn't exists
            }
            else if( !oScanPage.Exists )
            {
               iChangePageNumberStatus = ScanPageStatus.ScanPageNotLinkedInBlobLevel;
            }
            else
            {
               // Change the page number to the specified one
               if( ChangePageNumberInternal( oScanPage, iNewPageNumber ) )
               {
                  iChangePageNumberStatus = ScanPageStatus.ScanPageNumberCouldBeSetOrUpdated;
               }
               else
               {
                  iChangePageNumberStatus = ScanPageStatus.ChangePageNumberOperationFailed;
               }
            }
         }

         return iChangePageNumberStatus;
      }


      // Deletes an existing scan page and removes it from the cached scan pages.
      private ScanPageStatus UnlinkScanPage( IScanPageInternal oScanPageToUnlink )
      {
         ScanPageStatus eScanPageStatus = ScanPageStatus.CouldNotBeDeleted;

         // A page that is missing or not found is reported as not linked, not as a failed delete.
         if( ( oScanPageToUnlink != null ) && ( oScanPageToUnlink.Exists == true ) )
         {
            if( oScanPageToUnlink.Delete() )
            {
               // The cached page is removed by equality. Callers pass a newly built ScanPage, so
               // the match depends on ScanPage equality.
               ScanPagesInternal.Remove( oScanPageToUnlink );
               eScanPageStatus = ScanPageStatus.CouldBeDeleted;
            }
         }
         else
         {
            eScanPageStatus = ScanPageStatus.ScanPageNotLinkedInBlobLevel;
         }

         return eScanPageStatus;
      }


      /// <summary>
      /// When overridden in a derived class, creates the Scan item (record) that this object represents in the database.
      /// </summary>
      /// <returns>True if the Scan item (record) was added. Otherwise, false.</returns>
      protected override bool AddToDatabase()
      {
         int iRecordsAffected = -1;

         if( ValidatePrimaryKey() )
         {
            try
            {
               StringBuilder sbSQL = new StringBuilder();
               sbSQL.Append( "INSERT INTO " + DBTable.SCANS.ToString() );
               sbSQL.Append( " ( " + DatabaseFields + ")" );
               sbSQL.AppendFormat(
                                  " VALUES ( {0}, {1}, {2} )",
                                  DataConn.SqlEncode( PrimaryKey[ 0 ].Value ),
                                  DataConn.SqlEncode( Deleted ),
                                  DataConn.SqlEncode( PDFRepresentationKey )
                                 );
               iRecordsAffected = DataConn.SqlExec( sbSQL.ToString() );
            }
            catch( Exception oException )
            {
               Trace.Write( oException );
            }
         }

         // Exactly one inserted row counts as success. Any exception leaves the count at -1, so
         // the method returns false.
         return iRecordsAffected == 1;
      }


      /// <summary>
      /// Updates the database with all data that has changed.
      /// </summary>
      /// <returns>True if the database was updated and false if the update failed.</returns>
      protected override bool Update()
      {
         List<KeyValuePair<Enum, object>> lstFieldsToUpdate = new List<KeyValuePair<Enum, object>>();
         // Only the PDF key is written, and only when one is set. An empty key does not clear a
         // stored one.
         if( !String.IsNullOrEmpty( PDFRepresentationKey ) )
         {
            KeyValuePair<Enum, object> Field = new KeyValuePair<Enum, object>( IScanDBFields.SC_PDF_REPRES_KEY, PDFRepresentationKey );
            lstFieldsToUpdate.Add( Field );
         }

         return Update( lstFieldsToUpdate );
      }

      #endregion Private Methods


      #region Public Methods

      /// <summary>
      /// Initializes a new Scan instance.
      /// </summary>
      /// <param name="cfgFileStorage">File Storage config object.</param>
      /// <param name="oDataConn">Dorneno Data Connection object.</param>
      /// <param name="sBlobKey">Primary Key (BlobKey) of the table SCANS.</param>
      public void Init( IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, string sBlobKey )
      {
         Init( cfgFileStorage, oDataConn, IScanDBFields.SC_BLOB_KEY, sBlobKey );
      }


      /// <summary>
      /// Deletes the current Scan blob (database row and file).
      /// </summary>
      /// <returns>True if the Scan blob was successfully deleted, otherwise false.</returns>
      public bool DeleteEntity()
      {
         bool bSuccess = true;

         if( Config.MarkAsDeleted )
         {
            // We mark the scan as deleted.
            bool bScanMarkedAsDeleted = MarkAsDeleted();

            // We unlink the scan pages.
            bool bScanPagesUnlinked = true;

            // The index only moves forward after a failed unlink. A successful unlink removes the
            // page from the cache, so the next page shifts into the same index.
            int iPageIndex = 0;
            while( ScanPagesInternal.Count > iPageIndex )
            {
               ScanPageStatus iUnlinkScanPageStatus = UnlinkScanPage( ScanPagesInternal[ iPageIndex ] );
               if( iUnlinkScanPageStatus != ScanPageStatus.CouldBeDeleted )
               {
                  bScanPagesUnlinked = false;
                  Trace.WriteLine( "Unlinking " + DBTable.SCAN_PAGES.ToString() + ScanPagesInternal[ iPageIndex ].PrimaryKey + " failed" );
                  iPageIndex++;
               }
            }

            bSuccess = bScanMarkedAsDeleted && bScanPagesUnlinked;
         }
         else
         {
            // We delete the PDF
            bool bPDFDeleted = true;
            // The PDF and all pages are deleted before the scan row itself. The scan row is kept
            // if any of them fails, so the row never loses its children while they still exist.
            if( ( PDFRepresentationInternal != null ) && ( PDFRepresentationInternal.Exists ) )
            {
               bPDFDeleted = PDFRepresentationInternal.Delete();
            }

            // We delete the ScanPages
            bool bScanPagesDeleted = true;
            // Every page is tried even after a failure, so one bad page does not stop the others
            // from being deleted.
            foreach( IScanPageInternal oScanPage in ScanPagesInternal )
            {
               if( !oScanPage.Delete() )
               {
                  bScanPagesDeleted = false;
                  Trace.WriteLine( "Deleting " + DBTable.SCAN_PAGES.ToString() + oScanPage.PrimaryKey + " failed" );
               }
            }

            // Then we delete the Scan
            if( bPDFDeleted && bScanPagesDeleted )
            {
               bSuccess = base.Delete();
            }
            else
            {
               bSuccess = false;

               if( !bPDFDeleted )
                  Trace.WriteLine(
                           "Deleting " + Table.ToString() + PrimaryKey +
                           " is skipped because the PDF " + DBTable.FILE_REPRESENTATIONS.ToString() +
                           " has not been successfully deleted"
                          );

               if( !bScanPagesDeleted )
                  Trace.WriteLine(
                     "Deleting " + Table.ToString() + PrimaryKey +
                     " is skipped because not all child " + DBTable.SCAN_PAGES.ToString() + "s have been successfully deleted"
                    );
            }
         }

         return bSuccess;
      }


      /// <summary>
      /// Restores the information in the database by marking the Scan blob as existing.
      /// </summary>
      /// <returns>True if the Scan blob was restored, otherwise false.</returns>
      public bool RestoreEntity()
      {
         return MarkAsExisting();
      }


      /// <summary>
      /// Gets the scan page with the highest page number.
      /// </summary>
      /// <returns>Returns the last scan page as a IDbFileStorageScanPage type if there is one scan page, otherwise null.</returns>
      public IDbFileStorageScanPage GetLastPage()
      {
         IScanPageInternal oScanPage = null;

         // ScanPages builds a new copy on each call. An empty scan returns null.
         if( ( ScanPages != null ) && ( ScanPages.Count > 0 ) )
         {
            // The last list entry is the highest page only while the cache stays sorted by page
            // number. The cache is loaded in ascending order.
            oScanPage = ScanPagesInternal[ ScanPages.Count - 1 ];
         }
         return oScanPage;
      }


      /// <summary>
      /// Creates a new ScanPage and adds it to the list of scan pages of the current scan blob.
      /// Creation of this scan page does NOT imply the attachment of this scan page to the content of this current scan blob.
      /// </summary>
      /// <param name="sScanKey">The scan's key.</param>
      /// <param name="sExtension">The scan's extension.</param>
      /// <returns>A reference to the newly created and added ScanPage instance, or null if there was a problem in the process.</returns>
      public IDbFileStorageScanPage CreateAndAddScanPage( string sScanKey, string sExtension )
      {
         IScanPageInternal oScanPage = null;

         // Make sure the scan exists
         if( Exists )
         {
            oScanPage = ScanPage.Create( Config, DataConn, this, sScanKey, sExtension );
            if( oScanPage != null )
            {
               ScanPagesInternal.Add( oScanPage );
            }
         }

         return oScanPage;
      }


      /// <summary>
      /// Links a new or existing ScanPage to the current Scan by providing a new or existing one as an alternative 
      /// for the IDbFileStorageScanPage to the current Scan, including the page number to insert the ScanPage at.
      /// </summary>
      /// <param name="sScanKey">The scan key that the page has to be attached to.</param>
      /// <param name="sExtension">The extension needed to create the file like Test.gif in the system.</param>
      /// <param name="iPageNumber">The PageNumber is part of the item key and the PageNumber to create/add.</param>
      /// <returns>The ScanPageStatus result of any of performed actions.</returns>
      public ScanPageStatus LinkScanPage( string sScanKey, string sExtension, int iPageNumber )
      {
         ScanPageStatus iScanPageStatus = ScanPageStatus.Undefined;

         // Create/add an entirely new scanpage to the blob
         IScanPageInternal oScanPageCreated = ScanPage.Create( Config, DataConn, this, sScanKey, sExtension, true );

         if( oScanPageCreated != null )
         {
            // Make sure that there is always a root page for the scan
            if( ( ScanPagesInternal.Count == 0 ) || !ScanPagesInternal[ 0 ].Equals( oScanPageCreated ) )
            {
               ScanPagesInternal.Insert( 0, oScanPageCreated );
            }

            // Change the page number to the specified one AND attach the new page to the content of the blob
            iScanPageStatus = ChangePageNumber( oScanPageCreated, iPageNumber, true );
            if( iScanPageStatus == ScanPageStatus.ScanPageNumberCouldBeSetOrUpdated )
            {
               // The page number change is okay, we're done here
               iScanPageStatus = ScanPageStatus.Success;
            }
            else
            {
               // The page number has not been changed so remove the created page from the blob
               ScanPagesInternal.Remove( oScanPageCreated );
               oScanPageCreated.Delete();
            }
         }
         else
         {
            iScanPageStatus = ScanPageStatus.CouldNotBeCreated;
         }

         return iScanPageStatus;
      }


      /// <summary>
      /// Unlinks a spanpage from the content of the Scan blob.
      /// </summary>
      /// <param name="sScanKey">The scan key that the page has to be deleted from.</param>
      /// <param name="iPageNumber">The PageNumber is part of the item key and the PageNumber to delete.</param>
      /// <returns>The ScanPageStatus result of any of performed actions.</returns>
      public ScanPageStatus UnlinkScanPage( string sScanKey, int iPageNumber )
      {
         IScanPageInternal oScanPageToUnlink = new ScanPage( Config, DataConn, PrimaryKey[ 0 ].Value, sScanKey, iPageNumber );
         return UnlinkScanPage( oScanPageToUnlink );
      }


      public bool ReadPDFFromDisk( string sFilePathToReadFrom )
      {
         return ReadPDFFromDisk( sFilePathToReadFrom, DateTime.Now );
      }


      public bool ReadPDFFromDisk( string sFilePathToReadFrom, DateTime dtCreationDate )
      {
         bool bSuccess = false;

         if( !String.IsNullOrEmpty( sFilePathToReadFrom ) )
         {
            bool bIsDatabaseUpdated = false;
            // A new PDF representation is created when none exists yet or the stored one is gone.
            // Update then writes its key into the scan row.
            if( ( PDFRepresentationInternal == null ) || !( PDFRepresentationInternal.Exists ) )
            {
               PDFRepresentationInternal = FileRepresentation.Create( Config, DataConn, dtCreationDate, ".PDF", null );
               bIsDatabaseUpdated = Update(); // This update will update the PDFRepresentationKey on the scan blob
            }
            else
            {
               bIsDatabaseUpdated = PDFRepresentationInternal.SetCreationDate( dtCreationDate );
            }

            // The file is read in only after the key or the creation date was saved, so the stored
            // data never ends up without a matching record.
            if( bIsDatabaseUpdated )
            {
               IDbFileStorageDBinary dbin = PDFRepresentationInternal.DBinary;
               dbin.AccessMode = IDBinaryAccess.READ_WRITE;
               bSuccess = dbin.ReadFromDisk( sFilePathToReadFrom );
            }
         }
         else
         {
            Trace.WriteLine( "FilePath specified to read from is NULL or empty." );
         }

         return bSuccess;
      }


      /// <summary>
      /// Write the PDF found in the current Scan instance to the disk/server via the streaming services.
      /// </summary>
      /// <param name="sFilePathToWrite">The filepath to write the data to.</param>
      /// <returns>True if the write to disk operation was a success, otherwise false.</returns>
      public bool WritePDFToDisk( string sFilePathToWrite )
      {
         bool bSuccess = false;

         if( !String.IsNullOrEmpty( sFilePathToWrite ) )
         {
            if( ( PDFRepresentationInternal != null ) && ( PDFRepresentationInternal.Exists ) )
            {
               IDbFileStorageDBinary dbin = PDFRepresentationInternal.DBinary;
               dbin.AccessMode = IDBinaryAccess.READ;
               bSuccess = dbin.WriteToDisk( sFilePathToWrite );
            }
         }
         else
         {
            Trace.WriteLine( "FilePath specified to write to is NULL or empty." );
         }

         return bSuccess;
      }


      /// <summary>
      /// Changes the Page Number of an existing ScanPage that is already linked to the Scan.
      /// </summary>
      /// <param name="sScanKey">The scan key of the page to change.</param>
      /// <param name="iCurrentPageNumber">The current page number of the page to change.</param>
      /// <param name="iNewPageNumber">The new page number of the page.</param>
      /// <returns>The result status while changing the page number.</returns>
      public ScanPageStatus ChangePageNumber( string sScanKey, int iCurrentPageNumber, int iNewPageNumber )
      {
         IScanPageInternal oScanPageToChange = new ScanPage( Config, DataConn, PrimaryKey[ 0 ].Value, sScanKey, iCurrentPageNumber );
         return ChangePageNumber( oScanPageToChange, iNewPageNumber, false );
      }

      #endregion Public Methods
   }
}
