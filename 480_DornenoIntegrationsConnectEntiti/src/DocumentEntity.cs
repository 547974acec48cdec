namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Entity POCO for Dorneno Connect Document information
    /// </summary>
    public class DocumentEntity : BaseEntity
    {
        #region Constructor
        /// <summary>
        /// Initializes static members of the <see cref="DocumentEntity"/> class
        /// </summary>
        static DocumentEntity()
        {
            // Makes sure the DocumentDto maps exist before any DocumentEntity is mapped.
            MapperConfiguration.InitializeMappings();
        }
        #endregion
        #region Getters & setters

        /// <summary>
        /// Gets or sets PersonList attribute
        /// </summary>
        public List<PersonEntity> PersonList
        {
            // Each person in the list is mapped through the PersonDto map, which also normalises
            // address postcodes.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CompanyList attribute
        /// </summary>
        public List<CompanyEntity> CompanyList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets FileList attribute
        /// </summary>
        public List<FileEntity> FileList
        {
            // Each file in the list is mapped through the FileDto map.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DocumentType attribute
        /// </summary>
        public DocumentTypeEntity DocumentType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets UniqueId attribute
        /// </summary>
        public string UniqueId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Number attribute
        /// </summary>
        public string Number
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Barcode attribute
        /// </summary>
        public string Barcode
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
        /// Gets or sets CreatedDate attribute
        /// </summary>
        public DateTime? CreatedDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets SentDate attribute
        /// </summary>
        public DateTime? SentDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DateReceived attribute
        /// </summary>
        public DateTime? DateReceived
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DocumentDate attribute
        /// </summary>
        public DateTime? DocumentDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ExternalReference attribute
        /// </summary>
        public string ExternalReference
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ForPublication attribute
        /// </summary>
        public string ForPublication
        {
            // This is kept as a string, not a bool. The value passes through unchanged.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets InternalReference attribute
        /// </summary>
        public string InternalReference
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsArchived attribute
        /// </summary>
        public bool IsArchived
        {
            // This is non-nullable, so it is false when the source gives no value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsProcessed attribute
        /// </summary>
        public bool IsProcessed
        {
            // This is non-nullable, so it is false when the source gives no value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Language attribute
        /// </summary>
        public string Language
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Source attribute
        /// </summary>
        public string Source
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ContactPhonenumber attribute
        /// </summary>
        public string ContactPhonenumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ContactEmailaddress attribute
        /// </summary>
        public string ContactEmailaddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsEmpty attribute
        /// </summary>
        public bool IsEmpty
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LinkedCase
        /// </summary>
        public CaseEntity LinkedCase
        {
            // This refers back to a case, and a case holds its documents. Entity graphs may
            // therefore contain cycles.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the author
        /// </summary>
        public string Author
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the status
        /// </summary>
        public string Status
        {
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts Connect Document Dto to Entity
        /// </summary>
        /// <param name="dto">Connect Document Dto</param>
        /// <returns>Converted Document Entity</returns>
        public static DocumentEntity FromDto(DocumentDto dto)
        {
             // Nested persons, companies, files and the document type are mapped through their own
             // registered maps.
             return Mapper.Map<DocumentDto, DocumentEntity>(dto);
        }

        /// <summary>
        /// Converts Document Entity to Connect Dto
        /// </summary>
        /// <param name="entity">Document Entity</param>
        /// <returns>Converted Connect Document Dto</returns>
        public static DocumentDto ToDto(DocumentEntity entity)
        {
            // Nested objects are converted with their own entity-to-DTO maps.
            return Mapper.Map<DocumentEntity, DocumentDto>(entity);
        }

        /// <summary>
        /// Converts List of Connect Document Dto to Entity
        /// </summary>
        /// <param name="dtos">List of Connect Document Dto</param>
        /// <returns>List of Converted Document entity</returns>
        public static List<DocumentEntity> FromDto(List<DocumentDto> dtos)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<DocumentEntity> entities = new List<DocumentEntity>();

            foreach (DocumentDto dto in dtos)
            {
                // Output order follows input order, one entity per DTO.
                entities.Add(FromDto(dto));
            }

            return entities;
        }

        /// <summary>
        /// Converts List of Document entity to List of Connect Dtos
        /// </summary>
        /// <param name="entities">List of Document Entity</param>
        /// <returns>List of converted Connect Document Dto</returns>
        public static List<DocumentDto> ToDto(List<DocumentEntity> entities)
        {
            // A null list throws when the loop starts. An empty list gives an empty result.
            List<DocumentDto> dtos = new List<DocumentDto>();

            foreach (DocumentEntity entity in entities)
            {
                // Output order follows input order, one DTO per entity.
                dtos.Add(ToDto(entity));
            }

            return dtos;
        }
        #endregion
    }
}
