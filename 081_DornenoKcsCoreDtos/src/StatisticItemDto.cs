using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is Statistics Item Dto class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class StatisticItemDto
    {
        /// <summary>
        /// UTF8 type of the statistics item
        /// </summary>
        public string Type;
         
        /// <summary>
        /// Count of objects
        /// </summary>
        public int Count;


    }
}
