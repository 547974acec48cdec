using System;
using System.Security.Principal;
using System.Web.Security;

using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using WelteRia;

public partial class XmlSchema : DornenoBasePage
{
   protected override void OnPreInit(EventArgs e)
   {
      base.OnPreInit(e);
   }

   protected void Page_Init(object sender, EventArgs e)
   {
   }

   protected void Page_Load(object sender, EventArgs e)
   {
      //
      //Validate the current user.
      //
      MembershipUser oMembershipUser = Membership.GetUser();
      // With no signed-in user the control keeps its defaults.
      if (oMembershipUser == null)
      {
         return; // Must be useless to continue.
      }

      // The cast requires the membership provider to return Dorneno membership users.
      Dorneno.DornenoApp.App oDornenoApp = ((DornenoMembershipUser)oMembershipUser).DornenoApplication;

      string sKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
      if (sKey != null && sKey.Length > 0)
      {
         xmlSchema.AddButtonText = Resources.LoadString("ADD");
         xmlSchema.CancelButtonText = Resources.LoadString("CANCEL");
         xmlSchema.ConditionLabelText = Resources.LoadString("CONDITION");
         xmlSchema.OKButtonText = Resources.LoadString("OK");
         xmlSchema.XPathLabelText = Resources.LoadString("XPATH");
         xmlSchema.XPathQueryLabelText = Resources.LoadString("XPATHQUERY");

         xmlSchema.TreeViewAttributeImageUrl = "images/Tree/xmlattribute.png";
         xmlSchema.TreeViewElementImageUrl = "images/Tree/xmlelement.png";

         xmlSchema.XPathLabelCssClass = "LabelStyleBlack";
         xmlSchema.XPathQueryLabelCssClass = "LabelStyleBlack";
         xmlSchema.ConditionLabelCssClass = "LabelStyleBlack";

         xmlSchema.XmlSchemaKey = sKey;

         string sQRY = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["QRY"]);
         // QRY is optional, so without it the control's existing XPath query stays.
         if (sQRY != null && sQRY.Length > 0)
         {
            xmlSchema.XPathQuery = sQRY;
         }
      }
   }
}
