using System.Runtime.InteropServices;

namespace Dorneno.Kcs.PrerequisiteCheck
{

	/// <summary>
	/// User manager
	/// </summary>
	public class UserManager
	{

		/// <summary>
		/// Pinvoke method for logon user
		/// </summary>
		[DllImport("advapi32.dll", SetLastError = true)]
		public static extern bool LogonUser
		(
			string pszUsername, 
			string pszDomain, 
			string pszPassword,
			int dwLogonType, 
			int dwLogonProvider, 
			ref System.IntPtr phToken
		);


		/// <summary>
		/// Pinvoke Method for CloseHandle
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public extern static bool CloseHandle(System.IntPtr handle);


		/// <summary>
		/// Check the user and the password
		/// </summary>
		public static bool CheckLogin(string username, string password)
		{
			// Returns whether Windows accepts the credentials; the token is closed right after.
			System.IntPtr phToken = new System.IntPtr(0);
			phToken = System.IntPtr.Zero;
			
			string domain = System.Environment.MachineName;
			if (username.Contains("@"))
			{
				string[] str = username.Split(new char[] { '@' });
				domain = str[1];
				username = str[0];
			}
			else if (username.Contains("\\"))
			{
				string[] str = username.Split(new char[] { '\\' });
				domain = str[0];
				username = str[1];
			}
			//check the account name
			bool valid = LogonUser(username, domain, password, 2, 0, ref phToken);

			// On failure phToken stays zero and CloseHandle fails harmlessly; its return value is
			// ignored.
			CloseHandle(phToken);
			
			return valid;
		}

	}
}
