using System;

namespace OpenGL_implementation______
{
	/// <summary>
	/// One window's device context and rendering context.
	/// </summary>
	public class HandleInfo
	{
		public nint _hdc;
		public nint _hglrc;
	}
}
