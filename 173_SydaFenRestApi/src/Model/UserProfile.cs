// A user profile as the user profile endpoints answer it (UserProfileService), declared nowhere in the first commit.
namespace SydaFen.RestApi.Model
{
	public class UserProfile : BaseHateoasObject
	{
		public string Key { get; set; }

		public string Name { get; set; }
	}
}
