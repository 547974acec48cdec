using System;
using Dorneno.Kcs.Core.Messages;
using System.Security.Permissions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Messages
{
    /// <summary>
    /// Create Update User Info request.
    /// </summary>
    [SchemaAttribute(ClassType.Response)]
    [Serializable]
    public class CreateUpdateUserInfoRequest : Message
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CreateUpdateUserInfoRequest()
        {
        }

        /// <summary> 
        /// Constructor. 
        /// </summary>
        /// <param name="userInfoDto">UserInfoDto object.</param>
        public CreateUpdateUserInfoRequest(UserInfoDto userInfoDto)
        {
            // A single request serves both create and update of user info; the dto content decides
            // which happens.
            this.UserInfoDto = userInfoDto;
        }
  
        /// <summary> 
        /// Gets or sets the Userinfo.
        /// </summary>
        public UserInfoDto UserInfoDto { get; set; }
    }

    /// <summary>
    /// CreateUpdateUserInfoResponse response.
    /// </summary>
    [SchemaAttribute(ClassType.Response)]
    [Serializable]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class CreateUpdateUserInfoResponse : ActionResponse
    {
         /// <summary>
        /// Constructor.
        /// </summary>
        public CreateUpdateUserInfoResponse()
        {
        }

        /// <summary> 
        /// Constructor. 
        /// </summary>
        /// <param name="userInfoDto">UserInfoDto object.</param>
        public CreateUpdateUserInfoResponse(UserInfoDto userInfoDto)
        {
            // Returns the stored user info so the caller sees the values as saved, for example a
            // newly assigned key.
            this.UserInfoDto = userInfoDto;
        }

        /// <summary> 
        /// Gets or sets the Userinfo.
        /// </summary>
        public UserInfoDto UserInfoDto { get; set; }
    }
}
