using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Notes.Dtos;

namespace Dorneno.Kcs.Notes.Entities
{
    /// <summary>
    /// Link from a note to another record, stored as its id, a content type and a serialized copy
    /// of the record in ObjectData.
    /// </summary>
    [Schema(ClassType.Element)]
   public class NoteRelatedEntity: BaseEntity
    {
       #region Construction
      /// <summary>
      /// Creates a new instance of <see cref="NoteRelatedEntity"/>
      /// </summary>
      public NoteRelatedEntity()
      {
      }

       #endregion Construction

       #region Properties

       /// <summary>
       /// Gets or sets the json structure of RelatedEntityDto
       /// </summary>
       public virtual string ObjectData
       {
           get { return this.objectData; }
           set { this.objectData = value; }
       }

       public virtual string RelatedEntityId
       {
           get { return this.relatedEntityId; }
           set { this.relatedEntityId = value; }
       }

       public virtual string ContentType
       {
           get { return this.contentType; }
           set { this.contentType = value; }
       }

       public virtual string NoteEntityId
       {
           get { return this.noteEntityId; }
           set { this.noteEntityId = value; }
       }
       #endregion Properties

       #region Public methods

       /// <summary>
       /// Converting the IList of note related entity domain entity objects to list of related entity dto objects.
       /// </summary>
       /// <param name="noteRelatedEntityList">The list of noteRelatedEntity</param>
       /// <returns>The resulted related Entity list</returns>
       public static List<NoteRelatedEntityDto> ToDto(IList<NoteRelatedEntity> noteRelatedEntityList)
       {
           // Null input gives null; null elements are skipped, so the result may be shorter than
           // the input.
           List<NoteRelatedEntityDto> noteRelatedEntityDtoList = null;
           if (noteRelatedEntityList != null)
           {
               noteRelatedEntityDtoList = new List<NoteRelatedEntityDto>();
               foreach (NoteRelatedEntity noteRelatedEntity in noteRelatedEntityList)
               {
                   NoteRelatedEntityDto noteRelatedEntityDto = ToDto(noteRelatedEntity);
                   if (noteRelatedEntityDto != null)
                   {
                       noteRelatedEntityDtoList.Add(noteRelatedEntityDto);
                   }
               }
           }
           return noteRelatedEntityDtoList;
       }

       /// <summary>
       /// Converting the domain entity object to NoteRelatedEntityDto object
       /// </summary>
       /// <param name="noteRelatedEntity">The domain entity</param>
       /// <returns>The resulted note related entity DTO</returns>
       public static NoteRelatedEntityDto ToDto(NoteRelatedEntity noteRelatedEntity)
       {
           NoteRelatedEntityDto noteRelatedEntityDto = null;

           if (noteRelatedEntity != null)
           {
               //Map the other properties
               noteRelatedEntityDto = new NoteRelatedEntityDto();
               noteRelatedEntityDto.Id = noteRelatedEntity.Id;
               noteRelatedEntityDto.RelatedEntityId = noteRelatedEntity.RelatedEntityId;
               noteRelatedEntityDto.ContentType = noteRelatedEntity.ContentType;
               // ObjectSource has no declaration in this class and comes from the base type; it is
               // copied both ways alongside the fields declared here.
               noteRelatedEntityDto.ObjectSource = noteRelatedEntity.ObjectSource;
               noteRelatedEntityDto.NoteEntityId = noteRelatedEntity.NoteEntityId;
               noteRelatedEntityDto.ObjectData = noteRelatedEntity.ObjectData;
           }

           return noteRelatedEntityDto;
       }

       /// <summary>
       /// Converting the NoteRelatedEntityDto object to the domain entity object
       /// </summary>
       /// <param name="noteRelatedEntityDto">The note related entity DTO object</param>
       /// <returns>The resulted note related entity</returns>
       public static NoteRelatedEntity FromDto(NoteRelatedEntityDto noteRelatedEntityDto)
       {
           // Returns null for a null DTO so the list overload can leave it out.
           NoteRelatedEntity noteRelatedEntity = null;
           if (noteRelatedEntityDto != null)
           {
               //Map properties
               noteRelatedEntity = new NoteRelatedEntity();
               noteRelatedEntity.Id = noteRelatedEntityDto.Id;
               noteRelatedEntity.RelatedEntityId = noteRelatedEntityDto.RelatedEntityId;
               noteRelatedEntity.ContentType = noteRelatedEntityDto.ContentType;
               noteRelatedEntity.NoteEntityId = noteRelatedEntityDto.NoteEntityId;
               noteRelatedEntity.ObjectSource = noteRelatedEntityDto.ObjectSource;
               noteRelatedEntity.ObjectData = noteRelatedEntityDto.ObjectData;
           }

           return noteRelatedEntity;
       }

       /// <summary>
       /// Converting the list of NoteRelatedEntityDto objects to list of domain entity objects
       /// </summary>
       /// <param name="noteRelatedEntityDtoList">The list of note related entity Dtos</param>
       /// <returns>The resulted list of domain entity objects</returns>
       public static List<NoteRelatedEntity> FromDto(IList<NoteRelatedEntityDto> noteRelatedEntityDtoList)
       {
           // Null input gives null; null DTO elements are skipped rather than mapped.
           List<NoteRelatedEntity> noteRelatedEntityList = null;
           if (noteRelatedEntityDtoList != null)
           {
               noteRelatedEntityList = new List<NoteRelatedEntity>();
               foreach (NoteRelatedEntityDto noteRelatedEntityDto in noteRelatedEntityDtoList)
               {
                   NoteRelatedEntity noteRelatedEntity = FromDto(noteRelatedEntityDto);

                   if (noteRelatedEntity != null)
                   {
                       noteRelatedEntityList.Add(noteRelatedEntity);
                   }
               }
           }
           return noteRelatedEntityList;
       }
       #endregion Public methods
       #region Private fields
        private string relatedEntityId;
        private string contentType;
        private string noteEntityId;
        private string objectData;
       #endregion Private fields
    }
}
