/* Work-arounds for this machine's Mono desktop paths, not part of the program; preloaded
 * (LD_PRELOAD) into it by run.sh and .ci/run.
 * 1. Printing: Debian's libgdiplus 6.1 clips DrawString(text, font, brush, RectangleF) on a
 *    printer (PostScript) Graphics at unit-converted coordinates while it draws the text
 *    unconverted, so nearly every slip line is clipped away. Clips on PostScript surfaces are
 *    left off; every other cairo_clip goes on to cairo. That text is also laid out in the page
 *    unit (1/100 inch) taken as points, while lines and images are converted: on a PostScript
 *    surface each text layout is shown scaled to points, so a slip's 275-unit width fits the
 *    80 mm roll as it does on a real printer.
 * 2. Opening a document: Mono 6.8's Process.Start(file) (shell execute) never reaches its
 *    xdg-open fallback for a file that is not executable. A .pdf is let through the access
 *    check and its execve becomes "xdg-open file", as the desktop's file association would.
 * 3. user32: the main window clears its resizable border with GetWindowLong/SetWindowLong, and
 *    Mono has no user32; src/App.config maps user32.dll here, where both change nothing.
 * 4. Paper: Mono 6.8 gives a print its A4 fallback paper instead of the printer's default paper
 *    whenever that paper has no standard size, and for every print after a process's first (its
 *    printer cache drops the default page settings). A PostScript page of that A4 size is made
 *    the size of the default printer's default paper (services.sh: the receipt roll). */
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

typedef struct _PangoLayout PangoLayout;
extern void cairo_get_current_point(cairo_t *cr, double *x, double *y);
extern void cairo_move_to(cairo_t *cr, double x, double y);
extern void cairo_scale(cairo_t *cr, double sx, double sy);
extern void cairo_save(cairo_t *cr);
extern void cairo_restore(cairo_t *cr);
#define POINTS_PER_UNIT 0.72 /* the printer Graphics' page unit, Display (1/100 inch), in points */

void pango_cairo_show_layout(cairo_t *cr, PangoLayout *layout)
{
    static void (*real)(cairo_t *, PangoLayout *);
    double x, y;
    if (!real)
        real = (void (*)(cairo_t *, PangoLayout *))dlsym(RTLD_NEXT, "pango_cairo_show_layout");
    if (cairo_surface_get_type(cairo_get_target(cr)) != CAIRO_SURFACE_TYPE_PS) {
        real(cr, layout);
        return;
    }
    cairo_get_current_point(cr, &x, &y);
    cairo_save(cr);
    cairo_scale(cr, POINTS_PER_UNIT, POINTS_PER_UNIT);
    cairo_move_to(cr, x, y);
    real(cr, layout);
    cairo_restore(cr);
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

typedef struct { int marked; char name[41]; float width, length, left, bottom, right, top; } ppd_size_t;

cairo_surface_t *cairo_ps_surface_create(const char *filename, double width, double height)
{
    static cairo_surface_t *(*real)(const char *, double, double);
    if (!real)
        real = (cairo_surface_t *(*)(const char *, double, double))dlsym(RTLD_NEXT, "cairo_ps_surface_create");
    /* Mono's A4 fallback, 827 x 1169 hundredths of an inch, in whole points. */
    if (width == 595 && height == 841) {
        void *cups = dlopen("libcups.so.2", RTLD_LAZY);
        const char *(*printer)(void) = cups ? (const char *(*)(void))dlsym(cups, "cupsGetDefault") : NULL;
        const char *(*ppd_file)(const char *) = cups ? (const char *(*)(const char *))dlsym(cups, "cupsGetPPD") : NULL;
        void *(*ppd_open)(const char *) = cups ? (void *(*)(const char *))dlsym(cups, "ppdOpenFile") : NULL;
        void (*ppd_mark)(void *) = cups ? (void (*)(void *))dlsym(cups, "ppdMarkDefaults") : NULL;
        ppd_size_t *(*ppd_size)(void *, const char *) = cups ? (ppd_size_t *(*)(void *, const char *))dlsym(cups, "ppdPageSize") : NULL;
        void (*ppd_close)(void *) = cups ? (void (*)(void *))dlsym(cups, "ppdClose") : NULL;
        const char *name = printer && ppd_file && ppd_open && ppd_mark && ppd_size && ppd_close ? printer() : NULL;
        const char *file = name ? ppd_file(name) : NULL;
        void *ppd = file ? ppd_open(file) : NULL;
        if (ppd) {
            ppd_size_t *size;
            ppd_mark(ppd);
            if ((size = ppd_size(ppd, NULL)) != NULL) {
                width = size->width;
                height = size->length;
            }
            ppd_close(ppd);
        }
        if (file)
            unlink(file);
    }
    return real(filename, width, height);
}
