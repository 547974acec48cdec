using System;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Notes are a complex/grid data types on the 'ITEM' table.
    /// The order of the notes are usually set by the 'REC_NUM' from the ITEM_TABLE_ROW/'ccp_item_table_row'
    /// </summary>
    public class ItemNote :BaseHateoasObject
    {

        /// <summary>
        /// The unique complex item key that ties all values for this grid together.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The full name of the user that created the item note.
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// The date the note was created.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// The text (note) entered from the client.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The note type used when the item note was created.
        /// </summary>
        public string NoteType { get; set; }
    }
}
