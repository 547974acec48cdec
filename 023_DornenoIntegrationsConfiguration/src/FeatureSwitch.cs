/*
 * Pairs a feature switch name with the value used when no configured value is found.
 */
namespace Dorneno.Integrations.Configuration
{
    public class FeatureSwitch
    {
        public string Name { get; }
        public bool DefaultValue { get; }

        public FeatureSwitch(string name, bool defaultValue)
        {
            this.Name = name;
            this.DefaultValue = defaultValue;
        }
    }
}
