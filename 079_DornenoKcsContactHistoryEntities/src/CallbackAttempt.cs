/*
 * Converts callback-attempt contact moments to and from their DTOs, with single-item and list
 * overloads that all turn null input into null output. The entity-to-DTO path adds localized
 * display text looked up by resource key and hands the handler and attached objects to
 * ContactHandler and ContactObject for their own conversion. The DTO-to-entity path copies the
 * stored fields back and drops the display text. Both directions stamp the ContactHistoryType as
 * CallbackAttempt, whatever the source says.
 */
namespace Dorneno.Kcs.ContactHistory.Entities
{
    using System.Collections.Generic;

    using Dorneno.Kcs.ContactHistory.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Resources;

    [Schema(ClassType.Physical)]
    public class CallbackAttempt : ContactMoment
    {
        /// <summary>
        /// Sets the discriminator at construction, so every new instance, including those built in
        /// FromDto, reports itself as a callback attempt.
        /// </summary>
        public CallbackAttempt()
            : base()
        {
            this.ContactHistoryType = Dtos.ContactHistoryType.CallbackAttempt;
        }

        /// <summary>
        /// Returns null for a null entity instead of throwing. The list overload relies on this to
        /// carry null elements through as null entries.
        /// </summary>
        public static CallbackAttemptDto ToDto(CallbackAttempt callbackAttempt)
        {
            CallbackAttemptDto dto = null;

            if (callbackAttempt != null)
            {
                dto = new CallbackAttemptDto();
                dto.Id = callbackAttempt.Id;

                // Builds the resource key from the enum member name: a ContactType member named
                // Foo gives the key ContactType_Foo. Its localized text fills ContactTypeText,
                // while ContactType keeps the raw value.
                string contactTypeEnum = "ContactType_" + callbackAttempt.ContactType.ToString();
                // Only callback attempts get this fixed static text; ContactHistory.ToDto leaves
                // the field unset.
                dto.StringRepresentationStaticText = Dorneno.Kcs.Core.Resources.Resources.ToString("CallbackAttemptDto_RepresentationStaticText");
                dto.ContactTypeText = Dorneno.Kcs.Core.Resources.Resources.ToString(contactTypeEnum);
                dto.ContactType = callbackAttempt.ContactType;
                dto.ContactSource = callbackAttempt.ContactSource;
                dto.EndDate = callbackAttempt.EndDate;
                dto.HandlerDto = ContactHandler.ToDto(callbackAttempt.Handler);
                dto.Memo = callbackAttempt.Memo;
                dto.MemoFreeText = callbackAttempt.MemoFreeText;
                dto.ObjectDtos = ContactObject.ToDto(callbackAttempt.Objects);
                dto.StartDate = callbackAttempt.StartDate;
                dto.Subject = callbackAttempt.Subject;
                dto.SubjectFreeText = callbackAttempt.SubjectFreeText;
                dto.LastChangedDate = callbackAttempt.LastChangedDate;

                // Set from the class itself rather than copied, so the DTO is labelled
                // CallbackAttempt whatever the entity's own field holds.
                dto.ContactHistoryType = Dtos.ContactHistoryType.CallbackAttempt;

                dto.ContactPerson = callbackAttempt.ContactPerson;
                dto.ContactPhoneNumber = callbackAttempt.ContactPhoneNumber;
            }

            return dto;
        }

        /// <summary>
        /// A null list maps to null and an empty list to an empty list. Otherwise the output keeps
        /// the count and order of the input one-to-one.
        /// </summary>
        public static List<CallbackAttemptDto> ToDto(IList<CallbackAttempt> callbackAttemptList)
        {
            List<CallbackAttemptDto> callbackAttemptDtoList = null;

            if (callbackAttemptList != null)
            {
                callbackAttemptDtoList = new List<CallbackAttemptDto>();

                foreach (CallbackAttempt callbackAttempt in callbackAttemptList)
                {
                    callbackAttemptDtoList.Add(CallbackAttempt.ToDto(callbackAttempt));
                }
            }

            return callbackAttemptDtoList;
        }

        public static List<CallbackAttempt> FromDto(List<CallbackAttemptDto> callbackAttemptDtoList)
        {
            List<CallbackAttempt> callbackAttemptList = null;

            if (callbackAttemptDtoList != null)
            {
                callbackAttemptList = new List<CallbackAttempt>();

                foreach (CallbackAttemptDto callbackAttemptDto in callbackAttemptDtoList)
                {
                    callbackAttemptList.Add(CallbackAttempt.FromDto(callbackAttemptDto));
                }
            }

            return callbackAttemptList;
        }

        /// <summary>
        /// ContactTypeText and StringRepresentationStaticText are not read back, since they are
        /// derived on the way out. The handler is rebuilt through ContactHandler.FromDto, which
        /// returns null when HandlerDto is null.
        /// </summary>
        public static CallbackAttempt FromDto(CallbackAttemptDto callbackAttemptDto)
        {
            CallbackAttempt callbackAttempt = null;

            if (callbackAttemptDto != null)
            {
                callbackAttempt = new CallbackAttempt();
                callbackAttempt.Id = callbackAttemptDto.Id;
                callbackAttempt.ContactType = callbackAttemptDto.ContactType;
                callbackAttempt.ContactSource = callbackAttemptDto.ContactSource;
                callbackAttempt.EndDate = callbackAttemptDto.EndDate;
                callbackAttempt.Handler = ContactHandler.FromDto(callbackAttemptDto.HandlerDto);
                callbackAttempt.Memo = callbackAttemptDto.Memo;
                callbackAttempt.MemoFreeText = callbackAttemptDto.MemoFreeText;
                callbackAttempt.Objects = ContactObject.FromDto(callbackAttemptDto.ObjectDtos);
                callbackAttempt.StartDate = callbackAttemptDto.StartDate;
                callbackAttempt.Subject = callbackAttemptDto.Subject;
                callbackAttempt.SubjectFreeText = callbackAttemptDto.SubjectFreeText;
                callbackAttempt.LastChangedDate = callbackAttemptDto.LastChangedDate;
                // Overrides any incoming ContactHistoryType, so a DTO carrying another type still
                // yields a callback attempt.
                callbackAttempt.ContactHistoryType = Dtos.ContactHistoryType.CallbackAttempt;
                callbackAttempt.ContactPerson = callbackAttemptDto.ContactPerson;
                callbackAttempt.ContactPhoneNumber = callbackAttemptDto.ContactPhoneNumber;
            }

            return callbackAttempt;
        }
    }
}
