namespace Dorneno.Integrations.Admin.Services
{
    public static class MessageContentServiceFactory
    {
        /// <summary>
        /// Gets the message content service instance.
        /// </summary>
        /// <param name="context">The context.</param>
        public static IMessageContentService GetInstance(ServiceContext context)
        {
            // Always file based, and every call creates a new instance.
            IMessageContentService messageContentService = new FileMessageContentService(context);

            return messageContentService;
        }
    }
}
