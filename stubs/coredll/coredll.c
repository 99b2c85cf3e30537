/* Stand-in for the Windows CE coredll.dll (and the user32.dll / PM_DeviceApi.dll entry points) that the program
 * P/Invokes, for Linux/X11 under Mono (mapped by <dllmap> in <assembly>.config):
 * - keybd_event / PostKeybdMessage: the key or character goes to the focused X window through XTest;
 * - window calls (FindWindow, ShowWindow, MoveWindow, GetWindowRect, ...): act on X windows (a handle is an X window id,
 *   as Mono's WinForms gives it); the work area is the screen, there is no taskbar and no input panel (SIP);
 * - GradientFill: draws into the libgdiplus graphics behind a Graphics.GetHdc() handle;
 * - PlaySound: plays the WAV file or WAV bytes with `aplay` if present;
 * - GetSystemPowerStatusEx(2): a desktop on mains power, battery 100 %;
 * - PM_DeviceApi: no handheld device API on a desktop (DeviceApiInit fails).
 * Build: cc -shared -fPIC -O2 -o libcoredll.so coredll.c -lX11 -lXtst -lpthread -ldl
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

#define API __attribute__((visibility("default")))
typedef struct { int32_t left, top, right, bottom; } RECT;

static pthread_mutex_t mtx = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;
static int (*old_handler)(Display *, XErrorEvent *);

static int ignore_error(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

/* takes the lock and the display; X errors (e.g. a stale handle) are ignored, not fatal */
static Display *x_begin(void)
{
	pthread_mutex_lock(&mtx);
	if (!dpy) dpy = XOpenDisplay(NULL);
	if (!dpy) { pthread_mutex_unlock(&mtx); return NULL; }
	old_handler = XSetErrorHandler(ignore_error);
	return dpy;
}

static void x_end(void)
{
	XSync(dpy, False);
	XSetErrorHandler(old_handler);
	pthread_mutex_unlock(&mtx);
}

/* ---------------- keyboard ---------------- */

static KeySym vk_keysym(unsigned vk)
{
	if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
	if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
	if (vk >= 0x60 && vk <= 0x69) return XK_KP_0 + (vk - 0x60);
	if (vk >= 0x70 && vk <= 0x87) return XK_F1 + (vk - 0x70);
	switch (vk) {
	case 0x08: return XK_BackSpace; case 0x09: return XK_Tab; case 0x0C: return XK_Clear; case 0x0D: return XK_Return;
	case 0x10: case 0xA0: return XK_Shift_L; case 0xA1: return XK_Shift_R;
	case 0x11: case 0xA2: return XK_Control_L; case 0xA3: return XK_Control_R;
	case 0x12: case 0xA4: return XK_Alt_L; case 0xA5: return XK_Alt_R;
	case 0x13: return XK_Pause; case 0x14: return XK_Caps_Lock; case 0x1B: return XK_Escape; case 0x20: return XK_space;
	case 0x21: return XK_Prior; case 0x22: return XK_Next; case 0x23: return XK_End; case 0x24: return XK_Home;
	case 0x25: return XK_Left; case 0x26: return XK_Up; case 0x27: return XK_Right; case 0x28: return XK_Down;
	case 0x2C: return XK_Print; case 0x2D: return XK_Insert; case 0x2E: return XK_Delete;
	case 0x5B: return XK_Super_L; case 0x5C: return XK_Super_R; case 0x5D: return XK_Menu;
	case 0x6A: return XK_KP_Multiply; case 0x6B: return XK_KP_Add; case 0x6C: return XK_KP_Separator;
	case 0x6D: return XK_KP_Subtract; case 0x6E: return XK_KP_Decimal; case 0x6F: return XK_KP_Divide;
	case 0x90: return XK_Num_Lock; case 0x91: return XK_Scroll_Lock;
	case 0xBA: return XK_semicolon; case 0xBB: return XK_equal; case 0xBC: return XK_comma; case 0xBD: return XK_minus;
	case 0xBE: return XK_period; case 0xBF: return XK_slash; case 0xC0: return XK_grave; case 0xDB: return XK_bracketleft;
	case 0xDC: return XK_backslash; case 0xDD: return XK_bracketright; case 0xDE: return XK_apostrophe;
	}
	return NoSymbol;
}

