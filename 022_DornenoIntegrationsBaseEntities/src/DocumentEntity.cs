/*
 * Represents a document with its key, number, description and dates, its document type and its
 * files, and converts it to and from DocumentDto. InitializeMappings runs before each Mapper.Map,
 * and AutoMapper converts DocumentType and FileList through the registered DocumentTypeDto and
 * FileDto maps in the same call. CaseEntity holds a list of these, so mapping a case reaches this
 * type.
 */
using Dorneno.Integrations.Base.Dtos;
using System;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class DocumentEntity : BaseEntity
    {
        #region Getters and Setters
        
        private string key;
        private string number;
        private string description;
        private DateTime createdDate;
        /// <summary>
        /// Both dates are non-nullable, so an unsent document reads DateTime.MinValue for SentDate.
        /// </summary>
        private DateTime sentDate;

        /// <summary>
        /// FileList and DocumentType are null until assigned or filled by the mapper.
        /// </summary>
        public List<FileEntity> FileList { get; set; }
        public DocumentTypeEntity DocumentType { get; set; }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }
        public DateTime SentDate
        {
            get { return sentDate; }
            set { sentDate = value; }
        }

        #endregion

        public static DocumentEntity FromDto(DocumentDto dto)
        {   
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<DocumentDto, DocumentEntity>(dto);
        }

        public static DocumentDto ToDto(DocumentEntity entity)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<DocumentEntity, DocumentDto>(entity);
        }

        /// <summary>
        /// One entity per DTO, order kept; a null list throws in the foreach.
        /// </summary>
        public static List<DocumentEntity> FromDto(List<DocumentDto> dtos)
        {
            var listEntity = new List<DocumentEntity>();
            foreach (var dto in dtos)
            {
                listEntity.Add(FromDto(dto));
            }
            return listEntity;
        }

        public static List<DocumentDto> ToDto(List<DocumentEntity> entities)
        {
            var listDto = new List<DocumentDto>();
            foreach (var entity in entities)
            {
                listDto.Add(ToDto(entity));
            }
            return listDto;
        }

    }
}
