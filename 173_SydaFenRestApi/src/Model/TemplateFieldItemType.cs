namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// The ItemType associated with the Template Field item profile
    /// </summary>
    public class TemplateFieldItemType
    {
        /// <summary>
        /// The item key of the ItemType to which the template field belongs
        /// </summary>
        public string ItemKey { get; set; }

        /// <summary>
        /// The ItemType description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Indicates whether an ItemType has the appropriate profile setup for ItemDesigner properties to be valid
        /// </summary>
        public bool HasProfile { get; set; }
    }
}
