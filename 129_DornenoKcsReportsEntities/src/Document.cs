/*
 * Represents one document record with its own key, detail text and creator plus creation time,
 * beside the Id and ObjectSource inherited from BaseEntity. It is converted to and from
 * DocumentDto. Each single-item converter copies every field onto a new object. Each list
 * converter applies it element by element in input order. Null arguments pass through as null at
 * both levels.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Entities
{
    [Schema(ClassType.Entity)]
    public class Document : BaseEntity
    {
        #region Private declarations
        private string detail;
        private string createdById;
        private string documentId;
        /// <summary>
        /// Nullable, so an unknown creation time is carried as null in both directions rather than
        /// as a default date.
        /// </summary>
        private DateTime? createdDate;
        #endregion

        #region Public properties
        
        public virtual string DocumentId
        {
            get { return documentId; }
            set { documentId = value; }
        }

        public virtual string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        public virtual string CreatedById
        {
            get { return createdById; }
            set { createdById = value; }
        }

        public virtual DateTime? CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }
        #endregion

        #region DTO conversion
        /// <summary>
        /// Returns a strong typed Dto after conversion from Entity
        /// </summary>
        public static DocumentDto ToDto(Document document)
        {
            DocumentDto dto = null;
            // A null document gives a null DTO, so the caller must handle null instead of
            // receiving an empty one.
            if (document != null) 
            {
                dto = new DocumentDto();
                // Id and ObjectSource are inherited members, copied here so the DTO keeps the same
                // identity and source as the entity.
                dto.Id = document.Id;
                dto.DocumentId = document.DocumentId;
                dto.Detail = document.Detail;
                dto.ObjectSource = document.ObjectSource;
                dto.CreatedById = document.CreatedById;
                dto.CreatedDate = document.CreatedDate;
            }
            return dto;
        }

        /// <summary>
        /// Returns a list of strong typed Dtos after conversion from Entity list
        /// </summary>
        public static List<DocumentDto> ToDto(IList<Document> documentList)
        {
            List<DocumentDto> dto = null;
            if (documentList != null)
            {
                // Created only for a non-null list, so an empty input list becomes an empty output
                // list while a null input stays null.
                dto = new List<DocumentDto>();
                foreach (Document document in documentList)
                {
                    // Each element goes through the single-item overload, so a null element
                    // becomes a null entry and the output count always matches the input count.
                    dto.Add(Document.ToDto(document));
                }
            }
            return dto;
        }

        /// <summary>
        /// Returns a strong typed Entity after conversion from Dto
        /// </summary>
        public static Document FromDto(DocumentDto documentDto)
        {
            Document e = null;
            if (documentDto != null)
            {
                // A new Document is built on every call; the values are copied and no DocumentDto
                // instance is shared with the result.
                e = new Document();
                e.Id = documentDto.Id;
                e.DocumentId = documentDto.DocumentId;
                e.Detail = documentDto.Detail;
                e.ObjectSource = documentDto.ObjectSource;
                e.CreatedById = documentDto.CreatedById;
                e.CreatedDate = documentDto.CreatedDate;
            }
            return e;
        }

        /// <summary>
        /// Returns a list of strong typed Entities after conversion from Dto list
        /// </summary>
        public static List<Document> FromDto(IList<DocumentDto> documentDtoList)
        {
            List<Document> e = null;
            if (documentDtoList != null)
            {
                // Filled in the same order as the input, so index i of the result comes from index
                // i of the DTO list.
                e = new List<Document>();
                foreach (DocumentDto documentDto in documentDtoList)
                {
                    e.Add(Document.FromDto(documentDto));
                }
            }
            return e;
        }
        #endregion
    }
}
