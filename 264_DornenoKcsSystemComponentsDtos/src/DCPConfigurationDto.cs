/*
 * Groups seven plain string settings, without the Schema or Serializable attributes the other
 * types here carry.
 */
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	public class DCPConfigurationDto
	{
		public string _ClientId { get; set; }
		public string _ClientSecret { get; set; }
		public string _Scope { get; set; }
		public string _TokenURL { get; set; }
		public string _APIURL { get; set; }
		public string _Model { get; set; }
		public string _APIPayload { get; set; }
	}
}
