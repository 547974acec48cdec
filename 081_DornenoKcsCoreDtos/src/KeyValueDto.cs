using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This class is used to represent a key value pair.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class KeyValueDto
    {
        /// <summary>
        /// Key.
        /// </summary>
        public string Key;

        /// <summary>
        /// Value.
        /// </summary>
        public string Value;
    }
}
