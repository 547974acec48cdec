using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// Book
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class BookDto : BaseDto
    {
        /// <summary>
        /// BookName
        /// </summary>
        public string Name;

        /// <summary>
        /// Value
        /// </summary>
        public string Value;

        /// <summary>
        /// IsSelected
        /// </summary>
        public bool IsSelected;

        /// <summary>
        /// BookList
        /// </summary>
        public List<BookDto> BookList = new List<BookDto>();

        /// <summary>
        /// ProfileKey
        /// </summary>
        public string ProfileKey;

        /// <summary>
        /// Book SearchField List
        /// </summary>
        public List<BookFieldDto> Fields = new List<BookFieldDto>();
    }

}
