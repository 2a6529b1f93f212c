// Callers written against the GDX library's file class use the name GdxFile; it is the
// program's own GDX access.
global using GdxFile = AppShell.GdxLibraryCalls;
