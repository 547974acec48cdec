// Where the signing service puts a signed file's audit log (011's SubmitSigningRequest sets it on every file of the
// request from the user's "separate audit file" choice), declared in no file: written from its caller.
namespace Dorneno.DornenoApp
{
	public enum AuditLogBehavior
	{
		/// <summary>The audit log is appended to the signed file.</summary>
		Append = 0,
		/// <summary>The audit log comes as a file of its own beside the signed file.</summary>
		SeparateFile = 1
	}
}
