using System;
using Dorneno.Kcs.Core.Messages;
using System.Security.Permissions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Messages
{
	/// <summary>
	/// Update profile.
	/// </summary>
	[Serializable]
	[SchemaAttribute(ClassType.Response)]
	public class UpdateProfileRequest : Message
	{
		/// <summary>
		/// Constructor for UpdateProfileRequest class
		/// </summary>
		public UpdateProfileRequest()
        {
        }

		/// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="currentPassword">current password of user</param>
        /// <param name="newPassword">new password</param>
		/// <param name="loggedInUserId">UserId of logged in user</param>
        public UpdateProfileRequest(string currentPassword, string newPassword, string loggedInUserId)
        {
			// Both passwords travel in plain properties of this message, so the message itself
			// carries sensitive content.
			this.CurrentPassword = currentPassword;
			// Password that replaces the current one; a refusal comes back as a ProfileResult
			// value such as PasswordPolicyError.
			this.NewPassword = newPassword;
            // Identifies whose password is changed; the two passwords alone do not name the user.
            this.LoggedInUserId = loggedInUserId;
        }

		/// <summary>
		/// This is a required property that represents the current password of a user
		/// </summary>
		public string CurrentPassword { get; set; }

        /// <summary>
        /// This is a required property that represents the new password that a user wants to set
        /// </summary>
        public string NewPassword { get; set; }

        /// <summary>
        /// This is a required property that represents the logged user
        /// </summary>
        public string LoggedInUserId { get; set; }
    }

	/// <summary>
	/// Update profile response.
	/// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.Response)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class UpdateProfileResponse : Message
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public UpdateProfileResponse()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="proResult">ProfileResult object that represents the result of profile update</param>
        public UpdateProfileResponse(ProfileResult proResult)
		{
			// Only the result is returned; no user data comes back with a profile update.
			this.Result = proResult;
        }

		/// <summary>
		/// Gets or sets the profile Result.
		/// </summary>
		public ProfileResult Result { get; set; }
	}
}
