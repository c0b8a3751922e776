using System;

namespace OpenGL_implementation______
{
	/// <summary>
	/// One window's device context and rendering context.
	/// </summary>
	public class HandleInfo
	{
		public UInt32 _hdc;
		public UInt32 _hgrlc;
	}
}
