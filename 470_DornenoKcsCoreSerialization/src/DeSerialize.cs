using System;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Locations.Dtos;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Themes.Dtos;

namespace Dorneno.Kcs.Core.Serialization
{
    /// <summary>
    /// Maps a content type name to the DTO type used to read its XML, so callers need not know the
    /// concrete DTO class.
    /// </summary>
    public static class DeSerialize
    {
        private static List<Type> typeList;


        /// <summary>
        /// Returns null when either argument is null or empty. The match on contentType ignores
        /// case because the name is upper-cased with the invariant culture, so
        /// "Dorneno.Kcs.Persons.Entities.Person" and the upper-case form both pick PersonDto.
        /// Invalid XML for the chosen type makes the serializer throw; it is not turned into null
        /// here.
        /// </summary>
        public static BaseDto DeSerializeObject(string serializeData, string contentType, List<Type> listValue = null)
        {
            // The static field is overwritten on every call and shared by all threads, and it is
            // not passed on to ObjectSerializer, so every case below reads without extra types.
            typeList = listValue;
            BaseDto result = null;

            if (!String.IsNullOrEmpty(serializeData) && !String.IsNullOrEmpty(contentType))
            {
                switch (contentType.ToUpperInvariant())
                {
                    // Task content always yields null, because GetDeserializedTaskObject returns
                    // null without reading the data.
                    case "DORNENO.KCS.TASKS.ENTITIES.TASK":
                        {
                            result = GetDeserializedTaskObject(serializeData);
                        }
                        break;

                    // Email content is tried first as EmailDto. The header type is read only when
                    // the first result is null, which happens when the cast to BaseDto fails; a
                    // root element that fits neither type makes the serializer throw before the
                    // fallback is reached.
                    case "DORNENO.KCS.EMAIL.ENTITIES.EMAIL":
                        {
                            result = ObjectSerializer.DeserializeObject(serializeData, typeof(EmailDto)) as BaseDto;
                            if (result == null)
                            {
                                result = ObjectSerializer.DeserializeObject(serializeData, typeof(EmailHeaderDto)) as BaseDto;
                            }
                        }
                        break;
                    // Contact moment content always yields null, for the same reason as tasks.
                    case "DORNENO.KCS.CONTACTHISTORY.ENTITIES.CONTACTMOMENT":
                        {
                            result = GetDeserializedContactHistoryObject(serializeData);
                        }
                        break;
                    default:
                        {
                            result = ObjectSerializer.DeserializeObject(serializeData, DtoType(contentType)) as BaseDto;
                        }
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// The DTO type that reads (and that writes) the XML of a content type; the match ignores
        /// case. Unknown content types (tasks and contact moments too) are a plain BaseDto, so an
        /// unlisted name gives an object rather than null.
        /// </summary>
        public static Type DtoType(string contentType)
        {
            switch ((contentType ?? "").ToUpperInvariant())
            {
                case "DORNENO.KCS.EMPLOYEES.ENTITIES.EMPLOYEE": return typeof(EmployeeDto);
                case "DORNENO.KCS.PERSONS.ENTITIES.PERSON": return typeof(PersonDto);
                case "DORNENO.KCS.ORGANIZATIONS.ENTITIES.ORGANIZATION": return typeof(OrganizationDto);
                case "DORNENO.KCS.DOCUMENTS.ENTITIES.DOCUMENT": return typeof(DocumentDto);
                case "DORNENO.KCS.CASES.ENTITIES.CASEENTITY": return typeof(CaseEntityDto);
                case "DORNENO.KCS.FAQS.ENTITIES.QUESTIONANSWER": return typeof(QuestionAnswerDto);
                case "DORNENO.KCS.PRODUCTS.ENTITIES.PRODUCT": return typeof(ProductDto);
                case "DORNENO.KCS.LOCATIONS.ENTITIES.ADDRESSABLEOBJECTMARK": return typeof(AddressableObjectMarkDto);
                case "DORNENO.KCS.EMAIL.ENTITIES.EMAILHEADER": return typeof(EmailHeaderDto);
                case "DORNENO.KCS.EMAIL.ENTITIES.EMAIL": return typeof(EmailDto);
                case "DORNENO.KCS.CASETYPES.ENTITIES.CASETYPE": return typeof(CaseTypeDto);
                case "DORNENO.KCS.DOCUMENTS.ENTITIES.FILEDOCUMENT": return typeof(FileDocumentDto);
                case "DORNENO.KCS.NOTES.ENTITIES.NOTEENTITY": return typeof(NoteEntityDto);
                case "DORNENO.KCS.THEMES.ENTITIES.THEME": return typeof(ThemeDto);
                default: return typeof(BaseDto);
            }
        }

        private static BaseDto GetDeserializedTaskObject(string serializeData)
        {
            BaseDto result = null;

            return result;
        }

        private static BaseDto GetDeserializedContactHistoryObject(string serializeData)
        {
            BaseDto result = null;

            return result;
        }

    }
}
