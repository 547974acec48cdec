// The ZGW organisation-to-entity mappings that the ZRC services (217) and the configuration editor (395) use and the first
// commit declares nowhere: per organisational unit (OUName, the case's SALUTATION), the Connect entity definitions of its
// known citizens and companies. They are kept in GLOBAL_VAR like the editor's other watchers: ZGWOUENTITYMAPPINGS holds
// the mappings' ids (a pipe list), ZGWOUENTITYMAPPING_<id>_<PROPERTY> each value.
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.DornenoApp.ConfigZgwOUEntityMapping;

namespace Dorneno.DornenoApp.ConfigZgwOUEntityMapping
{
	public class ZgwOUEntityMapping
	{
		internal const string LISTVAR = "ZGWOUENTITYMAPPINGS";
		private readonly App m_App;

		/// <summary>A new mapping, added to the application's list.</summary>
		public ZgwOUEntityMapping(App app) : this(app, System.Guid.NewGuid().ToString())
		{
			List<string> ids = ReadIds(app);
			ids.Add(Guid);
			app.Config.SetGlobalVar(LISTVAR, string.Join("|", ids));
		}

		/// <summary>The mapping of that id.</summary>
		public ZgwOUEntityMapping(App app, string sId)
		{
			m_App = app;
			Guid = sId;
		}

		public string Guid { get; private set; }
		public string OUName { get { return Get("OUNAME"); } set { Set("OUNAME", value); } }
		public string KnownCitizenED { get { return Get("KNOWNCITIZENED"); } set { Set("KNOWNCITIZENED", value); } }
		public string KnownCompanyED { get { return Get("KNOWNCOMPANYED"); } set { Set("KNOWNCOMPANYED", value); } }

		/// <summary>Removes the mapping's values and takes it off the list.</summary>
		public void Delete()
		{
			foreach (string s in new[] { "OUNAME", "KNOWNCITIZENED", "KNOWNCOMPANYED" })
				m_App.Config.SetGlobalVar(VarName(s), string.Empty);
			m_App.Config.SetGlobalVar(LISTVAR, string.Join("|", ReadIds(m_App).Where(id => id != Guid)));
		}

		internal static List<string> ReadIds(App app)
		{
			return app.Config.GetGlobalVar(LISTVAR).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		private string VarName(string sProperty)
		{
			return "ZGWOUENTITYMAPPING_" + Guid + "_" + sProperty;
		}

		private string Get(string sProperty)
		{
			return m_App.Config.GetGlobalVar(VarName(sProperty));
		}

		private void Set(string sProperty, string sValue)
		{
			m_App.Config.SetGlobalVar(VarName(sProperty), sValue ?? string.Empty);
		}
	}

	public class ZgwOUEntityMappingCollection : List<ZgwOUEntityMapping>
	{
		/// <summary>The mapping of that organisational unit; else the one without a unit (the default); else null.</summary>
		public ZgwOUEntityMapping GetByOUName(string sOUName)
		{
			return this.FirstOrDefault(m => string.Compare(m.OUName, sOUName ?? string.Empty, true) == 0)
				?? this.FirstOrDefault(m => string.IsNullOrEmpty(m.OUName));
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		private ZgwOUEntityMappingCollection m_ZgwOUEntityMappings;

		/// <summary>The ZGW organisation-to-entity mappings, read once until ResetZgwOUEntityMappingCollection.</summary>
		public ZgwOUEntityMappingCollection ZgwOUEntityMappings
		{
			get
			{
				if (m_ZgwOUEntityMappings == null)
				{
					var mappings = new ZgwOUEntityMappingCollection();
					mappings.AddRange(ZgwOUEntityMapping.ReadIds(m_App).Select(id => new ZgwOUEntityMapping(m_App, id)));
					m_ZgwOUEntityMappings = mappings;
				}
				return m_ZgwOUEntityMappings;
			}
		}

		public void ResetZgwOUEntityMappingCollection()
		{
			m_ZgwOUEntityMappings = null;
		}
	}
}
