namespace Dorneno.OidcClient
{
    using System;
    using Dorneno.ADFS;

    /// <summary>
    /// Delegate for config event handlers
    /// </summary>
    public delegate void ConfigEvent(object sender, AdfsConfigEventArgs e);
}
