/*
 * Holds a link record (title, description, URL, creator id, dashboard flag and a privilege string)
 * and converts it to and from LinkDto. The single-item converters copy every field one to one,
 * including Id and LastChangedDate inherited from BaseEntity. The list converters reuse them
 * through LINQ Select, so a null list yields null and a null element inside a list becomes a null
 * entry rather than being dropped.
 */
using System.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Links.Dtos;

namespace Dorneno.Kcs.Links.Entities
{
    /// <summary>
    /// The Schema attribute ties this entity to ClassType.Entity; keep it in step with that enum
    /// value.
    /// </summary>
    [Schema(ClassType.Entity)]
    public class Link : BaseEntity
    {
        private string _title;
        private string _description;
        private string _linkURL;
        private string _createdById;
        private bool _showOnDashboard;
        private string _manageLocalGroupPrivilege;


        // Properties
        public virtual string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Url is backed by the field _linkURL, so search for that field name when tracing
        /// assignments.
        /// </summary>
        public virtual string Url
        {
            get { return _linkURL; }
            set { _linkURL = value; }
        }

        public virtual string CreatedById
        {
            get { return _createdById; }
            set { _createdById = value; }
        }

        public virtual bool ShowOnDashboard
        {
            get { return _showOnDashboard; }
            set { _showOnDashboard = value; }
        }

        public virtual string ManageLocalGroupPrivilege
        {
            get { return _manageLocalGroupPrivilege; }
            set { _manageLocalGroupPrivilege = value; }
        }


        // Static Methods
        public static List<LinkDto> ToDto(IList<Link> fileList)
        {
            // A null list returns null, not an empty list, so callers must check for null before
            // iterating.
            if (fileList == null)
                return null;

            // The method group resolves to the single-Link overload below, and the output keeps
            // the input order and count.
            return fileList.Select(ToDto).ToList();
        }

        public static LinkDto ToDto(Link link)
        {
            LinkDto linkDto = null;
            // A null link produces a null DTO instead of throwing.
            if (link != null)
            {
                linkDto = new LinkDto();
                linkDto.Id = link.Id;
                linkDto.Title = link.Title;
                linkDto.Description = link.Description;
                linkDto.Url = link.Url;
                linkDto.CreatedById = link.CreatedById;
                linkDto.LastChangedDate = link.LastChangedDate;
                linkDto.ShowOnDashboard = link.ShowOnDashboard;
                linkDto.ManageLocalGroupPrivilege = link.ManageLocalGroupPrivilege;
            }

            return linkDto;
        }

        public static Link FromDto(LinkDto linkDto)
        {
            Link link = null;
            if (linkDto != null)
            {
                // Any field added to Link or LinkDto must be mapped here and in ToDto, or it
                // silently keeps its default after a round trip.
                link = new Link();
                link.Id = linkDto.Id;
                link.Title = linkDto.Title;
                link.Description = linkDto.Description;
                link.Url = linkDto.Url;
                link.CreatedById = linkDto.CreatedById;
                link.LastChangedDate = linkDto.LastChangedDate;
                link.ShowOnDashboard = linkDto.ShowOnDashboard;
                link.ManageLocalGroupPrivilege = linkDto.ManageLocalGroupPrivilege;
            }

            return link;
        }

        public static List<Link> FromDto(IList<LinkDto> linkDtoList)
        {
            if (linkDtoList == null)
                return null;

            // Like the list ToDto, this keeps order and turns each null DTO into a null Link.
            return linkDtoList.Select(FromDto).ToList();
        }
    }
}
