/* Stand-in for Windows' user32.dll (built as libuser32.so and libUser32.so), on the X server that
 * Mono's forms use (Control.Handle is an X11 window). */
#include <X11/Xlib.h>
#include <stdint.h>
#include <unistd.h>

#define WM_SYSCOMMAND 0x112
#define SC_MOVE 0xF010

static Display *display(void)
{
    static Display *d;
    if (!d)
        d = XOpenDisplay(NULL);
    return d;
}

int ReleaseCapture(void)
{
    return 1;
}

/* No window of another program is known here. */
void *FindWindow(const char *className, const char *windowName)
{
    return NULL;
}

/* The top-level window that holds the given one. */
static Window toplevel(Display *d, Window w)
{
    Window root, parent, *children;
    unsigned int n;
    while (XQueryTree(d, w, &root, &parent, &children, &n))
    {
        if (children)
            XFree(children);
        if (parent == root)
            break;
        w = parent;
    }
    return w;
}

/* WM_SYSCOMMAND SC_MOVE (any hit-test code in the low bits) moves the window with the mouse while
 * the left button is down, as Windows' move loop does. Other messages have no receiver here: the
 * only windows named are those FindWindow found, and it finds none. wParam and lParam are read as
 * 32-bit values, since the managed callers pass int as well as IntPtr. */
intptr_t SendMessage(void *hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    Display *d = display();
    if (!d || !hwnd || msg != WM_SYSCOMMAND || ((int32_t)wParam & 0xFFF0) != SC_MOVE)
        return 0;
    Window w = toplevel(d, (Window)(uintptr_t)hwnd), root, child;
    int x0, y0, x, y, wx, wy;
    unsigned int mask;
    XWindowAttributes attr;
    XGetWindowAttributes(d, w, &attr);
    XQueryPointer(d, w, &root, &child, &x0, &y0, &wx, &wy, &mask);
    while (XQueryPointer(d, w, &root, &child, &x, &y, &wx, &wy, &mask) && (mask & Button1Mask))
    {
        XMoveWindow(d, w, attr.x + x - x0, attr.y + y - y0);
        XFlush(d);
        usleep(10000);
    }
    return 0;
}

/* Shows the window, or hides it with AW_HIDE; the animation itself is left out. */
int AnimateWindow(void *hwnd, int time, int flags)
{
    Display *d = display();
    if (!d)
        return 0;
    if (flags & 0x10000)
        XUnmapWindow(d, (Window)(uintptr_t)hwnd);
    else
        XMapWindow(d, (Window)(uintptr_t)hwnd);
    XFlush(d);
    return 1;
}

/* Only the left mouse button (VK_LBUTTON = 1) is asked for: negative while it is down. */
short GetKeyState(int virtualKey)
{
    Display *d = display();
    Window root, child;
    int x, y, wx, wy;
    unsigned int mask = 0;
    if (virtualKey != 1 || !d)
        return 0;
    XQueryPointer(d, DefaultRootWindow(d), &root, &child, &x, &y, &wx, &wy, &mask);
    return (mask & Button1Mask) ? (short)0x8000 : 0;
}
