namespace Dorneno.TorraDex
{
    /// <summary>
    /// Enumeration of the layout of Book Drop-downs
    /// </summary>
    public enum BookDropDownsLayout
    {
        /// <summary>
        /// Shows shelves beside a book
        /// </summary>
        Horizontal,

        /// <summary>
        /// Shows shelves below books
        /// </summary>
        Vertical,

        /// <summary>
        /// Another name of Horizontal
        /// </summary>
        HorizontalLayout = Horizontal,
    }
}
