namespace Dorneno.SydaFen {
    
    
    public partial class GaltaNiaDetails {
        
        protected global::Dorneno.TorraDex.DornenoScriptManager smRelatedListItems;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNoAccessMsg;
        
        protected global::DornenoThumbnailViewer wpThumbnailViewer;
        
        protected global::DornenoMainItemDetails wpDornenoMainItemDetails;
        
        protected global::DornenoMainItemDetails wpMetadataDetails;
        
        protected global::System.Web.UI.WebControls.Button btnOpenItem;
    }
}
