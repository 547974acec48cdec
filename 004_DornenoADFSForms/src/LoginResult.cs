namespace Dorneno.ADFS.Forms
{
	/// <summary>How the sign-in window ended (AdfsLoginForm.Result): still running, signed in, or failed.</summary>
	public enum LoginResult
	{
		Running,
		Success,
		Error
	}
}
