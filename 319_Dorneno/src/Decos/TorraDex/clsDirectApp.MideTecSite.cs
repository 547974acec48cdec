// The MideTec site's (011) server web service asks for list items without an outside filter: at most MAX_RECORDS rows.
using System.Data;

namespace Decos.TorraDex
{
    public partial class clsDirectApp
    {
        public DataSet GetListItems(string sFields, string sFilter, string sProcessName, bool bIsSaveForm)
        {
            return GetListItems(sFields, sFilter, sProcessName, bIsSaveForm, string.Empty, MAX_RECORDS, null);
        }
    }
}
