/*
 * Declares two COM interfaces matched to existing COM types by their Guids through TypeIdentifier,
 * so they can stand in for interop assembly types. IItem exposes a Properties getter and
 * ICommonDialog a ShowTransfer call, each bound by its dispatch id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WIA
{
	[ComImport, TypeIdentifier, Guid("68F2BF12-A755-4E2B-9BCD-37A22587D078")]
	public interface IItem
	{
		[DispId(2)]
		Properties Properties
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport, TypeIdentifier, Guid("B4760F13-D9F3-4DF8-94B5-D225F86EE9A1")]
	public interface ICommonDialog
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)][return: MarshalAs(UnmanagedType.Struct)]
		object ShowTransfer([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In, MarshalAs(UnmanagedType.BStr)] string FormatID = "{00000000-0000-0000-0000-000000000000}", [In] bool CancelError = false);
	}
}
