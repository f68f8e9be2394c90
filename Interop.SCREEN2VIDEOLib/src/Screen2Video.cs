using System.Runtime.InteropServices;
namespace SCREEN2VIDEOLib
{
	/// <summary>
	/// Coclass interfaces: each carries the IID of its default interface, and CoClass lets code
	/// write new Screen2Video() and get the coclass behind it.
	/// </summary>
	[ComImport]
	[Guid("F3D1AE81-4CFD-4BD4-9E08-53745AD6F97B")]
	[CoClass(typeof(Screen2VideoClass))]
	public interface Screen2Video : _DScreen2Video, _DScreen2VideoEvents_Event
	{
	}

	[ComImport]
	[Guid("E731F993-3E5D-4667-8D77-0B0FA05A2ED7")]
	[CoClass(typeof(AudioCompressorsClass))]
	public interface AudioCompressors : IAudioCompressors
	{
	}

	[ComImport]
	[Guid("5288FC41-5762-443F-8FC9-9E3FB38E3C46")]
	[CoClass(typeof(AudioDevicesClass))]
	public interface AudioDevices : IAudioDevices
	{
	}

	[ComImport]
	[Guid("3F32BC4C-D728-4F25-9678-35A0E74FA96C")]
	[CoClass(typeof(AudioInputPinsClass))]
	public interface AudioInputPins : IAudioInputPins
	{
	}

	[ComImport]
	[Guid("D183F4A3-D072-4E3E-A100-003136D6840F")]
	[CoClass(typeof(VideoCompressorsClass))]
	public interface VideoCompressors : IVideoCompressors
	{
	}

	[ComImport]
	[Guid("5960AD91-6764-4C7E-9E56-C867434D44A3")]
	[CoClass(typeof(WMVProfilesClass))]
	public interface WMVProfiles : IWMVProfiles
	{
	}
}
