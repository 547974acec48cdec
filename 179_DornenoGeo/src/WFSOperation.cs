namespace Dorneno.Geo
{
    /// <summary>
    /// WFS Operations
    /// </summary>
    public enum WFSOperation
    {
        /// <summary>
        /// Get web feature service capabilities.
        /// </summary>
        GetCapabilities = 1,
        /// <summary>
        /// Get feature type description.
        /// </summary>
        DescribeFeatureType,
        /// <summary>
        /// Get geographic features.
        /// </summary>
        GetFeature,
        /// <summary>
        /// Lock features.
        /// </summary>
        LockFeature,
        /// <summary>
        /// Modify geographical features.
        /// </summary>
        Transaction,
        /// <summary>
        /// Get geography markup language object(s).
        /// </summary>
        GetGMLObject = 10,
        /// <summary>
        /// Get features property.
        /// </summary>
        GetPropertyValue = 20,
        /// <summary>
        /// Getting a feature and to secure it for manipulation and update.
        /// </summary>
        GetFeatureWithLock = 21,
        /// <summary>
        /// Create first-class stored query.
        /// </summary>
        CreateStoredQuery = 22,
        /// <summary>
        /// Drop stored query definition.
        /// </summary>
        DropStoredQuery = 23,
        /// <summary>
        /// List stored queries.
        /// </summary>
        ListStoredQueries = 24,
        /// <summary>
        /// Describe stored queries.
        /// </summary>
        DescribeStoredQueries = 25
    }
}
