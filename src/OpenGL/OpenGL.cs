using System;

namespace OpenGL
{
	/// <summary>
	/// Static P/Invoke declarations for the fixed-function OpenGL, GLU, GDI and User32 calls a
	/// window needs to draw. The class carries OpenGLAttribute as a marker.
	/// </summary>
	[OpenGLAttribute]
    public class OpenGL
    {
		
		// Flags for glEnable.
		public const int GL_DEPTH_TEST			  = 0x0B71;

		// Flags for glDepthFunc.
		public const int GL_LEQUAL				   = 0x0203;

		// Flags for glHint.
		public const int GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;

		// Flags for glHint mode.
		public const int GL_NICEST					  = 0x1102;

		// Flags for glMatrixMode.
		public const int GL_PROJECTION		 		 = 0x1701;
		public const int GL_MODELVIEW				  = 0x1700;

		// Flags for glClear.
		public const int GL_COLOR_BUFFER_BIT			= 0x4000;
		/// <summary>
		/// The buffer bits are separate flags and can be ORed to clear both in one glClear call,
		/// e.g. 0x4000 | 0x0100 = 0x4100. These constants are int while the functions take uint; as
		/// constants they convert without a cast.
		/// </summary>
		public const int GL_DEPTH_BUFFER_BIT		   = 0x0100;

		// Flags for glBegin.
		public const int GL_TRIANGLES				   = 0x0004;

		// Flags for PIXELFORMATDESCRIPTOR.
		public const int PFD_DOUBLEBUFFER			   = 0x0001;
		public const int PFD_DRAW_TO_WINDOW			 = 0x0004;
		public const int PFD_SUPPORT_OPENGL			 = 0x0020;
		public const int PFD_TYPE_RGBA				  = 0;
        
        #region Opengl32
		/* Old style enable. */
		// void glEnable ( GLenum cap ).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glEnable ( uint cap );

		/* Old style functions. */
		// void glDepthFunc(GLenum func).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glDepthFunc ( uint func );

		// void glClearDepth(GLclampd depth).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glClearDepth ( double depth );

		// void glHint(GLenum target, GLenum mode).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glHint ( uint target, uint mode );


		/* Old style select mode. */
		// void glMatrixMode ( GLenum mode ).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glMatrixMode ( uint mode );

		/* Old style identity matrix. */
		// void glLoadIdentity ( void ).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glLoadIdentity ( );

		/* Old style the current viewport. */
		// void glViewport ( GLint x, GLint y, GLint width, GLint height ).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glViewport ( Int32 x ,  Int32 y , Int32 width , Int32 height );
        
        #endregion
        
        #region GLu32
        //old style matrix

