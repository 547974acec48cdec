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
        #endregion
        #region Methods

        /// <summary>
        /// Sets the automapping conventions for dto to entity and w/v
        /// </summary>
        internal static void InitializeMappings()
        {
            // The flag is checked without a lock, so concurrent first calls can both run the
            // registrations.
            if (!MappingsInitialized)
            {
                AutoMapper.Mapper.CreateMap<PersonDto, PersonEntity>();
                AutoMapper.Mapper.CreateMap<PersonEntity, PersonDto>();
                AutoMapper.Mapper.CreateMap<CompanyDto, CompanyEntity>();
                AutoMapper.Mapper.CreateMap<CompanyEntity, CompanyDto>();
                AutoMapper.Mapper.CreateMap<SystemEntity, SystemDto>();
                AutoMapper.Mapper.CreateMap<SystemDto, SystemEntity>();
                // A second source type maps into SystemEntity. It comes from the Base namespace
                // and has no reverse map.
                AutoMapper.Mapper.CreateMap<Base.Dtos.SystemDto, SystemEntity>();
                AutoMapper.Mapper.CreateMap<CaseTypeDto, CaseTypeEntity>();
                AutoMapper.Mapper.CreateMap<CaseTypeEntity, CaseTypeDto>();
                AutoMapper.Mapper.CreateMap<CaseDto, CaseEntity>();
                AutoMapper.Mapper.CreateMap<CaseEntity, CaseDto>();
                AutoMapper.Mapper.CreateMap<DocumentDto, DocumentEntity>();
                AutoMapper.Mapper.CreateMap<DocumentEntity, DocumentDto>();
                AutoMapper.Mapper.CreateMap<DocumentTypeDto, DocumentTypeEntity>();
                AutoMapper.Mapper.CreateMap<DocumentTypeEntity, DocumentTypeDto>();
                AutoMapper.Mapper.CreateMap<FileDto, FileEntity>();
                AutoMapper.Mapper.CreateMap<FileEntity, FileDto>();
                AutoMapper.Mapper.CreateMap<ResultDto, ResultEntity>();
                AutoMapper.Mapper.CreateMap<ResultEntity, ResultDto>();
                AutoMapper.Mapper.CreateMap<StatusDto, StatusEntity>();
                AutoMapper.Mapper.CreateMap<StatusEntity, StatusDto>();
                AutoMapper.Mapper.CreateMap<AddressDto, AddressEntity>();
                AutoMapper.Mapper.CreateMap<AddressEntity, AddressDto>();
                AutoMapper.Mapper.CreateMap<FilterEntity, FilterDto>();
                AutoMapper.Mapper.CreateMap<FilterDto, FilterEntity>();
                AutoMapper.Mapper.CreateMap<RoleDto, RoleEntity>();
                AutoMapper.Mapper.CreateMap<RoleEntity, RoleDto>();
                AutoMapper.Mapper.CreateMap<BAGDto, BAGEntity>();
                AutoMapper.Mapper.CreateMap<BAGEntity, BAGDto>();
                // The flag is set only after all maps exist. If a CreateMap throws, the next call
                // starts over from the beginning.
                MappingsInitialized = true;
            }
        }
        #endregion
    }
}
