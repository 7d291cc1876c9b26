using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace OleInterop
{
	/// <summary>
	/// Native OLE helpers for resolving device display names to monikers.
	/// </summary>
	internal static class ComBinding
	{
		/// <summary>
		/// Returns an HRESULT; the reserved argument must be zero.
		/// </summary>
		[DllImport("ole32.dll", EntryPoint = "CreateBindCtx")]
		public static extern int CreateBindCtx(int reserved, out IBindCtx bindContext);

		/// <summary>
		/// Also returns an HRESULT; charsEaten receives how many characters of displayName were
		/// parsed.
		/// </summary>
		[DllImport("ole32.dll", EntryPoint = "MkParseDisplayName", CharSet = CharSet.Unicode)]
		public static extern int MkParseDisplayName(IBindCtx bindContext, string displayName, ref int charsEaten, out IMoniker moniker);
	}
}
