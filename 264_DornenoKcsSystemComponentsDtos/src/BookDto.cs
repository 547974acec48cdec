/*
 * Describes a book entry by name and value, with a selection flag, child books and search fields.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class BookDto : BaseDto
	{
		public string Name;
		public string Value;
		public bool IsSelected;
		public string ProfileKey;
		/// <summary>
		/// Both lists start empty, so a new instance never holds null collections.
		/// </summary>
		public List<BookDto> bookList = new List<BookDto>();
		public List<BookFieldDto> Fields = new List<BookFieldDto>();
	}
}
