/*
 * Checks a Windows user name and password by trying a logon through the Win32 LogonUser API and
 * then closing the token it returns, so only the success flag leaves the method.
 */
using System;
using System.Runtime.InteropServices;
using System.DirectoryServices;

namespace Dorneno.Kcs.Setup.Installer.Classes
{
	public class UserManager
	{
		/// <summary>
		/// SetLastError lets a caller read the Win32 error of a failed logon through
		/// Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint="LogonUser", SetLastError=true)]
		public static extern bool LogonUser(string pszUsername,string pszDomain,string pszPassword, int dwLogonType, int dwLogonProvider,ref IntPtr phToken);
		[DllImport("kernel32", CharSet = CharSet.Auto)]
		public extern static bool CloseHandle(IntPtr handle);
		/// <summary>
		/// Checks if user exists in Windows
		/// </summary>
		/// <param name="username">Username or UserName@Domain</param>
		/// <param name="password">User password</param>
		/// <returns></returns>
		public static bool CheckLogin(string username, string password)
		{
			IntPtr tokenHandle = new IntPtr(0);
			tokenHandle = IntPtr.Zero;

			// A bare name is checked against accounts on the local machine.
			string domain = System.Environment.MachineName;
			// "bob@corp" gives user "bob" and domain "corp", and "corp\bob" gives the same split;
			// only the first two parts are used, so text after a second separator is dropped.
			if (username.Contains("@"))
			{
				string[] splitLogin = username.Split(new Char[] {'@'});
				domain = splitLogin[1];
				username = splitLogin[0];
			}				
			else if (username.Contains("\\"))
			{
				string[] splitLogin = username.Split(new Char[] {'\\'});
				domain = splitLogin[0];
				username = splitLogin[1];
			}				

			bool returnValue = LogonUser(username, domain, password, 
				2, 0, ref tokenHandle);
			// The token is never kept.
			CloseHandle(tokenHandle);
			return returnValue;
		}
	}
}
