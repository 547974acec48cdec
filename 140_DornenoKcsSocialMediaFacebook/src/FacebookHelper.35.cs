using System;
using System.Collections.Generic;
using System.IO;
using log4net;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;
using Facebook;
using System.Linq;
using System.Threading;

namespace Dorneno.Kcs.SocialMedia.Facebook
{
	internal partial class FacebookHelper : IDisposable
	{
		#region Internal Methods

		internal FacebookDto PostMessageToFacebook(SocialMediaMessageDto socialMediaMessageDto)
		{
			const int MaxCount = 3;
			const int WaitTimeInMiliSec = 1000;
			string facebookPostId = null;
			string mediaFilePath = string.Empty;
			dynamic body = new System.Dynamic.ExpandoObject();
			body.message = socialMediaMessageDto.Message;

			if (socialMediaMessageDto.MediaList != null && Convert.ToInt32(socialMediaMessageDto.MediaList.Count) > 0)
			{
				// This rewrites the caller's first media entry in place to a full path under the
				// application temp folder, so the DTO no longer holds the bare file name
				// afterwards.
				socialMediaMessageDto.MediaList[0] = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), socialMediaMessageDto.MediaList[0]);
				mediaFilePath = Convert.ToString(socialMediaMessageDto.MediaList[0]);
			}
			// The one-second wait happens only after an exception.
			for (int retryCount = 1; retryCount <= MaxCount; retryCount++)
			{
				try
				{
					dynamic response;
					if (!string.IsNullOrEmpty(mediaFilePath))
					{
						FacebookMediaStream facebookMediaStream = new FacebookMediaStream() { ContentType = "image/jpeg", FileName = Path.GetFileName(mediaFilePath) };
						using (var fbStream = facebookMediaStream.SetValue(File.OpenRead(mediaFilePath)))
						{
							response = SingletonFacebookClient.Post("me/photos", new { message = socialMediaMessageDto.Message, source = fbStream });
							if (response != null && !string.IsNullOrEmpty(Convert.ToString(response["post_id"])))
							{
								facebookPostId = Convert.ToString(response["post_id"]);
								break;
							}
							// A photo response without a post_id goes straight to the next attempt
							// with no wait, and the feed post below is never tried for it.
							continue;
						}
					}
					// Only reached when there is no media file, because the photo branch always
					// breaks or continues.
					response = SingletonFacebookClient.Post($"/{_facebookSetting.PageId}/feed", body);
					if (response != null && !string.IsNullOrEmpty(Convert.ToString(response["id"])))
					{
						facebookPostId = Convert.ToString(response["id"]);
						break;
					}
				}
				catch (Exception exception)
				{
					// Only the final failure is logged as an error; earlier ones are logged at
					// debug level.
					if (retryCount == MaxCount)
					{
						_logger.Error(exception);
					}
					_logger.Debug("Request count for posting message to Facebook:" + retryCount);
					Thread.Sleep(WaitTimeInMiliSec);
				}
				finally
				{
					// The temp image is kept between attempts so a retry can reopen it, and
					// deleted only after success or on the last attempt.
					if ((facebookPostId != null || retryCount == MaxCount) && !string.IsNullOrEmpty(mediaFilePath) && File.Exists(mediaFilePath))
					{
						File.Delete(mediaFilePath);
					}
				}
			}
			var result = GetFacebookPost(facebookPostId);
			var facebookDto = new FacebookDto();
			// If no post is read back, an empty FacebookDto is returned.
			if (result != null)
			{
				facebookDto.User = new SocialMediaUserDto();
				//message
				facebookDto.MessageHandling = new SocialMediaContactDto();
				facebookDto.MessageHandling.MessageId = ToFormattedId(Convert.ToString(result.id));
				// The new post is top level, so its parent id is its own id.
				facebookDto.MessageHandling.MessageParentId = ToFormattedId(Convert.ToString(result.id));
				facebookDto.MessageHandling.Type = SocialMediaType.Facebook;
				facebookDto.MessageHandling.UserId = result.from.id;
				facebookDto.MessageHandling.UserName = result.from.name;
				facebookDto.MessageHandling.IsPrivate = false;
				facebookDto.MessageHandling.CurrentStatus = SocialMediaStatus.Open;
				facebookDto.MessageHandling.StartDate = result.created_time;
				//Conversation
				facebookDto.Message = new SocialMediaMessageDto();
				facebookDto.Message.Id = facebookDto.MessageHandling.MessageId;
				facebookDto.Message.Message = result.message;
				if (result["full_picture"] != null)
				{
					facebookDto.Message.MediaType = MessageMediaType.Hyperlink;
					facebookDto.Message.MediaList = new List<string>();
					facebookDto.Message.MediaList.Add(Convert.ToString(result.full_picture));
				}
				if (result.MediaType == null)
					facebookDto.Message.MediaType = MessageMediaType.Text;
				facebookDto.StringRepresentation = facebookDto.Message.Message;
				facebookDto.ObjectSource = GetType().Namespace;
				facebookDto.SourceName = _facebookSetting.SourceName;
				facebookDto.SourceId = _facebookSetting.SourceId;
				facebookDto.BackgroundColor = _facebookSetting.BackgroundColor;
			}
			return facebookDto;
		}
		#endregion
	}
}
