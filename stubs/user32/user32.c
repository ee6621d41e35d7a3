/*
 * Stands in for the Windows library user32.dll (WindowFromPoint, GetParent) on this platform, where Mono has
 * no user32. Built as libuser32.so, which Mono finds for [DllImport("user32")] beside the calling assembly.
 * Mono's WinForms window handles are X11 window ids, so both calls answer from the X server's window tree.
 */
#include <X11/Xlib.h>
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
