/*
 * Fills an InjectedAcceptCrs action argument from the Accept-Crs request header. The header text
 * is mapped to the AcceptCrs enum through EnumHelper.Deserialize, by enum member name or by
 * EnumMember value.
 */
using Dorneno.Zgw.Zrc.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ModelBinding;

namespace Dorneno.Zgw.Zrc.Headers
{
    [ModelBinder(typeof(InjectedAcceptCrsModelBinder))]
    public class InjectedAcceptCrs
    {
        public AcceptCrs acceptCrs;
    }

    public class InjectedAcceptCrsModelBinder : IModelBinder
    {

        public bool BindModel(HttpActionContext actionContext, ModelBindingContext bindingContext)
        {
            // Only this one model type is handled; returning false tells Web API this binder did
            // not bind the model.
            if (bindingContext.ModelType != typeof(InjectedAcceptCrs))
            {
                return false;
            }
            var headers = actionContext.Request.Headers;
            IEnumerable<string> crss;
            var acceptCrs = string.Empty;
            if (headers.TryGetValues("Accept-Crs", out crss))
            {
                acceptCrs = crss.First();
            }
            // Without the header, the empty string is deserialized. When no enum value matches, no
            // model is set but true is still returned.
            var acceptCrsValue = EnumHelper.Deserialize<AcceptCrs>(acceptCrs);
            if (acceptCrsValue != null)
            {
                bindingContext.Model = new InjectedAcceptCrs
                {
                    acceptCrs = acceptCrsValue.Value
                };
            }
            return true;
        }
    }
}