		/* Old style perspective matrix. */
		// void gluPerspective(double fovy, double aspect, double zNear, double zFar).
		[System.Runtime.InteropServices.DllImport("glu32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void gluPerspective ( double fovy, double aspect, double zNear, double zFar );
        
        #endregion
        
        #region OpenGL32
        
		/* Old style clear color. */
		// void glClearColor(GLclampf red, GLclampf green, GLclampf blue, GLclampf alpha).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glClearColor ( float red, float green, float blue, float alpha );

		/* Old style clear. */
		// void glClear(GLbitfield mask).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glClear ( uint mask );
        
        #endregion
        
        #region GLu32
		/* Old style viewing matrix. */
		// void gluLookAt(double eyex, double eyey, double eyez, double centerx, double centery, double centerz, double upx, double upy, double upz).
		[System.Runtime.InteropServices.DllImport("glu32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void gluLookAt ( double eyex,	double eyey,   double eyez,
			                                   double centerx, double centery, double centerz,
			                                   double upx,	double upy,	double upz);
        
        #endregion
        
        #region OpenGL32
		/* Old style push matrix. */
		// void glPushMatrix(void).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glPushMatrix ( );

		/* Old style calculate the matrix for moving. */
		// void glTranslatef(GLfloat x, GLfloat y, GLfloat z).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glTranslatef ( float x, float y, float z );

		/* Old style calculate the matrix for rotation about an arbitrary axis. */
		// void glRotatef(GLfloat angle, GLfloat x, GLfloat y, GLfloat z).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glRotatef ( float angle, float x, float y, float z );

		/* Old style (immediate mode) object rendering. */
		// void glBegin(GLenum mode).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glBegin ( uint mode );

		/* Old style current color. */
		// void glColor3f(GLfloat red, GLfloat green, GLfloat blue).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glColor3f ( float red, float green, float blue );

		/* Old style point specified as three floats in object coordinates. */
		// void glVertex3f(GLfloat x, GLfloat y, GLfloat z).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glVertex3f ( float x, float y, float z );

		/* Old style immediate mode terminated. */
		// void glEnd(void).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glEnd ( );

		/* Old style pop matrix. */
		// void glPopMatrix(void).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glPopMatrix ( );

		/* Old style flush. */
		// void glFlush(void).
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern void glFlush ( );
        
        #endregion
        
        #region GDI32
        //win32 API
        
		[System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern  UInt32 SwapBuffers ( nint _hdc );
        
        #endregion
        
        #region User32
		/// <summary>
		/// Window and device-context handles are passed as pointer-sized nint throughout this class. The DC
		/// returned here is the one that ChoosePixelFormat, SetPixelFormat, wglCreateContext and
		/// SwapBuffers take.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern  nint GetDC ( nint _hwnd );
        #endregion
        
        #region GDI32
		/// <summary>
		/// Returns a 1-based index of the closest matching pixel format, or 0 if none matches. The
		/// index is what SetPixelFormat expects. The descriptor is passed by pointer, so callers
		/// need an unsafe context.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public unsafe static extern  Int32 ChoosePixelFormat ( nint _hdc, PIXELFORMATDESCRIPTOR* ppfd );
        
        #endregion
        
        #region OpenGL32
		/// <summary>
		/// The DC must already have its pixel format set, or creation fails and returns 0.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern  nint wglCreateContext ( nint _hdc );

		/// <summary>
		/// Binds the context to the calling thread. All gl* calls act on the thread's current
		/// context, so this must precede them on the drawing thread.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern  UInt32 wglMakeCurrent ( nint _hdc,  nint _hglrc );

		/// <summary>
		/// The argument is a rendering-context handle from wglCreateContext, not a DC.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("opengl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern  UInt32 wglDeleteContext ( nint _hglrc );
        #endregion
        
		/// <summary>
		/// A window's pixel format can be set only once. opengl32.dll is loaded first so it is in
		/// the process before the GDI call. The module handle is discarded, and each call adds a
		/// load reference.
		/// </summary>
		public unsafe static UInt32 SetPixelFormat ( nint _hdc, int iPixelFormat, PIXELFORMATDESCRIPTOR* ppfd )
		{
			OpenGL_implementation______.OpenGL_implementation______.LoadLibrary ( "opengl32.dll" );
			return OpenGL_implementation______.OpenGL_implementation______._SetPixelFormat ( _hdc, iPixelFormat, ppfd );
		}
        
		/// <summary>
		/// Sets a window's rendering context up, makes it current and stores it in contexts.
		/// </summary>
		public unsafe static void OpenGLInit ( nint Handle )
		{
			nint _hdc = GetDC ( Handle );
			PIXELFORMATDESCRIPTOR pfd = new PIXELFORMATDESCRIPTOR ( );
			pfd.nSize = ( UInt16 ) sizeof ( PIXELFORMATDESCRIPTOR );
			pfd.nVersion = 1;
			pfd.dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | PFD_DOUBLEBUFFER;
			pfd.iPixelType = PFD_TYPE_RGBA;
			pfd.cColorBits = 24;
			pfd.cDepthBits = 24;
			SetPixelFormat ( _hdc, ChoosePixelFormat ( _hdc, &pfd ), &pfd );
			nint _hglrc = wglCreateContext ( _hdc );
			wglMakeCurrent ( _hdc, _hglrc );
			OpenGL_implementation______.OpenGL_implementation______.contexts [ Handle ] = new OpenGL_implementation______.HandleInfo { _hdc = _hdc, _hglrc = _hglrc };
		}

		/// <summary>
		/// Handle is the window key into contexts. The Dictionary indexer throws
		/// KeyNotFoundException if no entry was stored for it.
		/// </summary>
		public static void OpenGLUninit ( nint Handle )
		{
			wglDeleteContext ( OpenGL_implementation______.OpenGL_implementation______.contexts [ Handle ]._hglrc );
		}
	}
}
