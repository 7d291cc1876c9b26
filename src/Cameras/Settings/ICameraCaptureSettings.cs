namespace Cameras.Settings
{
	public interface ICameraCaptureSettings
	{
		/// <summary>
		/// The display name of the video capture device's moniker, parsed by MkParseDisplayName; it starts with "@device:".
		/// </summary>
		string VideoDeviceDisplayName { get; }
	}
}
