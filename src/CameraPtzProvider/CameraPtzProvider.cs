/*
 * Binds a DirectShow camera's control interface from its device display name and drives pan, tilt
 * and zoom, remapping screen directions onto camera axes for a rotation counted in quarter turns.
 * The factory builds the provider, whose constructor resolves the display name to a moniker and
 * binds it to IAMCameraControl. Pan and Tilt pass through Move, which picks the camera axis and
 * sign; Drive then sets the property to a range limit, or back to its current value to stop.
 */
using DirectShowLib;
using System.Runtime.InteropServices;
using OleInterop;
using Cameras.Settings;


namespace CameraPtzProvider
{
	public enum TiltDirection
	{
		None = 0,
		Up = 1,
		Down = 2
	}

	public enum ZoomDirection
	{
		None = 0,
		In = 1,
		Out = 2
	}

	public enum PanDirection
	{
		None = 0,
		Left = 1,
		Right = 2
	}

	/// <summary>
	/// Creates DirectShow PTZ providers.
	/// </summary>
	public class Factory : IFactory
	{
		public IPtzProvider CreatePtzProvider(ICameraCaptureSettings captureSettings, int rotationAngle)
		{
			return new CameraPtzProvider(captureSettings, rotationAngle);
		}
	}

	/// <summary>
	/// Pans, tilts and zooms a DirectShow camera as seen on the turned screen.
	/// </summary>
	internal class CameraPtzProvider : IPtzProvider
	{
		private readonly IAMCameraControl cameraControl;
		private readonly int quarterTurns;

		public CameraPtzProvider(ICameraCaptureSettings captureSettings, int rotationAngle)
		{
			Marshal.ThrowExceptionForHR(ComBinding.CreateBindCtx(0, out var bindContext));
			var charsEaten = 0;
			// The bind context from the previous step is reused here, so the two calls must stay
			// in this order.
			Marshal.ThrowExceptionForHR(ComBinding.MkParseDisplayName(bindContext, captureSettings.VideoDeviceDisplayName, ref charsEaten, out var moniker));
			var iid = typeof(IAMCameraControl).GUID;
			moniker.BindToObject(bindContext, null, ref iid, out var device);
			cameraControl = (IAMCameraControl)device;
			// Folds any angle, negative included, into 0 to 3: for -90, -1 % 4 is -1, plus 4 gives
			// 3; for 450, 5 % 4 gives 1.
			quarterTurns = (rotationAngle / 90 % 4 + 4) % 4;
		}

		/// <summary>
		/// Asks about the camera axis that screen pan maps to, so with an odd quarter-turn count
		/// this reports the camera's Tilt support.
		/// </summary>
		public bool SupportsPan => HasRange(Axis(0), out _, out _, out _);

		public bool SupportsTilt => HasRange(Axis(1), out _, out _, out _);

		public bool SupportsZoom => HasRange(CameraControlProperty.Zoom, out _, out _, out _);

		public bool SupportsReset => SupportsPan || SupportsTilt || SupportsZoom;

		public void Pan(PanDirection panDirection)
		{
			Move(0, panDirection == PanDirection.Right ? 1 : panDirection == PanDirection.Left ? -1 : 0);
		}

		public void Tilt(TiltDirection tiltDirection)
		{
			Move(1, tiltDirection == TiltDirection.Up ? 1 : tiltDirection == TiltDirection.Down ? -1 : 0);
		}

		public void StopPanTiltAction()
		{
			Pan(PanDirection.None);
			Tilt(TiltDirection.None);
		}

		public void Zoom(ZoomDirection direction)
		{
			Drive(CameraControlProperty.Zoom, direction == ZoomDirection.In ? 1 : direction == ZoomDirection.Out ? -1 : 0);
		}

		public void Reset()
		{
			foreach (var property in new[] { CameraControlProperty.Pan, CameraControlProperty.Tilt, CameraControlProperty.Zoom })
				if (HasRange(property, out _, out _, out var defaultValue))
					cameraControl.Set(property, defaultValue, CameraControlFlags.Manual);
		}

		public void Dispose()
		{
			Marshal.ReleaseComObject(cameraControl);
		}

		private CameraControlProperty Axis(int screenAxis)
		{
			// Uses Pan and Tilt being 0 and 1 in CameraControlProperty; odd quarter turns swap
			// them, so with one turn screen pan drives Tilt.
			return (CameraControlProperty)((screenAxis + quarterTurns) % 2);
		}

		private void Move(int screenAxis, int direction)
		{
			// The sign flips when the sum mod 4 is 2 or 3: with one turn, screen tilt gives 2, so
			// it drives Pan reversed.
			Drive(Axis(screenAxis), (screenAxis + quarterTurns) % 4 < 2 ? direction : -direction);
		}

		private void Drive(CameraControlProperty property, int direction)
		{
			if (!HasRange(property, out var min, out var max, out _))
				return;
			var value = direction > 0 ? max : min;
			// A zero direction writes back the current value, holding the axis where it is instead
			// of moving toward a limit.
			if (direction == 0)
				cameraControl.Get(property, out value, out _);
			cameraControl.Set(property, value, CameraControlFlags.Manual);
		}

		private bool HasRange(CameraControlProperty property, out int min, out int max, out int defaultValue)
		{
			// A zero HRESULT means the property is supported; any other result counts as
			// unsupported.
			return cameraControl.GetRange(property, out min, out max, out _, out defaultValue, out _) == 0;
		}
	}

	/// <summary>
	/// The operation mode of a camera's Zoom control action
	/// </summary>
	public enum ZoomMode
	{
		/// <summary>
		/// The camera does not support Zoom control.
		/// </summary>
		None,
		
		/// <summary>
		/// The camera Zooms in by advancing the focus of the lens.
		/// </summary>
		Optical,
		
		/// <summary>
		/// The camera Zooms in by magnifying the pixels of the frame image.
		/// </summary>
		Digital
	}
}
