/*
 * Builds the list of item types a template field can take values from. The service keeps its
 * HATEOAS service's App in step with its own. GetSourceItemType adds fixed entries with localized
 * descriptions, then the root item types the App allows. It then adds a workflow or an activity
 * entry depending on configuration, and ends with more fixed entries.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using SydaFen.RestApi.Filters;
using SydaFen.RestApi.Services.Hateoas;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net.Http;

namespace SydaFen.RestApi.Services.TemplateFieldItemType
{
    public class TemplateFieldItemTypeService : BaseApiService, ITemplateFieldItemTypeService
    {
        /// <summary>
        /// Set by the constructor. The App setter uses it, so it must be non-null before App is
        /// assigned.
        /// </summary>
        private IHateoasService m_HateOasService;

        public TemplateFieldItemTypeService(IHateoasService hateoas)
        {
            m_HateOasService = hateoas;
        }

        public override App App
        {
            get
            {
                return base.App;
            }
            set
            {
                base.App = value;
                // Passes the App on so the HATEOAS service works against the same application
                // instance.
                m_HateOasService.App = value;
            }
        }

        // <snippet_GetSourceType>
        public List<Portal.RestApi.Model.TemplateFieldItemType> GetSourceItemType()
        {
            List<Portal.RestApi.Model.TemplateFieldItemType> items = new List<Portal.RestApi.Model.TemplateFieldItemType>();
            // Any exception is traced and the items added so far are still returned, so a failure
            // yields a partial list rather than an error.
            try
            {
                // Only CONTACT's HasProfile follows configuration (AllowMultiConBook). The other
                // fixed entries before the root types have no profile.
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "CONTACT", Description = this.App.LoadString("TE_CONTACT"), HasProfile = this.App.Config.AllowMultiConBook });
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "USER", Description = this.App.LoadString("TE_USER"), HasProfile = false });
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "HANDLER", Description = this.App.LoadString("TE_HANDLER"), HasProfile = false });
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "BOOK", Description = this.App.LoadString("TE_BOOK"), HasProfile = false });
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "FILE", Description = this.App.LoadString("TE_FILE"), HasProfile = false });
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "LINK_DOC_ORIGINAL", Description = this.App.LoadString("TE_LINK_DOC_ORIGINAL"), HasProfile = false });
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "LINK_DOC_COPIES", Description = this.App.LoadString("TE_LINK_DOC_COPIES"), HasProfile = false });

                DataTable dt = this.App.Item.GetRootItemTypesWithStringKeys();
                // A null or empty table simply adds no root item types.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string sItemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        // Root types the App does not allow are skipped.
                        if (this.App.CanUseRootItemType(sItemType))
                        {
                            string sStringKey = this.App.GetDornenoString(DornenoGlobal.ConvertNullAndTrim(dr["STRING_KEY"]));

                            // Ampersands are stripped before FirstUpper is applied, e.g. "&Case"
                            // becomes "Case" first.
                            sStringKey = DornenoGlobal.FirstUpper(sStringKey.Replace("&", string.Empty));

                            items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = sItemType, Description = sStringKey, HasProfile = true });
                        }
                    }
                }

                // Exactly one of WORKFLOWLINKINSTANCE or ACTIVITY is added, depending on
                // UseWorkflow.
                if (this.App.Config.UseWorkflow)
                {
                    items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "WORKFLOWLINKINSTANCE", Description = this.App.LoadString("TE_WORKFLOWLINKINSTANCE"), HasProfile = true });
                }
                else
                {
                    items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "ACTIVITY", Description = this.App.LoadString("TE_ACTIVITY"), HasProfile = true });
                }

                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "DOCUMENT", Description = this.App.LoadString("TE_DOCUMENT"), HasProfile = true });
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "TEMPLATEBLOCK", Description = this.App.LoadString("TE_TEMPLATEBLOCK"), HasProfile = false });
                // The description is looked up with GetDornenoString and formatted like the root
                // types, instead of coming from LoadString.
                items.Add(new Portal.RestApi.Model.TemplateFieldItemType { ItemKey = "QRSPLITTERPAGE", Description = DornenoGlobal.FirstUpper(this.App.GetDornenoString("STR_QRSPLITTERPAGE").Replace("&", string.Empty)), HasProfile = false });
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return items;
        }

        // </snippet_GetSourceType>
    }
}
