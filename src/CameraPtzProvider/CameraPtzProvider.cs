using DirectShowLib;
using System.Runtime.InteropServices;
using OleInterop;


namespace CameraPtzProvider
{
	/// <summary>
	/// None is zero in each direction enum, so a default-initialized direction field means no
	/// motion.
	/// </summary>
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
