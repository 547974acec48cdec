// What Connect's services (209) ask of the application: when it was opened (an application kept for a system is opened
// again after 15 minutes) and whether a client address lies in an allowed range.
using System;
using System.Net;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private readonly DateTime m_dtCreationTime = DateTime.Now;

		/// <summary>When the application was opened.</summary>
		public DateTime CreationTime { get { return m_dtCreationTime; } }

		/// <summary>Whether the address lies in the mask: a list (separated by ',', ';' or spaces) of addresses with '*'
		/// for any part ("10.0.*.*"), ranges "from-to" and networks "address/bits". An empty mask allows every address.</summary>
		public bool CheckIPMask(string sIPMask, string sIPAddress)
		{
			if (string.IsNullOrWhiteSpace(sIPMask))
				return true;
			IPAddress ipAddress;
			if (!IPAddress.TryParse((sIPAddress ?? string.Empty).Trim(), out ipAddress))
				return false;
			if (ipAddress.IsIPv4MappedToIPv6)
				ipAddress = ipAddress.MapToIPv4();
			foreach (string sEntry in sIPMask.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (MaskEntryMatches(sEntry.Trim(), ipAddress))
					return true;
			}
			return false;
		}

		/// <summary>As CheckIPMask(sIPMask, sIPAddress), but an empty mask allows every address only with bEmptyMaskAllows.</summary>
		public bool CheckIPMask(string sIPMask, string sIPAddress, bool bEmptyMaskAllows)
		{
			if (string.IsNullOrWhiteSpace(sIPMask))
				return bEmptyMaskAllows;
			return CheckIPMask(sIPMask, sIPAddress);
		}

		private static bool MaskEntryMatches(string sEntry, IPAddress ipAddress)
		{
			IPAddress ipFrom, ipTo;
			if (sEntry.Contains("*"))
			{
				string[] saMask = sEntry.Split('.');
				string[] saAddress = ipAddress.ToString().Split('.');
				if (saMask.Length != saAddress.Length)
					return false;
				for (int i = 0; i < saMask.Length; i++)
				{
					if (saMask[i] != "*" && saMask[i] != saAddress[i])
						return false;
				}
				return true;
			}
			int iDash = sEntry.IndexOf('-');
			if (iDash > 0 && IPAddress.TryParse(sEntry.Substring(0, iDash), out ipFrom) && IPAddress.TryParse(sEntry.Substring(iDash + 1), out ipTo))
				return Compare(ipAddress, ipFrom) >= 0 && Compare(ipAddress, ipTo) <= 0;
			int iSlash = sEntry.IndexOf('/');
			int iBits;
			if (iSlash > 0 && IPAddress.TryParse(sEntry.Substring(0, iSlash), out ipFrom) && int.TryParse(sEntry.Substring(iSlash + 1), out iBits))
			{
				byte[] baNetwork = ipFrom.GetAddressBytes(), baAddress = ipAddress.GetAddressBytes();
				if (baNetwork.Length != baAddress.Length)
					return false;
				for (int i = 0; i < baNetwork.Length && iBits > 0; i++, iBits -= 8)
				{
					int iMask = iBits >= 8 ? 0xFF : (0xFF << (8 - iBits)) & 0xFF;
					if ((baNetwork[i] & iMask) != (baAddress[i] & iMask))
						return false;
				}
				return true;
			}
			return IPAddress.TryParse(sEntry, out ipFrom) && ipFrom.Equals(ipAddress);
		}

		private static int Compare(IPAddress ip1, IPAddress ip2)
		{
			byte[] ba1 = ip1.GetAddressBytes(), ba2 = ip2.GetAddressBytes();
			if (ba1.Length != ba2.Length)
				return ba1.Length.CompareTo(ba2.Length);
			for (int i = 0; i < ba1.Length; i++)
			{
				if (ba1[i] != ba2[i])
					return ba1[i].CompareTo(ba2[i]);
			}
			return 0;
		}
	}
}
