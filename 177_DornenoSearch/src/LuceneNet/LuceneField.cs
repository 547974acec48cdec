/*
 * Turns one named item value into a Lucene.Net field chosen by its FieldType. The constructor
 * stores the inputs and calls TranslateItemFieldToSearchEngineField. That method normalises the
 * value through StringValue and builds a StringField, TextField or DoubleField in m_oField, then
 * publishes it as SearchEngineField. Date and default types share TranslateToStringOrTextField to
 * decide on tokenizing.
 */
using System;
using System.Diagnostics;

using Dorneno.DornenoApp.App;
using Dorneno.EvdaBex;

using DornenoLuceneField = Lucene.Net.Documents.Field;
using FieldType = Dorneno.DornenoApp.App.FieldType;
using Lucene.Net.Documents;

namespace Dorneno.Search.LuceneNet
{
    internal class LuceneField : IField
    {
        /// <summary>
        /// Working field set by the translation branches; it is copied to SearchEngineField only
        /// after the switch completes.
        /// </summary>
        private DornenoLuceneField m_oField;

        public string Name { get; set; }
        public object Value { get; set; }

        private string m_sStringValue = string.Empty;
        private string StringValue
        {
            get
            {
                return m_sStringValue;
            }
            set
            {
                // Every assignment passes through here, so indexed text is trimmed and lowercased;
                // DateTools strings hold only digits and stay unchanged.
                m_sStringValue = DornenoGlobal.ConvertNullAndTrim(value).ToLower(); // lower for term query see comment QueryBuilder
            }
        }
        private DateTime DateValue { get; set; }
        private bool BoolValue { get; set; }
        private double DoubleValue { get; set; }
        private DornenoLuceneField.Store Store { get; set; }
        public FieldType ItemFieldType { get; set; }

        public DornenoLuceneField SearchEngineField { get; private set; }

        internal LuceneField(string sName, object value, DornenoLuceneField.Store oStore, FieldType oItemFieldType)
        {
            Name = sName;
            Value = value;
            Store = oStore;
            ItemFieldType = oItemFieldType;
            // Built eagerly, so SearchEngineField is ready when construction returns unless
            // translation threw.
            TranslateItemFieldToSearchEngineField();
        }

        /// <summary>
        /// The (dynamic) casts choose the DornenoGlobal overload from Value's runtime type; a
        /// missing overload throws at run time into the catch below.
        /// </summary>
        public void TranslateItemFieldToSearchEngineField()
        {
            try
            {
                switch (ItemFieldType)
                {
                    case FieldType.Date:
                        DateValue = DornenoGlobal.ConvertNullToDate((dynamic)Value);
                        StringValue = string.Empty;
                        // MinValue counts as no date, leaving an empty string that becomes an
                        // untokenized StringField.
                        if (DateValue != DateTime.MinValue)
                        {
                            StringValue = DateTools.DateToString(DateValue, DateTools.Resolution.SECOND);
                        }
                        TranslateToStringOrTextField();
                        break;

                    // Booleans are indexed as the exact terms "true" or "false".
                    case FieldType.Yesno:
                        BoolValue = DornenoGlobal.ConvertNullToBool((dynamic)Value);
                        StringValue = BoolValue ? "true" : "false";
                        m_oField = new StringField(Name, StringValue, Store);
                        break;

                    case FieldType.Decimal:
                        StringValue = DornenoGlobal.ConvertNullAndTrim((dynamic)Value);
                        // Only the double reaches the DoubleField, giving numeric rather than text
                        // indexing.
                        DoubleValue = DornenoGlobal.ConvertNullToDouble((dynamic)Value);
                        m_oField = new DoubleField(Name, DoubleValue, Store);
                        break;

                    default:
                        StringValue = DornenoGlobal.Parse(Name, (dynamic)Value);
                        TranslateToStringOrTextField();
                        break;
                }
                // assign here, m_oField could be change in code above
                SearchEngineField = m_oField;
            }
            catch (Exception oException)
            {
                // The exception is only traced; SearchEngineField keeps its previous value, null
                // right after construction.
                Trace.WriteLine(oException);
            }
        }

        private void TranslateToStringOrTextField()
        {
            // Data day be null, string empty or whitespace
            // StringField can handle that
            bool bTokenizeField = !String.IsNullOrEmpty(StringValue);
            // check if ItemField name contains id, it .. key
            // id: ObjectID_GSM, dossier
            // it: ITS_PROJECT_CODE
            // key: SUBJECT_KEYDOSSIER
            if (ItemFieldType == FieldType.Memo)
            {
                // A Memo named "Id" or "ORDER_KEY" is kept as one exact term, while "Notes" stays
                // tokenized; non-Memo types skip this check, so a non-empty Date becomes a
                // TextField.
                if (String.Compare(Name, "id", true) == 0
                    || Name.ToLower().StartsWith("it")
                    || Name.ToLower().IndexOf("key") >= 0)
                {
                    bTokenizeField = false;
                }
            }

            // TextField is analyzed into terms; StringField indexes the whole value as one term,
            // matched only exactly.
            if (bTokenizeField)
            {
                m_oField = new TextField(Name, StringValue, Store);  // search: EvdaBex memo TEXT
            }
            else
            {
                m_oField = new StringField(Name, StringValue, Store); // search: TEXT
            }
        }
    }
}