static int is_modifier(KeySym ks) { return ks >= XK_Shift_L && ks <= XK_Hyper_R; }

static void tap(KeyCode kc, int shift)
{
	KeyCode sh = XKeysymToKeycode(dpy, XK_Shift_L);
	if (shift && sh) XTestFakeKeyEvent(dpy, sh, True, CurrentTime);
	XTestFakeKeyEvent(dpy, kc, True, CurrentTime);
	XTestFakeKeyEvent(dpy, kc, False, CurrentTime);
	if (shift && sh) XTestFakeKeyEvent(dpy, sh, False, CurrentTime);
}

/* Characters missing from the keymap are typed on "carrier" keys that the program has no use for (Scroll Lock, Pause,
   Print, ...), remapped to the character. Mono's WinForms knows each carrier key by its own virtual key from start-up and
   looks the character up again when it translates the key, so it gets the new one (an unused keycode would not do).
   The carriers get their keysyms back when the process ends. */
static const KeySym carrier_ks[] = { XK_Scroll_Lock, XK_Pause, XK_Print, XK_Cancel };
#define NCARRIER (sizeof carrier_ks / sizeof carrier_ks[0])
static KeyCode carrier[NCARRIER];
static KeySym carrier_now[NCARRIER], *carrier_orig[NCARRIER];
static int carrier_n[NCARRIER], ncarrier = -1, next_carrier;

static void restore_carriers(void)
{
	int i;
	Display *d = XOpenDisplay(NULL);
	if (!d) return;
	for (i = 0; i < ncarrier; i++) XChangeKeyboardMapping(d, carrier[i], carrier_n[i], carrier_orig[i], 1);
	XCloseDisplay(d);
}

/* keycode and level (0 plain, 1 Shift) for a keysym, or a carrier key mapped to it */
static KeyCode keycode_for(KeySym ks, int *level)
{
	int n, i;
	KeyCode kc = XKeysymToKeycode(dpy, ks);
	*level = 0;
	if (kc) {
		/* group 1, levels 1-2 (plain, Shift); a character on another level goes to a carrier */
		KeySym *syms = XGetKeyboardMapping(dpy, kc, 1, &n);
		int lvl = (n > 0 && syms[0] == ks) ? 0 : (n > 1 && syms[1] == ks) ? 1 : -1;
		XFree(syms);
		if (lvl >= 0) { *level = lvl; return kc; }
	}
	if (ncarrier < 0) {
		ncarrier = 0;
		for (i = 0; i < (int)NCARRIER; i++) {
			kc = XKeysymToKeycode(dpy, carrier_ks[i]);
			if (!kc) continue;
			carrier[ncarrier] = kc;
			carrier_orig[ncarrier] = XGetKeyboardMapping(dpy, kc, 1, &carrier_n[ncarrier]);
			carrier_now[ncarrier++] = carrier_ks[i];
		}
		if (ncarrier) atexit(restore_carriers);
	}
	if (ncarrier == 0) return 0;
	for (i = 0; i < ncarrier; i++) if (carrier_now[i] == ks) return carrier[i];
	i = next_carrier++ % ncarrier;
	{ KeySym pair[2] = { ks, ks }; XChangeKeyboardMapping(dpy, carrier[i], 2, pair, 1); }
	XSync(dpy, False);
	carrier_now[i] = ks;
	return carrier[i];
}

static void type_char(unsigned c)
{
	KeySym ks;
	KeyCode kc;
	int level;
	switch (c) {
	case 8: ks = XK_BackSpace; break; case 9: ks = XK_Tab; break; case 10: case 13: ks = XK_Return; break;
	case 27: ks = XK_Escape; break; case 127: ks = XK_Delete; break;
	default: if (c < 0x20) return; ks = c < 0x100 ? (KeySym)c : (KeySym)(0x1000000 | c);
	}
	kc = keycode_for(ks, &level);
	if (kc) tap(kc, level);
}

