/* Stand-in for the three functions of Windows' kernel32.dll with which 011 LogController loads the log reader
 * bin/diagasf.32.dll at run time: LoadLibrary, GetProcAddress, FreeLibrary, done here by the dynamic loader.
 * As Mono's DllImport does, a library "dir/name.dll" is also looked for as "dir/libname.so" (ASP.NET takes every
 * .dll of bin/ for an assembly, so the native stand-in lives in bin/ as libdiagasf.32.so). */
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

void *LoadLibrary(const char *path)
{
    void *library = dlopen(path, RTLD_NOW | RTLD_LOCAL);
    const char *slash = strrchr(path, '/');
    size_t folder = slash ? (size_t)(slash - path + 1) : 0, length = strlen(path);
    if (library || length < folder + 4 || strcmp(path + length - 4, ".dll") != 0 || length > 1000)
        return library;
    char so[1024];
    snprintf(so, sizeof so, "%.*slib%.*s.so", (int)folder, path, (int)(length - 4 - folder), path + folder);
    return dlopen(so, RTLD_NOW | RTLD_LOCAL);
}

void *GetProcAddress(void *library, const char *name)
{
    return dlsym(library, name);
}

int FreeLibrary(void *library)
{
    return dlclose(library) == 0;
}
