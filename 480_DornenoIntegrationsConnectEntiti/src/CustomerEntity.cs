namespace Dorneno.Integrations.Connect.Entities
{
    /// <summary>
    /// Entity POCO for Dorneno Connect Customers
    /// </summary>
    public class CustomerEntity : BaseEntity
    {
        #region Getters & setters

        /// <summary>
        /// Gets or sets EmailAddress attribute
        /// </summary>
        public string EmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PhoneNumber
        /// </summary>
        public string PhoneNumber
        {
            get;
            set;
        }
        #endregion
    }
}
