/*
 * Plain data holder nested in ChannelDto's Image field; Width and Height stay zero if unset.
 */
using Newtonsoft.Json;
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.News.Dtos
{
    [Serializable]
    [Schema(ClassType.STRUCT)]
    public class ImageDto
    {
        public string Url;
        public string Title;
        public string Link;
        public int Width;
        public int Height;
        public string Description;
    }
}
