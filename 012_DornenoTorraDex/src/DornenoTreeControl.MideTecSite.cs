// The MideTec site's (011) tree calls: the user is named by his user name (Common.DornenoUser, the web user).
using System;
using System.Collections.Generic;
using System.Web;

namespace Dorneno.TorraDex
{
    public partial class DornenoTreeControl
    {
        /// <summary>The web user whose books the page shows (its pages set Common.DornenoUser).</summary>
        public string UserName { get; set; }

        /// <summary>Drops the cached sub-books of this book of the user so named (the current user when none), so that the tree reads them again.</summary>
        public void DornenoCacheReset(string sBookKey, string sUserName)
        {
            DornenoCacheReset(sBookKey, string.IsNullOrEmpty(sUserName) ? null : new Dorneno.EvdaBex.DornenoUser(DornenoApp, sUserName));
        }
    }
}
