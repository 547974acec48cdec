using Dorneno.Kcs.Core.Entities;
using System;
using Dtos = Dorneno.Kcs.Configuration.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Entities
{
    /// <summary>
    /// A custom context menu item with its caption, display settings and the actions to run.
    /// </summary>
    public class CustomContextMenuContent : BaseEntity
    {
        #region Properties

        /// <summary>
        /// StringId and EntityId are not copied by either conversion, so they are lost on a round
        /// trip through the dto.
        /// </summary>
        private String _StringId;
        public String _Caption;
        private String _EntityId;
        public String _ContentType;
        public Int32 _ViewType;

        private List<CustomContextMenuAction> _ActionList;
        private Boolean _ActForSelected;

        /// <summary>
        /// Gets or sets the Caption.
        /// </summary>
        /// <value>The caption.</value>
        public virtual String Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        /// <summary>
        /// Gets or sets the Content Type
        /// </summary>
        public virtual String ContentType
        {
            get
            {
                return _ContentType;
            }
            set
            {
                _ContentType = value;
            }
        }

        /// <summary>
        /// Gets or sets the View Type.
        /// </summary>
        public virtual Int32 ViewType
        {
            get
            {
                return _ViewType;
            }
            set
            {
                _ViewType = value;
            }
        }

        /// <summary>
        /// Gets or sets the string id.
        /// </summary>
        public virtual String StringId
        {
            get { return _StringId; }
            set { _StringId = value; }
        }

        /// <summary>
        /// Gets or sets the entity id.
        /// </summary>
        public virtual String EntityId
        {
            get { return _EntityId; }
            set { _EntityId = value; }
        }

        /// <summary>
        /// Null and empty differ here: a null list maps to a null dto list, and an empty list maps
        /// to an empty one.
        /// </summary>
        public virtual List<CustomContextMenuAction> ActionList
        {
            get { return _ActionList; }
            set { _ActionList = value; }
        }

        /// <summary>
        /// Copied both ways without change. Nothing in this class reads it.
        /// </summary>
        public virtual Boolean ActForSelected
        {
            get { return _ActForSelected; }
            set { _ActForSelected = value; }
        }

        #endregion

        #region Convert

        /// <summary>
        /// Converts the entity to a dto.
        /// </summary>
        /// <param name="entity">entity to convert</param>
        /// <returns>A dto</returns>
        public static Dtos.CustomContextMenuContentDto ToDto(CustomContextMenuContent entity)
        {
            Dtos.CustomContextMenuContentDto dto = null;

            if (entity != null)
            {
                // The action list is converted deeply through CustomContextMenuAction, so the dto
                // holds new action objects rather than the entity's own.
                dto = new Dtos.CustomContextMenuContentDto
                {
                    Id = entity.Id,
                    LastChangedDate = entity.LastChangedDate,
                    Disabled = entity.Disabled,
                    Caption = entity.Caption,
                    ContentType = entity.ContentType,
                    ViewType = entity.ViewType,
                    ActionList = CustomContextMenuAction.ToDto(entity.ActionList),
                    ActForSelected = entity.ActForSelected
                };
            }

            return dto;
        }

        /// <summary>
        /// Creates an entity from the Dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>The entity</returns>
        public static CustomContextMenuContent FromDto(Dtos.CustomContextMenuContentDto dto)
        {
            CustomContextMenuContent entity = null;

            if (dto != null)
            {
                // As the action conversion does, this keeps LastChangedDate and Disabled from the dto.
                entity = new CustomContextMenuContent
                {
                    Id = dto.Id,
                    LastChangedDate = dto.LastChangedDate,
                    Disabled = dto.Disabled,
                    Caption = dto.Caption,
                    ContentType = dto.ContentType,
                    ViewType = dto.ViewType,
                    ActionList = CustomContextMenuAction.FromDto(dto.ActionList),
                    ActForSelected = dto.ActForSelected
                };
            }
            return entity;
        }

        /// <summary>
        /// Converts the entity list to a dto list.
        /// </summary>
        /// <param name="entityList">List of entities to convert</param>
        /// <returns>A dto list</returns>
        public static List<Dtos.CustomContextMenuContentDto> ToDto(IList<CustomContextMenuContent> entityList)
        {
            List<Dtos.CustomContextMenuContentDto> dtoList = null;

            // A null input list gives null. Each null item gives a null entry, so the order and
            // count are kept.
            if (entityList != null)
            {
                dtoList = new List<Dtos.CustomContextMenuContentDto>();

                foreach (CustomContextMenuContent entity in entityList)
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
        public static List<CustomContextMenuContent> FromDto(List<Dtos.CustomContextMenuContentDto> dtoList)
        {
            List<CustomContextMenuContent> entityList = null;

            // Takes a concrete List rather than IList, matching the type of the dto's action and
            // content lists.
            if (dtoList != null)
            {
                entityList = new List<CustomContextMenuContent>();

                foreach (Dtos.CustomContextMenuContentDto dto in dtoList)
                {
                    entityList.Add(FromDto(dto));
                }
            }

            return entityList;
        }

        #endregion
    }
}
