// Stand-in for the DirectShowLib package: only what the provider calls.
using System.Runtime.InteropServices;

namespace DirectShowLib
{
	/// <summary>
	/// DirectShowLib also defines Roll, Exposure, Iris and Focus; this stub omits them.
	/// </summary>
	public enum CameraControlProperty
	{
		Pan,
		Tilt,
		Zoom = 3
	}

	public enum CameraControlFlags
	{
		Manual = 2
	}

	[ComImport, Guid("C6E13370-30AC-11d0-A18C-00A0C9118956"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAMCameraControl
	{
		[PreserveSig]
		int GetRange(CameraControlProperty property, out int min, out int max, out int steppingDelta, out int defaultValue, out CameraControlFlags flags);

		[PreserveSig]
		int Set(CameraControlProperty property, int value, CameraControlFlags flags);

		[PreserveSig]
		int Get(CameraControlProperty property, out int value, out CameraControlFlags flags);
	}
}
