/*
 * Stand-in for the parts of Windows' user32.dll and kernel32.dll that Project HotKey calls.
 * Windows is the host and is not rebuilt: this library lets the program's code run on an X
 * display. The keyboard hook records every key of all X clients through the X RECORD extension,
 * mouse_event clicks through XTest, and the calls that change the taskbar, the session or other
 * programs' windows only print what they were asked to do.
 * Mono finds it through the <dllmap> entries in ProjectHotKey.exe.config.
 */
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/record.h>
#include <X11/extensions/XTest.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <sys/select.h>

typedef struct
{
    int vkCode;
    int scanCode;
    int flags;
    int time;
    int dwExtraInfo;
} keyboardHookStruct;

typedef int (*keyboardHookProc)(int code, int wParam, keyboardHookStruct *lParam);

typedef struct
{
    keyboardHookProc proc;
    int wParam;
    keyboardHookStruct data;
} hookCall;

#define MAX_HOOKS 16

static keyboardHookProc hookProcs[MAX_HOOKS];
static int hookCount;
static volatile int hooked;
static pthread_mutex_t hooking = PTHREAD_MUTEX_INITIALIZER;
static pthread_t recordThread;
static Display *recordControl;
static unsigned char keyDown[256];
static unsigned char keyToggled[256];

/* Mono's Windows Forms opened its own display first, so each thread gets a display of its own,
 * closed when that thread ends. */
static pthread_key_t threadDisplay;

static void closeDisplay(void *dpy)
{
    XCloseDisplay(dpy);
}

__attribute__((constructor)) static void makeThreadDisplay(void)
{
    pthread_key_create(&threadDisplay, closeDisplay);
}

static Display *display(void)
{
    if (pthread_getspecific(threadDisplay) == NULL)
    {
        pthread_setspecific(threadDisplay, XOpenDisplay(NULL));
    }
    return pthread_getspecific(threadDisplay);
}

static int virtualKey(KeySym sym)
{
    if (sym >= XK_a && sym <= XK_z)
    {
        return 0x41 + (int)(sym - XK_a);
    }
    if (sym >= XK_A && sym <= XK_Z)
    {
        return 0x41 + (int)(sym - XK_A);
    }
    if (sym >= XK_0 && sym <= XK_9)
    {
        return 0x30 + (int)(sym - XK_0);
    }
    if (sym >= XK_F1 && sym <= XK_F24)
    {
        return 0x70 + (int)(sym - XK_F1);
    }
    switch (sym)
    {
        case XK_Shift_L: return 0xA0;
        case XK_Shift_R: return 0xA1;
        case XK_Control_L: return 0xA2;
        case XK_Control_R: return 0xA3;
        case XK_Alt_L: return 0xA4;
        case XK_Alt_R: return 0xA5;
        case XK_Return: return 0x0D;
        case XK_space: return 0x20;
        case XK_Escape: return 0x1B;
        case XK_Tab: return 0x09;
        case XK_BackSpace: return 0x08;
        case XK_Delete: return 0x2E;
        case XK_Insert: return 0x2D;
        case XK_Home: return 0x24;
        case XK_End: return 0x23;
        case XK_Prior: return 0x21;
        case XK_Next: return 0x22;
        case XK_Left: return 0x25;
        case XK_Up: return 0x26;
        case XK_Right: return 0x27;
        case XK_Down: return 0x28;
        case XK_KP_Add: return 0x6B;
        case XK_KP_Subtract: return 0x6D;
        case XK_equal: return 0xBB;
        case XK_minus: return 0xBD;
    }
    return 0;
}

/* A native thread that once called into Mono stays attached to it, so each call gets a thread
 * that ends right after it. */
static void *callHookProc(void *argument)
{
    hookCall *call = argument;
    call->proc(0, call->wParam, &call->data);
    return NULL;
}

static void recorded(XPointer closure, XRecordInterceptData *intercepted)
{
    if (intercepted->category == XRecordFromServer && hooked)
    {
        unsigned char type = intercepted->data[0] & 0x7F;
        KeySym sym = XkbKeycodeToKeysym(recordControl, intercepted->data[1], 0, 0);
        int vk = virtualKey(sym);
        if ((type == KeyPress || type == KeyRelease) && vk != 0)
        {
            int i;
            if (type == KeyPress && !keyDown[vk])
            {
                keyToggled[vk] ^= 1;
            }
            keyDown[vk] = type == KeyPress;
            for (i = 0; i < MAX_HOOKS; i++)
            {
                hookCall call = { hookProcs[i], type == KeyPress ? 0x100 : 0x101, { vk, intercepted->data[1], 0, (int)intercepted->server_time, 0 } };
                pthread_t caller;
                if (call.proc != NULL && pthread_create(&caller, NULL, callHookProc, &call) == 0)
                {
                    pthread_join(caller, NULL);
                }
            }
        }
    }
    XRecordFreeData(intercepted);
}