/* CE code sends key downs only (no key up): a normal key is pressed and released at once;
   modifier keys follow the up/down state, so they can be held */
static void vk_event(unsigned vk, int up)
{
	KeySym ks = vk_keysym(vk);
	KeyCode kc = ks == NoSymbol ? 0 : XKeysymToKeycode(dpy, ks);
	if (!kc) return;
	if (is_modifier(ks)) XTestFakeKeyEvent(dpy, kc, up ? False : True, CurrentTime);
	else if (!up) tap(kc, 0);
}

/* dwFlags: KEYEVENTF_KEYUP 0x2 */
API void keybd_event(uint8_t bVk, uint8_t bScan, uint32_t dwFlags, uint32_t dwExtraInfo)
{
	(void)bScan; (void)dwExtraInfo;
	if (!x_begin()) return;
	vk_event(bVk, dwFlags & 2);
	x_end();
}

/* characters of pCharacterBuffer are typed when their shift state has KeyStateDownFlag (0x80); without characters
   vKey is pressed (KeyStateFlags with 0x80) or released */
API int PostKeybdMessage(intptr_t hwnd, uint32_t vKey, uint32_t KeyStateFlags, uint32_t cCharacters,
	const uint32_t *pShiftStateBuffer, const uint32_t *pCharacterBuffer)
{
	uint32_t i;
	(void)hwnd;
	if (!x_begin()) return 0;
	if (cCharacters == 0 && vKey) vk_event(vKey, !(KeyStateFlags & 0x80));
	for (i = 0; i < cCharacters && pCharacterBuffer; i++)
		if (!pShiftStateBuffer || (pShiftStateBuffer[i] & 0x80)) type_char(pCharacterBuffer[i]);
	x_end();
	return 1;
}

API int SipShowIM(uint32_t dwFlag) { return dwFlag == 0; } /* no input panel: "off" holds, "on" fails */

/* ---------------- windows ---------------- */

static Window top_of(Window w)
{
	Window root, parent, *kids;
	unsigned n;
	while (XQueryTree(dpy, w, &root, &parent, &kids, &n)) {
		if (kids) XFree(kids);
		if (parent == root || parent == None) return w;
		w = parent;
	}
	return w;
}

static int viewable(Window w)
{
	XWindowAttributes a;
	return XGetWindowAttributes(dpy, w, &a) && a.map_state == IsViewable;
}

static Atom atom(const char *name) { return XInternAtom(dpy, name, False); }

static int has_wm(void)
{
	Atom type; int fmt; unsigned long n, after; unsigned char *p = NULL;
	int r = XGetWindowProperty(dpy, DefaultRootWindow(dpy), atom("_NET_SUPPORTING_WM_CHECK"), 0, 1, False, XA_WINDOW,
		&type, &fmt, &n, &after, &p) == Success && n == 1;
	if (p) XFree(p);
	return r;
}

static void work_area(RECT *r)
{
	Atom type; int fmt; unsigned long n, after; unsigned char *p = NULL;
	r->left = r->top = 0;
	r->right = DisplayWidth(dpy, DefaultScreen(dpy));
	r->bottom = DisplayHeight(dpy, DefaultScreen(dpy));
	if (XGetWindowProperty(dpy, DefaultRootWindow(dpy), atom("_NET_WORKAREA"), 0, 4, False, XA_CARDINAL,
		&type, &fmt, &n, &after, &p) == Success && n == 4) {
		long *v = (long *)p;
		r->left = v[0]; r->top = v[1]; r->right = v[0] + v[2]; r->bottom = v[1] + v[3];
	}
	if (p) XFree(p);
}

static char *wm_name(Window w)
{
	Atom type; int fmt; unsigned long n, after; unsigned char *p = NULL;
	char *name = NULL;
	if (XGetWindowProperty(dpy, w, atom("_NET_WM_NAME"), 0, 1024, False, atom("UTF8_STRING"),
		&type, &fmt, &n, &after, &p) == Success && p) return (char *)p;
	if (XFetchName(dpy, w, &name) && name) return name;
	return NULL;
}

