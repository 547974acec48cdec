using System;
using System.Collections.Generic;
using Dorneno.Integrations.Admin.Dtos.IntegrationInformation;
using log4net;

namespace Dorneno.Integrations.Admin.Entities.IntegrationInformation
{
    /// <summary>
    /// Entity model for a Integration. This contains the Dto of the Integration model.
    /// </summary>
    public class IntegrationEntity
    {
        /// <summary>
        /// Can be used by outside methods to make updating a IntegrationEntity deterministic
        /// </summary>
        public string UniqueID { get; set; }
        /// <summary>
        /// Integration Id
        /// </summary>
        public string IntegrationId { get; set; }
        /// <summary>
        /// Instance name of this installation
        /// </summary>
        public string InstanceName { get; set; }
        /// <summary>
        /// Name of the Integration to install
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Version of the Integration
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Path where the Integration was unpacked
        /// </summary>
        public string InstallPath { get; set; }
        /// <summary>
        /// Path to the UUID directory that contains the package
        /// </summary>
        public string PackagePath { get; set; }
        /// <summary>
        /// Name of folder of the UUID directory that contains the package
        /// </summary>
        public string PackageName { get; set; }
        /// <summary>
        /// The metadata string as stored in the general store
        /// </summary>
        public string MetadataXml { get; set; }
        /// <summary>
        ///     Flag for if the entry has been soft deleted or not
        /// </summary>
        public string IsDeleted { get; set; }

        private static ILog logger = LogManager.GetLogger(typeof(IntegrationEntity));

        /// <summary>
        /// Converts the Entity model to the communication Dto
        /// </summary>
        /// <returns></returns>
        public Integration ToDto()
        {
            // Stays null if building the Dto throws, so callers must handle a null result.
            Integration dto = null;
            try
            {
                // Only these four fields are carried over; paths, package, metadata, UniqueID and
                // IsDeleted are not.
                dto = new Integration
                {
                    Id = this.IntegrationId,
                    Name = this.Name,
                    Version = this.Version,
                    InstanceName = this.InstanceName
                };

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return dto;
        }


        /// <summary>
        /// Converts a list of Entity models into the a list of Dto models
        /// </summary>
        /// <param name="entities">List of <see cref="IntegrationEntity" /></param>
        /// <returns>List of <see cref="Integration" /></returns>
        public static List<Integration> ToDto(List<IntegrationEntity> entities)
        {
            // The result is never null: a null input list gives an empty list.
            List<Integration> dtos = new List<Integration>();
            try
            {
                if (entities != null)
                {
                    // A null element throws here, the error is logged and the loop stops, so only
                    // the Dtos converted before it are returned.
                    foreach (IntegrationEntity entity in entities)
                        dtos.Add(entity.ToDto());
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return dtos;
        }

        /// <summary>
        /// Converts the Dto to an Entity model
        /// </summary>
        /// <param name="dto">The <see cref="Integration" /> model</param>
        /// <returns>The <see cref="IntegrationEntity" /> model</returns>
        public static IntegrationEntity FromDto(Integration dto)
        {
            // Stays null when the conversion fails, so callers must check for null.
            IntegrationEntity entity = null;
            try
            {
                // A null dto throws here, is logged, and null is returned. Only the four mapped
                // fields are set; the rest stay null.
                entity = new IntegrationEntity
                {
                    IntegrationId = dto.Id,
                    Name = dto.Name,
                    Version = dto.Version,
                    InstanceName = dto.InstanceName

                };

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return entity;
        }

    }

}
