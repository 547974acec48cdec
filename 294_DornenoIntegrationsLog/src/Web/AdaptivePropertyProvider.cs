namespace Dorneno.Integrations.Log.Web
{
    /// <summary>
    /// A log4net context property value: log4net renders a property by calling ToString, so the
    /// value set for a session is written with every log line of that logical thread.
    /// </summary>
    public class AdaptivePropertyProvider
    {
        private readonly string propertyValue;

        private AdaptivePropertyProvider(string propertyName, string propertyValue)
        {
            this.propertyValue = propertyValue;
        }

        public static AdaptivePropertyProvider Create(string propertyName, string propertyValue)
        {
            return new AdaptivePropertyProvider(propertyName, propertyValue);
        }

        public override string ToString()
        {
            return propertyValue ?? string.Empty;
        }
    }
}
