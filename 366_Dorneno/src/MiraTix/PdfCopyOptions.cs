/*
 * Combinable copy flags where All sets both removal bits, giving 3.
 */
using System;

namespace Dorneno.MiraTix
{
	[Flags]
	public enum PdfCopyOptions
	{
		None = 0X00,
		RemoveAnnotations = 0x01,
		RemoveFormFields = 0x02,
		All = RemoveAnnotations | RemoveFormFields
	}
}
