// One engine setting as the config endpoints answer it (ConfigService), declared nowhere in the first commit.
namespace SydaFen.RestApi.Model
{
	public class Config
	{
		public string Key { get; set; }

		public object Value { get; set; }
	}
}
