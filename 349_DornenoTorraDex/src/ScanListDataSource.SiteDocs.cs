namespace Dorneno.TorraDex
{
    public abstract partial class ScanListDataSource
    {
        private string m_sPrimarySortField = string.Empty;

        /// <summary>
        /// The item field (a column name such as SUBJECT2, the file name) the scans are sorted on first, in SortOrder;
        /// empty: only their sequence. The scan tree view (012) sets it.
        /// </summary>
        public string PrimarySortField
        {
            get { return m_sPrimarySortField; }
            set { m_sPrimarySortField = System.Text.RegularExpressions.Regex.IsMatch(value ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$") ? value : string.Empty; }
        }
    }
}
