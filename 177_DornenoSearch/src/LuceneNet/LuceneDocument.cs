/*
 * Wraps a search document, built from an IGaltaNia item or a DataRow, with a Lucene Document and
 * copies its search fields into it. Callers construct it and then call AddFieldsToDocument before
 * reading Document, which starts empty. Each SearchField in the base Fields becomes one Lucene
 * field, and a string array value becomes one field per element. Errors are traced per search
 * field, so one bad field is skipped while the others are still added.
 */
using System;
using System.Data;
using Dorneno.GaltaNia;
using Lucene.Net.Documents;
using System.Diagnostics;

namespace Dorneno.Search.LuceneNet
{
    internal class LuceneDocument : SearchDocument
    {
        #region Properties

        /// <summary>
        /// Created empty in both constructors and only filled by AddFieldsToDocument, so reading
        /// Document before that call gives a document with no fields.
        /// </summary>
        private readonly Document m_document;

        public Document Document { get { return this.m_document; } }

        #endregion Properties

        #region Constructors

        internal LuceneDocument(IGaltaNia di, LuceneNetSearchEngine oSearchEngine)
            : base(di, oSearchEngine)
        {
            m_document = new Document();
        }

        internal LuceneDocument(DataRow drItem, LuceneNetSearchEngine oSearchEngine)
            : base(drItem, oSearchEngine)
        {
            m_document = new Document();
        }
        #endregion Constructors

        internal void AddFieldsToDocument()
        {
            // Fields is visited in order, and each field is handled in its own try block, so a
            // failure on one does not stop the rest.
            foreach (var field in this.Fields)
            {
                AddSearchFieldToDocument(field);
            }
        }

        private void AddSearchFieldToDocument(SearchField field)
        {
            try
            {
                if (field != null)
                {
                    Type string_type = typeof(String);

                    // Only a value whose runtime type is exactly string[] takes this path; a
                    // List<string> or object[] is passed whole to LuceneField as a single value.
                    // For example, Value {"a","b"} adds two fields, both named field.Name.
                    if (field.Value.GetType() == string_type.MakeArrayType())
                    {
                        //It is an array of string - particularly for keyword...
                        foreach (string item in field.Value as string[])
                        {
                            var oLuceneField = new LuceneField(field.Name, item, field.Store ? Field.Store.YES : Field.Store.NO, field.ItemFieldType);
                            // An element is added only when LuceneField produced a
                            // SearchEngineField; when it did not, that element is dropped without
                            // any log.
                            if (oLuceneField != null && Document != null && oLuceneField.SearchEngineField != null)
                                Document.Add(oLuceneField.SearchEngineField);
                        }
                    }
                    else
                    {
                        var oLuceneField = new LuceneField(field.Name, field.Value, field.Store ? Field.Store.YES : Field.Store.NO, field.ItemFieldType);
                        if (oLuceneField != null && Document != null && oLuceneField.SearchEngineField != null)
                            Document.Add(oLuceneField.SearchEngineField);
                    }
                }
            }
            catch (Exception ex)
            {
                // A null Value throws at GetType and lands here, so that field is skipped; an
                // error partway through an array also stops the array's remaining elements.
                Trace.WriteLine(ex);
            }
        }
    }
}
