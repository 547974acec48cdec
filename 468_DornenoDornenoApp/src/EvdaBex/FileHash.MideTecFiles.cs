// The hash of a file version kept in the database (011's DDC handler compares it with the stored one), computed as
// FileHash computes a file's: SHA256 of the version's default representation, upper-case hexadecimal.
using System.Security.Cryptography;
using System.Text;
using Dorneno.EldeTra.Interfaces;

namespace Dorneno.EvdaBex
{
	public partial class FileHash
	{
		public FileHash(IDbFileStorageFileVersion fileVersion)
			: this(null, fileVersion != null && fileVersion.DefaultFileRepresentation != null, false)
		{
			if (!m_bEnabled)
				return;
			using (var sha = SHA256.Create())
			using (var stream = fileVersion.DefaultFileRepresentation.DBinary.GetStream(IDBinaryAccess.Read, false))
			{
				var sb = new StringBuilder();
				foreach (byte b in sha.ComputeHash(stream))
					sb.Append(b.ToString("X2"));
				m_sHash = sb.ToString();
			}
		}
	}
}
