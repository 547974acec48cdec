using System;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
	/// <summary>
	/// This class defines a Mark 
	/// </summary>
	[Schema(ClassType.Entity)]
	public class Mark
	{
		#region Public Properties

		/// <summary>
		/// The value of the marl
		/// </summary>
		public string MarkValue
		{
			get { return markValue; }
			set { markValue = value; }
		}

		/// <summary>
		/// The source of the mark
		/// </summary>
		public string MarkSource
		{
			get { return markSource; }
			set { markSource = value; }
		}


		#endregion
		#region Object fields


		/// <summary>
		/// The value of the mark
		/// </summary>
		private string markValue;

		/// <summary>
		/// The source of the mark
		/// </summary>
		private string markSource;

		#endregion
		#region Converter

		/// <summary>
		/// Convert the mark entity list to a mark dto .
		/// </summary>
		/// <param name="markList">Mark entity list</param>
		/// <returns>Mark dto list</returns>
		public static System.Collections.Generic.List<MarkDto> ToDto(System.Collections.Generic.IList<Mark> markList)
		{
			System.Collections.Generic.List<MarkDto> markDtoList = null;

			// A null mark list gives null, and null elements give null entries.
			if (markList != null)
			{
				markDtoList = new System.Collections.Generic.List<MarkDto>();
				foreach (Mark mark in markList)
				{
					markDtoList.Add(Mark.ToDto(mark));
				}
			}

			return markDtoList;
		}
		/// <summary>
		/// Convert the mark entity to a mark dto .
		/// </summary>
		/// <param name="mark">Mark entity</param>
		/// <returns>Mark dto</returns>
		public static MarkDto ToDto(Mark mark)
		{
			MarkDto markDto = null;

			// A null mark gives a null dto.
			if (mark != null)
			{
				markDto = new MarkDto();
				markDto.MarkValue = mark.MarkValue;
				markDto.MarkSource = mark.MarkSource;
			}

			return markDto;
		}
		/// <summary>
		/// Convert the mark dto to a mark entity.
		/// </summary>
		/// <param name="markDto">Mark dto</param>
		/// <returns>Mark entity</returns>
		public static Mark FromDto(MarkDto markDto)
		{
			Mark mark = null;

			if (markDto != null)
			{
				mark = new Mark();
				mark.MarkSource = markDto.MarkSource;
				mark.MarkValue = markDto.MarkValue;

			}

			return mark;
		}
		/// <summary>
		/// Convert the mark dto list to a mark list.
		/// </summary>
		/// <param name="markDtoList">Mark dto list</param>
		/// <returns>Mark list</returns>
		public static System.Collections.Generic.List<Mark> FromDto(System.Collections.Generic.IList<MarkDto> markDtoList)
		{
			System.Collections.Generic.List<Mark> markList = null;

			// A null dto list gives null, not an empty list.
			if (markDtoList != null)
			{
				markList = new System.Collections.Generic.List<Mark>();
				foreach (MarkDto markDto in markDtoList)
				{
					// This Mark is replaced straight away by the result of FromDto, so a null dto
					// still adds a null entry, not an empty Mark.
					Mark mark = new Mark();
					mark = Mark.FromDto(markDto);
					markList.Add(mark);
				}
			}

			return markList;
		}

		#endregion
	}
}
