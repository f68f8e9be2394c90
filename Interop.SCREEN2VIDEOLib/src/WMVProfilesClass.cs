/*
 * Declares a creatable COM class with three extern lookups that the runtime forwards to the COM
 * object. One turns a profile string into a short, and the other two turn a short back into a BSTR
 * name or description.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SCREEN2VIDEOLib
{
	[Guid("B1AD1EA4-EC1B-4936-8E13-4C6DE4EB5482")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class WMVProfilesClass : IWMVProfiles, WMVProfiles
	{
		/// <summary>
		/// DispIds 2 to 4 repeat those of VideoCompressorsClass without clashing, because dispatch
		/// IDs are scoped to one interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		[PreserveSig]
		public virtual extern short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[PreserveSig]
		public virtual extern string FindWMVProfileDesc(short index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[PreserveSig]
		public virtual extern string FindWMVProfileName(short index);
	}
}