static int matches(Window w, const char *cls, const char *title)
{
	int ok = 1;
	if (cls) {
		XClassHint h = { 0, 0 };
		ok = XGetClassHint(dpy, w, &h) && ((h.res_class && !strcmp(h.res_class, cls)) || (h.res_name && !strcmp(h.res_name, cls)));
		if (h.res_name) XFree(h.res_name);
		if (h.res_class) XFree(h.res_class);
	}
	if (ok && title) {
		char *n = wm_name(w);
		ok = n && !strcmp(n, title);
		if (n) XFree(n);
	}
	return ok;
}

static Window find(Window w, const char *cls, const char *title, int depth)
{
	Window root, parent, *kids, r = 0;
	unsigned n;
	int i;
	if (!XQueryTree(dpy, w, &root, &parent, &kids, &n)) return 0;
	for (i = (int)n - 1; i >= 0 && !r; i--) /* top of the stacking order first */
		if (matches(kids[i], cls, title)) r = kids[i];
	for (i = (int)n - 1; i >= 0 && !r && depth < 2; i--) r = find(kids[i], cls, title, depth + 1);
	if (kids) XFree(kids);
	return r;
}

API intptr_t FindWindowW(const char *lpClassName, const char *lpWindowName)
{
	Window r;
	if (!x_begin()) return 0;
	r = (lpClassName || lpWindowName) ? find(DefaultRootWindow(dpy), lpClassName, lpWindowName, 0) : 0;
	x_end();
	return (intptr_t)r;
}

API intptr_t FindWindow(const char *lpClassName, const char *lpWindowName) { return FindWindowW(lpClassName, lpWindowName); }

API intptr_t GetDesktopWindow(void)
{
	intptr_t r;
	if (!x_begin()) return 0;
	r = (intptr_t)DefaultRootWindow(dpy);
	x_end();
	return r;
}

API int IsWindowVisible(intptr_t hWnd)
{
	int r;
	if (!hWnd || !x_begin()) return 0;
	r = viewable((Window)hWnd);
	x_end();
	return r;
}

API int GetWindowRect(intptr_t hWnd, RECT *r)
{
	XWindowAttributes a;
	Window child;
	int x, y, ok;
	if (!hWnd || !r || !x_begin()) return 0;
	ok = XGetWindowAttributes(dpy, (Window)hWnd, &a)
		&& XTranslateCoordinates(dpy, (Window)hWnd, DefaultRootWindow(dpy), 0, 0, &x, &y, &child);
	if (ok) { r->left = x; r->top = y; r->right = x + a.width; r->bottom = y + a.height; }
	x_end();
	return ok;
}

API int SetRect(RECT *r, int xLeft, int yTop, int xRight, int yBottom)
{
	if (!r) return 0;
	r->left = xLeft; r->top = yTop; r->right = xRight; r->bottom = yBottom;
	return 1;
}

/* SPI_GETWORKAREA (48): the screen (a desktop without a taskbar); SPI_SETWORKAREA (47): remembered */
API int SystemParametersInfo(int uiAction, int uiParam, RECT *pv, int fWinIni)
{
	static RECT set; static int have;
	(void)uiParam; (void)fWinIni;
	if (!pv) return 0;
	if (uiAction == 47) { set = *pv; have = 1; return 1; }
	if (uiAction != 48) return 0;
	if (have) { *pv = set; return 1; }
	if (!x_begin()) return 0;
	work_area(pv);
	x_end();
	return 1;
}

/* moves a top-level window (a WinForms handle stands for its top-level X window) */
API int MoveWindow(intptr_t hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint)
{
	(void)bRepaint;
	if (!hWnd || nWidth <= 0 || nHeight <= 0 || !x_begin()) return 0;
	XMoveResizeWindow(dpy, top_of((Window)hWnd), X, Y, nWidth, nHeight);
	x_end();
	return 1;
}

