/*
 * Stand-in for the Windows API entry points the parts call through P/Invoke and Mono lacks:
 * User32 GetWindowDC/ReleaseDC and Kernel32 Beep. A Mono dllmap in the config beside each
 * assembly that declares them points here.
 *
 * GetWindowDC returns what Mono's Graphics.FromHdc takes as a device context: a libgdiplus
 * graphics of the X window that holds the control's client window (the control's whole window,
 * non-client area included). libX11 and libgdiplus are loaded at run time, so no headers are
 * needed to build this.
 */
#include <dlfcn.h>
#include <stddef.h>

typedef unsigned long XID;
typedef void *(*XOpenDisplay_t)(const char *);
typedef int (*XQueryTree_t)(void *, XID, XID *, XID *, XID **, unsigned int *);
typedef int (*XFree_t)(void *);
typedef int (*XFlush_t)(void *);
typedef int (*GdipCreateFromXDrawable_t)(XID, void *, void **);
typedef int (*GdipDeleteGraphics_t)(void *);

static void *display;
static XQueryTree_t query_tree;
static XFree_t x_free;
static XFlush_t x_flush;
static GdipCreateFromXDrawable_t create_from_drawable;
static GdipDeleteGraphics_t delete_graphics;

static int load(void)
{
    if (display)
        return 1;
    void *x11 = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
    void *gdip = dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
    if (!x11 || !gdip)
        return 0;
    XOpenDisplay_t open_display = (XOpenDisplay_t)dlsym(x11, "XOpenDisplay");
    query_tree = (XQueryTree_t)dlsym(x11, "XQueryTree");
    x_free = (XFree_t)dlsym(x11, "XFree");
    x_flush = (XFlush_t)dlsym(x11, "XFlush");
    create_from_drawable = (GdipCreateFromXDrawable_t)dlsym(gdip, "GdipCreateFromXDrawable_linux");
    delete_graphics = (GdipDeleteGraphics_t)dlsym(gdip, "GdipDeleteGraphics");
    if (!open_display || !query_tree || !x_free || !x_flush || !create_from_drawable || !delete_graphics)
        return 0;
    display = open_display(NULL);
    return display != NULL;
}

void *GetWindowDC(void *hwnd)
{
    XID root, parent, *children = NULL;
    unsigned int count = 0;
    void *graphics = NULL;

    if (!load() || !query_tree(display, (XID)hwnd, &root, &parent, &children, &count))
        return NULL;
    if (children)
        x_free(children);
    if (create_from_drawable(parent == root ? (XID)hwnd : parent, display, &graphics) != 0)
        return NULL;
    return graphics;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    if (!hdc || !load())
        return 0;
    delete_graphics(hdc);
    x_flush(display);
    return 1;
}

int Beep(unsigned int frequency, unsigned int duration)
{
    return 1;
}
