/*
 * Holds a file's key, name, description, type and path and converts it to and from FileDto through
 * the shared AutoMapper maps; DocumentEntity's FileList is converted through these same maps when
 * a document is mapped.
 */
using Dorneno.Integrations.Base.Dtos;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class FileEntity : BaseEntity
    {
        #region Getters and Setters
        private string key;
        private string description;
        private string name;
        private string filetype;
        private string filePath;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string FileType
        {
            get { return filetype; }
            set { filetype = value; }
        }

        /// <summary>
        /// FilePath is only text; nothing here checks it or touches the file system.
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        #endregion

        /// <summary>
        /// Registers the maps on first use, then copies matching members by name.
        /// </summary>
        public static FileEntity FromDto(FileDto dto)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<FileDto, FileEntity>(dto);
        }

        public static FileDto ToDto(FileEntity entity)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<FileEntity, FileDto>(entity);
        }

        /// <summary>
        /// One entity per DTO in input order; a null list throws in the foreach.
        /// </summary>
        public static List<FileEntity> FromDto(List<FileDto> dtos)
        {
            var listEntity = new List<FileEntity>();
            foreach (var dto in dtos)
            {
                listEntity.Add(FromDto(dto));
            }
            return listEntity;
        }

        public static List<FileDto> ToDto(List<FileEntity> entities)
        {
            var listDto = new List<FileDto>();
            foreach (var entity in entities)
            {
                listDto.Add(ToDto(entity));
            }
            return listDto;
        }

    }
}
