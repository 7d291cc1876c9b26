using Cameras.Settings;

namespace CameraPtzProvider
{
	/// <summary>
	/// Defines the contract for a PTZ device control factory object.
	/// </summary>
	public interface IFactory
	{
		/// <summary>
		/// Creates a PTZ object from this factory.
		/// </summary>
		/// <param name="captureSettings">The camera capture settings with which to construct the DirectShow capture objects.</param>
		/// <param name="rotationAngle">The camera rotation angle, in degrees clockwise, specified by the user.</param>
		/// <returns>An IPtzProvider interface to the PTZ object.</returns>
		IPtzProvider CreatePtzProvider(ICameraCaptureSettings captureSettings, int rotationAngle);
	}
}
