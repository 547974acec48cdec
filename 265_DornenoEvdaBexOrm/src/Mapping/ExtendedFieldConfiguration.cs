using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    public class ExtendedFieldConfiguration
    {
        /// <summary>
        /// Null until Init has run.
        /// </summary>
        public static ExtendedFieldConfiguration Singleton { get { return singleton; } }

        public bool HasExtendedFields { get; private set; }

        public List<string> ExtraTextFields { get; private set; }
        public List<string> ExtraBolFields { get; private set; }
        public List<string> ExtraDateFields { get; private set; }
        public List<string> ExtraNumFields { get; private set; }

        private ExtendedFieldConfiguration() { }

        // Default number of fields for each data type in a regular EvdaBex
        private const int DEFAULT_TEXT_FIELDS = 9; // Fields from 2 to 10
        private const int DEFAULT_BOL_FIELDS = 10; // Fields from 1 to 10
        private const int DEFAULT_DATE_FIELDS = 8; // Fields from 1 to 8
        private const int DEFAULT_NUM_FIELDS = 6; // Fields from 5 to 10, 
        // doc id(0), document name(1), document path(2), repository id(3), ntr mail id(4) are also numeric

        private static ExtendedFieldConfiguration singleton;
        private static string[] m_asColumns;

        public static bool ColumnExists(string sColumnName)
        {
            // Before Init, or with no columns, every column counts as missing.
            if (m_asColumns == null || m_asColumns.Length == 0)
                return false;

            // The name match ignores case.
            return m_asColumns.Where(col => string.Compare(sColumnName, col, true) == 0).Any();
        }

        public static void Init(string[] asColumns)
        {
            m_asColumns = asColumns;
            singleton = new ExtendedFieldConfiguration();

            if (asColumns != null)
            {
                singleton.ExtraTextFields = GetExtendedFields(asColumns, DEFAULT_TEXT_FIELDS, "TEXT");
                singleton.ExtraBolFields = GetExtendedFields(asColumns, DEFAULT_BOL_FIELDS, "BOL");
                singleton.ExtraDateFields = GetExtendedFields(asColumns, DEFAULT_DATE_FIELDS, "DATE");
                singleton.ExtraNumFields = GetExtendedFields(asColumns, DEFAULT_NUM_FIELDS, "NUM");
            }

            // False when asColumns was null or when no type has more columns than its default
            // count.
            singleton.HasExtendedFields = singleton.ExtraTextFields != null || singleton.ExtraBolFields != null || singleton.ExtraDateFields != null || singleton.ExtraNumFields != null;
        }

        private static List<string> GetExtendedFields(string[] asColumns, int iDefaultCount, string sFieldBaseName)
        {
            List<string> extendedFields = null;
            // For example, 12 columns starting with TEXT minus the default 9 gives 3 extra fields,
            // named TEXT11 to TEXT13. Any column starting with the prefix is counted, whatever
            // follows it.
            int iCount = Math.Max(0, asColumns.Count(x => x.StartsWith(sFieldBaseName, StringComparison.InvariantCultureIgnoreCase)) - iDefaultCount);
            int iFirstIndex = iDefaultCount + 1 + (sFieldBaseName == "TEXT" ? 1 : sFieldBaseName == "NUM" ? 4 : 0);
            if (iCount > 0)
            {
                extendedFields = new List<string>();
                for (int idx = iFirstIndex; idx < iFirstIndex + iCount; idx++)
                {
                    extendedFields.Add(sFieldBaseName + idx);
                }
            }
            // Returns null rather than an empty list when there are no extra fields.
            return extendedFields;
        }
    }
}
