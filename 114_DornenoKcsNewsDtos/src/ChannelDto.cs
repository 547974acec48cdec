/*
 * Holds channel-level data as public fields with no logic; an ItemDto points to one through its
 * Channel field, and Image nests an ImageDto.
 */
using Newtonsoft.Json;
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.News.Dtos
{
    [Serializable]
    [Schema(ClassType.STRUCT)]
    public class ChannelDto
    {
        public string Title;
        public string Link;
        public string Description;
        public string Language;
        public string Copyright;
        public string ManagingEditor;
        public string Webmaster;
        /// <summary>
        /// Both DateTime fields hold DateTime.MinValue until set.
        /// </summary>
        public DateTime PublishDate;
        public DateTime LastBuildDate;
        public string Category;
        public string Generator;
        public int Ttl;
        public ImageDto Image;
    }
}
