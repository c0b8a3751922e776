/*
 * Mirrors the Win32 pixel format descriptor field for field so it can be passed by pointer to
 * gdi32. Sequential layout keeps the declared order, which has to match the native struct.
 */
using System;

namespace OpenGL
{
	/// <summary>
	/// The Win32 pixel format descriptor, 40 bytes, handed by pointer to gdi32.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct PIXELFORMATDESCRIPTOR
	{
		/// <summary>
		/// The sizes add up to 40 bytes: two UInt16 (4), one UInt32 (4), twenty bytes (20) and
		/// three UInt32 (12). Each UInt32 falls on a 4-byte offset, so there is no padding.
		/// </summary>
		public UInt16 nSize;
		public UInt16 nVersion;
		public UInt32 dwFlags;
		public Byte iPixelType;
		public Byte cColorBits;
		public Byte cRedBits;
		public Byte cRedShift;
		public Byte cGreenBits;
		public Byte cGreenShift;
		public Byte cBlueBits;
		public Byte cBlueShift;
		public Byte cAlphaBits;
		public Byte cAlphaShift;
		public Byte cAccumBits;
		public Byte cAccumRedBits;
		public Byte cAccumGreenBits;
		public Byte cAccumBlueBits;
		public Byte cAccumAlphaBits;
		public Byte cDepthBits;
		public Byte cStencilBits;
		public Byte cAuxBuffers;
		public Byte iLayerType;
		public Byte bReserved;
		public UInt32 dwLayerMask;
		public UInt32 dwVisibleMask;
		public UInt32 dwDamageMask;
	}
}
