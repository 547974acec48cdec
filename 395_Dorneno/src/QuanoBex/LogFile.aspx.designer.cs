#pragma warning disable 1591

namespace QuanoBex {
    
    
    /// <summary>
    /// LogFile class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class LogFile {
        
        /// <summary>
        /// ltrlLogFile control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Literal ltrlLogFile;
    }
}
