/*
 * Fills an InjectedContentCrs action argument from the Content-Crs request header. The header text
 * is turned into a ContentCrs value by EnumHelper.Deserialize, which tries the enum member name
 * first and then any EnumMember value.
 */
using Dorneno.Zgw.Zrc.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ModelBinding;

namespace Dorneno.Zgw.Zrc.Headers
{
    [ModelBinder(typeof(InjectedContentCrsModelBinder))]
    public class InjectedContentCrs
    {
        public ContentCrs contentCrs;
    }

    public class InjectedContentCrsModelBinder : IModelBinder
    {

        public bool BindModel(HttpActionContext actionContext, ModelBindingContext bindingContext)
        {
            // Any other model type is refused with false so this binder leaves it to other
            // binding.
            if (bindingContext.ModelType != typeof(InjectedContentCrs))
            {
                return false;
            }
            var headers = actionContext.Request.Headers;
            IEnumerable<string> crss;
            var contentCrs = string.Empty;
            if (headers.TryGetValues("Content-Crs", out crss))
            {
                contentCrs = crss.First();
            }
            // An absent header means the empty string is deserialized. If no ContentCrs value
            // matches, bindingContext.Model stays unset, yet the method still reports true.
            var contentCrsValue = EnumHelper.Deserialize<ContentCrs>(contentCrs);
            if (contentCrsValue != null)
            {
                bindingContext.Model = new InjectedContentCrs
                {
                    contentCrs = contentCrsValue.Value
                };
            }
            return true;
        }
    }
}
