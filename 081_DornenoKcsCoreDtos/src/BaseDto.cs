using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the base class for all Dto Entity Objects.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class BaseDto
    {
        /// <summary>
        /// Unique Id for Dto.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Revision id for Dto.
        /// </summary>
        public string Rev { get; set; }

        /// <summary>
        /// Description property for the dto.
        /// It is used as a text representation of the instance.
        /// </summary>
        public string StringRepresentation { get; set; }

        /// <summary>
        /// Last time that the Dto was changed. 
        /// </summary>
        public Nullable<DateTime> LastChangedDate;

        /// <summary>
        /// Special attribute used for Export Import of Language files.
        /// </summary>
        public string StringRepresentationStaticText;

        /// <summary>
        /// Used to mark an object is disabled
        /// </summary>
        public bool Disabled = false;

        /// <summary>
        /// Used by the DataArtist Applications. 
        /// When this property is true be sure to call ExecuteCommand with command RefreshPartial to populate all properties.
        /// </summary>
        public bool Partial = false;

        /// <summary>
        /// Used by the DataArtist Applications.
        /// When ObjectInstance was sent with Partial = true then ObjectSource refers to the source of the object.
        /// </summary>
        public string ObjectSource;

        /// <summary>
        /// Holds Deeplinkquery for Entity
        /// </summary>
        public string Query;

        /// <summary>
        /// Memo is Available
        /// </summary>
        public bool MemoAvailable;

        /// <summary>
        /// Marked
        /// </summary>
        public bool IsMarked;

        /// <summary>
        /// Background color to be shown in interface from application
        /// </summary>
        public string BackgroundColor;

        /// <summary>
        /// Foreground color for object
        /// </summary>
        public string ForegroundColor;

        /// <summary>
        /// Deeplink for source application, which created this entity
        /// </summary>
        public string SourceApplicationDeeplink;

        /// <summary>
        /// Used in search display manager for sorting
        /// </summary>
        public List<SortKeyDto> SortKeyList;

        /// <summary>
        /// String representation for display in Detail element.
        /// </summary>
        public string ObjectSourceCaption;

        /// <summary>
        /// Private Fields belonged to this entity.
        /// </summary>
        public string PrivateFields;
    }
}
