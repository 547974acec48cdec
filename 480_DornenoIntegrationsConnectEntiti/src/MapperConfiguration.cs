/*
 * Registers the object-to-object maps between the Connect DTOs and the entity classes on the
 * static Mapper, one time per process. Entity static constructors call InitializeMappings, so the
 * maps are in place before their FromDto and ToDto methods call Mapper.Map. The shared state is
 * the MappingsInitialized flag and the lock that guards it.
 */
namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;

    /// <summary>
    /// Maps Dtos to entities and vice versa
    /// </summary>
    internal class MapperConfiguration
    {
        #region Static members
        /// <summary>
        /// Value true for mappings are initialized
        /// </summary>
        internal static bool MappingsInitialized = false;
        /// <summary>
        /// Private lock object, so no code outside this class can take the same lock and block
        /// initialization.
        /// </summary>
        private static readonly object mappingsLock = new object();
        #endregion
        #region Methods

        /// <summary>
        /// Sets the automapping conventions for dto to entity and w/v
        /// </summary>
        internal static void InitializeMappings()
        {
            // The flag is checked under a lock, so concurrent first calls run the
            // registrations once.
            lock (mappingsLock)
            if (!MappingsInitialized)
            {
                // Most types get one map per direction, which the paired FromDto and ToDto methods
                // rely on.
                Mapper.CreateMap<PersonDto, PersonEntity>();
                Mapper.CreateMap<PersonEntity, PersonDto>();
                Mapper.CreateMap<CompanyDto, CompanyEntity>();
                Mapper.CreateMap<CompanyEntity, CompanyDto>();
                Mapper.CreateMap<SystemEntity, SystemDto>();
                Mapper.CreateMap<SystemDto, SystemEntity>();
                // One direction only: a Base.Dtos.SystemDto can become a SystemEntity, but no map
                // leads back to that DTO type.
                Mapper.CreateMap<Base.Dtos.SystemDto, SystemEntity>();
                Mapper.CreateMap<CaseTypeDto, CaseTypeEntity>();
                Mapper.CreateMap<CaseTypeEntity, CaseTypeDto>();
                Mapper.CreateMap<CaseDto, CaseEntity>();
                Mapper.CreateMap<CaseEntity, CaseDto>();
                Mapper.CreateMap<DocumentDto, DocumentEntity>();
                Mapper.CreateMap<DocumentEntity, DocumentDto>();
                Mapper.CreateMap<DocumentTypeDto, DocumentTypeEntity>();
                Mapper.CreateMap<DocumentTypeEntity, DocumentTypeDto>();
                Mapper.CreateMap<FileDto, FileEntity>();
                Mapper.CreateMap<FileEntity, FileDto>();
                Mapper.CreateMap<ResultDto, ResultEntity>();
                Mapper.CreateMap<ResultEntity, ResultDto>();
                Mapper.CreateMap<StatusDto, StatusEntity>();
                Mapper.CreateMap<StatusEntity, StatusDto>();
                Mapper.CreateMap<AddressDto, AddressEntity>();
                Mapper.CreateMap<AddressEntity, AddressDto>();
                Mapper.CreateMap<FilterEntity, FilterDto>();
                Mapper.CreateMap<FilterDto, FilterEntity>();
                Mapper.CreateMap<RoleDto, RoleEntity>();
                Mapper.CreateMap<RoleEntity, RoleDto>();
                Mapper.CreateMap<BAGDto, BAGEntity>();
                Mapper.CreateMap<BAGEntity, BAGDto>();
                // The flag is set only after the last registration. If any CreateMap call throws,
                // the flag stays false and the next call reruns the whole list.
                MappingsInitialized = true;
            }
        }
        #endregion
    }
}
