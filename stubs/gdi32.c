/*
 * Stand-in for Windows GDI's XOR drawing under Mono (not the real gdi32).
 *
 * src/NordaVan/Xor.cs draws the rubber-band preview of inserted and moved
 * elements through gdi32.dll on the handle from Graphics.GetHdc().  Mono maps
 * gdi32 to libgdiplus, which has none of these functions, so the program died
 * on the first preview.  This library exports exactly the functions Xor.cs
 * imports, with the same signatures; each does nothing and returns what the
 * caller expects on success.  The preview is therefore not drawn under Mono;
 * the elements themselves are drawn by GDI+ as usual.
 *
 * Built into the output folder as libgdi32.so when not on Windows and mapped
 * by src/App.config (dllmap, read by Mono only).
 */

#define R2_COPYPEN 13

typedef void *HANDLE;

/* A handle that is not null, for objects that are never really made. */
static HANDLE stand_in_object(void)
{
    return (HANDLE)1;
}

int LineTo(HANDLE hdc, int x, int y)
{
    return 1;
}

/* The mode never changes, so the previous mode is always the default one. */
int SetROP2(HANDLE hdc, int drawMode)
{
    return R2_COPYPEN;
}

int MoveToEx(HANDLE hdc, int x, int y, HANDLE lpPoint)
{
    return 1;
}

int Ellipse(HANDLE hdc, int left, int top, int right, int bottom)
{
    return 1;
}

void Rectangle(HANDLE hdc, int x1, int y1, int x2, int y2)
{
}

HANDLE GetStockObject(int brStyle)
{
    return stand_in_object();
}

HANDLE CreatePen(int penStyle, int width, int color)
{
    return stand_in_object();
}

int DeleteObject(HANDLE object)
{
    return 1;
}

HANDLE SelectObject(HANDLE hdc, HANDLE object)
{
    return stand_in_object();
}

HANDLE CreateSolidBrush(int color)
{
    return stand_in_object();
}
