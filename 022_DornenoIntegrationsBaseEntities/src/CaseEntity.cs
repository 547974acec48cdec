/*
 * Represents a case with its identifiers, dates and handled flag, plus the related case type,
 * status, result, documents, persons and companies, and converts it to and from CaseDto.
 * Conversion calls MapperConfiguration.InitializeMappings and then Mapper.Map; because the nested
 * members are themselves entity types, AutoMapper converts them with the other maps registered in
 * the same pass, so one Map call carries the whole graph. The list converters loop over the
 * single-item ones.
 */
using Dorneno.Integrations.Base.Dtos;
using System;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class CaseEntity : BaseEntity
    {
        #region Getters and Setters
        private string key;
        private string number;
        private string intakeid;
        private string description;
        private bool handled;
        /// <summary>
        /// The dates are non-nullable DateTime, so a date that was never set reads as
        /// DateTime.MinValue rather than null, and code testing for a missing end date has to
        /// compare against that value.
        /// </summary>
        private DateTime startDate;
        private DateTime changeDate;
        private DateTime plannedendDate;
        private DateTime actualEndDate;
        private DateTime regristrationDate;
        private DateTime createdDate;
        private DateTime maximumEndDate;
        private string xmlMessage;
        
        /// <summary>
        /// These auto-properties are null until assigned or filled by the mapper; mapping them
        /// depends on the DocumentEntity, CaseTypeEntity, StatusEntity, ResultEntity, PersonEntity
        /// and CompanyEntity maps being registered alongside this one.
        /// </summary>
        public List<DocumentEntity> DocumentList { get; set; }
        public CaseTypeEntity CaseType { get; set; }
        public StatusEntity Status { get; set; }
        public ResultEntity Result { get; set; }
        public List<PersonEntity> PersonList { get; set; }
        public List<CompanyEntity> CompanyList { get; set; }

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

        public string IntakeId
        {
            get { return intakeid; }
            set { intakeid = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime ChangeDate
        {
            get { return changeDate; }
            set { changeDate = value; }
        }

        public DateTime PlannedEndDate
        {
            get { return plannedendDate; }
            set { plannedendDate = value; }
        }

        public DateTime ActualEndDate
        {
            get { return actualEndDate; }
            set { actualEndDate = value; }
        }

        public DateTime RegistrationDate
        {
            get { return regristrationDate; }
            set { regristrationDate = value; }
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        public DateTime MaximumEndDate
        {
            get { return maximumEndDate; }
            set { maximumEndDate = value; }
        }

        /// <summary>
        /// XmlMessage is carried as an opaque string; nothing here parses or validates it.
        /// </summary>
        public string XmlMessage
        {
            get { return xmlMessage; }
            set { xmlMessage = value; }
        }

        #endregion

        /// <summary>
        /// Ensures the maps exist, then lets AutoMapper copy matching members and walk into
        /// CaseType, Status, Result and the three lists.
        /// </summary>
        public static CaseEntity FromDto(CaseDto dto)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<CaseDto, CaseEntity>(dto);
        }

        public static CaseDto ToDto(CaseEntity entity)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<CaseEntity, CaseDto>(entity);
        }

        /// <summary>
        /// Returns a new list with one entity per DTO in the same order; an empty list yields an
        /// empty list and a null list throws when the foreach starts.
        /// </summary>
        public static List<CaseEntity> FromDto(List<CaseDto> dtos)
        {
            var listEntity = new List<CaseEntity>();
            foreach (var dto in dtos)
            {
                listEntity.Add(FromDto(dto));
            }
            return listEntity;
        }

        /// <summary>
        /// Same shape in the other direction, with ToDto per element and the input order kept.
        /// </summary>
        public static List<CaseDto> ToDto(List<CaseEntity> entities)
        {
            var listDto = new List<CaseDto>();
            foreach (var entity in entities)
            {
                listDto.Add(ToDto(entity));
            }
            return listDto;
        }

    }
}
