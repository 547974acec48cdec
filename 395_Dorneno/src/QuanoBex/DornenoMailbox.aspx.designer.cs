#pragma warning disable 1591

namespace QuanoBex {
    
    
    /// <summary>
    /// DornenoMailbox class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class DornenoMailbox {
        
        /// <summary>
        /// MailboxControl1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::MailboxControl MailboxControl1;
    }
}
