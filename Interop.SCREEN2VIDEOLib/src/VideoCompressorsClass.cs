/*
 * Declares a creatable COM class whose three methods have no managed body. The runtime forwards
 * each call to the COM object, passing names as BSTRs and positions as 16-bit shorts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SCREEN2VIDEOLib
{
	[Guid("5A91308C-0AD5-48B2-8B8E-8E37911E0EA7")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class VideoCompressorsClass : IVideoCompressors, VideoCompressors
	{
		/// <summary>
		/// The short returned here has the type that FindVideoCompressorName and ShowPropertyPage
		/// take, so it can be passed straight to them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		[PreserveSig]
		public virtual extern short FindVideoCompressor([MarshalAs(UnmanagedType.BStr)] string strName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[PreserveSig]
		public virtual extern string FindVideoCompressorName(short index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		[PreserveSig]
		public virtual extern bool ShowPropertyPage(short iIndex);
	}
}
