/*
 * Gives every entity an ItemKey string and an IsPublished flag, which derived types inherit and
 * AutoMapper copies along with their own members.
 */
namespace Dorneno.Integrations.Base.Entities
{
    /// <summary>
    /// This class must be inherited by all entities
    /// </summary>
    public class BaseEntity
    {

        #region Getters and Setters
        private string itemKey;
        /// <summary>
        /// A bool field, so IsPublished reads false until something sets it.
        /// </summary>
        private bool isPublished;

        public string ItemKey
        {
            get { return itemKey; }
            set { itemKey = value; }
        }

        public bool IsPublished
        {
            get { return isPublished; }
            set { isPublished = value; }
        }
        #endregion
    }
}
