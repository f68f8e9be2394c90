/*
 * Hosts a COM ActiveX control inside a Windows Forms AxHost and exposes the control's dispatch
 * interface as ordinary .NET properties and methods. AxHost drives the lifecycle through three
 * overrides: AttachInterfaces casts the created control to _DScreen2Video and stores it in ocx,
 * CreateSink connects an event sink to the control's connection point, and DetachSink disconnects
 * that sink. Every public property and method first checks the shared ocx field and throws
 * InvalidActiveXStateException when it is null. Otherwise each one forwards its arguments
 * unchanged and returns whatever the control returns.
 */
namespace AxSCREEN2VIDEOLib {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	// Description: ActiveX Control Wrapper

	[AxHost.ClsidAttribute("{c1e943ed-5a44-4688-944c-9b7c3c82513b}")]
	[DesignTimeVisible(true)]
	public class AxScreen2Video : AxHost {
		
		// Private instance variables for properties and for sink.
		private SCREEN2VIDEOLib._DScreen2Video ocx ;
		/// <summary>
		/// Receives the control's events through the connection point. CreateSink builds it with a
		/// reference back to this wrapper. It stays null if CreateSink never runs or if its
		/// constructor throws.
		/// </summary>
		private AxScreen2VideoEventMulticaster eventMulticaster ;
		/// <summary>
		/// Holds the link between eventMulticaster and the control's _DScreen2VideoEvents source,
		/// and DetachSink needs it to disconnect. If the connection in CreateSink throws, the field
		/// is left unassigned, and DetachSink's Disconnect call then fails inside that method's own
		/// catch.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie ;

