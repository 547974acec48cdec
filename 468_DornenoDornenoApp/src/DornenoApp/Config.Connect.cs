// The settings of Connect (the VelviVia services 209, 251 and the worker 515), each the key of its name
// in capitals (see Config.S).
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool ConnectEnableSha256Certificate { get { return B("CONNECTENABLESHA256CERTIFICATE"); } }
		public bool ValidationsEnabled { get { return B("VALIDATIONSENABLED"); } }
	}
}
