using Dorneno.Kcs.Core.Entities;
using System;
using Dtos = Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Entities
{
    /// <summary>
    /// Represents an action that can be specified to be performed when a context menu entry is clicked.
    /// </summary>
    public class CustomContextMenuAction : BaseEntity
    {
        #region Properties

        /// <summary>
        /// Not copied by either conversion, so the link to the owning menu content is lost on a
        /// round trip.
        /// </summary>
        private String _CustomContextMenuContentId;
        private Int32 _ActionType;
        private String _ActionValue;

        /// <summary>
        /// Gets or sets the custom context menu content Id.
        /// </summary>
        public virtual String CustomContextMenuContentId
        {
            get { return _CustomContextMenuContentId; }
            set { _CustomContextMenuContentId = value; }
        }

        /// <summary>
        /// Gets or sets the action type.
        /// </summary>
        public virtual Int32 ActionType
        {
            get { return _ActionType; }
            set { _ActionType = value; }
        }

        /// <summary>
        /// Gets or sets the action value.
        /// </summary>
        public virtual String ActionValue
        {
            get { return _ActionValue; }
            set { _ActionValue = value; }
        }

        #endregion

        #region Convert

        /// <summary>
        /// Converts the entity to a dto.
        /// </summary>
        /// <param name="entity">entity to convert</param>
        /// <returns>A dto</returns>
        public static Dtos.CustomContextMenuActionDto ToDto(CustomContextMenuAction entity)
        {
            Dtos.CustomContextMenuActionDto dto = null;

            if (entity != null)
            {
                // Disabled and LastChangedDate go out to the dto, and FromDto below reads them back.
                dto = new Dtos.CustomContextMenuActionDto()
                {
                    Id = entity.Id,
                    LastChangedDate = entity.LastChangedDate,
                    Disabled = entity.Disabled,
                    ActionType = entity.ActionType,
                    ActionValue = entity.ActionValue
                };
            }

            return dto;
        }

        /// <summary>
        /// Creates an entity from the Dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>The entity</returns>
        public static CustomContextMenuAction FromDto(Dtos.CustomContextMenuActionDto dto)
        {
            CustomContextMenuAction entity = null;

            if (dto != null)
            {
                // Id, LastChangedDate, Disabled, ActionType and ActionValue are taken from the dto.
                entity = new CustomContextMenuAction()
                {
                    Id = dto.Id,
                    LastChangedDate = dto.LastChangedDate,
                    Disabled = dto.Disabled,
                    ActionType = dto.ActionType,
                    ActionValue = dto.ActionValue
                };
            }

            return entity;
        }

        /// <summary>
        /// Converts the entity list to a dto list.
        /// </summary>
        /// <param name="entityList">List of entities to convert</param>
        /// <returns>A dto list</returns>
        public static List<Dtos.CustomContextMenuActionDto> ToDto(IList<CustomContextMenuAction> entityList)
        {
            List<Dtos.CustomContextMenuActionDto> dtoList = null;

            // A null list gives null, and null actions stay as null entries.
            if (entityList != null)
            {
                dtoList = new List<Dtos.CustomContextMenuActionDto>();

                foreach (CustomContextMenuAction entity in entityList)
                {
                    dtoList.Add(ToDto(entity));
                }
            }

            return dtoList;
        }

        /// <summary>
        /// Creates an entity List from the dto List.
        /// </summary>
        /// <param name="dtoList">The dtoes.</param>
        /// <returns>The entity List</returns>
        public static List<CustomContextMenuAction> FromDto(List<Dtos.CustomContextMenuActionDto> dtoList)
        {
            List<CustomContextMenuAction> entityList = null;

            // Order is kept, so the action sequence matches the dto list one for one.
            if (dtoList != null)
            {
                entityList = new List<CustomContextMenuAction>();

                foreach (Dtos.CustomContextMenuActionDto dto in dtoList)
                {
                    entityList.Add(FromDto(dto));
                }
            }

            return entityList;
        }

        #endregion
    }
}