static void net_state(Window w, int add, const char *s1, const char *s2)
{
	XEvent e;
	memset(&e, 0, sizeof e);
	e.xclient.type = ClientMessage;
	e.xclient.window = w;
	e.xclient.message_type = atom("_NET_WM_STATE");
	e.xclient.format = 32;
	e.xclient.data.l[0] = add;
	e.xclient.data.l[1] = atom(s1);
	e.xclient.data.l[2] = s2 ? atom(s2) : 0;
	XSendEvent(dpy, DefaultRootWindow(dpy), False, SubstructureRedirectMask | SubstructureNotifyMask, &e);
}

/* SW_HIDE 0, SW_SHOWNORMAL 1, SW_SHOWMINIMIZED 2, SW_MAXIMIZE 3, SW_MINIMIZE 6, SW_RESTORE 9 ...; returns the previous visibility */
API int ShowWindow(intptr_t hWnd, int nCmdShow)
{
	Window w;
	int was;
	if (!hWnd || !x_begin()) return 0;
	w = top_of((Window)hWnd);
	was = viewable(w);
	switch (nCmdShow) {
	case 0: XUnmapWindow(dpy, w); break;
	case 2: case 6: case 7: case 11: XIconifyWindow(dpy, w, DefaultScreen(dpy)); break;
	case 3:
		XMapRaised(dpy, w);
		if (has_wm()) net_state(w, 1, "_NET_WM_STATE_MAXIMIZED_VERT", "_NET_WM_STATE_MAXIMIZED_HORZ");
		else { RECT r; work_area(&r); XMoveResizeWindow(dpy, w, r.left, r.top, r.right - r.left, r.bottom - r.top); }
		break;
	case 9:
		if (has_wm()) net_state(w, 0, "_NET_WM_STATE_MAXIMIZED_VERT", "_NET_WM_STATE_MAXIMIZED_HORZ");
		XMapRaised(dpy, w);
		break;
	case 4: case 8: XMapWindow(dpy, w); break;
	default: XMapRaised(dpy, w); break;
	}
	x_end();
	return was;
}

API int ShowWindowAsync(intptr_t hWnd, int nCmdShow) { ShowWindow(hWnd, nCmdShow); return hWnd != 0; }

API int BringWindowToTop(intptr_t hWnd)
{
	if (!hWnd || !x_begin()) return 0;
	XRaiseWindow(dpy, top_of((Window)hWnd));
	x_end();
	return 1;
}

/* raises the window and gives it the keyboard focus (the desktop needs neither) */
API int SetForegroundWindow(intptr_t hWnd)
{
	Window w;
	if (!hWnd || !x_begin()) return 0;
	if ((Window)hWnd != DefaultRootWindow(dpy)) {
		w = top_of((Window)hWnd);
		if (has_wm()) {
			XEvent e;
			memset(&e, 0, sizeof e);
			e.xclient.type = ClientMessage; e.xclient.window = w; e.xclient.format = 32;
			e.xclient.message_type = atom("_NET_ACTIVE_WINDOW"); e.xclient.data.l[0] = 2;
			XSendEvent(dpy, DefaultRootWindow(dpy), False, SubstructureRedirectMask | SubstructureNotifyMask, &e);
		} else {
			XRaiseWindow(dpy, w);
			if (viewable(w)) XSetInputFocus(dpy, w, RevertToParent, CurrentTime);
		}
	}
	x_end();
	return 1;
}

/* GW_HWNDFIRST 0, LAST 1, NEXT 2, PREV 3 (in stacking order, top first), GW_OWNER 4, GW_CHILD 5 */
API intptr_t GetWindow(intptr_t hWnd, uint32_t uCmd)
{
	Window root, parent, *kids = NULL, r = 0, w = (Window)hWnd;
	unsigned n = 0;
	int i, me = -1;
	if (!hWnd || !x_begin()) return 0;
	if (uCmd == 4) { if (!XGetTransientForHint(dpy, w, &r)) r = 0; }
	else if (uCmd == 5) { if (XQueryTree(dpy, w, &root, &parent, &kids, &n) && n) r = kids[n - 1]; }
	else if (uCmd <= 3 && XQueryTree(dpy, w, &root, &parent, &kids, &n)) {
		if (kids) XFree(kids);
		kids = NULL;
		if (parent && XQueryTree(dpy, parent, &root, &parent, &kids, &n) && n) {
			for (i = 0; i < (int)n; i++) if (kids[i] == w) me = i;
			if (uCmd == 0) r = kids[n - 1];
			else if (uCmd == 1) r = kids[0];
			else if (uCmd == 2 && me > 0) r = kids[me - 1];
			else if (uCmd == 3 && me >= 0 && me < (int)n - 1) r = kids[me + 1];
		}
	}
	if (kids) XFree(kids);
	x_end();
	return (intptr_t)r;
}

