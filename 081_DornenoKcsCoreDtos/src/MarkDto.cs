/*
 * Serializable pair of a mark value and its source, both held as strings.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class MarkDto
    {
        public string MarkValue;
        public string MarkSource;
    }
}