static void *record(void *argument)
{
    Display *data = argument;
    XRecordClientSpec clients = XRecordAllClients;
    XRecordRange *range = XRecordAllocRange();
    range->device_events.first = KeyPress;
    range->device_events.last = KeyRelease;
    XRecordContext context = XRecordCreateContext(recordControl, 0, &clients, 1, &range, 1);
    XFree(range);
    XSync(recordControl, False);
    XRecordEnableContextAsync(data, context, recorded, NULL);
    while (hooked)
    {
        fd_set readable;
        struct timeval wait = { 0, 50000 };
        FD_ZERO(&readable);
        FD_SET(ConnectionNumber(data), &readable);
        select(ConnectionNumber(data) + 1, &readable, NULL, NULL, &wait);
        XRecordProcessReplies(data);
    }
    XRecordDisableContext(recordControl, context);
    XRecordFreeContext(recordControl, context);
    XSync(recordControl, False);
    XCloseDisplay(data);
    XCloseDisplay(recordControl);
    return NULL;
}

/* All hooks share one recording thread, which runs while any hook is set. The handle is the
 * hook's slot number plus one. */
void *SetWindowsHookEx(int idHook, keyboardHookProc callback, void *instance, unsigned int threadId)
{
    int slot = 0;
    pthread_mutex_lock(&hooking);
    while (slot < MAX_HOOKS && hookProcs[slot] != NULL)
    {
        slot++;
    }
    if (slot < MAX_HOOKS && !hooked)
    {
        Display *data = XOpenDisplay(NULL);
        int major, minor;
        recordControl = data == NULL ? NULL : XOpenDisplay(NULL);
        if (recordControl != NULL && XRecordQueryVersion(recordControl, &major, &minor))
        {
            hooked = 1;
            pthread_create(&recordThread, NULL, record, data);
        }
        else
        {
            if (data != NULL)
            {
                XCloseDisplay(data);
            }
            if (recordControl != NULL)
            {
                XCloseDisplay(recordControl);
            }
        }
    }
    if (slot == MAX_HOOKS || !hooked)
    {
        pthread_mutex_unlock(&hooking);
        return NULL;
    }
    hookProcs[slot] = callback;
    hookCount++;
    pthread_mutex_unlock(&hooking);
    return (void *)(intptr_t)(slot + 1);
}

int UnhookWindowsHookEx(void *hook)
{
    intptr_t slot = (intptr_t)hook - 1;
    pthread_mutex_lock(&hooking);
    if (slot < 0 || slot >= MAX_HOOKS || hookProcs[slot] == NULL)
    {
        pthread_mutex_unlock(&hooking);
        return 0;
    }
    hookProcs[slot] = NULL;
    if (--hookCount == 0)
    {
        hooked = 0;
        pthread_join(recordThread, NULL);
    }
    pthread_mutex_unlock(&hooking);
    return 1;
}

int CallNextHookEx(void *hook, int code, int wParam, keyboardHookStruct *lParam)
{
    return 0;
}

void *LoadLibrary(const char *fileName)
{
    return (void *)fileName;
}

short VkKeyScan(unsigned char ch)
{
    if (ch >= 'a' && ch <= 'z')
    {
        return 0x41 + ch - 'a';
    }
    if ((ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9') || ch == ' ')
    {
        return ch;
    }
    return -1;
}

short GetKeyState(int vKey)
{
    if (vKey < 0 || vKey > 255)
    {
        return 0;
    }
    return (short)((keyDown[vKey] ? 0x8000 : 0) | keyToggled[vKey]);
}

void mouse_event(uint32_t flags, uint32_t dx, uint32_t dy, uint32_t buttons, uintptr_t extra)
{
    Display *dpy = display();
    if (dpy == NULL)
    {
        return;
    }
    if (flags & 0x02)
    {
        XTestFakeButtonEvent(dpy, Button1, True, CurrentTime);
    }
    if (flags & 0x04)
    {
        XTestFakeButtonEvent(dpy, Button1, False, CurrentTime);
    }
    if (flags & 0x08)
    {
        XTestFakeButtonEvent(dpy, Button3, True, CurrentTime);
    }
    if (flags & 0x10)
    {
        XTestFakeButtonEvent(dpy, Button3, False, CurrentTime);
    }
    // As on Windows, the click has happened when the call returns, before the cursor is moved back.
    XSync(dpy, False);
}

void *GetForegroundWindow(void)
{
    Display *dpy = display();
    Window focus = 0;
    int revert;
    if (dpy != NULL)
    {
        XGetInputFocus(dpy, &focus, &revert);
    }
    return focus > PointerRoot ? (void *)focus : NULL;
}

int SetForegroundWindow(void *window)
{
    Display *dpy = display();
    if (dpy == NULL || window == NULL)
    {
        return 0;
    }
    XSetInputFocus(dpy, (Window)window, RevertToParent, CurrentTime);
    XFlush(dpy);
    return 1;
}

int FindWindow(const char *className, const char *windowText)
{
    fprintf(stderr, "user32 stand-in: FindWindow(\"%s\", \"%s\"): no such window here\n", className, windowText);
    return 0;
}

int ShowWindow(int window, int command)
{
    fprintf(stderr, "user32 stand-in: ShowWindow(%d, %d)\n", window, command);
    return 1;
}

int ShowWindowAsync(void *window, int command)
{
    fprintf(stderr, "user32 stand-in: ShowWindowAsync(0x%lx, %d)\n", (unsigned long)window, command);
    return 1;
}

void LockWorkStation(void)
{
    fprintf(stderr, "user32 stand-in: LockWorkStation()\n");
}

int ExitWindowsEx(int flags, int reason)
{
    fprintf(stderr, "user32 stand-in: ExitWindowsEx(%d, %d)\n", flags, reason);
    return 1;
}