		// Constructor: Create the instance of the control wrapper.
		public AxScreen2Video() : base("c1e943ed-5a44-4688-944c-9b7c3c82513b") {
			// The base constructor gets the same CLSID as the ClsidAttribute, and AxHost uses it
			// to create the COM object. Registering AboutBox routes the host's About command to
			// the control. Because AboutBox checks ocx, invoking it before the control is attached
			// throws InvalidActiveXStateException instead of showing a dialog.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}

		// Wrappers for properties 
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(1)]
		public virtual Int16 VideoCompressor {
			// Setting ocx is the job of AttachInterfaces alone. So until AxHost has created and
			// attached the control, or if that cast failed, reading this throws
			// InvalidActiveXStateException tagged PropertyGet rather than a
			// NullReferenceException.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("VideoCompressor", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.VideoCompressor;
			}
			// Writes go straight to the COM property. DesignerSerializationVisibility.Hidden stops
			// the Forms designer from writing this value into generated initialization code, so it
			// has to be assigned in code at run time, after the control is attached.
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("VideoCompressor", ActiveXInvokeKind.PropertySet);
				}
				// The value is an Int16, so a caller holding an int must cast it. In an unchecked
				// context 40000 becomes -25536 before it reaches the control, and the wrapper does
				// no range check of its own.
				ocx.VideoCompressor = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(2)]
		public virtual SCREEN2VIDEOLib.VideoCompressors VideoCompressors {
			// Browsable(false) hides this from the property grid as well as from serialization.
			// The wrapper caches nothing, so each read asks ocx again and returns whatever interop
			// object the control hands back.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("VideoCompressors", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.VideoCompressors;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("VideoCompressors", ActiveXInvokeKind.PropertySet);
				}
				ocx.VideoCompressors = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(3)]
		public virtual string FileName {
			// The string reaches the control exactly as given. The wrapper does not test for null,
			// for empty or for whether the path exists, so any such rule belongs to the control.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FileName", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FileName;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FileName", ActiveXInvokeKind.PropertySet);
				}
				ocx.FileName = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(4)]
		public virtual bool UseVideoCompressor {
			// The wrapper keeps no copy of the flag. Reading it after a set queries the control
			// again rather than returning a stored value.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseVideoCompressor", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.UseVideoCompressor;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseVideoCompressor", ActiveXInvokeKind.PropertySet);
				}
				ocx.UseVideoCompressor = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(5)]
		public virtual bool CaptureAudio {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureAudio", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CaptureAudio;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureAudio", ActiveXInvokeKind.PropertySet);
				}
				ocx.CaptureAudio = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(6)]
		public virtual Int16 AudioCompressor {
			// Like VideoCompressor, this selector is an Int16 and its matching collection property
			// is separate. The wrapper does not check a chosen index against
			// GetAudioCompressorCount.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioCompressor", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioCompressor;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioCompressor", ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioCompressor = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(7)]
		public virtual bool UseAudioCompressor {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseAudioCompressor", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.UseAudioCompressor;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseAudioCompressor", ActiveXInvokeKind.PropertySet);
				}
				ocx.UseAudioCompressor = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(8)]
		public virtual SCREEN2VIDEOLib.AudioCompressors AudioCompressors {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioCompressors", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioCompressors;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioCompressors", ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioCompressors = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(9)]
		public virtual Int16 WMVProfile {
			// WMVProfile and WMVProfiles both go to the same ocx, and nothing else links them
			// here. An index assigned to WMVProfile is not validated against GetWMVProfileCount
			// before it is forwarded.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("WMVProfile", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.WMVProfile;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("WMVProfile", ActiveXInvokeKind.PropertySet);
				}
				ocx.WMVProfile = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(10)]
		public virtual SCREEN2VIDEOLib.WMVProfiles WMVProfiles {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("WMVProfiles", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.WMVProfiles;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("WMVProfiles", ActiveXInvokeKind.PropertySet);
				}
				ocx.WMVProfiles = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(11)]
		public virtual string WMVCustomProfile {
			// This custom profile string is forwarded as is. The wrapper does not decide whether
			// it takes precedence over WMVProfile; that choice is the control's.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("WMVCustomProfile", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.WMVCustomProfile;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("WMVCustomProfile", ActiveXInvokeKind.PropertySet);
				}
				ocx.WMVCustomProfile = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(12)]
		public virtual Int16 CaptureWidth {
			// CaptureWidth and CaptureHeight are Int16, so the largest value they can carry is
			// 32767. A dimension held as int must be cast by the caller, and negative values are
			// passed through unchecked.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureWidth", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CaptureWidth;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureWidth", ActiveXInvokeKind.PropertySet);
				}
				ocx.CaptureWidth = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(13)]
		public virtual Int16 CaptureHeight {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureHeight", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CaptureHeight;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureHeight", ActiveXInvokeKind.PropertySet);
				}
				ocx.CaptureHeight = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(14)]
		public virtual string LicenseKey {
			// The key lives only in the control, and the wrapper neither stores nor inspects it.
			// Because serialization is hidden, the designer never writes it into generated code,
			// so it must be assigned in code.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("LicenseKey", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.LicenseKey;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("LicenseKey", ActiveXInvokeKind.PropertySet);
				}
				ocx.LicenseKey = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(15)]
		public virtual bool CaptureCursor {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureCursor", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CaptureCursor;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureCursor", ActiveXInvokeKind.PropertySet);
				}
				ocx.CaptureCursor = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(16)]
		public virtual Int16 FPS {
			// A frame rate such as 30 fits easily in Int16. Zero and negative values reach the
			// control unchanged, because the wrapper rejects nothing.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FPS", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FPS;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FPS", ActiveXInvokeKind.PropertySet);
				}
				ocx.FPS = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(17)]
		public virtual SCREEN2VIDEOLib.AudioInputPins AudioInputPins {
			// AudioInputPins is reached through the same ocx as AudioInputPin and AudioDevice. The
			// wrapper keeps no relation between these values, so changing the device does not
			// refresh anything on this side; RefreshAudioInputPin is a separate call.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioInputPins", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioInputPins;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioInputPins", ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioInputPins = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(18)]
		public virtual Int16 AudioInputPin {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioInputPin", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioInputPin;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioInputPin", ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioInputPin = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(19)]
		public virtual Int16 AudioDevice {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioDevice", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioDevice;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioDevice", ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioDevice = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(20)]
		public virtual SCREEN2VIDEOLib.AudioDevices AudioDevices {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioDevices", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioDevices;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioDevices", ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioDevices = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(21)]
		public virtual int CaptureHWND {
			// This is a 32-bit int, not an IntPtr. A handle taken from Control.Handle must be
			// converted with IntPtr.ToInt32, which throws OverflowException in a 64-bit process
			// when the handle value is outside Int32 range.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureHWND", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CaptureHWND;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("CaptureHWND", ActiveXInvokeKind.PropertySet);
				}
				ocx.CaptureHWND = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(22)]
		public virtual int SWFAudioBitrate {
			// The SWF, FLV and AVIMP3 settings form separate groups with a similar shape. Each
			// group is forwarded on its own, and the wrapper does not tie any group to the current
			// OutputType.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFAudioBitrate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SWFAudioBitrate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFAudioBitrate", ActiveXInvokeKind.PropertySet);
				}
				ocx.SWFAudioBitrate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(23)]
		public virtual int SWFAudioChannels {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFAudioChannels", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SWFAudioChannels;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFAudioChannels", ActiveXInvokeKind.PropertySet);
				}
				ocx.SWFAudioChannels = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(24)]
		public virtual int SWFAudioSampleRate {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFAudioSampleRate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SWFAudioSampleRate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFAudioSampleRate", ActiveXInvokeKind.PropertySet);
				}
				ocx.SWFAudioSampleRate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(25)]
		public virtual Int16 SWFOutputWidth {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFOutputWidth", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SWFOutputWidth;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFOutputWidth", ActiveXInvokeKind.PropertySet);
				}
				ocx.SWFOutputWidth = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(26)]
		public virtual Int16 SWFOutputHeight {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFOutputHeight", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SWFOutputHeight;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFOutputHeight", ActiveXInvokeKind.PropertySet);
				}
				ocx.SWFOutputHeight = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(27)]
		public virtual int SWFVideoBitrate {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFVideoBitrate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SWFVideoBitrate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("SWFVideoBitrate", ActiveXInvokeKind.PropertySet);
				}
				ocx.SWFVideoBitrate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(28)]
		public virtual SCREEN2VIDEOLib.MYOUTPUT OutputType {
			// The MYOUTPUT value crosses to the control as its underlying integer. A number cast
			// into the enum that is not one of its defined members is not rejected here.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("OutputType", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.OutputType;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("OutputType", ActiveXInvokeKind.PropertySet);
				}
				ocx.OutputType = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(29)]
		public virtual int FLVAudioBitrate {
			// FLV bitrate, channels and sample rate are int, while FLV width and height are Int16.
			// Callers need casts only for the latter two.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVAudioBitrate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FLVAudioBitrate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVAudioBitrate", ActiveXInvokeKind.PropertySet);
				}
				ocx.FLVAudioBitrate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(30)]
		public virtual int FLVAudioChannels {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVAudioChannels", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FLVAudioChannels;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVAudioChannels", ActiveXInvokeKind.PropertySet);
				}
				ocx.FLVAudioChannels = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(31)]
		public virtual int FLVAudioSampleRate {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVAudioSampleRate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FLVAudioSampleRate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVAudioSampleRate", ActiveXInvokeKind.PropertySet);
				}
				ocx.FLVAudioSampleRate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(32)]
		public virtual int FLVVideoBitrate {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVVideoBitrate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FLVVideoBitrate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVVideoBitrate", ActiveXInvokeKind.PropertySet);
				}
				ocx.FLVVideoBitrate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(33)]
		public virtual Int16 FLVOutputHeight {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVOutputHeight", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FLVOutputHeight;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVOutputHeight", ActiveXInvokeKind.PropertySet);
				}
				ocx.FLVOutputHeight = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(34)]
		public virtual Int16 FLVOutputWidth {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVOutputWidth", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FLVOutputWidth;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("FLVOutputWidth", ActiveXInvokeKind.PropertySet);
				}
				ocx.FLVOutputWidth = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(35)]
		public virtual double AudioInputPinVolume {
			// The volume is a double and is not clamped or validated. Values outside whatever
			// range the control expects, including NaN, are passed through as given.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioInputPinVolume", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AudioInputPinVolume;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AudioInputPinVolume", ActiveXInvokeKind.PropertySet);
				}
				ocx.AudioInputPinVolume = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(36)]
		public virtual Int16 AVIMP3Bitrate {
			// AVIMP3 bitrate and channels are Int16 while AVIMP3SampleRate is int. A rate such as
			// 44100 exceeds Int16's maximum of 32767 and fits only in the int-typed property.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AVIMP3Bitrate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AVIMP3Bitrate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AVIMP3Bitrate", ActiveXInvokeKind.PropertySet);
				}
				ocx.AVIMP3Bitrate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(37)]
		public virtual int AVIMP3SampleRate {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AVIMP3SampleRate", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AVIMP3SampleRate;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AVIMP3SampleRate", ActiveXInvokeKind.PropertySet);
				}
				ocx.AVIMP3SampleRate = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(38)]
		public virtual Int16 AVIMP3Channels {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AVIMP3Channels", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AVIMP3Channels;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("AVIMP3Channels", ActiveXInvokeKind.PropertySet);
				}
				ocx.AVIMP3Channels = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(39)]
		public virtual bool UseOverlay {
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseOverlay", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.UseOverlay;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseOverlay", ActiveXInvokeKind.PropertySet);
				}
				ocx.UseOverlay = value;
			}
		}
		
		// NOTE: ActiveX properties with dispId not equal 0 are supported
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(40)]
		public virtual bool UseFrameGrabber {
			// The flag is only stored in the control. GetGrabberRGB does not check it before
			// calling through, so what happens when grabbing is off is decided by the control.
			get {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseFrameGrabber", ActiveXInvokeKind.PropertyGet);
				}
				return ocx.UseFrameGrabber;
			}
			set {
				if(ocx == null) {
					throw new InvalidActiveXStateException("UseFrameGrabber", ActiveXInvokeKind.PropertySet);
				}
				ocx.UseFrameGrabber = value;
			}
		}
		
		// Wrappers for methods
		
		public virtual string GetAudioInputPinName(Int16 iIndex) {
			// Every method below fails fast with MethodInvoke when ocx is null; otherwise it
			// forwards its arguments and returns the control's result as is. There are no index
			// checks, so an out-of-range iIndex is handled, or rejected, by the control.
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetAudioInputPinName", ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = ocx.GetAudioInputPinName(iIndex);
			return retVal;
		}
		/// <summary>
		/// Paired with GetVideoCompressorName. Because the count comes back as Int16, at most 32767
		/// entries can be reported, and whether indexes start at zero is up to the control.
		/// </summary>
		public virtual Int16 GetVideoCompressorCount() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetVideoCompressorCount", ActiveXInvokeKind.MethodInvoke);
			}
			Int16 retVal = ocx.GetVideoCompressorCount();
			return retVal;
		}
		public virtual string GetVideoCompressorName(Int16 iIndex) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetVideoCompressorName", ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = ocx.GetVideoCompressorName(iIndex);
			return retVal;
		}
		/// <summary>
		/// The bool result comes straight from the control. A false return is handed back to the
		/// caller rather than turned into an exception.
		/// </summary>
		public virtual bool GetVideoCompressorPropertyPage(Int16 iIndex) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetVideoCompressorPropertyPage", ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = ocx.GetVideoCompressorPropertyPage(iIndex);
			return retVal;
		}
		public virtual Int16 GetAudioCompressorCount() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetAudioCompressorCount", ActiveXInvokeKind.MethodInvoke);
			}
			Int16 retVal = ocx.GetAudioCompressorCount();
			return retVal;
		}
		public virtual string GetAudioCompressorName(Int16 iIndex) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetAudioCompressorName", ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = ocx.GetAudioCompressorName(iIndex);
			return retVal;
		}
		/// <summary>
		/// GetWMVProfileName and GetWMVProfileDesc take the same kind of index, and the wrapper
		/// passes it to each unchanged.
		/// </summary>
		public virtual Int16 GetWMVProfileCount() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetWMVProfileCount", ActiveXInvokeKind.MethodInvoke);
			}
			Int16 retVal = ocx.GetWMVProfileCount();
			return retVal;
		}
		public virtual string GetWMVProfileName(Int16 iIndex) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetWMVProfileName", ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = ocx.GetWMVProfileName(iIndex);
			return retVal;
		}
		public virtual string GetWMVProfileDesc(Int16 iIndex) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetWMVProfileDesc", ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = ocx.GetWMVProfileDesc(iIndex);
			return retVal;
		}
		/// <summary>
		/// This is also the target of the delegate registered in the constructor, so the About
		/// command and direct calls share this null check.
		/// </summary>
		public virtual void AboutBox() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();
		}
		/// <summary>
		/// The parameter is an audio device index, not a pin index. The bool result from the
		/// control is returned without interpretation.
		/// </summary>
		public virtual bool RefreshAudioInputPin(Int16 iAudioDeviceIndex) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("RefreshAudioInputPin", ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = ocx.RefreshAudioInputPin(iAudioDeviceIndex);
			return retVal;
		}
		/// <summary>
		/// Pause and Resume return nothing. A failure HRESULT from the control surfaces as an
		/// exception from the interop call, not as a value.
		/// </summary>
		public virtual void Pause() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("Pause", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Pause();
		}
		public virtual void Resume() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("Resume", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Resume();
		}
		/// <summary>
		/// The four Int16 values pass in the order left, top, width, height. The wrapper does not
		/// check that they lie within 0 to 100 or that left plus width stays within 100; for
		/// example, 60 and 50 reach the control unchanged.
		/// </summary>
		public virtual bool CaptureArea(Int16 iPercentLeft, Int16 iPercentTop, Int16 iPercentWidth, Int16 iPercentHeight) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("CaptureArea", ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = ocx.CaptureArea(iPercentLeft, iPercentTop, iPercentWidth, iPercentHeight);
			return retVal;
		}
		/// <summary>
		/// The call still needs ocx, so the AxHost must have created and attached the control even
		/// when no user interface is wanted.
		/// </summary>
		public virtual void InitControlWithNoUI() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("InitControlWithNoUI", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.InitControlWithNoUI();
		}
		/// <summary>
		/// DrawText, the TextSet methods, ShowText and the outline and brush setters all take an
		/// iIndex that the wrapper forwards unchanged. How an index maps to a text entry is decided
		/// inside the control.
		/// </summary>
		public virtual void DrawText(Int16 iIndex, Int16 iX, Int16 iY, string strText) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("DrawText", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DrawText(iIndex, iX, iY, strText);
		}
		public virtual void TextSetFontSize(Int16 iIndex, Int16 iFontSize) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetFontSize", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetFontSize(iIndex, iFontSize);
		}
		/// <summary>
		/// Colors travel as uint and reach the control bit for bit. A System.Drawing.Color has to
		/// be converted by the caller, because the wrapper performs no conversion.
		/// </summary>
		public virtual void TextSetColor(Int16 iIndex, uint clrColor) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetColor", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetColor(iIndex, clrColor);
		}
		public virtual void TextSetFontName(Int16 iIndex, string strFontName) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetFontName", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetFontName(iIndex, strFontName);
		}
		public virtual void TextSetFontStyle(Int16 iIndex, Int16 iFontStyle) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetFontStyle", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetFontStyle(iIndex, iFontStyle);
		}
		public virtual void TextSetStyle(Int16 iIndex, Int16 iTextStyle) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetStyle", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetStyle(iIndex, iTextStyle);
		}
		/// <summary>
		/// The date overlay has no index, unlike text. DrawDateTime and the DateSet methods
		/// therefore address one date element, configured call by call.
		/// </summary>
		public virtual void DrawDateTime(Int16 iX, Int16 iY, Int16 iDateFormat) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("DrawDateTime", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DrawDateTime(iX, iY, iDateFormat);
		}
		public virtual void DateSetColor(uint clrColor) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("DateSetColor", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DateSetColor(clrColor);
		}
		public virtual void DateSetFontName(string strFontName) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("DateSetFontName", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DateSetFontName(strFontName);
		}
		public virtual void DateSetFontSize(Int16 iFontSize) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("DateSetFontSize", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DateSetFontSize(iFontSize);
		}
		public virtual void DateSetFontStyle(Int16 iFontStyle) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("DateSetFontStyle", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DateSetFontStyle(iFontStyle);
		}
		/// <summary>
		/// Six arguments are forwarded in order: index, position, image path, transparent color and
		/// alpha. The path is not checked for existence here, and the alpha Int16 is not clamped.
		/// </summary>
		public virtual void DrawImage(Int16 iIndex, Int16 iX, Int16 iY, string strImagePath, uint clrTranColor, Int16 iAlphaValue) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("DrawImage", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DrawImage(iIndex, iX, iY, strImagePath, clrTranColor, iAlphaValue);
		}
		public virtual void ShowImage(Int16 iIndex, bool bShow) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("ShowImage", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ShowImage(iIndex, bShow);
		}
		public virtual void ShowDateTime(bool bShow) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("ShowDateTime", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ShowDateTime(bShow);
		}
		public virtual void ShowText(Int16 iIndex, bool bShow) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("ShowText", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ShowText(iIndex, bShow);
		}
		public virtual void TextSetOutlineBackColor(Int16 iIndex, uint clrBack) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetOutlineBackColor", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetOutlineBackColor(iIndex, clrBack);
		}
		public virtual void TextSetOutlineBorderColor(Int16 iIndex, uint clrBorder) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetOutlineBorderColor", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetOutlineBorderColor(iIndex, clrBorder);
		}
		/// <summary>
		/// Hatch style and both colors pass unchanged. The wrapper does not map iHatchStyle to any
		/// .NET enum.
		/// </summary>
		public virtual void TextSetHashBrushValue(Int16 iIndex, Int16 iHatchStyle, uint clrForeColor, uint clrBackColor) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetHashBrushValue", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetHashBrushValue(iIndex, iHatchStyle, clrForeColor, clrBackColor);
		}
		public virtual void TextSetTextureImage(Int16 iIndex, string strImage) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("TextSetTextureImage", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.TextSetTextureImage(iIndex, strImage);
		}
		/// <summary>
		/// Width and height are passed by reference, so the control can write back into the
		/// caller's variables. The pixel data is returned as a plain object that the caller must
		/// cast to whatever type the control produces.
		/// </summary>
		public virtual object GetGrabberRGB(ref int iWidth, ref int iHeight) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetGrabberRGB", ActiveXInvokeKind.MethodInvoke);
			}
			object retVal = ocx.GetGrabberRGB(ref iWidth, ref iHeight);
			return retVal;
		}
		public virtual Int16 GetAudioDeviceCount() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetAudioDeviceCount", ActiveXInvokeKind.MethodInvoke);
			}
			Int16 retVal = ocx.GetAudioDeviceCount();
			return retVal;
		}
		public virtual string GetAudioDeviceName(Int16 iIndex) {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetAudioDeviceName", ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = ocx.GetAudioDeviceName(iIndex);
			return retVal;
		}
		/// <summary>
		/// Unlike RefreshAudioInputPin, this takes no device index. The count reflects whatever
		/// device state the control currently holds.
		/// </summary>
		public virtual Int16 GetAudioInputPinCount() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("GetAudioInputPinCount", ActiveXInvokeKind.MethodInvoke);
			}
			Int16 retVal = ocx.GetAudioInputPinCount();
			return retVal;
		}
		/// <summary>
		/// Start reports its outcome as a bool, and a false result is returned rather than thrown.
		/// Properties set beforehand are already in the control, because every setter forwards
		/// immediately.
		/// </summary>
		public virtual bool Start() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("Start", ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = ocx.Start();
			return retVal;
		}
		public virtual void Stop() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("Stop", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Stop();
		}
		/// <summary>
		/// ScreenWidth and ScreenHeight are methods, not properties, so each call queries the
		/// control anew and returns an Int16.
		/// </summary>
		public virtual Int16 ScreenWidth() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("ScreenWidth", ActiveXInvokeKind.MethodInvoke);
			}
			Int16 retVal = ocx.ScreenWidth();
			return retVal;
		}
		public virtual Int16 ScreenHeight() {
			if(ocx == null) {
				throw new InvalidActiveXStateException("ScreenHeight", ActiveXInvokeKind.MethodInvoke);
			}
			Int16 retVal = ocx.ScreenHeight();
			return retVal;
		}

		// Handle events.
		// Attach to events from the ActiveX control.
		// Events from the ocx are wired up to events declared
		// in AxScreen2VideoEventMulticaster which will forward
		// events to instance listeners if there are any.
		protected override void CreateSink() {
			// Create an event multicaster in case anyone wants to
			// subscribe to our events
			try {
				// The sink object is built before the cookie because the cookie constructor needs
				// it. If the connection cannot be made, the exception is swallowed and the wrapper
				// keeps working without raising the control's events.
				eventMulticaster = new AxScreen2VideoEventMulticaster(this);
				// Create a cookie between our event multicaster
				// and the connection point container.
				cookie = new AxHost.ConnectionPointCookie(ocx, 
					eventMulticaster, typeof(SCREEN2VIDEOLib._DScreen2VideoEvents));
			}
			catch (Exception) {
			}
		}
 
		// Detach from events.
		protected override void DetachSink() {
			// detatch our cookie
			try {
				// The call sits inside try because the cookie may never have been assigned when
				// CreateSink failed. The exception is swallowed so AxHost can finish releasing the
				// control.
				cookie.Disconnect();
			}
			catch (Exception) {
			}
		}

		// get reference to the ocx
		protected override void AttachInterfaces() {
			// AxHost calls this once the COM object exists. It is the only place ocx is assigned,
			// and ocx is the field every public member tests.
			try {
				// If GetOcx returns an object that does not implement _DScreen2Video, the cast
				// throws and the catch leaves ocx null. Later calls then report
				// InvalidActiveXStateException.
				ocx = (SCREEN2VIDEOLib._DScreen2Video) GetOcx();
			}
			catch (Exception) {
			}
		}
	}
};
