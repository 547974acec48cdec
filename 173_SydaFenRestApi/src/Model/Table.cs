namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Table colleciton that specifies more details about a table from the 'Item' class.
    /// A Table is defined as an 'item list' in the back office system.
    /// </summary>
    public class Table : Item
    {
        /// <summary>
        /// Null leaves unspecified whether the table is multi-level.
        /// </summary>
        public bool? MultiLevelTable { get; set; }

        /// <summary>
        /// Level1 to Level9 name up to nine levels of the table.
        /// </summary>
        public string Level1 { get; set; }
        public string Level2 { get; set; }
        public string Level3 { get; set; }
        public string Level4 { get; set; }
        public string Level5 { get; set; }
        public string Level6 { get; set; }
        public string Level7 { get; set; }
        public string Level8 { get; set; }
        public string Level9 { get; set; }
    }
}
