/*
 * Declares the managed COM interop surface for a screen-capture control whose members carry
 * DispIds instead of bodies; the runtime supplies each extern member and forwards the call to the
 * COM object. AudioCompressorsClass, AudioDevicesClass and AudioInputPinsClass are creatable
 * wrappers over lists that map a name to a short index and back, and the devices and pins lists
 * can also be walked with foreach. Screen2VideoClass holds the capture settings, the start, stop,
 * pause and resume calls, the overlay drawing calls and the count-and-name enumeration calls. The
 * event provider stores a connection-point container in its constructor, and its Init must run
 * before its connection-point and sink-list fields are non-null. Warning 1591, missing XML
 * documentation on public members, is switched off here and restored at the end.
 */
#pragma warning disable 1591

namespace SCREEN2VIDEOLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    using stdole;
    
    
    // Sink helper is a .Net object that implements Com event interface.
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DScreen2VideoEvents_SinkHelper : _DScreen2VideoEvents
    {
        
        /// <summary>
        /// Holds a connection cookie for this sink; in the COM connection-point protocol
        /// IConnectionPoint.Advise returns such an int and Unadvise takes the same int back, so the
        /// value must survive until the sink is detached.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so code outside this assembly cannot construct sinks; each new helper starts
        /// with a zero cookie.
        /// </summary>
        internal _DScreen2VideoEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    
    // EventProvider is COM event source proxy that Raises .Net managed events from ICOMEventSource object.
    internal sealed partial class _DScreen2VideoEvents_EventProvider : _DScreen2VideoEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Set once by the constructor from the object it receives; every connection-point lookup
        /// in Init goes through this container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// An untyped ArrayList, so elements come back as object and need a cast; it stays null
        /// until Init has run.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Filled by Init from FindConnectionPoint and null before then, so nothing may use it
        /// before Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the outgoing-interface connection point on the stored container and then
        /// creates an empty sink list, leaving both fields ready for use. Because the list is
        /// created after the lookup, a failing lookup leaves the sink list null as well as the
        /// connection point.
        /// </summary>
        private void Init()
        {
            // Starts as null and is filled through the out parameter; FindConnectionPoint reports
            // failure by throwing, so no code here checks it for null.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes and throws ArgumentException for
            // any other length; the resulting value is the interface ID passed to
            // FindConnectionPoint, so changing any byte makes the lookup ask for a different
            // interface.
            System.Guid tmp = new System.Guid(new byte[] {
                        98,
                        122,
                        136,
                        232,
                        194,
                        226,
                        183,
                        76,
                        170,
                        130,
                        89,
                        133,
                        167,
                        234,
                        91,
                        17});
            // The ref parameter follows the IConnectionPointContainer.FindConnectionPoint
            // signature in System.Runtime.InteropServices.ComTypes, so the IID has to sit in a
            // local variable rather than be passed inline.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            // Stores the connection point found for the event interface; later sink operations
            // depend on this field.
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // A fresh empty list each time Init runs, so calling Init again drops any helpers held
            // in the earlier list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Does no COM work beyond the cast, and leaves the connection point and sink list null
        /// until Init is called.
        /// </summary>
        public _DScreen2VideoEvents_EventProvider(object pUnk)
        {
            // An explicit cast of a COM object to an interface queries the object for it, so an
            // object without IConnectionPointContainer makes the constructor throw
            // InvalidCastException.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnk));
        }
        
        /// <summary>
        /// Calls Teardown and then suppresses finalization; if Teardown throws, SuppressFinalize is
        /// never reached.
        /// </summary>
        public void Dispose()
        {
            this.Teardown();
            // Keeps the garbage collector from queueing this object for finalization once Dispose
            // has finished.
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// ComImport with a class ID, so new AudioCompressorsClass() creates the COM object by that ID
    /// instead of running managed code; ClassInterfaceType.None means callers reach it through
    /// IAudioCompressors and the other interfaces it lists.
    /// </summary>
    [ComImport()]
    [Guid("5C95974D-387C-4953-A74D-AC433BE80669")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AudioCompressorsClass : IAudioCompressors, AudioCompressors
    {
        /// <summary>
        /// Sends the name as a BSTR and returns a 16-bit index; together with
        /// FindAudioCompressorName it forms a two-way map between names and indexes, and whatever
        /// the control returns for an unknown name comes back unchanged because PreserveSig is set.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short FindAudioCompressor([MarshalAs(UnmanagedType.BStr)] string strName);
        /// <summary>
        /// Reverse of FindAudioCompressor: takes a short index and returns the name as a BSTR
        /// converted to a managed string.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindAudioCompressorName(short index);
    }
    
    /// <summary>
    /// Adds IEnumerable to the name and index lookups, so a foreach over an instance calls the
    /// DispId -4 GetEnumerator below.
    /// </summary>
    [ComImport()]
    [Guid("849C9515-DA9D-45F4-BEFA-8637DDE0FA83")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AudioDevicesClass : IAudioDevices, AudioDevices, IEnumerable
    {
        /// <summary>
        /// Name to short index for audio devices; the name goes over as a BSTR and the index comes
        /// back as a 16-bit integer.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        /// <summary>
        /// Index to device name, the reverse of FindDevice.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindDeviceName(short index);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM; EnumeratorToEnumVariantMarshaler wraps the
        /// IEnumVARIANT the control returns as a managed IEnumerator, so items arrive as objects
        /// built from VARIANTs, and FRestricted hides the member from type-library browsers.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Same pattern as AudioDevicesClass, for audio input pins: a COM-created object with name and
    /// index lookups and foreach support.
    /// </summary>
    [ComImport()]
    [Guid("BEDF46E9-9669-4375-AC89-E57B86660E5F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AudioInputPinsClass : IAudioInputPins, AudioInputPins, IEnumerable
    {
        /// <summary>
        /// Name to short index for an input pin, sent as a BSTR.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        /// <summary>
        /// Index to input-pin name, the reverse of FindInputPin.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindInputPinName(short index);
        /// <summary>
        /// DISPID_NEWENUM enumerator wrapped by the same custom marshaler as the devices list, so
        /// foreach yields objects converted from VARIANTs.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// A pure dispatch interface: calls go through IDispatch::Invoke using the DispId on each
    /// member, so each DispId must match the control's or the call reaches a different member.
    /// </summary>
    [ComImport()]
    [Guid("E731F993-3E5D-4667-8D77-0B0FA05A2ED7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAudioCompressors
    {
        /// <summary>
        /// Dispatched as DispId 2; a BSTR name in, a 16-bit index out.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        short FindAudioCompressor([MarshalAs(UnmanagedType.BStr)] string strName);
        /// <summary>
        /// Dispatched as DispId 3; a 16-bit index in, a BSTR name out.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindAudioCompressorName(short index);
    }
    
    /// <summary>
    /// Dispatch interface that also derives from IEnumerable so its collection can be used in
    /// foreach.
    /// </summary>
    [ComImport()]
    [Guid("5288FC41-5762-443F-8FC9-9E3FB38E3C46")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAudioDevices : IEnumerable
    {
        /// <summary>
        /// DispId 2 name lookup returning a short index.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        /// <summary>
        /// DispId 3 index lookup returning the device name.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindDeviceName(short index);
        /// <summary>
        /// Declared with new so it hides IEnumerable.GetEnumerator, and the enumerator goes through
        /// DispId -4 and the IEnumVARIANT marshaler instead of a managed implementation.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Dispatch interface for the input-pin collection, laid out like IAudioDevices.
    /// </summary>
    [ComImport()]
    [Guid("3F32BC4C-D728-4F25-9678-35A0E74FA96C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAudioInputPins : IEnumerable
    {
        /// <summary>
        /// DispId 2: pin name to short index.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        /// <summary>
        /// DispId 3: short index to pin name.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindInputPinName(short index);
        /// <summary>
        /// Hides the inherited GetEnumerator so that enumeration is dispatched as DISPID_NEWENUM.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Dispatch interface for video compressors; besides the name and index lookups it has a third
    /// call that takes an index and returns a bool.
    /// </summary>
    [ComImport()]
    [Guid("D183F4A3-D072-4E3E-A100-003136D6840F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IVideoCompressors
    {
        /// <summary>
        /// DispId 2: compressor name to short index.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        short FindVideoCompressor([MarshalAs(UnmanagedType.BStr)] string strName);
        /// <summary>
        /// DispId 3: short index to compressor name.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindVideoCompressorName(short index);
        /// <summary>
        /// DispId 4: takes a compressor index and returns a bool, using the default bool marshaling
        /// because no MarshalAs attribute is given.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ShowPropertyPage(short iIndex);
    }
    
    /// <summary>
    /// Dispatch interface for WMV profiles; unlike the other lists it returns both a name and a
    /// description for each index.
    /// </summary>
    [ComImport()]
    [Guid("5960AD91-6764-4C7E-9E56-C867434D44A3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IWMVProfiles
    {
        /// <summary>
        /// DispId 2: profile name to short index.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
        /// <summary>
        /// DispId 3: short index to the profile description string.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindWMVProfileDesc(short index);
        /// <summary>
        /// DispId 4: short index to the profile name; a different DispId from FindWMVProfileDesc,
        /// so swapping the two declarations would swap the strings returned.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindWMVProfileName(short index);
    }
    
    /// <summary>
    /// Int-backed enum passed to the control through Screen2VideoClass.OutputType; C# lets any int
    /// be cast to it, so a value outside 0 through 3 still reaches the control.
    /// </summary>
    public enum MYOUTPUT : int
    {
        
        /// <summary>
        /// Values are given explicitly because they cross the COM boundary as plain ints;
        /// renumbering a member changes which output the control receives.
        /// </summary>
        AVI = 0,
        
        WMV = 1,
        
        SWF = 2,
        
        FLV = 3,
    }
    
    /// <summary>
    /// ComImport class for the licensed ActiveX control; ComSourceInterfaces names its event
    /// interface in a list ended by a double null, and it implements _DScreen2VideoEvents_Event so
    /// that managed events can be wired to that interface.
    /// </summary>
    [ComImport()]
    [Guid("C1E943ED-5A44-4688-944C-9B7C3C82513B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SCREEN2VIDEOLib._DScreen2VideoEvents\0\0")]
    public class Screen2VideoClass : _DScreen2Video, Screen2Video, _DScreen2VideoEvents_Event
    {
        /// <summary>
        /// Short index of the selected video compressor, using the same index space as
        /// GetVideoCompressorCount and GetVideoCompressorName.
        /// </summary>
        [DispId(1)]
        public virtual extern short VideoCompressor
        {
            // Getter dispatched as DispId 1; the setter below shares the DispId, and IDispatch
            // tells them apart by the property-get and property-put flags.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Gets or sets the video compressor list as an interface pointer; the MarshalAs(Interface)
        /// attributes on get and set keep it an interface pointer rather than a VARIANT.
        /// </summary>
        [DispId(2)]
        public virtual extern VideoCompressors VideoCompressors
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)] get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)] set;
        }

        /// <summary>
        /// Output file path, sent to and from the control as a BSTR.
        /// </summary>
        [DispId(3)]
        public virtual extern string FileName
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Bool switch read together with VideoCompressor; the property shows no check of its own
        /// that the index is valid.
        /// </summary>
        [DispId(4)]
        public virtual extern bool UseVideoCompressor
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Bool switch for audio capture; the device, pin and compressor properties below supply
        /// the audio settings.
        /// </summary>
        [DispId(5)]
        public virtual extern bool CaptureAudio
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Short index into the audio compressor list that GetAudioCompressorCount and
        /// GetAudioCompressorName enumerate.
        /// </summary>
        [DispId(6)]
        public virtual extern short AudioCompressor
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Bool switch paired with AudioCompressor, in the same way UseVideoCompressor pairs with
        /// VideoCompressor.
        /// </summary>
        [DispId(7)]
        public virtual extern bool UseAudioCompressor
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Audio compressor list as an interface pointer; its FindAudioCompressor turns a name into
        /// the short index that AudioCompressor takes.
        /// </summary>
        [DispId(8)]
        public virtual extern AudioCompressors AudioCompressors
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)] get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)] set;
        }

        /// <summary>
        /// Short index into the WMV profile list returned by GetWMVProfileCount and
        /// GetWMVProfileName.
        /// </summary>
        [DispId(9)]
        public virtual extern short WMVProfile
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// WMV profile list as an interface pointer, giving name and description lookups by index.
        /// </summary>
        [DispId(10)]
        public virtual extern WMVProfiles WMVProfiles
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)] get;
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)] set;
        }

        /// <summary>
        /// Custom WMV profile as a BSTR string beside the indexed WMVProfile setting.
        /// </summary>
        [DispId(11)]
        public virtual extern string WMVCustomProfile
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Capture width as a 16-bit value, so anything above 32767 cannot be expressed through
        /// this property.
        /// </summary>
        [DispId(12)]
        public virtual extern short CaptureWidth
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Capture height, with the same 16-bit range as CaptureWidth.
        /// </summary>
        [DispId(13)]
        public virtual extern short CaptureHeight
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// License key sent and read as a BSTR; the wrapper does nothing with the value itself.
        /// </summary>
        [DispId(14)]
        public virtual extern string LicenseKey
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Bool switch passed straight to the control by DispId 15.
        /// </summary>
        [DispId(15)]
        public virtual extern bool CaptureCursor
        {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Frame rate as a short.
        /// </summary>
        [DispId(16)]
        public virtual extern short FPS
        {
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Input-pin list as an interface pointer; RefreshAudioInputPin takes an audio device index
        /// and returns a bool.
        /// </summary>
        [DispId(17)]
        public virtual extern AudioInputPins AudioInputPins
        {
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)] get;
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)] set;
        }

        /// <summary>
        /// Short index of the chosen input pin, in the index space of GetAudioInputPinCount and
        /// GetAudioInputPinName.
        /// </summary>
        [DispId(18)]
        public virtual extern short AudioInputPin
        {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Short index of the chosen audio device, in the index space of GetAudioDeviceCount and
        /// GetAudioDeviceName.
        /// </summary>
        [DispId(19)]
        public virtual extern short AudioDevice
        {
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Audio device list as an interface pointer; its FindDevice turns a device name into the
        /// index AudioDevice takes.
        /// </summary>
        [DispId(20)]
        public virtual extern AudioDevices AudioDevices
        {
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)] get;
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)] set;
        }

        /// <summary>
        /// A window handle carried as a 32-bit int; turning an IntPtr into it with ToInt32 throws
        /// OverflowException when the value does not fit.
        /// </summary>
        [DispId(21)]
        public virtual extern int CaptureHWND
        {
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// SWF audio bitrate as an int; this and the next five properties form the settings group
        /// for MYOUTPUT.SWF.
        /// </summary>
        [DispId(22)]
        public virtual extern int SWFAudioBitrate
        {
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// SWF audio channel count as an int.
        /// </summary>
        [DispId(23)]
        public virtual extern int SWFAudioChannels
        {
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// SWF audio sample rate as an int, a separate property from FLVAudioSampleRate and
        /// AVIMP3SampleRate.
        /// </summary>
        [DispId(24)]
        public virtual extern int SWFAudioSampleRate
        {
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// SWF output width as a short, separate from CaptureWidth.
        /// </summary>
        [DispId(25)]
        public virtual extern short SWFOutputWidth
        {
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// SWF output height as a short.
        /// </summary>
        [DispId(26)]
        public virtual extern short SWFOutputHeight
        {
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// SWF video bitrate as an int.
        /// </summary>
        [DispId(27)]
        public virtual extern int SWFVideoBitrate
        {
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Output format as a MYOUTPUT value marshaled as its int, for example FLV crosses as 3.
        /// </summary>
        [DispId(28)]
        public virtual extern MYOUTPUT OutputType
        {
            [DispId(28)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(28)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// FLV audio bitrate; this and the next five properties mirror the SWF group but have their
        /// own DispIds from 29 to 34.
        /// </summary>
        [DispId(29)]
        public virtual extern int FLVAudioBitrate
        {
            [DispId(29)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(29)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// FLV audio channel count as an int.
        /// </summary>
        [DispId(30)]
        public virtual extern int FLVAudioChannels
        {
            [DispId(30)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(30)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// FLV audio sample rate as an int.
        /// </summary>
        [DispId(31)]
        public virtual extern int FLVAudioSampleRate
        {
            [DispId(31)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(31)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// FLV video bitrate as an int.
        /// </summary>
        [DispId(32)]
        public virtual extern int FLVVideoBitrate
        {
            [DispId(32)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(32)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// FLV output height; note that height has DispId 33 and width DispId 34, the reverse of
        /// the SWF pair.
        /// </summary>
        [DispId(33)]
        public virtual extern short FLVOutputHeight
        {
            [DispId(33)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(33)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// FLV output width as a short.
        /// </summary>
        [DispId(34)]
        public virtual extern short FLVOutputWidth
        {
            [DispId(34)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(34)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Input-pin volume as a double, the only floating-point setting on the control.
        /// </summary>
        [DispId(35)]
        public virtual extern double AudioInputPinVolume
        {
            [DispId(35)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(35)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// MP3 bitrate for AVI output as a short, unlike the int bitrates of the SWF and FLV
        /// groups, so it is limited to 32767.
        /// </summary>
        [DispId(36)]
        public virtual extern short AVIMP3Bitrate
        {
            [DispId(36)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(36)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// MP3 sample rate for AVI output as an int.
        /// </summary>
        [DispId(37)]
        public virtual extern int AVIMP3SampleRate
        {
            [DispId(37)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(37)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// MP3 channel count for AVI output as a short.
        /// </summary>
        [DispId(38)]
        public virtual extern short AVIMP3Channels
        {
            [DispId(38)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(38)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Bool switch passed to the control by DispId 39.
        /// </summary>
        [DispId(39)]
        public virtual extern bool UseOverlay
        {
            [DispId(39)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(39)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Bool switch passed to the control by DispId 40; GetGrabberRGB is the read call that sits
        /// beside it.
        /// </summary>
        [DispId(40)]
        public virtual extern bool UseFrameGrabber
        {
            [DispId(40)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(40)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Returns the control's bool result directly because PreserveSig is set, so a false result
        /// does not throw and callers must check it.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Start();

        /// <summary>
        /// Returns nothing, so any outcome of the call has to be read back through the control's
        /// properties.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();

        /// <summary>
        /// Screen width as a 16-bit value; it can be compared with CaptureWidth, which uses the
        /// same type.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short ScreenWidth();

        /// <summary>
        /// Screen height as a 16-bit value.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short ScreenHeight();

        /// <summary>
        /// Takes an audio device index, in the same index space as AudioDevice, and returns the
        /// control's bool result.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RefreshAudioInputPin(short iAudioDeviceIndex);

        /// <summary>
        /// Takes no arguments and returns nothing; with Resume it is a pair of calls passed
        /// straight through by DispId.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();

        /// <summary>
        /// Counterpart to Pause, dispatched as DispId 47.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Resume();

        /// <summary>
        /// Four shorts named as percentages for left, top, width and height; the bool result comes
        /// back unchanged from the control.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CaptureArea(short iPercentLeft, short iPercentTop, short iPercentWidth, short iPercentHeight);

        /// <summary>
        /// Takes no arguments and returns nothing; dispatched as DispId 49.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InitControlWithNoUI();

        /// <summary>
        /// The iIndex argument picks a text slot, and the TextSet and ShowText calls take the same
        /// index to style or toggle that slot; the coordinates are shorts and the text is a BSTR.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DrawText(short iIndex, short iX, short iY, [MarshalAs(UnmanagedType.BStr)] string strText);

        /// <summary>
        /// Font size for the text slot chosen by iIndex.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetFontSize(short iIndex, short iFontSize);

        /// <summary>
        /// OLE_COLOR as a uint, laid out like COLORREF with red in the low byte, so pure red is
        /// 0x000000FF and pure blue is 0x00FF0000; System.Drawing.ColorTranslator.ToOle produces
        /// this layout.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrColor);

        /// <summary>
        /// Font name as a BSTR for the text slot chosen by iIndex.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetFontName(short iIndex, [MarshalAs(UnmanagedType.BStr)] string strFontName);

        /// <summary>
        /// Font style code for the text slot chosen by iIndex.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetFontStyle(short iIndex, short iFontStyle);

        /// <summary>
        /// Text style code for the text slot chosen by iIndex, separate from the font style.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetStyle(short iIndex, short iTextStyle);

        /// <summary>
        /// Takes no slot index, unlike DrawText, so the date and time overlay is one item styled by
        /// the DateSet calls and toggled by ShowDateTime.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DrawDateTime(short iX, short iY, short iDateFormat);

        /// <summary>
        /// OLE_COLOR for the date overlay, using the same layout as TextSetColor.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DateSetColor([ComAliasName("stdole.OLE_COLOR")] uint clrColor);
        
        /// <summary>
        /// Font name for the date overlay, sent as a BSTR.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DateSetFontName([MarshalAs(UnmanagedType.BStr)] string strFontName);

        /// <summary>
        /// Font size for the date overlay.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DateSetFontSize(short iFontSize);

        /// <summary>
        /// Font style code for the date overlay.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DateSetFontStyle(short iFontStyle);

        /// <summary>
        /// Image overlay in slot iIndex, loaded from a path sent as a BSTR; clrTranColor is an
        /// OLE_COLOR and iAlphaValue a short, and ShowImage with the same index toggles it.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DrawImage(short iIndex, short iX, short iY, [MarshalAs(UnmanagedType.BStr)] string strImagePath, [ComAliasName("stdole.OLE_COLOR")] uint clrTranColor, short iAlphaValue);

        /// <summary>
        /// Shows or hides the image slot chosen by iIndex.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowImage(short iIndex, bool bShow);

        /// <summary>
        /// Shows or hides the single date and time overlay.
        /// </summary>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowDateTime(bool bShow);

        /// <summary>
        /// Shows or hides the text slot chosen by iIndex.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowText(short iIndex, bool bShow);

        /// <summary>
        /// OLE_COLOR for the outline back color of a text slot.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetOutlineBackColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrBack);

        /// <summary>
        /// OLE_COLOR for the outline border color of a text slot.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetOutlineBorderColor(short iIndex, [ComAliasName("stdole.OLE_COLOR")] uint clrBorder);

        /// <summary>
        /// A hatch style code plus two OLE_COLOR values for the text slot chosen by iIndex.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetHashBrushValue(short iIndex, short iHatchStyle, [ComAliasName("stdole.OLE_COLOR")] uint clrForeColor, [ComAliasName("stdole.OLE_COLOR")] uint clrBackColor);

        /// <summary>
        /// Image path as a BSTR for the text slot chosen by iIndex.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TextSetTextureImage(short iIndex, [MarshalAs(UnmanagedType.BStr)] string strImage);

        /// <summary>
        /// The return comes back as a VARIANT because of MarshalAs(Struct) on object, so callers
        /// must cast it to whatever managed type the runtime produced; the ref ints let the control
        /// write width and height back.
        /// </summary>
        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetGrabberRGB(ref int iWidth, ref int iHeight);

        /// <summary>
        /// Count for the audio-device list; GetAudioDeviceName takes an index within it.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short GetAudioDeviceCount();

        /// <summary>
        /// Audio device name for a short index, returned as a BSTR.
        /// </summary>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioDeviceName(short iIndex);

        /// <summary>
        /// Count for the input-pin list; GetAudioInputPinName takes an index within it.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short GetAudioInputPinCount();

        /// <summary>
        /// Input-pin name for a short index.
        /// </summary>
        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioInputPinName(short iIndex);

        /// <summary>
        /// Count for the video-compressor list used by VideoCompressor.
        /// </summary>
        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short GetVideoCompressorCount();

        /// <summary>
        /// Video compressor name for a short index.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVideoCompressorName(short iIndex);

        /// <summary>
        /// Takes a compressor index and returns the control's bool result, which does not throw on
        /// false because PreserveSig is set.
        /// </summary>
        [DispId(76)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetVideoCompressorPropertyPage(short iIndex);

        /// <summary>
        /// Count for the audio-compressor list used by AudioCompressor.
        /// </summary>
        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short GetAudioCompressorCount();

        /// <summary>
        /// Audio compressor name for a short index.
        /// </summary>
        [DispId(78)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioCompressorName(short iIndex);

        /// <summary>
        /// Count for the WMV profile list used by WMVProfile.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I2)]
        public virtual extern short GetWMVProfileCount();

        /// <summary>
        /// WMV profile name for a short index.
        /// </summary>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWMVProfileName(short iIndex);

        /// <summary>
        /// WMV profile description for a short index, the counterpart of GetWMVProfileName.
        /// </summary>
        [DispId(81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWMVProfileDesc(short iIndex);

        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX that ActiveX controls expose for their About
        /// dialog.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
    }
}
#pragma warning restore 1591
