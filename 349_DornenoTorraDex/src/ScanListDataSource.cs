using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Collections;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Common base class for all classes recieving a list of documents from some location.
    /// Derive from this class to retrieve scans from folders on disk, folders from a file server,
    /// folders from a scanner device suppoting the TWAIN interface or any other image location.
    /// </summary>
    public abstract partial class ScanListDataSource
    {
        #region fields

        /// <summary>Caching iKey preperty.</summary>
        private string m_sKey;

        /// <summary>Dorneno Document application object.</summary>
        private Dorneno.DornenoApp.App m_App;

        /// <summary>Storage of the sortorder enumerator.</summary>
        private ScanListDataSource.enuSortOrder m_enuSortOrder;
        
        #endregion

        #region methods
        /// <summary>
        /// Called to retrieve scans from some location.
        /// Must return all retrieved scans as an xml document, see WriteScansToXMLDoc(Files).
        /// Should be overriden in derived classes to get scan list from onle specific source.
        /// </summary>
        /// <returns></returns>
        public abstract System.Xml.XmlDocument GetDataSource();
        #endregion

        #region properties
        /// <summary>
        /// Defines in what order the scanned documentlist must be sorted.
        /// </summary>
        /// <remarks>
        /// Sortorder can be ascending or descending.
        /// </remarks>
        public ScanListDataSource.enuSortOrder SortOrder
        {
            get { return m_enuSortOrder;}
            set { m_enuSortOrder = value; }
        }
        /// <summary>
        /// General key property which can be used as the relation between a Dorneno Documents type property and the retrieved list of usable documents.
        /// Overriden classes do not use this key property, they cast it to a different type to get more specific information.
        /// </summary>
        /// <remarks>
        /// Objects using a specific javytype and a property both these property values are identifiers for dorneno. Dorneno will retrieve a 
        /// list of all archived codewords and compare each with the result of those codewords extracted out of the xYTest which is passed
        /// to the WDSV. For instance <jt><pr returned code=“002”> meaning document type = price tag and prperty = code. So each code returned from
        /// process xYTest are checked with the list of codewords from Dorneno.
        /// In FMIX files example: Here the list of codewords are: 001 (AckOrder), 002 (PriceTag), 003 (Delivery slip)
        /// All FMIX files names starts with the document code (001, 002 or 003) the recognition will extract them from the file and matching Dorneno
        /// will be hit against the list of codewords.
        /// Also other info will be sent in the xYTest:
        /// <jt=002/>
        /// <pr=recogn_qty value=“10”/>
        /// <pr=recogn_uq value=“PAK”/>
        /// <pr=recogn_ext value=“10 “/>
        /// This is simply scan data which is added in the xYtest, be reading this data Dorneno can mapped this data to the relevant properties
        /// of the Dorneno document.
        /// 
        /// </remarks>
        public string Key
        {
            get { return m_sKey; }
            set { m_sKey = value; }
        }
        /// <summary>
        /// Gets or sets the dorneno application.
        /// </summary>
        /// <value>Dorneno document application.</value>
        /// <date>17-01-2007</date>
        public Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                // Reading the application before it has been set fails at once with a clear
                // message, instead of at some later use.
                if (m_App == null)
                {
                    throw new System.NullReferenceException("Dorneno application object for scan list datasource is null.");
                }
                return m_App;
            }
            set { m_App = value; }
        }
        /// <summary>
        /// Most important property: Property to get a list of usable documents.
        /// The returned documents are used in WDSV recognition.
        /// </summary>
        public System.Xml.XmlDocument DataSource
        {
            get
            {
                // The list is built anew on every read, so each access goes back to the source.
                // Cache the returned document if it is needed more than once.
                return this.GetDataSource();
            }
        }
        #endregion

        #region protectedclasses

        /// <summary>
        /// Used to sort iGaltaNiaBlob on filename
        /// </summary>
        protected class GaltaNiaBlobFilenameComparer : System.Collections.Generic.IComparer<Dorneno.GaltaNia.IGaltaNiaBlob>
        {
            ScanListDataSource.enuSortOrder m_enuSortOrder;

            /// <summary>
            /// The order is fixed when the comparer is built. A later change to SortOrder does not
            /// affect a comparer that already exists.
            /// </summary>
            public GaltaNiaBlobFilenameComparer(ScanListDataSource.enuSortOrder sortOrder)
            {
                m_enuSortOrder = sortOrder;
            }

            /// <summary>
            /// Compares filenames from two Dorneno.GaltaNia.IGaltaNiaBlob's.
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(Dorneno.GaltaNia.IGaltaNiaBlob x, Dorneno.GaltaNia.IGaltaNiaBlob y)
            {
                // Neither blob is checked for null, and neither is the name it returns. A null
                // here throws out of the sort.
                string xName = x.GetFileName();
                string yName = y.GetFileName();
                switch (m_enuSortOrder)
                {
                    case ScanListDataSource.enuSortOrder.Ascending:
                        // CompareTo on strings is culture-sensitive, so names sort as text: "10"
                        // comes before "2".
                        return xName.CompareTo(yName);
                    case ScanListDataSource.enuSortOrder.Descending:
                        // Swapping the operands reverses the order without negating the result.
                        return yName.CompareTo(xName);
                }
                // Default sort
                return xName.CompareTo(yName);
            }
        }

        /// <summary>
        /// Comparer class for sorting a string array with filenames on the name property
        /// </summary>
        protected class SortFilesAndScans : System.Collections.IComparer
        {
            /// <summary>
            /// sort order enumerator
            /// </summary>
            private ScanListDataSource.enuSortOrder iSortOrder;
            
            /// <summary>
            /// Initialize sortorder
            /// </summary>
            /// <param name="sortOrder">sortOrder defines the sort order for the scanlist</param>
            public SortFilesAndScans(ScanListDataSource.enuSortOrder sortOrder)
            {
                // The order is fixed when the comparer is built. A later change to SortOrder does
                // not affect a comparer that already exists.
                iSortOrder = sortOrder;
            }

            private bool IsValidNumeric(string sInput)
            {
                if(String.IsNullOrEmpty(sInput))
                    return false;

                for (int i = 0; i < sInput.Length; i++)
                {
                    // Only the digits 0-9 count as numeric.
                    if (sInput[i] < '0' || sInput[i] > '9')
                        return false;
                }
                return true;
            }

            /// <summary>
            /// Only filenames must be compared, not the full path.
            /// Converts the scan filenames to integers, so comparison wil be 1,2,3,4,.... instead of 1,10,11,2,21,22,.....
            /// If the filenames are not integers normal comparison will take place.
            /// </summary>
            /// <param name="x">string</param>
            /// <param name="y">string</param>
            /// <returns>-1, 0 or +1</returns>
            int IComparer.Compare(object x, object y)
            {
                try
                {
                    string xStr = null;
                    string yStr = null;


                    // Only strings can be compared. Any other type throws here, the catch below
                    // traces it, and the pair counts as equal.
                    if (x is string)
                    {
                        // Only the file name counts. Two paths to files of the same name in
                        // different folders compare as equal.
                        xStr = Path.GetFileName((string)x);
                    }
                    else
                        throw new ArgumentException("Object is not of type string");
                    if (y is string)
                    {
                        yStr = Path.GetFileName((string)y);
                    }
                    else
                        throw new ArgumentException("Object is not of type string");
                    // 02-10-2014: Also sort files that have UXXXX pattern. Those shouls also go to the bottom of the list.
                    //             According to the specifications, it is a wanted behavior.
                    if (xStr.StartsWith("U"))
                    {
                        // Rename it, so it too would be sorted at the end of the list
                        xStr = String.Format("{0}.DSI", xStr);
                    }

                    // This runs before the numeric check, so a "U" name is ranked by the
                    // replacement string rather than by its own name.
                    if (yStr.StartsWith("U"))
                    {
                        // Rename it, so it too would be sorted at the end of the list
                        yStr = String.Format("{0}.DSI", yStr);
                    }

                    // Make sure I can convert to an integer. If so sort in the wanted order, if not
                    // do a regular string comparison.
                    if (IsValidNumeric(Path.GetFileNameWithoutExtension(xStr)) && IsValidNumeric(Path.GetFileNameWithoutExtension(yStr)))
                    {
                        // The digit check passes names of any length, so the digits are compared
                        // by value as text: without leading zeros, a longer run is the larger number.
                        string xDigits = Path.GetFileNameWithoutExtension(xStr).TrimStart('0');
                        string yDigits = Path.GetFileNameWithoutExtension(yStr).TrimStart('0');
                        int numCompare = xDigits.Length != yDigits.Length
                            ? xDigits.Length.CompareTo(yDigits.Length)
                            : Math.Sign(String.CompareOrdinal(xDigits, yDigits));

                        switch (iSortOrder)
                        {
                            case ScanListDataSource.enuSortOrder.Ascending:
                                return numCompare;
                            case ScanListDataSource.enuSortOrder.Descending:
                                return -numCompare;
                            // Any sort order value other than the two members counts every numeric
                            // pair as equal.
                            default:
                                return 0;
                        }
                    }

                    // Normal sort for comparison
                    switch (iSortOrder)
                    {
                        case ScanListDataSource.enuSortOrder.Ascending:
                            return xStr.CompareTo(yStr);
                        case ScanListDataSource.enuSortOrder.Descending:
                            return yStr.CompareTo(xStr);
                    }

                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
                return 0;
            }
        }
        #endregion

        #region sortorder enum
        /// <summary>
        /// Enumeration for choosing a sort order
        /// </summary>
        public enum enuSortOrder
        {
            /// <summary>
            /// Ascending is zero, so a new data source sorts ascending until SortOrder is set.
            /// </summary>
            Ascending = 0,
            Descending,
            // the MideTec site's (011) name of the default order
            SORT_DEFAULT = Ascending
        }
        #endregion
    }
}
