using System;

namespace CameraPtzProvider
{
	/// <summary>
	/// Defines the contract for the Pan-Tilt-Zoom provider object.
	/// </summary>
	public interface IPtzProvider : IDisposable
	{
		/// <summary>
		/// Gets whether the camera supports Pan movements.
		/// </summary>
		bool SupportsPan { get; }

		/// <summary>
		/// Gets whether the camera supports Tilt movements.
		/// </summary>
		bool SupportsTilt { get; }

		/// <summary>
		/// Gets whether the camera supports Zoom control.
		/// </summary>
		bool SupportsZoom { get; }

		/// <summary>
		/// Gets whether the camera supports Reset.
		/// </summary>
		bool SupportsReset { get; }

		/// <summary>
		/// The Pan direction of motion for the camera.
		/// </summary>
		/// <param name="panDirection">Value to specify motion direction.</param>
		void Pan(PanDirection panDirection);

		/// <summary>
		/// The Tilt direction of motion for the camera.
		/// </summary>
		/// <param name="tiltDirection">Value to specify motion direction.</param>
		void Tilt(TiltDirection tiltDirection);

		/// <summary>
		/// Stop any Pan or Tilt motion the camera may have underway.
		/// </summary>
		void StopPanTiltAction();

		/// <summary>
		/// Zoom the camera in or out.
		/// </summary>
		/// <param name="direction">Value to specify zoom direction.</param>
		void Zoom(ZoomDirection direction);

		/// <summary>
		/// Resets the camera's position to the Home position, and its Zoom to the default (unzoomed) position.
		/// </summary>
		void Reset();
	}
}
