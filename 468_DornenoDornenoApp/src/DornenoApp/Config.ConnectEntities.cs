// The settings that Connect's entities (492) read, each the key of its name in capitals (see Config.S), and the
// scenarios of an entity's save or fetch that a setting may bypass.
using System;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	/// <summary>The parts of an entity's save or fetch that BYPASSCONNECTSCENARIOS may skip.</summary>
	public enum ConnectScenario
	{
		XmlData,
		Notes,
		GeoLocations,
		MemoFields,
		Barcode,
		GetFileSize,
		GetFileVersions,
		NeighbourhoodServices
	}

	public partial class Config
	{
		public string FolderLocationsBookKey { get { return S("FOLDERLOCATIONSBOOKKEY"); } }
		public string DefaultExternalExternalIdentifierType { get { return S("DEFAULTEXTERNALIDENTIFIERTYPE"); } }
		public bool ConnectSkipItemValidation { get { return B("CONNECTSKIPITEMVALIDATION"); } }
		public string ConnectMergeDescriptionField { get { return S("CONNECTMERGEDESCRIPTIONFIELD"); } }
		public bool AllowExternalSubscriptions { get { return B("ALLOWEXTERNALSUBSCRIPTIONS"); } }
		public bool DisableEntityMappingCache { get { return B("DISABLEENTITYMAPPINGCACHE"); } }
		/// <summary>Connect's services publish their metadata and its events are received (CONNECTENABLED).</summary>
		public bool ConnectEnabled { get { return B("CONNECTENABLED"); } }
		/// <summary>The item event forwarder takes the events of the priority applications first.</summary>
		public bool PriorityItemEventProcessing { get { return B("PRIORITYITEMEVENTPROCESSING"); } }
		/// <summary>The applications whose events come first (a list; CONNECT... when empty).</summary>
		public string PriorityItemEventApplicationKeys { get { return S("PRIORITYITEMEVENTAPPLICATIONKEYS"); } }
		/// <summary>The most item events forwarded in one round; 0: no limit.</summary>
		public int MaxConnectEventsForwardedAtOnce { get { return S("MAXCONNECTEVENTSFORWARDEDATONCE").ConvertNullToInt32(); } }
		/// <summary>The item event forwarder reads the events with a data reader on a connection of its own.</summary>
		public bool UseDataReaderInItemEventProcessor { get { return B("USEDATAREADERINITEMEVENTPROCESSOR"); } }
		/// <summary>The seconds the item event forwarder waits between rounds (EVENTFORWARDINGINTERVAL; 5 when not set).</summary>
		public int EventForwardingInterval { get { int i = S("EVENTFORWARDINGINTERVAL").ConvertNullToInt32(); return i > 0 ? i : 5; } }
		/// <summary>Item events that carry no change (DONOTPROCESSEMPTYCHAINUPDATE) are not forwarded.</summary>
		public bool ConnectNoEmptyItemEvents { get { return B("CONNECTNOEMPTYITEMEVENTS"); } }
		/// <summary>How often a subscriber's call is tried again after it failed; 0: not again.</summary>
		public int ConnectEventMaxRetryCount { get { return S("CONNECTEVENTMAXRETRYCOUNT").ConvertNullToInt32(); } }
		/// <summary>The milliseconds waited before a failed call is tried again.</summary>
		public int ConnectDelayForEventRetryMilliseconds { get { return S("CONNECTDELAYFOREVENTRETRYMILLISECONDS").ConvertNullToInt32(); } }
		/// <summary>The item types (a pipe list) whose last unlink is forwarded as a FINALUNLINK event.</summary>
		public string ItemTypesForFinalUnlinkEvent { get { return S("ITEMTYPESFORFINALUNLINKEVENT"); } }
		/// <summary>The most entities a Connect call returns; 0: no limit.</summary>
		public int ConnectMaxEntitiesToReturn { get { return S("CONNECTMAXENTITIESTORETURN").ConvertNullToInt32(); } }
		/// <summary>The characters typed before a lookup field lists its values (3 when not set).</summary>
		public int LookupLength { get { int i = S("LOOKUPLENGTH").ConvertNullToInt32(); return i > 0 ? i : 3; } }

		/// <summary>The folder of Connect's temporary files (CONNECTTEMPPATH, else TEMPPATH, else the system's).</summary>
		public string ConnectTempPath
		{
			get
			{
				string s = S("CONNECTTEMPPATH");
				if (s.Length == 0)
					s = TempPath;
				return s.Length == 0 ? System.IO.Path.GetTempPath() : s;
			}
		}

		/// <summary>Whether Connect traces each step (the program's setting ConnectProfiling).</summary>
		public static bool IsConnectProfilingEnabled
		{
			get { return System.Configuration.ConfigurationManager.AppSettings["ConnectProfiling"].ConvertNullToBool(); }
		}

		/// <summary>Whether BYPASSCONNECTSCENARIOS names the scenario: entries separated by ';', each the scenario's name,
		/// optionally followed by ':' and the system code and ':' and the entity definition key it is limited to.</summary>
		public bool BypassConnectScenario(ConnectScenario eScenario, string sEntityDefinitionKey, string sSystemCode, bool bMultipleEntitiesInvolved)
		{
			foreach (string sEntry in S("BYPASSCONNECTSCENARIOS").Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
			{
				string[] asPart = sEntry.Split(':');
				if (!String.Equals(asPart[0].Trim(), eScenario.ToString(), StringComparison.OrdinalIgnoreCase))
					continue;
				if (asPart.Length > 1 && asPart[1].Trim().Length > 0 && !String.Equals(asPart[1].Trim(), sSystemCode ?? String.Empty, StringComparison.OrdinalIgnoreCase))
					continue;
				if (asPart.Length > 2 && asPart[2].Trim().Length > 0 && !String.Equals(asPart[2].Trim(), sEntityDefinitionKey ?? String.Empty, StringComparison.OrdinalIgnoreCase))
					continue;
				return true;
			}
			return false;
		}
	}
}
