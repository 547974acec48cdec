using System;
using System.Collections.Generic;
using System.Security.Permissions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;


namespace Dorneno.Kcs.Users.Messages
{
    #region User Management
    /// <summary>
    /// User business exception message.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class UserBusinessExceptionMessage : BusinessExceptionMessage
    {
    }

    /// <summary>
    /// Search users request
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class SearchUserRequest : Message
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SearchUserRequest()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="searchDto">Search Dto object.</param>
        public SearchUserRequest(SearchDto searchDto)
        {
            // Criteria for the user search; the nullable flags below stay null unless the caller
            // sets them.
            this.SearchDto = searchDto;
        }

        /// <summary>
        /// Gets or sets the Search dto.
        /// </summary>
        public SearchDto SearchDto { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether full details should be fetched.
        /// </summary>
        public bool? IsFullDetailRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether last log on timestamp should be set.
        /// </summary>
        public bool? SetLastLogOn { get; set; }
    }

    /// <summary>
    /// Search user response
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchUserResponse : Message
    {
        /// <summary>
        /// Gets or sets user dto collection
        /// </summary>
        public List<UserDto> UserDtoList { get; set; }
    }

    /// <summary>
    /// Search roles request
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class SearchRoleRequest : Message
    {
        /// <summary>
        /// Gets or sets a value indicating whether to fetch all roles
        /// </summary>
        public bool FetchAll { get; set; }
    }

    /// <summary>
    /// Search roles response
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchRoleResponse : Message
    {
        /// <summary>
        /// Gets or sets role dto collection
        /// </summary>
        public List<RoleDto> RoleDtoList { get; set; }
    }

    /// <summary>
    /// Search User Group
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class FullTextSearchUserGroupRequest : FullTextSearchRequest
    {
    }

    /// <summary>
    /// Search User
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class FullTextSearchUserRequest : FullTextSearchRequest
    {
    }

    /// <summary>
    /// UpdateUserSettings Request.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    public class UpdateUserSettingsRequest : Message
    {
        /// <summary>
        /// Gets or sets the user settings dto object to update.
        /// </summary>
        public UserSettingsDto UserSettingsDto { get; set; }
    }
    #endregion
}