typedef int (*EnumProc)(int hwnd, int lParam);

/* calls back for each top-level window, top of the stacking order first, until the callback returns false */
API int EnumWindows(EnumProc cb, int lParam)
{
	Window root, parent, *kids = NULL, *copy;
	unsigned n = 0;
	int i;
	if (!cb || !x_begin()) return 0;
	XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &kids, &n);
	copy = malloc((n + 1) * sizeof(Window));
	if (kids) { memcpy(copy, kids, n * sizeof(Window)); XFree(kids); }
	x_end();
	for (i = (int)n - 1; i >= 0; i--) if (!cb((int)copy[i], lParam)) break;
	free(copy);
	return 1;
}

API void GetWindowText(intptr_t h, char *s, int nMaxCount)
{
	char *n;
	if (!s || nMaxCount <= 0) return;
	s[0] = 0;
	if (!h || !x_begin()) return;
	n = wm_name((Window)h);
	if (n) { snprintf(s, nMaxCount, "%s", n); XFree(n); }
	x_end();
}

/* class name (WM_CLASS) as UTF-16 */
API int GetClassName(intptr_t hwnd, uint16_t *windowClass, int maxText)
{
	XClassHint h = { 0, 0 };
	int i = 0;
	if (!windowClass || maxText <= 0 || !hwnd || !x_begin()) return 0;
	if (XGetClassHint(dpy, (Window)hwnd, &h) && h.res_class)
		for (; h.res_class[i] && i < maxText - 1; i++) windowClass[i] = (unsigned char)h.res_class[i];
	windowClass[i] = 0;
	if (h.res_name) XFree(h.res_name);
	if (h.res_class) XFree(h.res_class);
	x_end();
	return i;
}

/* the same name gives the same message number in 0xC000..0xFFFF */
API uint32_t RegisterWindowMessage(const char *lpString)
{
	uint32_t r;
	if (!lpString || !x_begin()) return 0;
	r = 0xC000 + (uint32_t)(XInternAtom(dpy, lpString, False) % 0x4000);
	x_end();
	return r;
}

/* there is no Windows message queue between X windows: messages cannot be delivered */
API intptr_t SendMessage(intptr_t h, uint32_t m, intptr_t w, intptr_t l) { (void)h; (void)m; (void)w; (void)l; return 0; }
API intptr_t PostMessage(intptr_t h, uint32_t m, intptr_t w, intptr_t l) { (void)h; (void)m; (void)w; (void)l; return 0; }

/* ---------------- GradientFill over libgdiplus ---------------- */

typedef struct { int32_t x, y; uint16_t Red, Green, Blue, Alpha; } TRIVERTEX;
typedef struct { uint32_t UpperLeft, LowerRight; } GRADIENT_RECT;
typedef struct { int X, Y, Width, Height; } GpRect;

/* the HDC of Mono's Graphics.GetHdc() is its libgdiplus graphics; a second graphics on its surface draws, clipped as the
   first one (as a Windows HDC keeps the clip of its Graphics: a paint of an invalidated part stays inside that part) */
