// Settings of the object model (304) that the first commit reads and declares nowhere, each under its name in
// capitals (see Config.S): the file viewer's scaling, and the engine's file paths, which are stored relative to the
// document root (DOCROOT).
using System;
using System.Drawing.Drawing2D;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>How scans are scaled for the file viewer: an InterpolationMode by name or number; Default when unset.</summary>
		public InterpolationMode FileviewerInterpolationMode
		{
			get
			{
				InterpolationMode mode;
				return Enum.TryParse(S("FILEVIEWERINTERPOLATIONMODE"), true, out mode) && Enum.IsDefined(typeof(InterpolationMode), mode) && mode != InterpolationMode.Invalid
					? mode : InterpolationMode.Default;
			}
		}

		/// <summary>A path as the engine stores it (relative to the document root) made full; true when the full path lies
		/// inside one of the engine's folders (DOCROOT, DOTROOT, SCANROOT, TEMPPATH); an empty path stays empty (true), as its
		/// callers test its length afterwards.</summary>
		public bool ToFullDornenoPath(ref string sPath, bool bUnused)
		{
			return ToFullDornenoPath(ref sPath);
		}

		public bool ToFullDornenoPath(ref string sPath)
		{
			if (String.IsNullOrEmpty(sPath))
				return true;
			if (!System.IO.Path.IsPathRooted(sPath.Replace('\\', '/')) || sPath.StartsWith("\\") && !sPath.StartsWith("\\\\"))
			{
				if (!IsAllowedSubPath(sPath.TrimStart('\\', '/')))
					return false;
				sPath = DornenoGlobal.AssemblePath(DocRoot, sPath.TrimStart('\\', '/'));
			}
			string sFull = System.IO.Path.GetFullPath(sPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
			foreach (string sRoot in new[] { DocRoot, DotRoot, ScanRoot, TempPath })
			{
				if (String.IsNullOrEmpty(sRoot))
					continue;
				string sRootFull = System.IO.Path.GetFullPath(sRoot.Replace('\\', System.IO.Path.DirectorySeparatorChar)).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
				if (sFull.StartsWith(sRootFull, StringComparison.OrdinalIgnoreCase) || sFull + System.IO.Path.DirectorySeparatorChar == sRootFull)
					return true;
			}
			return false;
		}

		public bool ToShortDornenoPath(ref string sPath)
		{
			return ToShortDornenoPath(ref sPath, false);
		}

		/// <summary>A full path inside the document root made as the engine stores it (relative to that root, from a
		/// backslash); true when it lies inside one of the engine's folders (see ToFullDornenoPath).</summary>
		public bool ToShortDornenoPath(ref string sPath, bool bUnused)
		{
			string sFull = sPath;
			if (!ToFullDornenoPath(ref sFull))
				return false;
			if (!String.IsNullOrEmpty(DocRoot))
			{
				string sRootFull = System.IO.Path.GetFullPath(DocRoot.Replace('\\', System.IO.Path.DirectorySeparatorChar)).TrimEnd(System.IO.Path.DirectorySeparatorChar);
				string sFullPath = System.IO.Path.GetFullPath(sFull.Replace('\\', System.IO.Path.DirectorySeparatorChar));
				if (sFullPath.StartsWith(sRootFull + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
					sPath = "\\" + sFullPath.Substring(sRootFull.Length + 1).Replace(System.IO.Path.DirectorySeparatorChar, '\\');
			}
			return true;
		}
	}
}
