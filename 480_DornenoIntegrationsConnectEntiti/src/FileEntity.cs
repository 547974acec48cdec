namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;

    /// <summary>
    /// Entity POCO for Dorneno Connect Files
    /// </summary>
    public class FileEntity : BaseEntity
    {
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="FileEntity"/> class
        /// </summary>
        static FileEntity()
        {
            // Makes sure the FileDto maps exist before any FileEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters & setters

        /// <summary>
        /// Gets or sets UniqueId attribute
        /// </summary>
        public string UniqueId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Name attribute
        /// </summary>
        public string Name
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

        /// <summary>
        /// Gets or sets FileType attribute
        /// </summary>
        public string FileType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FilePath attribute
        /// </summary>
        public string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FileSequence attribute
        /// </summary>
        public string FileSequence
        {
            // This is a string, so any ordering by it is textual, not numeric.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FileVersion attribute
        /// </summary>
        public int? FileVersion
        {
            // This is nullable, so a missing version stays null instead of becoming 0.
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect File Dto to Entity
        /// </summary>
        /// <param name="dto">Connect File Dto</param>
        /// <returns>Converted File Entity</returns>
        public static FileEntity FromDto(FileDto dto)
        {
            // Relies on the FileDto to FileEntity map being registered.
            return Mapper.Map<FileDto, FileEntity>(dto);
        }

        /// <summary>
        /// Converts File Entity to Connect Dto
        /// </summary>
        /// <param name="entity">File Entity</param>
        /// <returns>Converted Connect File Dto</returns>
        public static FileDto ToDto(FileEntity entity)
        {
            // Relies on the FileEntity to FileDto map being registered.
            return Mapper.Map<FileEntity, FileDto>(entity);
        }
        #endregion
    }
}
