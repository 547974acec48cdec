namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;

    /// <summary>
    /// Entity POCO for Dorneno Connect Document Types
    /// </summary>
    public class DocumentTypeEntity : BaseEntity
    {
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="DocumentTypeEntity"/> class
        /// </summary>
        static DocumentTypeEntity()
        {
            // Makes sure the DocumentTypeDto maps exist before any DocumentTypeEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters & setters

        /// <summary>
        /// Gets or sets Code attribute
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Description attribute
        /// </summary>
        public string Description
        {
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect DocumentType Dto to Entity
        /// </summary>
        /// <param name="dto">Connect DocumentType Dto</param>
        /// <returns>Converted DocumentType Entity</returns>
        public static DocumentTypeEntity FromDto(DocumentTypeDto dto)
        {
            // Relies on the DocumentTypeDto to DocumentTypeEntity map being registered.
            return Mapper.Map<DocumentTypeDto, DocumentTypeEntity>(dto);
        }

        /// <summary>
        /// Converts DocumentType Entity to Connect Dto
        /// </summary>
        /// <param name="entity">DocumentType Entity</param>
        /// <returns>Converted Connect DocumentType Dto</returns>
        public static DocumentTypeDto ToDto(DocumentTypeEntity entity)
        {
            // Relies on the DocumentTypeEntity to DocumentTypeDto map being registered.
            return Mapper.Map<DocumentTypeEntity, DocumentTypeDto>(entity);
        }
        #endregion
    }
}
