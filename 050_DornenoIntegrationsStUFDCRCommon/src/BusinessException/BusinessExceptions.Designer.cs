namespace Dorneno.Integrations.StUFDCR.BusinessException {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BusinessExceptions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal BusinessExceptions() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorneno.Integrations.StUFDCR.BusinessException.BusinessExceptions", typeof(BusinessExceptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
    }
}
