/*
 * Carries a document's title, description, download ticket id and an entity id, and converts it to
 * and from DescriptionDocumentDto. Each single-object method copies Id plus the four own fields
 * and returns null for null input. The list overloads loop over their input and call the
 * single-object methods element by element, so results keep the input's order and count.
 * LastChangedDate, Disabled and ObjectSource from BaseEntity are not carried in either direction.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class DescriptionDocument : BaseEntity
    {
        #region Fields
        string title;
        string description;
        string downloadTicketId;
        string entityId;
        #endregion

        #region Properties
        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        public virtual string DownloadTicketId
        {
            get { return downloadTicketId; }
            set { downloadTicketId = value; }
        }

        public virtual string EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }
        #endregion

        #region Public Methods


        public static DescriptionDocument FromDto(DescriptionDocumentDto descriptionDocumentDto)
        {
            DescriptionDocument descriptionDocument = null;

            // Checking for null first lets callers pass a missing DTO straight through. The result
            // is then null, not an empty document.
            if (descriptionDocumentDto != null)
            {
                descriptionDocument = new DescriptionDocument();

                // Values are copied as they are with no checks, so null or empty strings in the
                // DTO arrive unchanged.
                descriptionDocument.Id = descriptionDocumentDto.Id;
                descriptionDocument.Description = descriptionDocumentDto.Description;
                descriptionDocument.DownloadTicketId = descriptionDocumentDto.DownloadTicketId;
                descriptionDocument.Title = descriptionDocumentDto.Title;
                descriptionDocument.EntityId = descriptionDocumentDto.EntityId;
            }
            return descriptionDocument;
        }


        public static List<DescriptionDocument> FromDto(IList<DescriptionDocumentDto> descriptionDocumentDtoList)
        {
            List<DescriptionDocument> descriptionDocumentList = null;
            // A null list gives null and an empty list gives an empty list. A null element gives a
            // null entry because FromDto returns null for it.
            if (descriptionDocumentDtoList != null)
            {
                descriptionDocumentList = new List<DescriptionDocument>();
                foreach (DescriptionDocumentDto descriptionDocumentDto in descriptionDocumentDtoList)
                {
                    descriptionDocumentList.Add(FromDto(descriptionDocumentDto));
                }

            }

            return descriptionDocumentList;

        }
        public static DescriptionDocumentDto ToDto(DescriptionDocument descriptionDocument)
        {
            DescriptionDocumentDto descriptionDocumentDto = null;
            // Same null rule as FromDto. The five members copied are the same as in FromDto, so a
            // round trip leaves them unchanged.
            if (descriptionDocument != null)
            {
                descriptionDocumentDto = new DescriptionDocumentDto();
                descriptionDocumentDto.Id = descriptionDocument.Id;
                descriptionDocumentDto.Description = descriptionDocument.Description;
                descriptionDocumentDto.DownloadTicketId = descriptionDocument.DownloadTicketId;
                descriptionDocumentDto.Title = descriptionDocument.Title;
                descriptionDocumentDto.EntityId = descriptionDocument.EntityId;
            }
            return descriptionDocumentDto;
        }


        public static List<DescriptionDocumentDto> ToDto(IList<DescriptionDocument> descriptionDocumentList)
        {
            List<DescriptionDocumentDto> descriptionDocumentDtoList = null;
            // Null input returns null. Otherwise there is one DTO per element in input order, with
            // null elements included as null.
            if (descriptionDocumentList != null)
            {
                descriptionDocumentDtoList = new List<DescriptionDocumentDto>();
                foreach (DescriptionDocument descriptionDocument in descriptionDocumentList)
                {
                    descriptionDocumentDtoList.Add(ToDto(descriptionDocument));
                }
            }

            return descriptionDocumentDtoList;

        }
        #endregion

    }
}
