using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the Statistics Dto class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class StatisticDto
    {
        /// <summary>
        /// Total Count of objects
        /// </summary>
        public int TotalCount;
         
        /// <summary>
        /// List of Statistics Items
        /// </summary>
        public List<StatisticItemDto> StatisticItems;
    }
}
