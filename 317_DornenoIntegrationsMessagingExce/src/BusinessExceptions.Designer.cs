namespace Dorneno.Integrations.Messaging.Exception
{
    /// <summary>
    /// The texts of the business exceptions of this assembly (BusinessExceptions.resx).
    /// </summary>
    internal class BusinessExceptions
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Dorneno.Integrations.Messaging.Exception.BusinessExceptions", typeof(BusinessExceptions).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
