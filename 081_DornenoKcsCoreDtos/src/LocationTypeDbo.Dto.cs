using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Dto class for location type.
    /// </summary>

    [Schema(ClassType.Dto)]
    [Serializable]
    public class LocationTypeDto : BaseDto
    {
        /// <summary>
        /// Adds only a name to the fields it inherits from BaseDto.
        /// </summary>
        public string Name;
    }
}
