/*
 * Defines the ADMINDATA item type as a thin OGaltaNia subclass. The constructors pass key and App
 * to the base, and the profile key is fixed to ADMINDATADEF.
 */
using global::Dorneno.DornenoApp;
using global::Dorneno.EvdaBex;
using global::Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Summary description for OGaltaNiaAdminData.
    /// </summary>
    public class OGaltaNiaAdminData : OGaltaNia, IGaltaNiaAdminData
    {
        public OGaltaNiaAdminData()
        {
        }

        public OGaltaNiaAdminData(string sItemKey)
            : this(sItemKey, null)
        {
        }

        public OGaltaNiaAdminData(string sItemKey, App app)
            : base(sItemKey, app)
        {
        }

        public virtual string ItemType
        {
            set
            {
                // The value is stored on the base, yet the getter below always returns ADMINDATA.
                base.ItemType = value;
            }
            get
            {
                return "ADMINDATA";
            }
        }

        public virtual string ItemProfileKey
        {
            get
            {
                return "ADMINDATADEF";
            }
        }
    }
}