API int GradientFill(void *hdc, const TRIVERTEX *v, uint32_t nv, const GRADIENT_RECT *mesh, uint32_t nm, uint32_t mode)
{
	static int (*fromHdc)(void *, void **), (*delG)(void *), (*lineBrush)(const GpRect *, uint32_t, uint32_t, int, int, void **),
		(*fill)(void *, void *, int, int, int, int), (*delB)(void *), (*newR)(void **), (*getClip)(void *, void *),
		(*setClip)(void *, void *, int), (*delR)(void *), (*relDC)(void *, void *), (*getDC)(void *, void **);
	void *g = NULL, *clip = NULL;
	uint32_t i;
	if (!fromHdc) {
		void *lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
		if (!lib) lib = dlopen("libgdiplus.so", RTLD_LAZY);
		if (!lib) return 0;
		delG = dlsym(lib, "GdipDeleteGraphics"); lineBrush = dlsym(lib, "GdipCreateLineBrushFromRectI");
		fill = dlsym(lib, "GdipFillRectangleI"); delB = dlsym(lib, "GdipDeleteBrush");
		fromHdc = dlsym(lib, "GdipCreateFromHDC"); newR = dlsym(lib, "GdipCreateRegion"); getClip = dlsym(lib, "GdipGetClip");
		setClip = dlsym(lib, "GdipSetClipRegion"); delR = dlsym(lib, "GdipDeleteRegion");
		relDC = dlsym(lib, "GdipReleaseDC"); getDC = dlsym(lib, "GdipGetDC");
		if (!delG || !lineBrush || !fill || !delB || !fromHdc || !newR || !getClip || !setClip || !delR || !relDC || !getDC) { fromHdc = NULL; return 0; }
	}
	if (!hdc || !v || !mesh || mode > 1 || fromHdc(hdc, &g) != 0 || !g) return 0;
	if (newR(&clip) == 0 && clip) {
		/* the first graphics is busy while its HDC is out: released for a moment to read its clip */
		void *dc = NULL;
		if (relDC(hdc, hdc) == 0) { if (getClip(hdc, clip) == 0) setClip(g, clip, 0); getDC(hdc, &dc); }	/* 0: CombineModeReplace */
		delR(clip);
	}
	for (i = 0; i < nm; i++) {
		const TRIVERTEX *a, *b;
		GpRect r, br;
		void *brush = NULL;
		uint32_t c1, c2;
		if (mesh[i].UpperLeft >= nv || mesh[i].LowerRight >= nv) continue;
		a = &v[mesh[i].UpperLeft]; b = &v[mesh[i].LowerRight];
		r.X = a->x < b->x ? a->x : b->x; r.Y = a->y < b->y ? a->y : b->y;
		r.Width = abs(b->x - a->x); r.Height = abs(b->y - a->y);
		if (r.Width <= 0 || r.Height <= 0) continue;
		c1 = 0xFF000000u | (uint32_t)(a->Red >> 8) << 16 | (uint32_t)(a->Green >> 8) << 8 | (a->Blue >> 8);
		c2 = 0xFF000000u | (uint32_t)(b->Red >> 8) << 16 | (uint32_t)(b->Green >> 8) << 8 | (b->Blue >> 8);
		br = r; /* one pixel larger, so that the edges get no wrapped colour */
		if (mode == 0) { br.X--; br.Width += 2; } else { br.Y--; br.Height += 2; }
		if (lineBrush(&br, c1, c2, (int)mode, 0, &brush) == 0 && brush) {
			fill(g, brush, r.X, r.Y, r.Width, r.Height);
			delB(brush);
		}
	}
	delG(g);
	return 1;
}

/* ---------------- sound ---------------- */

static int have_aplay(char *path, size_t len)
{
	const char *p = getenv("PATH");
	char dir[512];
	if (!p) p = "/usr/bin:/bin";
	while (*p) {
		size_t n = strcspn(p, ":");
		if (n && n < sizeof dir) {
			memcpy(dir, p, n); dir[n] = 0;
			snprintf(path, len, "%s/aplay", dir);
			if (access(path, X_OK) == 0) return 1;
		}
		p += n + (p[n] == ':');
	}
	return 0;
}

