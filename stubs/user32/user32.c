/* Stand-in for Windows' user32.dll, which does not exist here: GetKeyState, the one call that the
   exposure window makes, answers the left mouse button from X11's pointer state. The program's
   .exe.config maps user32.dll to this library for Mono. No headers needed: the few Xlib calls are
   declared here, and the build links libX11.so.6. */
typedef struct _XDisplay Display;
typedef unsigned long Window;
extern Display *XOpenDisplay(const char *name);
extern Window XDefaultRootWindow(Display *display);
extern int XQueryPointer(Display *display, Window w, Window *root, Window *child, int *rootX, int *rootY, int *winX, int *winY, unsigned int *mask);

/* The high bit (a negative result) means the key is down. Only VK_LBUTTON (0x01) is known. */
short GetKeyState(int virtualKeyCode)
{
    static Display *display;
    Window root, child;
    int rootX, rootY, winX, winY;
    unsigned int mask = 0;
    if (virtualKeyCode != 0x01)
        return 0;
    if (!display && !(display = XOpenDisplay(0)))
        return 0;
    XQueryPointer(display, XDefaultRootWindow(display), &root, &child, &rootX, &rootY, &winX, &winY, &mask);
    return (mask & 0x100) ? (short)0x8000 : 0; /* Button1Mask */
}
