/* Work-arounds for this machine's Mono desktop paths, not part of the program; preloaded
 * (LD_PRELOAD) into it by run.sh and .ci/run.
 * 1. Printing: Debian's libgdiplus 6.1 clips DrawString(text, font, brush, RectangleF) on a
 *    printer (PostScript) Graphics at unit-converted coordinates while it draws the text
 *    unconverted, so nearly every slip line is clipped away. Clips on PostScript surfaces are
 *    left off; every other cairo_clip goes on to cairo.
 * 2. Opening a document: Mono 6.8's Process.Start(file) (shell execute) never reaches its
 *    xdg-open fallback for a file that is not executable. A .pdf is let through the access
 *    check and its execve becomes "xdg-open file", as the desktop's file association would.
 * 3. user32: the main window clears its resizable border with GetWindowLong/SetWindowLong, and
 *    Mono has no user32; src/App.config maps user32.dll here, where both change nothing. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef struct _cairo cairo_t;
typedef struct _cairo_surface cairo_surface_t;
extern cairo_surface_t *cairo_get_target(cairo_t *cr);
extern int cairo_surface_get_type(cairo_surface_t *surface);
extern void cairo_new_path(cairo_t *cr);
#define CAIRO_SURFACE_TYPE_PS 2

void cairo_clip(cairo_t *cr)
{
    static void (*real)(cairo_t *);
    if (cairo_surface_get_type(cairo_get_target(cr)) == CAIRO_SURFACE_TYPE_PS) {
        cairo_new_path(cr);
        return;
    }
    if (!real)
        real = (void (*)(cairo_t *))dlsym(RTLD_NEXT, "cairo_clip");
    real(cr);
}

static int pdf(const char *path)
{
    size_t n = path ? strlen(path) : 0;
    return n > 4 && strcasecmp(path + n - 4, ".pdf") == 0;
}

int access(const char *path, int mode)
{
    static int (*real)(const char *, int);
    if ((mode & X_OK) && pdf(path) && !(*(int (*)(const char *, int))dlsym(RTLD_NEXT, "access"))(path, R_OK))
        return 0;
    if (!real)
        real = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
    return real(path, mode);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    static int (*real)(const char *, char *const[], char *const[]);
    if (pdf(path)) {
        char *args[] = { "xdg-open", (char *)path, NULL };
        return execvpe("xdg-open", args, envp);
    }
    if (!real)
        real = (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
    return real(path, argv, envp);
}

int GetWindowLong(void *hwnd, int index)
{
    return 0;
}

int SetWindowLong(void *hwnd, int index, int value)
{
    return 0;
}
