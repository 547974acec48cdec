using System;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EldeTra.Interfaces;

namespace Dorneno.EldeTra
{
	/// <summary>
	/// Dit object levert constructors van de object, verkrijgbaar in deze library. Dat zijn de objecten, die voldoen aan de interfaces IDbFileStorageFileStorage en IFileRepresentation.
	/// Je geeft aan het object aan, welke constructor je wilt hebben, en je kunt de argumenten opgeven, waaraan ze deze initialiseert. 
	/// </summary>
	public class Factory : Dorneno.EvdaBex.IDornenoObjectFactory
	{
		/// <summary>
		/// Instantieert een object (constructor), waarvan je het type meegeeft met de waarden uit de CreateOptions-enumeratiecollectie.  De stringtyperepresentatie in de eerste string parameter
		/// van de oArgs parameter is bepalend voor het type opbject dat geConstructed wordt. Er moet consitentie zijn tussen de Types. 
		/// </summary>
        public object CreateObject(params object[] oArgs)
		{
			// Returns null for an unknown type, or when creation throws. The exception is only
			// traced.
			object oRet = null;

			try
			{
                string sType = string.Empty;
				// The first argument is the type name, and the rest is passed on. For example,
				// ("DFILE", cfg, conn, key) becomes GetObjectInstance("DFILE", [cfg, conn, key]).
				// A first argument that is not a string throws here and gives null.
				if ((oArgs != null) && (oArgs.Length > 0))
				{
                    sType = (string)oArgs[0];            // "DFILE", "SCAN", "CONFIG": het type van het te maken object.

                    // Verwijder het eerste argument (het type)
					object[] oNewArgs = new object[oArgs.Length - 1];

					// copy old arguments to new one
					Array.Copy((Array)oArgs, 1, (Array)oNewArgs, 0, (oArgs.Length - 1));

					oArgs = oNewArgs;
				} 

				// With no arguments the type is empty, so no case matches and null is returned.
				oRet = GetObjectInstance(sType, oArgs);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return oRet;
		}

		/// <summary>
		/// Wordt gebruikt om een type object te maken met het opgegeven aantal parameters.
		/// Override om andere objecten of parameters te maken.
		/// </summary>
		/// <param name="sType">Type van het te maken object ("DFile", "Scan" of "Config").</param>
		/// <param name="oInitArgs">Parameters bekend bij het object.</param>
		/// <returns>Het object.</returns>
		protected virtual object GetObjectInstance(string sType, object[] oInitArgs)
		{
			object oRet = null;

			try
			{
                // "IDbFileStorageDFile" becomes "DFile". The comparison below is case-insensitive
                // through ToUpper.
                if (sType.StartsWith("IDbFileStorage"))
                {
                    // Clean the strings supplied via the interfaces of this library, such as "IDbFileStorageDFile", to DFILE and additionally Config.
                    sType = sType.Replace("IDbFileStorage", "");
                }

				switch (sType.ToUpper())
				{
					case "DFILE":
						{
                            // Fewer than three arguments gives a parameterless object. Arguments
                            // after the third are ignored.
                            if (oInitArgs != null && oInitArgs.Length > 2)
                            {
                                oRet = new DFile((IDbFileStorageConfig)oInitArgs[0], (IDornenoDataConn)oInitArgs[1], (string)oInitArgs[2]);
                            }
							else
							{
								oRet = new DFile();
							}
						}
						break;

					case "SCAN":
						{
							if (oInitArgs != null && oInitArgs.Length > 2)
							{
								oRet = new Scan((IDbFileStorageConfig)oInitArgs[0], (IDornenoDataConn)oInitArgs[1], (string)oInitArgs[2]);
							}
							else
							{
								oRet = new Scan();
							}
						}
						break;
					case "CONFIG":
						{
							// Any arguments are ignored for CONFIG.
							oRet = new Config();
						}
						break;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return oRet;
		}
    }
}
