/*
 * Native bindings and shared state for window OpenGL setup: a kernel32 library loader, the gdi32
 * SetPixelFormat entry bound as _SetPixelFormat, and a static map from each window handle to its
 * contexts.
 */
using System;

namespace OpenGL_implementation______
{
    [OpenGLImplAttribute]
    public class OpenGL_implementation______
    {
	
		//Old style initialized thunks.
		[System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public extern static UInt32 LoadLibrary ( String s );
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetPixelFormat", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public unsafe static extern UInt32 _SetPixelFormat ( nint _hdc, int iPixelFormat, OpenGL.PIXELFORMATDESCRIPTOR* ppfd );

		/// <summary>
		/// The indexer assignment in OpenGLInit replaces any earlier entry for the same window
		/// handle.
		/// </summary>
		public static System.Collections.Generic.Dictionary<nint, HandleInfo> contexts = new System.Collections.Generic.Dictionary<nint, HandleInfo>();

		public static void Initialize()
		{
		}
        
    }
}
