using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This class is used to represent the language localization information.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class LocalizeCaptionDto
    {
        /// <summary>
        /// Culture representation - eg "en-US" and "hu-HU".
        /// </summary>
        public string Culture;

        /// <summary>
        /// Text-representation.
        /// </summary>
        public string Value;
    }
}