/* aplay in a detached grandchild; synchronous: wait until it closes the pipe (it ends) */
static int play(const char *file, int remove_after, int sync)
{
	char aplay[600];
	int fd[2];
	pid_t pid;
	if (!have_aplay(aplay, sizeof aplay) || pipe(fd) != 0) return 0;
	pid = fork();
	if (pid == 0) {
		if (fork() == 0) {
			pid_t p;
			int st, nul = open("/dev/null", O_RDWR);
			close(fd[0]);
			if (nul >= 0) { dup2(nul, 0); dup2(nul, 1); dup2(nul, 2); }
			p = fork();
			if (p == 0) { execl(aplay, "aplay", "-q", file, (char *)NULL); _exit(127); }
			if (p > 0) waitpid(p, &st, 0);
			if (remove_after) unlink(file);
			_exit(0);
		}
		_exit(0);
	}
	close(fd[1]);
	if (pid > 0) waitpid(pid, NULL, 0);
	if (sync) { char c; while (read(fd[0], &c, 1) > 0) {} }
	close(fd[0]);
	return pid > 0;
}

/* flags: SND_ASYNC 0x1, SND_MEMORY 0x4 (szSound points at WAV bytes), SND_FILENAME 0x20000 */
API int PlaySound(const void *szSound, void *hMod, uint32_t fdwSound)
{
	(void)hMod;
	if (!szSound) return 1; /* stop: nothing is kept playing */
	if (fdwSound & 0x4) {
		const unsigned char *b = szSound;
		char tmp[] = "/tmp/coredll-sound-XXXXXX";
		uint32_t len;
		int fd, ok;
		if (memcmp(b, "RIFF", 4) != 0) return 0;
		len = 8 + (b[4] | b[5] << 8 | b[6] << 16 | (uint32_t)b[7] << 24);
		if ((fd = mkstemp(tmp)) < 0) return 0;
		ok = write(fd, b, len) == (ssize_t)len;
		close(fd);
		if (ok && play(tmp, 1, !(fdwSound & 1))) return 1;
		unlink(tmp);
		return 0;
	}
	if (access((const char *)szSound, R_OK) != 0) return 0;
	return play((const char *)szSound, 0, !(fdwSound & 1));
}

/* ---------------- power ---------------- */

typedef struct {
	uint8_t ACLineStatus, BatteryFlag, BatteryLifePercent, Reserved1;
	uint32_t BatteryLifeTime, BatteryFullLifeTime;
	uint8_t Reserved2, BackupBatteryFlag, BackupBatteryLifePercent, Reserved3;
	uint32_t BackupBatteryLifeTime, BackupBatteryFullLifeTime;
} SYSTEM_POWER_STATUS_EX;

static void desktop_power(SYSTEM_POWER_STATUS_EX *s)
{
	memset(s, 0, sizeof *s);
	s->ACLineStatus = 1;        /* AC online */
	s->BatteryFlag = 1;         /* high */
	s->BatteryLifePercent = 100;
	s->BatteryLifeTime = s->BatteryFullLifeTime = 0xFFFFFFFFu;
	s->BackupBatteryFlag = 1;
	s->BackupBatteryLifePercent = 100;
	s->BackupBatteryLifeTime = s->BackupBatteryFullLifeTime = 0xFFFFFFFFu;
}

API int GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX *s, int fUpdate)
{
	(void)fUpdate;
	if (!s) return 0;
	desktop_power(s);
	return 1;
}

/* SYSTEM_POWER_STATUS_EX2 begins with SYSTEM_POWER_STATUS_EX; voltages, currents etc. are unknown (0) */
API uint32_t GetSystemPowerStatusEx2(void *s, uint32_t len, int fUpdate)
{
	SYSTEM_POWER_STATUS_EX ex;
	(void)fUpdate;
	if (!s || len < sizeof ex) return 0;
	memset(s, 0, len);
	desktop_power(&ex);
	memcpy(s, &ex, sizeof ex);
	return len;
}

/* ---------------- PM_DeviceApi.dll: no handheld device API on a desktop ---------------- */

API int DeviceApiInit(void) { return 0; }
API int DeviceApiDeinit(void) { return 1; }
API int DeviceApiSet(uint32_t i, void *p, uint32_t size, uint32_t n) { (void)i; (void)p; (void)size; (void)n; return 0; }
API int DeviceApiGet(uint32_t i, void *p, uint32_t size, uint32_t n, void *pn) { (void)i; (void)p; (void)size; (void)n; (void)pn; return 0; }
