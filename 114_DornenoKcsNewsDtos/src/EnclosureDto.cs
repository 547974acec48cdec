/*
 * Plain data holder with no logic; ItemDto collects instances in its Enclosures list.
 */
using Newtonsoft.Json;
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.News.Dtos
{
    [Serializable]
    [Schema(ClassType.STRUCT)]
    public class EnclosureDto
    {
        public string Url;
        public long Length;
        public string Type;
    }
}
