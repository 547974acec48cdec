#pragma warning disable 1591

namespace QuanoBex {
    
    
    /// <summary>
    /// CleanUp class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class CleanUp {
        
        /// <summary>
        /// ScriptProxy1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.ScriptManagerProxy ScriptProxy1;
        
        /// <summary>
        /// CleanDirControl1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::QuanoBex.Controls.CleanDirControl CleanDirControl1;
    }
}
