namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;
    using System;

    /// <summary>
    /// Partner Role Entity
    /// </summary>
    public class RoleEntity
    {
        #region Static fields
        /// <summary>
        /// Initializes static members of the <see cref="RoleEntity"/> class
        /// </summary>
        static RoleEntity()
        {
            // This class does not derive from BaseEntity, so it registers the maps itself.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters and setters

        /// <summary>
        /// Gets or sets StartDate attribute
        /// </summary>
        public DateTime? StartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets EndDate attribute
        /// </summary>
        public DateTime? EndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Type attribute
        /// </summary>
        public RoleType Type
        {
            // This is a non-nullable enum, so it defaults to the enum's zero value when the source
            // gives none.
            get;
            set;
        }
        #endregion
    }
}
