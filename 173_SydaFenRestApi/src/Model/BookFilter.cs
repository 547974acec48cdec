namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Specifies a book definition that allows a custom filter 
    /// list to be defined on a client.
    /// 
    /// A new filter collection can optionally be saved and updated
    /// that will automatically appear in the client.
    /// </summary>
    public class BookFilter : BaseHateoasObject
    {
        /// <summary>
        /// Item key that is associated with a book in the system.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The 'Optional' description of the book definition being selected.
        /// When used as a response is can also be used to describe the item
        /// in a drop down list.
        /// 
        /// This property is ignored when using the update method
        /// or when used as a request.
        /// </summary>
        public string Description { get; set; }

    }
}
