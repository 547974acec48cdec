namespace Dorneno.SydaFen {
    
    
    public partial class UnexpectedError {
        
        protected global::Dorneno.TorraDex.DornenoScriptManager ScriptManager1;
        
        protected global::DornenoUnexpectedErrorControl errControl;
    }
}
