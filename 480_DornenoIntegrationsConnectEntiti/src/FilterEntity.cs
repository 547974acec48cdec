namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    /// <summary>
    /// Entity POCO for Dorneno Connect Filters
    /// </summary>
    public class FilterEntity : BaseEntity
    {
        #region Fields
        /// <summary>
        /// Filters for Connect request
        /// </summary>
        private NameValueCollection filters;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="FilterEntity"/> class
        /// </summary>
        static FilterEntity()
        {
            // Makes sure the FilterDto maps exist before any FilterEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterEntity"/> class
        /// </summary>
        public FilterEntity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterEntity"/> class
        /// </summary>
        /// <param name="filter">List of filters to process</param>
        public FilterEntity(NameValueCollection filter)
        {
            // The collection is copied, so later changes to the caller's collection do not affect
            // this entity. A null argument throws.
            this.filters = new NameValueCollection();
            foreach (string name in filter)
            {
                // A key with several values is read through the indexer as one comma-joined
                // string, so it is stored as a single value.
                this.filters.Add(name, filter[name]);
            }
        }
        #endregion
        #region Getters & setters

        /// <summary>
        /// Gets or sets Filters attribute
        /// </summary>
        public NameValueCollection Filters
        {
            get
            {
                // The collection is created lazily, so reads never return null, even after the
                // parameterless constructor.
                if (filters == null)
                {
                    filters = new NameValueCollection();
                }

                return filters;
            }

            set
            {
                // Null may be assigned here. The next read then replaces it with an empty
                // collection.
                filters = value;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Filter Dto to Entity
        /// </summary>
        /// <param name="filterDto">Connect Filter Dto</param>
        /// <returns>Converted Filter Entity</returns>
        public static FilterEntity FromDto(FilterDto filterDto)
        {
            // Relies on the FilterDto to FilterEntity map being registered.
            return Mapper.Map<FilterDto, FilterEntity>(filterDto);
        }

        /// <summary>
        /// Converts Filter Entity to Connect Dto
        /// </summary>
        /// <param name="filterEntity">Filter Entity</param>
        /// <returns>Converted Connect Filter Dto</returns>
        public static FilterDto ToDto(FilterEntity filterEntity)
        {
            // Relies on the FilterEntity to FilterDto map being registered.
            return Mapper.Map<FilterEntity, FilterDto>(filterEntity);
        }

        /// <summary>
        /// Convert List of Connect Filter Dto to Entity
        /// </summary>
        /// <param name="filterDtos">List of Connect Filter Dto</param>
        /// <returns>List of Converted Filter entity</returns>
        public static List<FilterEntity> FromDto(List<FilterDto> filterDtos)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<FilterEntity> filterEntities = new List<FilterEntity>();

            foreach (FilterDto filterDto in filterDtos)
            {
                filterEntities.Add(FromDto(filterDto));
            }

            return filterEntities;
        }

        /// <summary>
        /// Converts List of Filter entity to List of Connect Dtos
        /// </summary>
        /// <param name="filterEntities">List of Filter Entity</param>
        /// <returns>List of converted Connect Filter Dto</returns>
        public static List<FilterDto> ToDto(List<FilterEntity> filterEntities)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<FilterDto> filterDtos = new List<FilterDto>();

            foreach (FilterEntity filterEntity in filterEntities)
            {
                filterDtos.Add(ToDto(filterEntity));
            }

            return filterDtos;
        }
        #endregion
    }
}
