/*
 * Flattens the base search document's Fields into the name-to-value dictionary Document. The
 * document can be built from an IGaltaNia item or from a DataRow, and both constructors start with
 * an empty dictionary. AddFieldsToDocument must run after Fields is populated. For workflow link
 * instances, it also captures the "mainitemkey" field as ParentItemKey.
 */
using static Dorneno.DornenoApp.App;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace Dorneno.Search.ElasticNest.ElasticEntities
{
    internal class ElasticNestDocument : SearchDocument
    {
        internal Dictionary<string, object> Document { get; set; }
        internal string ParentItemKey { get; set; }

        public ElasticNestDocument(IGaltaNia di, ElasticNestSearchEngine oSearchEngine) : base(di, oSearchEngine)
        {
            Document = new Dictionary<string, object>();
        }

        public ElasticNestDocument(DataRow drItem, ElasticNestSearchEngine oSearchEngine) : base(drItem, oSearchEngine)
        {
            Document = new Dictionary<string, object>();
        }

        internal void AddFieldsToDocument()
        {
            // Add Fields to elasticDocument
            foreach (SearchField oField in Fields)
            {
                // The name match ignores case. If the value is not a string, the as cast leaves
                // ParentItemKey null.
                if ((Item is IGaltaNiaWFLinkInstance) && (0 == string.Compare(oField.Name, "mainitemkey", true)))
                {
                    ParentItemKey = (oField.Value as string);
                }
                AddSearchFieldToDocument(oField);
            }
        }
        private void AddSearchFieldToDocument(SearchField field)
        {
            try
            {
                if (field != null)
                {
                    if (field.ItemFieldType == FieldType.DF_BOOLEAN)
                    {
                        var boolNotNull = DornenoGlobal.ConvertNullToBool(field.Value);
                        field.Value = (boolNotNull) ? true : false;
                    }
                    // Add throws on a duplicate name. The catch below then skips that field and
                    // keeps the first value.
                    Document.Add(field.Name, field.Value);
                }
            }
            catch (Exception ex)
            {
                // The error is traced but not rethrown, so the loop still adds the remaining
                // fields.
                Trace.WriteLine(ex);
            }
        }
    }
}
