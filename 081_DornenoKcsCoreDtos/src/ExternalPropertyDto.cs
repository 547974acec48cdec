namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// External Property class.
    /// </summary>
    public class ExternalPropertyDto : BaseDto
    {
        /// <summary>
        /// Property name.
        /// </summary>
        public string PropertyName;

        /// <summary>
        /// Property value.
        /// </summary>
        public string PropertyValue;

        /// <summary>
        /// The External entity ID that this property belong to.
        /// </summary>
        public string ExternalEntityId;
    }
}
