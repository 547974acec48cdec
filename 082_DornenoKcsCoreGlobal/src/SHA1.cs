/*
 * Hashes a string with SHA-1 and returns the digest as lowercase hex, logging any failure and
 * returning an empty string instead.
 */
using System;
using System.Security.Cryptography;
using System.Text;

using log4net;

namespace Dorneno.Kcs.Core.Global
{
	internal class SHA1
	{
		#region Constructor
		private SHA1()
		{ }
		#endregion Constructor

		#region Static Methods
		public static string HashCode(string str)
		{
			string hashCode = "";

			try
			{
				using (System.Security.Cryptography.SHA1 algorithm = System.Security.Cryptography.SHA1.Create())
				{
					// ASCII encoding turns every non-ASCII character into '?', so such characters
					// all hash alike.
					byte[] asciiBytes = new ASCIIEncoding().GetBytes(str);
					byte[] hashedBytes = algorithm.ComputeHash(asciiBytes);
					// BitConverter gives "A1-B2-..."; lowering and removing the dashes leaves 40
					// hex characters for the 20-byte digest.
					hashCode = BitConverter.ToString(hashedBytes).ToLowerInvariant().Replace("-", "");
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}

			return hashCode;
		}
		#endregion Static Methods

		#region Static Fields
		private static ILog logger = LogManager.GetLogger(typeof(SHA1));
		#endregion Static Fields
	}
}
