/* A work-around for this machine's receipt printer path, not part of the program: Debian's
 * libgdiplus 6.1 clips DrawString(text, font, brush, RectangleF) on a printer (PostScript)
 * Graphics at unit-converted coordinates while it draws the text unconverted, so nearly every
 * slip line is clipped away. Preloaded (LD_PRELOAD) into the program, this leaves clips off
 * PostScript surfaces only; every other cairo_clip goes on to cairo. */
#define _GNU_SOURCE
#include <dlfcn.h>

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
