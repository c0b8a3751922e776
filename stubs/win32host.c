/* Stand-in for the Windows host: the user32, gdi32, kernel32 and wgl calls that
 * src/OpenGL makes, done with Xlib and GLX. A DC is the X window itself, a pixel format
 * is the window's GLX-capable visual, a rendering context is the address of its slot in a
 * table of GLX contexts; handles are pointer-sized, as on Windows. The gl* calls resolve
 * through this library's link to libGL. */
#include <stdint.h>
#include <dlfcn.h>
#include <X11/Xlib.h>
#include <GL/glx.h>

#define MAX_CONTEXTS 64

static Display *display;
static GLXContext contexts[MAX_CONTEXTS + 1];

static Display *open_display(void)
{
	if (!display)
		display = XOpenDisplay(NULL);
	return display;
}

/* The window's own visual, with what GLX knows of it; NULL when none. */
static XVisualInfo *window_visual(uintptr_t hdc)
{
	XWindowAttributes attributes;
	XVisualInfo template;
	int count;
	if (!open_display() || !XGetWindowAttributes(display, hdc, &attributes))
		return NULL;
	template.visualid = XVisualIDFromVisual(attributes.visual);
	return XGetVisualInfo(display, VisualIDMask, &template, &count);
}

uintptr_t GetDC(uintptr_t hwnd)
{
	return hwnd;
}

int32_t ChoosePixelFormat(uintptr_t hdc, const void *ppfd)
{
	XVisualInfo *visual = window_visual(hdc);
	int use_gl = 0;
	int32_t format = 0;
	if (!visual)
		return 0;
	if (glXGetConfig(display, visual, GLX_USE_GL, &use_gl) == 0 && use_gl)
		format = (int32_t)visual->visualid;
	XFree(visual);
	return format;
}

uint32_t SetPixelFormat(uintptr_t hdc, int32_t format, const void *ppfd)
{
	XVisualInfo *visual = window_visual(hdc);
	uint32_t done;
	if (!visual)
		return 0;
	done = format != 0 && (VisualID)format == visual->visualid;
	XFree(visual);
	return done;
}

/* The table slot a rendering-context handle names; NULL when it names no live context. */
static GLXContext *slot(uintptr_t hglrc)
{
	uintptr_t first = (uintptr_t)&contexts[1], last = (uintptr_t)&contexts[MAX_CONTEXTS];
	if (hglrc < first || hglrc > last || (hglrc - first) % sizeof(GLXContext) || !*(GLXContext *)hglrc)
		return NULL;
	return (GLXContext *)hglrc;
}

uintptr_t wglCreateContext(uintptr_t hdc)
{
	XVisualInfo *visual = window_visual(hdc);
	uint32_t i;
	if (!visual)
		return 0;
	for (i = 1; i <= MAX_CONTEXTS && contexts[i]; i++)
		;
	if (i <= MAX_CONTEXTS)
		contexts[i] = glXCreateContext(display, visual, NULL, True);
	XFree(visual);
	return i <= MAX_CONTEXTS && contexts[i] ? (uintptr_t)&contexts[i] : 0;
}

uint32_t wglMakeCurrent(uintptr_t hdc, uintptr_t hglrc)
{
	if (hglrc == 0)
		return open_display() && glXMakeCurrent(display, None, NULL);
	return slot(hglrc) && glXMakeCurrent(display, hdc, *slot(hglrc));
}

uint32_t wglDeleteContext(uintptr_t hglrc)
{
	GLXContext *context = slot(hglrc);
	if (!context)
		return 0;
	if (glXGetCurrentContext() == *context)
		glXMakeCurrent(display, None, NULL);
	glXDestroyContext(display, *context);
	*context = NULL;
	return 1;
}

uint32_t SwapBuffers(uintptr_t hdc)
{
	if (!open_display())
		return 0;
	glXSwapBuffers(display, hdc);
	return 1;
}

uint32_t LoadLibrary(const char *name)
{
	return dlopen(name, RTLD_NOW) != NULL;
}
