namespace Dorneno.Integrations.Configuration {
    /// <summary>
    /// Checks feature switches by FeatureSwitch value.
    /// </summary>
    public interface IFeatureSwitchManager
    {
        /// <summary>
        /// Returns whether the given feature switch is enabled.
        /// </summary>
        /// <param name="featureSwitch"></param>
        /// <returns></returns>
        bool IsFeatureEnabled(FeatureSwitch featureSwitch);
    }
}
