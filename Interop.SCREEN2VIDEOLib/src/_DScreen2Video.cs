/*
 * Defines a dispatch-only COM interface whose accessors and methods have no managed body. Each
 * member is reached through IDispatch::Invoke by its DispId, so the IDs must match the control's
 * type library while member order carries no meaning. Several short properties select an entry in
 * a list, and the Get...Count and Get...Name methods enumerate those lists with the same short
 * index. Interface-typed properties pass list objects such as VideoCompressors and WMVProfiles,
 * the interfaces that VideoCompressorsClass and WMVProfilesClass implement. Overlay methods
 * address text and image items by a short index and take colors as OLE_COLOR values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SCREEN2VIDEOLib
{
	/// <summary>
	/// ComImport with this Guid binds the managed interface to an existing COM interface ID, and
	/// the runtime generates no definition of its own. Changing the Guid makes QueryInterface for
	/// this interface fail against the control.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("F3D1AE81-4CFD-4BD4-9E08-53745AD6F97B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _DScreen2Video
	{
		/// <summary>
		/// Each property carries its DispId on the declaration and again on each accessor. Invoke
		/// sends that one ID with a property-get or property-put flag, so the copies are kept equal
		/// when an ID changes.
		/// </summary>
		[DispId(1)]
		short VideoCompressor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1)]
			set;
		}

		/// <summary>
		/// Interface-typed properties marshal as COM interface pointers. The getter returns a
		/// VideoCompressors interface, the type VideoCompressorsClass implements, and the setter
		/// accepts one.
		/// </summary>
		[DispId(2)]
		VideoCompressors VideoCompressors
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(2)]
			[param: MarshalAs(UnmanagedType.Interface)] set;
		}

		/// <summary>
		/// String members cross as BSTRs. The marshaller allocates a BSTR for each set, and it
		/// copies a returned BSTR into a managed string and frees it on each get.
		/// </summary>
		[DispId(3)]
		string FileName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(3)]
			[param: MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// Boolean members travel in VARIANTs through Invoke, where true is VARIANT_BOOL -1 and
		/// false is 0, not the 1 that a C-style BOOL would carry.
		/// </summary>
		[DispId(4)]
		bool UseVideoCompressor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(4)]
			set;
		}

		[DispId(5)]
		bool CaptureAudio
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(5)]
			set;
		}

		[DispId(6)]
		short AudioCompressor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(6)]
			set;
		}

		[DispId(7)]
		bool UseAudioCompressor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(7)]
			set;
		}

		[DispId(8)]
		AudioCompressors AudioCompressors
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(8)]
			[param: MarshalAs(UnmanagedType.Interface)] set;
		}

		[DispId(9)]
		short WMVProfile
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(9)]
			set;
		}

		[DispId(10)]
		WMVProfiles WMVProfiles
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.Interface)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(10)]
			[param: MarshalAs(UnmanagedType.Interface)] set;
		}

		[DispId(11)]
		string WMVCustomProfile
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(11)]
			[param: MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// CaptureWidth and CaptureHeight are shorts, so values above 32767 cannot be expressed.
		/// For example, 3840 by 2160 fits, but 40000 is not a valid short literal.
		/// </summary>
		[DispId(12)]
		short CaptureWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(12)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(12)]
			set;
		}

		[DispId(13)]
		short CaptureHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(13)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(13)]
			set;
		}

		[DispId(14)]
		string LicenseKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(14)]
			[return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(14)]
			[param: MarshalAs(UnmanagedType.BStr)] set;
		}

		[DispId(15)]
		bool CaptureCursor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(15)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(15)]
			set;
		}

		[DispId(16)]
		short FPS
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(16)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(16)]
			set;
		}

		/// <summary>
		/// AudioInputPins and AudioDevices follow the same pattern as VideoCompressors: an
		/// interface pointer in each direction, paired with a short selection property.
		/// </summary>
		[DispId(17)]
		AudioInputPins AudioInputPins
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(17)]
			[return: MarshalAs(UnmanagedType.Interface)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(17)]
			[param: MarshalAs(UnmanagedType.Interface)] set;
		}

		[DispId(18)]
		short AudioInputPin
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(18)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(18)]
			set;
		}

		/// <summary>
		/// AudioDevice is a short, the same type that GetAudioDeviceName and RefreshAudioInputPin
		/// take, so one device index value serves all three.
		/// </summary>
		[DispId(19)]
		short AudioDevice
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(19)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(19)]
			set;
		}

		[DispId(20)]
		AudioDevices AudioDevices
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(20)]
			[return: MarshalAs(UnmanagedType.Interface)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(20)]
			[param: MarshalAs(UnmanagedType.Interface)] set;
		}

		/// <summary>
		/// The window handle is declared as a 32-bit int, so a managed handle must be narrowed
		/// before assignment. For example, IntPtr.ToInt32 throws OverflowException if the value
		/// does not fit.
		/// </summary>
		[DispId(21)]
		int CaptureHWND
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(21)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(21)]
			set;
		}

		/// <summary>
		/// The SWF, FLV and AVIMP3 settings each have their own DispIds and their own types, so
		/// values are set per group rather than shared.
		/// </summary>
		[DispId(22)]
		int SWFAudioBitrate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(22)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(22)]
			set;
		}

		[DispId(23)]
		int SWFAudioChannels
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(23)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(23)]
			set;
		}

		[DispId(24)]
		int SWFAudioSampleRate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(24)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(24)]
			set;
		}

		[DispId(25)]
		short SWFOutputWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(25)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(25)]
			set;
		}

		[DispId(26)]
		short SWFOutputHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(26)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(26)]
			set;
		}

		[DispId(27)]
		int SWFVideoBitrate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(27)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(27)]
			set;
		}

		/// <summary>
		/// OutputType takes the MYOUTPUT enum, which crosses Invoke as its underlying integer
		/// value.
		/// </summary>
		[DispId(28)]
		MYOUTPUT OutputType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(28)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(28)]
			set;
		}

		[DispId(29)]
		int FLVAudioBitrate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(29)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(29)]
			set;
		}

		[DispId(30)]
		int FLVAudioChannels
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(30)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(30)]
			set;
		}

		[DispId(31)]
		int FLVAudioSampleRate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(31)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(31)]
			set;
		}

		[DispId(32)]
		int FLVVideoBitrate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(32)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(32)]
			set;
		}

		/// <summary>
		/// In the FLV pair, height (33) comes before width (34), the reverse of the SWF pair (25
		/// width, 26 height). Copy IDs by name, not by position.
		/// </summary>
		[DispId(33)]
		short FLVOutputHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(33)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(33)]
			set;
		}

		[DispId(34)]
		short FLVOutputWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(34)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(34)]
			set;
		}

		/// <summary>
		/// AudioInputPinVolume is the only double member and crosses Invoke as VT_R8.
		/// </summary>
		[DispId(35)]
		double AudioInputPinVolume
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(35)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(35)]
			set;
		}

		/// <summary>
		/// AVIMP3Bitrate and AVIMP3Channels are shorts, while the SWF and FLV bitrates are ints. A
		/// bitrate of 128000 fits an int but exceeds the short maximum of 32767, so the units this
		/// property expects matter.
		/// </summary>
		[DispId(36)]
		short AVIMP3Bitrate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(36)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(36)]
			set;
		}

		[DispId(37)]
		int AVIMP3SampleRate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(37)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(37)]
			set;
		}

		[DispId(38)]
		short AVIMP3Channels
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(38)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(38)]
			set;
		}

		[DispId(39)]
		bool UseOverlay
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(39)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(39)]
			set;
		}

		[DispId(40)]
		bool UseFrameGrabber
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(40)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(40)]
			set;
		}

		/// <summary>
		/// Start returns a bool for the caller to test, while Stop, Pause and Resume return void
		/// and report no result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(41)]
		[PreserveSig]
		bool Start();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(42)]
		[PreserveSig]
		void Stop();

		/// <summary>
		/// ScreenWidth and ScreenHeight are methods rather than properties. They return shorts, the
		/// type CaptureWidth and CaptureHeight take, so their results can be assigned to those
		/// properties without a cast.
		/// </summary>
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
		/// The arguments run left, top, width, height. Because all four are shorts, swapping two of
		/// them still compiles, so argument order must be checked by name.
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
		/// Text overlay items are addressed by iIndex. The TextSet methods and ShowText take the
		/// same short iIndex as their first argument, so every call meant for one text item must
		/// pass the same value.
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
		/// ComAliasName marks the uint as OLE_COLOR, laid out as 0x00BBGGRR, so pure red is
		/// 0x000000FF and pure blue is 0x00FF0000. That is the reverse byte order of Color.ToArgb,
		/// and ColorTranslator.ToOle produces the OLE_COLOR layout.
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

		/// <summary>
		/// Unlike text items, the date-time overlay takes no index. DateSetColor, the DateSetFont
		/// methods and ShowDateTime also address it without one.
		/// </summary>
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
		/// Images have their own short iIndex, which ShowImage takes to toggle them. clrTranColor
		/// uses the same 0x00BBGGRR OLE_COLOR layout as the text colors.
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

		/// <summary>
		/// Both colors are OLE_COLOR values in 0x00BBGGRR order, and iHatchStyle passes through as
		/// a plain short.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(67)]
		[PreserveSig]
		void TextSetHashBrushValue(short iIndex, short iHatchStyle, [ComAliasName("stdole.OLE_COLOR")] uint clrForeColor, [ComAliasName("stdole.OLE_COLOR")] uint clrBackColor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(68)]
		[PreserveSig]
		void TextSetTextureImage(short iIndex, [MarshalAs(UnmanagedType.BStr)] string strImage);

		/// <summary>
		/// UnmanagedType.Struct on an object return denotes a VARIANT, so the managed type of the
		/// result depends on the VARIANT type the control fills in. The ref ints let the callee
		/// write width and height back into the caller's variables.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(69)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetGrabberRGB(ref int iWidth, ref int iHeight);

		/// <summary>
		/// Each Get...Count method returns a short and is paired with a Get...Name method that
		/// takes a short index. That index has the same type as the matching selection property:
		/// AudioDevice, AudioInputPin, VideoCompressor, AudioCompressor or WMVProfile.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(70)]
		[PreserveSig]
		short GetAudioDeviceCount();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(71)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAudioDeviceName(short iIndex);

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
		/// This method takes the same short index type as VideoCompressorsClass.ShowPropertyPage
		/// and likewise returns bool, but through DispId 76 on this interface.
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

		/// <summary>
		/// This method mirrors FindWMVProfileDesc on WMVProfilesClass, but it is reached through
		/// DispId 81 here rather than DispId 3 there.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(81)]
		[PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetWMVProfileDesc(short iIndex);

		/// <summary>
		/// -552 is the standard reserved dispatch ID for an About box method, so hosts can invoke
		/// it by that ID without reading the type library.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-552)]
		[PreserveSig]
		void AboutBox();
	}
}
