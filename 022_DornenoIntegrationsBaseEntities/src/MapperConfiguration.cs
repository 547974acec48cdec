/*
 * Registers every DTO-to-entity and entity-to-DTO map in AutoMapper's static configuration exactly
 * once per process, ten type pairs in both directions. Each entity converter calls
 * InitializeMappings before Mapper.Map, so whichever conversion runs first pays for registration
 * and later ones find the flag set. All pairs go in together because nested members, such as a
 * case's documents or a person's addresses, are mapped through the maps of their own types.
 */
using AutoMapper;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.Base.Entities
{
    /// <summary>
    /// The private constructor leaves only the static members, so the class is never instantiated.
    /// </summary>
    class MapperConfiguration
    {
        // Private constructor
        private MapperConfiguration()
        {
        }

        /// <summary>
        /// Set to true only after every CreateMap call has returned, so if registration throws
        /// partway, the flag stays false and the next call starts registration over.
        /// </summary>
        internal static bool mappingsInitialized = false;
        private static readonly object mappingsLock = new object();
        internal static void InitializeMappings()
        {
            // The lock covers the whole if statement, so the check and the registration act as one
            // step: two threads converting at once cannot both register, and the second waits
            // until the first is done.
            lock (mappingsLock)
            if (!mappingsInitialized)
            {
                // PersonDto to PersonEntity
                Mapper.CreateMap<PersonDto, PersonEntity>();
                Mapper.CreateMap<PersonEntity, PersonDto>();

                // CompanyDto to CompanyEntity
                Mapper.CreateMap<CompanyDto, CompanyEntity>();
                Mapper.CreateMap<CompanyEntity, CompanyDto>();

                // CaseType to CaseTypeEntity
                Mapper.CreateMap<CaseTypeDto, CaseTypeEntity>();
                Mapper.CreateMap<CaseTypeEntity, CaseTypeDto>();

                // CaseDto to CaseEntity
                Mapper.CreateMap<CaseDto, CaseEntity>();
                Mapper.CreateMap<CaseEntity, CaseDto>();

                // DocumentDto to DocumentEntity
                Mapper.CreateMap<DocumentDto, DocumentEntity>();
                Mapper.CreateMap<DocumentEntity, DocumentDto>();

                // DocumentTypeDto to DocumentTypeEntity
                Mapper.CreateMap<DocumentTypeDto, DocumentTypeEntity>();
                Mapper.CreateMap<DocumentTypeEntity, DocumentTypeDto>();

                // FileDto to FileEntity
                Mapper.CreateMap<FileDto, FileEntity>();
                Mapper.CreateMap<FileEntity, FileDto>();

                // ResultDto to ResultEntity
                Mapper.CreateMap<ResultDto, ResultEntity>();
                Mapper.CreateMap<ResultEntity, ResultDto>();

                // StatusDto to StatusEntity
                Mapper.CreateMap<StatusDto, StatusEntity>();
                Mapper.CreateMap<StatusEntity, StatusDto>();

                // AddressDto to AddressEntity
                Mapper.CreateMap<AddressDto, AddressEntity>();
                Mapper.CreateMap<AddressEntity, AddressDto>();

                mappingsInitialized = true;
            }
        }
    }
}
