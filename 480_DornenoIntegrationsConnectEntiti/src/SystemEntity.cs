/*
 * Carries one system's connection and configuration settings and converts them to and from
 * SystemDto through AutoMapper. The static constructor runs the mapping setup before any
 * conversion here calls Mapper.Map. The list overloads loop over the single-item overloads. Null
 * input gives a new default object or an empty list rather than null.
 */
using System.Collections.Generic;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.Connect.Entities
{
    public class SystemEntity : BaseEntity
    {
        #region "Constructors"

        /// <summary>
        /// The runtime runs this once before the first static call or instance creation, so FromDto
        /// and ToDto never reach Mapper.Map before InitializeMappings.
        /// </summary>
        static SystemEntity()
        {
            //Ensure that the AutoMapper was initialized!
            Connect.Entities.MapperConfiguration.InitializeMappings();
        }

        #endregion

        #region "Properties"

        public string Organization { get; set; }
        public string Application { get; set; }
        public string Administration { get; set; }
        public string User { get; set; }
        public string SubscriberEndpoint { get; set; }
        public string CertificateLocation { get; set; }
        public string CertificatePassword { get; set; }
        public string StUFVersion { get; set; }
        public string OrganizationType { get; set; }
        public bool SendAsyncNotification { get; set; }

        #endregion

        #region "Methods"

        public static SystemEntity FromDto(Base.Dtos.SystemDto systemDto)
        {
            // Starts as a default entity, so a null DTO returns an object with unset properties
            // instead of null.
            SystemEntity rtn = new SystemEntity();

            if (systemDto != null)
            {
                rtn = Mapper.Map<Base.Dtos.SystemDto, SystemEntity>(systemDto);
            }

            return rtn;
        }

        public static List<SystemEntity> FromDto(List<Base.Dtos.SystemDto> systemDtoList)
        {
            List<SystemEntity> rtn = new List<SystemEntity>();

            // A null element still adds a default entity, so the result has one item per input
            // element.
            if ((systemDtoList != null) && (systemDtoList.Count != 0))
            {
                foreach (var systemDto in systemDtoList)
                {
                    rtn.Add(SystemEntity.FromDto(systemDto));
                }
            }

            return rtn;

        }
        public static SystemDto ToDto(SystemEntity system)
        {
            SystemDto rtn = new SystemDto();

            if (system != null)
            {
                rtn = Mapper.Map<SystemEntity, Base.Dtos.SystemDto>(system);
            }

            return rtn;

        }
        public static List<Base.Dtos.SystemDto> ToDto(List<SystemEntity> systemList)
        {
            var rtn = new List<Base.Dtos.SystemDto>();

            if ((systemList != null) && (systemList.Count > 0))
            {
                foreach (var system in systemList)
                {
                    rtn.Add(ToDto(system));
                }
            }

            return rtn;
            
        }

        #endregion
    }
}
