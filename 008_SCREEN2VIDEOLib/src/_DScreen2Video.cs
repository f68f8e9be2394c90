using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SCREEN2VIDEOLib
{
	/// <summary>
	/// Dispatch-only interface: every call goes through IDispatch by DispId, so each DispId must
	/// match the component's type library or calls reach the wrong member.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("F3D1AE81-4CFD-4BD4-9E08-53745AD6F97B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _DScreen2Video
	{
		/// <summary>
		/// With PreserveSig the bool comes straight from the component, so a failed start shows up
		/// as false rather than as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(41)]
		[PreserveSig]
		bool Start();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(42)]
		[PreserveSig]
		void Stop();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(43)]
		[PreserveSig]
		short ScreenWidth();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(44)]
		[PreserveSig]
		short ScreenHeight();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(45)]
		[PreserveSig]
		bool RefreshAudioInputPin(short iAudioDeviceIndex);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(46)]
		[PreserveSig]
		void Pause();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(47)]
		[PreserveSig]
		void Resume();

		/// <summary>
		/// All four arguments are percentages of the screen, not pixels; for example 50, 50, 50, 50
		/// selects the lower-right quarter of the screen.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(48)]
		[PreserveSig]
		bool CaptureArea(short iPercentLeft, short iPercentTop, short iPercentWidth, short iPercentHeight);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(49)]
		[PreserveSig]
		void InitControlWithNoUI();

		/// <summary>
		/// iIndex picks which text overlay slot to draw into; the TextSet and ShowText calls take
		/// the same index to change that overlay later.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(50)]
		[PreserveSig]
		void DrawText(short iIndex, short iX, short iY, [MarshalAs(UnmanagedType.BStr)] string strText);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(51)]
		[PreserveSig]
		void TextSetFontSize(short iIndex, short iFontSize);

		/// <summary>
		/// OLE_COLOR is passed as a uint, so a color must be packed as the component expects, not
		/// as a .NET Color.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(52)]
		[PreserveSig]
		void TextSetColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrColor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(53)]
		[PreserveSig]
		void TextSetFontName(short iIndex, [MarshalAs(UnmanagedType.BStr)] string strFontName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(54)]
		[PreserveSig]
		void TextSetFontStyle(short iIndex, short iFontStyle);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(55)]
		[PreserveSig]
		void TextSetStyle(short iIndex, short iTextStyle);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(56)]
		[PreserveSig]
		void DrawDateTime(short iX, short iY, short iDateFormat);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(57)]
		[PreserveSig]
		void DateSetColor([ComAliasName("stdole.OLE_COLOR")] uint clrColor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(58)]
		[PreserveSig]
		void DateSetFontName([MarshalAs(UnmanagedType.BStr)] string strFontName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(59)]
		[PreserveSig]
		void DateSetFontSize(short iFontSize);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(60)]
		[PreserveSig]
		void DateSetFontStyle(short iFontStyle);

		/// <summary>
		/// clrTranColor marks the image color drawn as transparent, and iAlphaValue sets the blend;
		/// the index is later reused by ShowImage.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(61)]
		[PreserveSig]
		void DrawImage(short iIndex, short iX, short iY, [MarshalAs(UnmanagedType.BStr)] string strImagePath, [ComAliasName("stdole.OLE_COLOR")] uint clrTranColor, short iAlphaValue);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(62)]
		[PreserveSig]
		void ShowImage(short iIndex, bool bShow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(63)]
		[PreserveSig]
		void ShowDateTime(bool bShow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(64)]
		[PreserveSig]
		void ShowText(short iIndex, bool bShow);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(65)]
		[PreserveSig]
		void TextSetOutlineBackColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrBack);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(66)]
		[PreserveSig]
		void TextSetOutlineBorderColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrBorder);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(67)]
		[PreserveSig]
		void TextSetHashBrushValue(short iIndex, short iHatchStyle, [ComAliasName("stdole.OLE_COLOR")] uint clrForeColor, [ComAliasName("stdole.OLE_COLOR")] uint clrBackColor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(68)]
		[PreserveSig]
		void TextSetTextureImage(short iIndex, [MarshalAs(UnmanagedType.BStr)] string strImage);

		/// <summary>
		/// Returns the frame as a VARIANT-marshalled object, and writes the frame size into iWidth
		/// and iHeight through the ref parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(69)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetGrabberRGB(ref int iWidth, ref int iHeight);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(70)]
		[PreserveSig]
		short GetAudioDeviceCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(71)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAudioDeviceName(short iIndex);

		/// <summary>
		/// Counts the input pins of the audio device last chosen with RefreshAudioInputPin, so that
		/// call should come first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(72)]
		[PreserveSig]
		short GetAudioInputPinCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(73)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAudioInputPinName(short iIndex);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(74)]
		[PreserveSig]
		short GetVideoCompressorCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(75)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetVideoCompressorName(short iIndex);

		/// <summary>
		/// Opens the settings page of the video compressor at iIndex; the bool reports whether it
		/// was shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(76)]
		[PreserveSig]
		bool GetVideoCompressorPropertyPage(short iIndex);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(77)]
		[PreserveSig]
		short GetAudioCompressorCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(78)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAudioCompressorName(short iIndex);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(79)]
		[PreserveSig]
		short GetWMVProfileCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(80)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetWMVProfileName(short iIndex);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(81)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetWMVProfileDesc(short iIndex);

		/// <summary>
		/// DispId -552 is the standard dispatch ID for an about box.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-552)]
		[PreserveSig]
		void AboutBox();
	}
}
