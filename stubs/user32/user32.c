/*
 * Stands in for the Windows library user32.dll (WindowFromPoint, GetParent, BringWindowToTop, SetWindowPos, DestroyIcon) on this platform, where Mono has
 * no user32. Built as libuser32.so, which Mono finds for [DllImport("user32")] beside the calling assembly.
 * Mono's WinForms window handles are X11 window ids, so the calls answer from and act on the X server's window tree.
 * Mono's icon handles (Bitmap.GetHicon) are libgdiplus images, so DestroyIcon disposes the image through libgdiplus.
 */
#include <X11/Xlib.h>
#include <dlfcn.h>
#include <stdint.h>

typedef struct { int x; int y; } POINT;

static Display *display(void)
{
    static Display *connection = NULL;
    if (connection == NULL) {
        connection = XOpenDisplay(NULL);
    }
    return connection;
}

static int failed;

static int ignore_error(Display *d, XErrorEvent *e)
{
    (void)d; (void)e;
    failed = 1;
    return 0;
}

/* The deepest mapped window that holds the desktop point (the root window when none does). */
void *WindowFromPoint(POINT point)
{
    Display *d = display();
    Window root, window, child;
    int x, y;

    if (d == NULL) {
        return NULL;
    }
    root = DefaultRootWindow(d);
    window = root;
    XErrorHandler previous = XSetErrorHandler(ignore_error);
    failed = 0;
    while (XTranslateCoordinates(d, root, window, point.x, point.y, &x, &y, &child) && child != None) {
        window = child;
    }
    XSync(d, False);
    XSetErrorHandler(previous);
    return (void *)(uintptr_t)window;
}

/* The parent window, or zero above the root window or for a window that no longer exists. */
void *GetParent(void *hWnd)
{
    Display *d = display();
    Window root, parent = None, *children = NULL;
    unsigned int count;

    if (d == NULL || hWnd == NULL) {
        return NULL;
    }
    XErrorHandler previous = XSetErrorHandler(ignore_error);
    failed = 0;
    if (!XQueryTree(d, (Window)(uintptr_t)hWnd, &root, &parent, &children, &count)) {
        parent = None;
    }
    if (children != NULL) {
        XFree(children);
    }
    XSync(d, False);
    XSetErrorHandler(previous);
    return failed ? NULL : (void *)(uintptr_t)parent;
}

/* Raises the window above its siblings. */
int BringWindowToTop(void *hWnd)
{
    Display *d = display();

    if (d == NULL || hWnd == NULL) {
        return 0;
    }
    XRaiseWindow(d, (Window)(uintptr_t)hWnd);
    XFlush(d);
    return 1;
}

/* Moves and sizes the window unless SWP_NOMOVE (2) / SWP_NOSIZE (1) say not to; HWND_TOP (0) and
 * HWND_TOPMOST (-1) raise it. */
int SetWindowPos(void *hWnd, void *hWndInsertAfter, int x, int y, int cx, int cy, unsigned int flags)
{
    Display *d = display();
    Window window = (Window)(uintptr_t)hWnd;

    if (d == NULL || hWnd == NULL) {
        return 0;
    }
    if (!(flags & 2)) {
        XMoveWindow(d, window, x, y);
    }
    if (!(flags & 1) && cx > 0 && cy > 0) {
        XResizeWindow(d, window, (unsigned int)cx, (unsigned int)cy);
    }
    if (hWndInsertAfter == NULL || (intptr_t)hWndInsertAfter == -1) {
        XRaiseWindow(d, window);
    }
    XFlush(d);
    return 1;
}

typedef int (*DisposeImage)(void *image);

/* Frees the icon handle that Bitmap.GetHicon made (a libgdiplus image under Mono). */
int DestroyIcon(void *hIcon)
{
    static DisposeImage dispose = NULL;

    if (hIcon == NULL) {
        return 0;
    }
    if (dispose == NULL) {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW);
        if (gdiplus == NULL) {
            return 0;
        }
        dispose = (DisposeImage)dlsym(gdiplus, "GdipDisposeImage");
        if (dispose == NULL) {
            return 0;
        }
    }
    return dispose(hIcon) == 0;
}
