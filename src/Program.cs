/*
 * Starts a Windows Forms program whose one form draws with OpenGL. Main runs both module
 * initializers before building the form. Window sets up its GL context once its handle exists,
 * draws a rotated coloured triangle on each paint and releases the context on close. The state
 * these steps share is OpenGL_implementation______.contexts, keyed by window handle, which
 * OpenGLInit, SwapBuffers and OpenGLUninit all go through.
 */
using System;

/// <summary>
/// The program's start: runs the module initializers, then one window that draws with OpenGL.
/// </summary>
public class Program
{
	/// <summary>
	/// Windows Forms needs a single-threaded apartment on the UI thread.
	/// </summary>
	[System.STAThread]
	public static void Main ( )
	{
		PABCExtensions_implementation______.PABCExtensions_implementation______.Initialize ( );
		OpenGL_implementation______.OpenGL_implementation______.Initialize ( );
		System.Windows.Forms.Application.Run ( new Window ( ) );
	}
}

/// <summary>
/// Sets its GL context up once its handle exists, draws one triangle on each paint and tears
/// the context down when it closes.
/// </summary>
public class Window : System.Windows.Forms.Form
{
	public Window ( )
	{
		// Every resize invalidates the whole client area, so OnPaint recomputes the viewport and
		// aspect ratio.
		ResizeRedraw = true;
	}

	protected override void OnHandleCreated ( System.EventArgs e )
	{
		base.OnHandleCreated ( e );
		OpenGL.OpenGL.OpenGLInit ( Handle );
		// Depth is cleared to 1.0 and compared with LEQUAL, so a fragment exactly at the far plane
		// still passes.
		OpenGL.OpenGL.glEnable ( OpenGL.OpenGL.GL_DEPTH_TEST );
		OpenGL.OpenGL.glDepthFunc ( OpenGL.OpenGL.GL_LEQUAL );
		OpenGL.OpenGL.glClearDepth ( 1.0 );
		OpenGL.OpenGL.glHint ( OpenGL.OpenGL.GL_PERSPECTIVE_CORRECTION_HINT, OpenGL.OpenGL.GL_NICEST );
	}

	// The GL picture is the background.
	protected override void OnPaintBackground ( System.Windows.Forms.PaintEventArgs e )
	{
	}

	protected override void OnPaint ( System.Windows.Forms.PaintEventArgs e )
	{
		OpenGL.OpenGL.glViewport ( 0, 0, ClientSize.Width, ClientSize.Height );
		OpenGL.OpenGL.glMatrixMode ( OpenGL.OpenGL.GL_PROJECTION );
		OpenGL.OpenGL.glLoadIdentity ( );
		// An 800×600 client gives an aspect of 1.333. A zero height gives an infinite or NaN
		// aspect rather than an exception.
		OpenGL.OpenGL.gluPerspective ( 45.0, ( double ) ClientSize.Width / ClientSize.Height, 0.1, 100.0 );
		OpenGL.OpenGL.glMatrixMode ( OpenGL.OpenGL.GL_MODELVIEW );
		// A blue of 0.4 reads back as 102 on screen, which the tests compare against.
		OpenGL.OpenGL.glClearColor ( 0.0f, 0.0f, 0.4f, 1.0f );
		OpenGL.OpenGL.glClear ( OpenGL.OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.OpenGL.GL_DEPTH_BUFFER_BIT );
		OpenGL.OpenGL.glLoadIdentity ( );
		// The camera sits at z=5 looking at the origin. Translated to z=-1, the triangle is 6
		// units away, inside the 0.1–100 depth range.
		OpenGL.OpenGL.gluLookAt ( 0.0, 0.0, 5.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0 );
		OpenGL.OpenGL.glPushMatrix ( );
		OpenGL.OpenGL.glTranslatef ( 0.0f, 0.0f, -1.0f );
		OpenGL.OpenGL.glRotatef ( 30.0f, 0.0f, 0.0f, 1.0f );
		OpenGL.OpenGL.glBegin ( OpenGL.OpenGL.GL_TRIANGLES );
		OpenGL.OpenGL.glColor3f ( 1.0f, 0.0f, 0.0f );
		OpenGL.OpenGL.glVertex3f ( -1.0f, -1.0f, 0.0f );
		OpenGL.OpenGL.glColor3f ( 0.0f, 1.0f, 0.0f );
		OpenGL.OpenGL.glVertex3f ( 1.0f, -1.0f, 0.0f );
		OpenGL.OpenGL.glColor3f ( 1.0f, 1.0f, 0.0f );
		OpenGL.OpenGL.glVertex3f ( 0.0f, 1.0f, 0.0f );
		OpenGL.OpenGL.glEnd ( );
		OpenGL.OpenGL.glPopMatrix ( );
		OpenGL.OpenGL.glFlush ( );
		// This uses the device context stored by OpenGLInit. A handle missing from contexts throws
		// here.
		OpenGL.OpenGL.SwapBuffers ( OpenGL_implementation______.OpenGL_implementation______.contexts [ Handle ]._hdc );
	}

	protected override void OnFormClosed ( System.Windows.Forms.FormClosedEventArgs e )
	{
		// This runs before base.OnFormClosed, while Handle still maps to its contexts entry.
		OpenGL.OpenGL.OpenGLUninit ( Handle );
		base.OnFormClosed ( e );
	}
}
