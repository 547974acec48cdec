/*
 * Stores an FAQ item with its key and detail text, and links it to a user id, a count and the last
 * viewed time. These sit beside the inherited Id and ObjectSource. The record is converted both
 * ways with FaqDto by field-by-field copying onto a new object. The list overloads map each
 * element in turn, and null input gives null output.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Entities
{
    [Schema(ClassType.Entity)]
    public class Faq : BaseEntity
    {
        #region Private declarations
        private string faqId;
        private string detail;
        private string userId;
        /// <summary>
        /// A plain int that starts at 0 on a new Faq; the converters copy it unchanged and nothing
        /// in this class adjusts it.
        /// </summary>
        private int count;
        /// <summary>
        /// Nullable, so a record that has never been viewed keeps a null date through both
        /// conversions.
        /// </summary>
        private DateTime? viewedDate;
        #endregion

        #region Public properties
        
        public virtual string FaqId
        {
            get { return faqId; }
            set { faqId = value; }
        }

        public virtual string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        public virtual string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public virtual int Count
        {
            get { return count; }
            set { count = value; }
        }

        public virtual DateTime? ViewedDate
        {
            get { return viewedDate; }
            set { viewedDate = value; }
        }
        #endregion

        #region DTO conversion
        /// <summary>
        /// Returns a strong typed Dto after conversion from Entity
        /// </summary>
        public static FaqDto ToDto(Faq faq)
        {
            FaqDto dto = null;
            // Null in gives null out, with no empty FaqDto made.
            if (faq != null)
            {
                dto = new FaqDto();
                dto.Id = faq.Id;
                dto.FaqId = faq.FaqId;
                dto.Detail = faq.Detail;
                dto.ObjectSource = faq.ObjectSource;
                // Count and UserId are copied together with the inherited Id and ObjectSource, so
                // a DTO round trip keeps all seven values.
                dto.Count = faq.Count;
                dto.UserId = faq.UserId;
                dto.ViewedDate = faq.ViewedDate;
            }
            return dto;
        }

        /// <summary>
        /// Returns a list of strong typed Dtos after conversion from Entity list
        /// </summary>
        public static List<FaqDto> ToDto(IList<Faq> faqList)
        {
            List<FaqDto> dto = null;
            if (faqList != null)
            {
                // Built only when the list is not null, so an empty list maps to an empty list.
                dto = new List<FaqDto>();
                foreach (Faq faq in faqList)
                {
                    // A null element maps to a null entry: three Faqs with the second one null
                    // give three entries, the second one null.
                    dto.Add(Faq.ToDto(faq));
                }
            }
            return dto;
        }

        /// <summary>
        /// Returns a strong typed Entity after conversion from Dto
        /// </summary>
        public static Faq FromDto(FaqDto faqDto)
        {
            Faq e = null;
            if (faqDto != null)
            {
                // Always a new object, so changes made to the result do not reach the source DTO's
                // own fields.
                e = new Faq();
                e.Id = faqDto.Id;
                e.FaqId = faqDto.FaqId;
                e.Detail = faqDto.Detail;
                e.ObjectSource = faqDto.ObjectSource;
                e.Count = faqDto.Count;
                e.UserId = faqDto.UserId;
                e.ViewedDate = faqDto.ViewedDate;
            }
            return e;
        }

        /// <summary>
        /// Returns a list of strong typed Entities after conversion from Dto list
        /// </summary>
        public static List<Faq> FromDto(IList<FaqDto> faqDtoList)
        {
            List<Faq> e = null;
            if (faqDtoList != null)
            {
                e = new List<Faq>();
                foreach (FaqDto faqDto in faqDtoList)
                {
                    e.Add(Faq.FromDto(faqDto));
                }
            }
            return e;
        }
        #endregion
    }
}
