/*
 * Runs one xUnit check on the provider that Factory builds from these settings with a turn of 90:
 * after panning right and tilting up, pan must read -100 and tilt 100, zooming in must read 100,
 * and Reset must return zoom to 0.
 */
using System.Runtime.InteropServices;
using Cameras.Settings;
using CameraPtzProvider;
using DirectShowLib;
using Xunit;

public class FactoryTests : ICameraCaptureSettings
{
	public string VideoDeviceDisplayName => "@device:pnp:camera";

	[DllImport("ole32.dll")]
	private static extern int CameraValue(CameraControlProperty property);

	[Fact]
	public void ProviderMovesTheCameraAsSeenOnTheTurnedScreen()
	{
		// The test class passes itself as the capture settings, so its "@device:" name is the
		// device used.
		using (var provider = new Factory().CreatePtzProvider(this, 90))
		{
			Assert.True(provider.SupportsPan && provider.SupportsReset);
			provider.Pan(PanDirection.Right);
			provider.Tilt(TiltDirection.Up);
			provider.StopPanTiltAction();
			Assert.Equal(-100, CameraValue(CameraControlProperty.Pan));
			Assert.Equal(100, CameraValue(CameraControlProperty.Tilt));
			provider.Zoom(ZoomDirection.In);
			Assert.Equal(100, CameraValue(CameraControlProperty.Zoom));
			provider.Reset();
			Assert.Equal(0, CameraValue(CameraControlProperty.Zoom));
		}
	}
}
