using Lucene.Net.Documents;
using DornenoFieldType = Dorneno.DornenoApp.App.FieldType;

namespace Dorneno.Search.LuceneNet
{
    /// <summary>
    /// A field of the dorneno item.
    /// </summary>
    public interface IField
    {
        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of the field.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Gets or sets the field type. See: DornenoApp.App.FieldType.
        /// </summary>
        DornenoFieldType ItemFieldType { get; set; }

        /// <summary>
        /// Gets the Field object of Lucene.Net. https://lucenenet.apache.org/docs/4.8.0-beta00013/api/Lucene.Net.Core/Lucene.Net.Documents.html#Lucene_Net_Documents.
        /// </summary>
        Field SearchEngineField { get; }

        /// <summary>
        /// Translates and sets the actual Lucene field type based on the type of the item field.
        /// </summary>
        void TranslateItemFieldToSearchEngineField();
    }
}
