/*
 * Converts between the file entity and FileDto, copying Id and the nine file properties each way.
 * The list overloads pass each element through the single-item overloads, so a null list gives
 * null and a null element gives a null entry. Every call builds a new object.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Files.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Files.Entities
{
    [Schema(ClassType.File)]
    public class FileEntity : BaseEntity
    {
        /// <summary>
        /// These fields are reached only through the virtual properties below, which are also what
        /// the mappers read and write.
        /// </summary>
        private String _title;
        private String _description;
        private String _name;
        private String _createdById;
        /// <summary>
        /// As a DateTime value type this holds DateTime.MinValue until set, and both mappers copy
        /// that value as is.
        /// </summary>
        private System.DateTime _createdOn;
        private String _path;
        private AttachmentType _attachmentType;
        private String _manageLocalGroupPrivilege;
        private bool _isInternal;

        public virtual String Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public virtual String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public virtual String Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public virtual String CreatedById
        {
            get { return _createdById; }
            set { _createdById = value; }
        }
        public virtual System.DateTime CreatedOn
        {
            get { return _createdOn; }
            set { _createdOn = value; }
        }
        public virtual String Path
        {
            get { return _path; }
            set { _path = value; }
        }
        public virtual AttachmentType AttachmentType
        {
            get { return _attachmentType; }
            set { _attachmentType = value; }
        }
        public virtual String ManageLocalGroupPrivilege
        {
            get { return _manageLocalGroupPrivilege; }
            set { _manageLocalGroupPrivilege = value; }
        }
        public virtual bool IsInternal
        {
            get { return _isInternal; }
            set { _isInternal = value; }
        }

        /// <summary>
        /// A null list gives null, not an empty list. The method group resolves to the FileEntity
        /// overload, and order and count are kept, so three entities with one null give three DTOs
        /// with one null.
        /// </summary>
        public static List<FileDto> ToDto(IList<FileEntity> fileList)
        {
            if (fileList == null)
                return null;

            return fileList.Select(ToDto).ToList();
        }
        public static FileDto ToDto(FileEntity file)
        {
            // Stays null when file is null, so a null input returns null.
            FileDto fileDto = null;

            if (file != null)
            {
                fileDto = new FileDto 
                {
                    Id = file.Id,
                    Title = file.Title,
                    Description = file.Description,
                    Name = file.Name,
                    CreatedById = file.CreatedById,
                    CreatedOn = file.CreatedOn,
                    Path = file.Path,
                    AttachmentType = file.AttachmentType,
                    ManageLocalGroupPrivilege = file.ManageLocalGroupPrivilege,
                    IsInternal = file.IsInternal
                };
            }

            return fileDto;
        }   
        /// <summary>
        /// Mirrors ToDto field for field, so a field added to one initializer must be added to the
        /// other to survive a round trip.
        /// </summary>
        public static FileEntity FromDto(FileDto fileDto)
        {
            FileEntity fileEntity = null;

            if (fileDto != null)
            {
                fileEntity = new FileEntity
                {
                    Id = fileDto.Id,
                    Title = fileDto.Title,
                    Description = fileDto.Description,
                    Name = fileDto.Name,
                    CreatedById = fileDto.CreatedById,
                    CreatedOn = fileDto.CreatedOn,
                    Path = fileDto.Path,
                    AttachmentType = fileDto.AttachmentType,
                    ManageLocalGroupPrivilege = fileDto.ManageLocalGroupPrivilege,
                    IsInternal = fileDto.IsInternal
                };
            }

            return fileEntity;
        }
        /// <summary>
        /// Follows the same null and per-element rules as the ToDto list overload.
        /// </summary>
        public static List<FileEntity> FromDto(IList<FileDto> fileDtoList)
        {
            if (fileDtoList == null)
                return null;

            return fileDtoList.Select(FromDto).ToList();
        }
    }
}
