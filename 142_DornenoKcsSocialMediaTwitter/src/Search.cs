/*
 * Maps the JSON of a Twitter search response onto typed objects through Newtonsoft.Json
 * attributes. A Search holds the list of returned statuses and the search metadata, and the User
 * and Url types carry the per-user and per-link fields found inside that response. Each property
 * binds to the JSON key named in its attribute. Properties without an attribute bind by their own
 * name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
	/// <summary>
	/// Root object of a search response: Results receives the "statuses" array, and search_metadata
	/// binds by its own name because it has no attribute.
	/// </summary>
	public class Search
	{
		[JsonProperty("statuses")]
		public List<Status> Results { get; set; }
		public SearchMetadata search_metadata { get; set; }
	}
	/// <summary>
	/// One link entry: the short "url", the full "expanded_url" and the shortened "display_url"
	/// text are kept as separate strings.
	/// </summary>
	public class Url
	{
		[JsonProperty("url")]
		public string UrlValue { get; set; }
		[JsonProperty("expanded_url")]
		public string ExpandedUrl { get; set; }
		[JsonProperty("display_url")]
		public string DisplayUrl { get; set; }
		/// <summary>
		/// Holds the JSON "indices" array exactly as sent; nothing here checks how many values it
		/// has.
		/// </summary>
		[JsonProperty("indices")]
		public List<int> Indices { get; set; }
	}
	/// <summary>
	/// Profile of the account behind a status, flattened from the "user" object with one property
	/// per JSON key.
	/// </summary>
	public class User
	{
		[JsonProperty("id")]
		public long Id { get; set; }

		/// <summary>
		/// The same identifier as Id, kept in the string form the JSON sends in "id_str".
		/// </summary>
		[JsonProperty("id_str")]
		public string IdStr { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("screen_name")]
		public string ScreenName { get; set; }

		[JsonProperty("location")]
		public string Location { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("url")]
		public string Url { get; set; }

		/// <summary>
		/// Nested entity data for the profile; the only part mapped is the description (see
		/// UserEntities).
		/// </summary>
		[JsonProperty("entities")]
		public UserEntities Entities { get; set; }

		[JsonProperty("protected")]
		public bool Protected { get; set; }

		[JsonProperty("followers_count")]
		public int FollowersCount { get; set; }

		[JsonProperty("friends_count")]
		public int FriendsCount { get; set; }

		[JsonProperty("listed_count")]
		public int ListedCount { get; set; }

		[JsonProperty("created_at")]
		public string CreatedAt { get; set; }

		[JsonProperty("favourites_count")]
		public int FavouritesCount { get; set; }

		/// <summary>
		/// Typed as string rather than a number, so a JSON null stays null and a numeric value is
		/// taken as text.
		/// </summary>
		[JsonProperty("utc_offset")]
		public string UtcOffset { get; set; }

		[JsonProperty("time_zone")]
		public string TimeZone { get; set; }

		[JsonProperty("geo_enabled")]
		public bool GeoEnabled { get; set; }

		[JsonProperty("verified")]
		public bool Verified { get; set; }

		[JsonProperty("statuses_count")]
		public int StatusesCount { get; set; }

		[JsonProperty("lang")]
		public string Lang { get; set; }

		[JsonProperty("contributors_enabled")]
		public bool ContributorsEnabled { get; set; }

		[JsonProperty("is_translator")]
		public bool IsTranslator { get; set; }

		[JsonProperty("profile_background_color")]
		public string ProfileBackgroundColor { get; set; }

		[JsonProperty("profile_background_image_url")]
		public string ProfileBackgroundImageUrl { get; set; }

		[JsonProperty("profile_background_image_url_https")]
		public string ProfileBackgroundImageUrlHttps { get; set; }

		[JsonProperty("profile_background_tile")]
		public bool ProfileBackgroundTile { get; set; }

		[JsonProperty("profile_image_url")]
		public string ProfileImageUrl { get; set; }

		[JsonProperty("profile_image_url_https")]
		public string ProfileImageUrlHttps { get; set; }

		[JsonProperty("profile_link_color")]
		public string ProfileLinkColor { get; set; }

		[JsonProperty("profile_sidebar_border_color")]
		public string ProfileSidebarBorderColor { get; set; }

		[JsonProperty("profile_sidebar_fill_color")]
		public string ProfileSidebarFillColor { get; set; }

		[JsonProperty("profile_text_color")]
		public string ProfileTextColor { get; set; }

		[JsonProperty("profile_use_background_image")]
		public bool ProfileUseBackgroundImage { get; set; }

		[JsonProperty("default_profile")]
		public bool DefaultProfile { get; set; }

		[JsonProperty("default_profile_image")]
		public bool DefaultProfileImage { get; set; }

		/// <summary>
		/// These three are strings rather than bools, so a JSON null stays null instead of being
		/// forced into true or false.
		/// </summary>
		[JsonProperty("following")]
		public string Following { get; set; }

		[JsonProperty("follow_request_sent")]
		public string FollowRequestSent { get; set; }

		[JsonProperty("notifications")]
		public string Notifications { get; set; }
	}


	/// <summary>
	/// Wraps the "description" entity of a user profile in its own type.
	/// </summary>
	public class UserEntities
	{
		[JsonProperty("description")]
		public Description Description { get; set; }
	}
}
