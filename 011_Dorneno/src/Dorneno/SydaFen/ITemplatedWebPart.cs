using System;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// A web part that is rendered with a chrome template file.
    /// </summary>
    public interface ITemplatedWebPart
    {
        /// <summary>
        /// Path of the chrome template file used to render the part.
        /// </summary>
        String ChromeTemplateFile { get; set; }
    }
}
