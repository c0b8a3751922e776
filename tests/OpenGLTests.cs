/*
 * xUnit tests check GL setup and teardown against real windows. They confirm that OpenGLInit
 * stores a device context and a rendering context that can be made current, and that OpenGLUninit
 * of an unknown handle throws. They sample screen pixels to confirm Window's paint shows the
 * triangle over the clear colour. They also confirm that closing a Window leaves its context
 * unusable.
 */
using System;
using Xunit;

public class OpenGLTests
{
	[Fact]
	public void OpenGLInit_stores_a_DC_and_a_context_for_a_shown_window ( )
	{
		using ( System.Windows.Forms.Form form = new System.Windows.Forms.Form ( ) )
		{
			form.Show ( );
			OpenGL.OpenGL.OpenGLInit ( form.Handle );
			OpenGL_implementation______.HandleInfo info = OpenGL_implementation______.OpenGL_implementation______.contexts [ form.Handle ];
			Assert.NotEqual ( ( nint ) 0, info._hdc );
			Assert.NotEqual ( ( nint ) 0, info._hglrc );
			Assert.NotEqual ( 0u, OpenGL.OpenGL.wglMakeCurrent ( info._hdc, info._hglrc ) );
			OpenGL.OpenGL.OpenGLUninit ( form.Handle );
		}
	}

	[Fact]
	public void OpenGLUninit_of_a_window_never_set_up_throws ( )
	{
		// Handle 1 was never registered, so its lookup in contexts throws.
		Assert.Throws<System.Collections.Generic.KeyNotFoundException> ( ( ) => OpenGL.OpenGL.OpenGLUninit ( 1 ) );
	}

	[Fact]
	public void Window_draws_the_triangle_on_the_clear_colour ( )
	{
		using ( Window window = new Window ( ) )
		{
			window.Show ( );
			window.Refresh ( );
			System.Windows.Forms.Application.DoEvents ( );
			// The clear colour 0.4 × 255 = 102 gives (0,0,102). The centre must be covered by the
			// triangle, while the corner at (2,2) must not be.
			Assert.NotEqual ( System.Drawing.Color.FromArgb ( 0, 0, 102 ).ToArgb ( ), Pixel ( window, window.ClientSize.Width / 2, window.ClientSize.Height / 2 ) );
			Assert.Equal ( System.Drawing.Color.FromArgb ( 0, 0, 102 ).ToArgb ( ), Pixel ( window, 2, 2 ) );
		}
	}

	[Fact]
	public void Window_closed_has_its_context_deleted ( )
	{
		Window window = new Window ( );
		window.Show ( );
		OpenGL_implementation______.HandleInfo info = OpenGL_implementation______.OpenGL_implementation______.contexts [ window.Handle ];
		window.Close ( );
		// wglMakeCurrent returns 0 once the context has been deleted by OpenGLUninit on close.
		Assert.Equal ( 0u, OpenGL.OpenGL.wglMakeCurrent ( info._hdc, info._hglrc ) );
	}

	static int Pixel ( Window window, int x, int y )
	{
		using ( System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap ( 1, 1 ) )
		using ( System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage ( bitmap ) )
		{
			// This copies a 1×1 region from the screen, so the window must be visible and
			// uncovered.
			graphics.CopyFromScreen ( window.PointToScreen ( new System.Drawing.Point ( x, y ) ), System.Drawing.Point.Empty, new System.Drawing.Size ( 1, 1 ) );
			return bitmap.GetPixel ( 0, 0 ).ToArgb ( );
		}
	}
}
